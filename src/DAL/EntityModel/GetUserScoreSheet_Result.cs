/*
 * Holds one result row as an Entity Framework complex type. The row has a required userTestId and
 * seven nullable columns: test dates, a duration, a PDF path, the IsGenrate flag and a test name.
 * Every setter runs the same five steps in order: a partial Changing hook, a change notice to the
 * base ComplexObject, storage through StructuralObject.SetValidValue, a change-made notice, and a
 * partial Changed hook. The attributes map the class into the EntityModel conceptual namespace and
 * allow both data contract and binary serialization.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.DAL.EntityModel
{
    #region Complex Types
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="EntityModel", Name="GetUserScoreSheet_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetUserScoreSheet_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetUserScoreSheet_Result object.
        /// </summary>
        public static GetUserScoreSheet_Result CreateGetUserScoreSheet_Result(global::System.Int64 userTestId)
        {
            // Only userTestId is taken because it is the single non-nullable column; every other
            // property stays null. For example, CreateGetUserScoreSheet_Result(42) gives
            // userTestId 42 with both dates, Pdfpath and TestName still null.
            GetUserScoreSheet_Result getUserScoreSheet_Result = new GetUserScoreSheet_Result();
            // Assigning through the property rather than the field runs the full setter sequence,
            // including the change notices.
            getUserScoreSheet_Result.userTestId = userTestId;
            return getUserScoreSheet_Result;
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// IsNullable=false matches the non-nullable long; this is the only required column of the
        /// row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 userTestId
        {
            get
            {
                return _userTestId;
            }
            set
            {
                // The hook runs before anything changes, so a partial implementation sees the
                // incoming value while the old one is still stored; with no implementation the
                // call does nothing.
                OnuserTestIdChanging(value);
                // The changing notice must precede the field write so the owning object can
                // capture the old value before it is replaced.
                ReportPropertyChanging("userTestId");
                // For a long, SetValidValue passes the value through unchanged.
                _userTestId = StructuralObject.SetValidValue(value, "userTestId");
                ReportPropertyChanged("userTestId");
                OnuserTestIdChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 when the object is built with new instead of the factory method.
        /// </summary>
        private global::System.Int64 _userTestId;
        /// <summary>
        /// Optional extension points; other parts of this partial class may implement them to react
        /// to userTestId changes.
        /// </summary>
        partial void OnuserTestIdChanging(global::System.Int64 value);
        partial void OnuserTestIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> testTekenDate
        {
            get
            {
                return _testTekenDate;
            }
            set
            {
                // The steps mirror the userTestId setter; a nullable DateTime may be set to null,
                // which clears the stored date.
                OntestTekenDateChanging(value);
                ReportPropertyChanging("testTekenDate");
                _testTekenDate = StructuralObject.SetValidValue(value, "testTekenDate");
                ReportPropertyChanged("testTekenDate");
                OntestTekenDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _testTekenDate;
        partial void OntestTekenDateChanging(Nullable<global::System.DateTime> value);
        partial void OntestTekenDateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> testDurationMin
        {
            get
            {
                return _testDurationMin;
            }
            set
            {
                OntestDurationMinChanging(value);
                ReportPropertyChanging("testDurationMin");
                _testDurationMin = StructuralObject.SetValidValue(value, "testDurationMin");
                ReportPropertyChanged("testDurationMin");
                OntestDurationMinChanged();
            }
        }
        private Nullable<global::System.Int32> _testDurationMin;
        partial void OntestDurationMinChanging(Nullable<global::System.Int32> value);
        partial void OntestDurationMinChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Pdfpath
        {
            get
            {
                return _Pdfpath;
            }
            set
            {
                OnPdfpathChanging(value);
                ReportPropertyChanging("Pdfpath");
                // The true argument tells SetValidValue that null is allowed, so assigning null
                // stores null instead of throwing.
                _Pdfpath = StructuralObject.SetValidValue(value, true, "Pdfpath");
                ReportPropertyChanged("Pdfpath");
                OnPdfpathChanged();
            }
        }
        private global::System.String _Pdfpath;
        partial void OnPdfpathChanging(global::System.String value);
        partial void OnPdfpathChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsGenrate
        {
            get
            {
                return _IsGenrate;
            }
            set
            {
                OnIsGenrateChanging(value);
                ReportPropertyChanging("IsGenrate");
                // Being nullable, this flag has three states: true, false, or null when the column
                // held no value.
                _IsGenrate = StructuralObject.SetValidValue(value, "IsGenrate");
                ReportPropertyChanged("IsGenrate");
                OnIsGenrateChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsGenrate;
        partial void OnIsGenrateChanging(Nullable<global::System.Boolean> value);
        partial void OnIsGenrateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TestName
        {
            get
            {
                return _TestName;
            }
            set
            {
                OnTestNameChanging(value);
                ReportPropertyChanging("TestName");
                // As with Pdfpath, true lets TestName be set to null.
                _TestName = StructuralObject.SetValidValue(value, true, "TestName");
                ReportPropertyChanged("TestName");
                OnTestNameChanged();
            }
        }
        private global::System.String _TestName;
        partial void OnTestNameChanging(global::System.String value);
        partial void OnTestNameChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> endDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                // Nothing here ties endDate to startDate; either may be null, and neither is
                // checked against the other.
                OnendDateChanging(value);
                ReportPropertyChanging("endDate");
                _endDate = StructuralObject.SetValidValue(value, "endDate");
                ReportPropertyChanged("endDate");
                OnendDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _endDate;
        partial void OnendDateChanging(Nullable<global::System.DateTime> value);
        partial void OnendDateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> startDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                OnstartDateChanging(value);
                ReportPropertyChanging("startDate");
                _startDate = StructuralObject.SetValidValue(value, "startDate");
                ReportPropertyChanged("startDate");
                OnstartDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _startDate;
        partial void OnstartDateChanging(Nullable<global::System.DateTime> value);
        partial void OnstartDateChanged();
        #endregion
    
    }

    #endregion
    
}
