/*
 * Runs the GetUserScore database function through an Entity Framework ObjectContext and declares
 * three complex result types. extGetUserScore wraps its single argument in an ObjectParameter and
 * hands it to ExecuteFunction, which yields one GetUserScore_Result per returned row. Each result
 * type keeps its values in private fields behind properties. Every setter runs the same fixed
 * sequence: a partial Changing hook, a change notification, validation, the store, a second
 * notification and a partial Changed hook. Each static Create method fills only the properties
 * declared IsNullable=false and leaves the others null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.DAL.EntityModel
{
    public class GetUserScore : ObjectContext
    {
        /// <summary>
        /// The name= form reads the connection from a config entry called GetUserScore. The second
        /// argument makes GetUserScore the default container, and the function name in
        /// extGetUserScore is resolved there.
        /// </summary>
        public GetUserScore()
            : base("name=GetUserScore", "GetUserScore")
        {
            // All three constructors enable lazy loading, so navigation properties of entities
            // tracked by this context load when first read.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Accepts either a name= reference or a full EntityClient connection string, with the same
        /// fixed container name.
        /// </summary>
        public GetUserScore(string connectionString)
            : base(connectionString, "GetUserScore")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Builds on a caller-supplied EntityConnection instead of a config entry, with the same
        /// default container as the other constructors.
        /// </summary>
        public GetUserScore(EntityConnection connection)
            : base(connection, "GetUserScore")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Calls the GetUserScore function import and maps each row to a GetUserScore_Result. The
        /// ObjectResult reads from an open data reader, so it can be enumerated only once and the
        /// context must not be disposed until reading ends. Copying it with ToList allows a second
        /// pass.
        /// </summary>
        public ObjectResult<GetUserScore_Result> extGetUserScore(Nullable<int> userTestId)
        {
            // A null userTestId still gets a parameter, built from the type alone, whose Value
            // stays null, so the function receives a database null of int type. For example,
            // extGetUserScore(null) sends null and extGetUserScore(42) sends 42. The string
            // userTestId must match the function import's parameter name.
            var userTestIdParameter = userTestId.HasValue ?
                new ObjectParameter("userTestId", userTestId) :
                new ObjectParameter("userTestId", typeof(int));
    
            // Renaming either the function import or the container passed to the constructors
            // breaks this lookup.
            return base.ExecuteFunction<GetUserScore_Result>("GetUserScore", userTestIdParameter);
        }
    }

    
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="EntityModel", Name="GetUserScore_Result")]
    public partial class GetUserScore_Result : ComplexObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="groupId">Initial value of the groupId property.</param>
        /// <param name="finalScore">Initial value of the FinalScore property.</param>
        public static GetUserScore_Result CreateGetUserScore_Result(global::System.Int32 groupId, global::System.String finalScore)
        {
            // Assigns through the public setters, so the usual validation applies. For example,
            // CreateGetUserScore_Result(3, null) sets groupId to 3 and then throws when FinalScore
            // rejects null. Every other property stays null until assigned.
            GetUserScore_Result getUserScore_Result = new GetUserScore_Result();
            getUserScore_Result.groupId = groupId;
            getUserScore_Result.FinalScore = finalScore;
            return getUserScore_Result;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 groupId
        {
            // Reads return the backing field directly, and no hook or notification runs on a get.
            get
            {
                return _groupId;
            }
            // Order matters. OngroupIdChanging sees the new value before anything changes,
            // ReportPropertyChanging announces it, SetValidValue checks it, the field is stored,
            // ReportPropertyChanged announces the result and OngroupIdChanged runs last. The
            // notifications fire even when the new value equals the old one, because nothing
            // compares them.
            set
            {
                OngroupIdChanging(value);
                ReportPropertyChanging("groupId");
                // The Int32 overload of SetValidValue applies no constraint, so 0 and negative
                // values are stored as given.
                _groupId = StructuralObject.SetValidValue(value, "groupId");
                ReportPropertyChanged("groupId");
                OngroupIdChanged();
            }
        }
        /// <summary>
        /// Holds 0 until set, since the property is a non-nullable Int32.
        /// </summary>
        private global::System.Int32 _groupId;
        /// <summary>
        /// The language drops calls to a partial method that no other part of this class
        /// implements. An implementation can observe the change but cannot alter the stored value,
        /// since it gets the value by copy and returns nothing.
        /// </summary>
        partial void OngroupIdChanging(global::System.Int32 value);
        partial void OngroupIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String groupName
        {
            get
            {
                return _groupName;
            }
            // Passes true as the nullable flag, so null is accepted and stored, unlike FinalScore
            // further down, which passes false.
            set
            {
                OngroupNameChanging(value);
                ReportPropertyChanging("groupName");
                _groupName = StructuralObject.SetValidValue(value, true, "groupName");
                ReportPropertyChanged("groupName");
                OngroupNameChanged();
            }
        }
        /// <summary>
        /// Null on a new instance and whenever a row carries no value, since the property is
        /// declared nullable.
        /// </summary>
        private global::System.String _groupName;
        partial void OngroupNameChanging(global::System.String value);
        partial void OngroupNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? avgscore
        {
            get
            {
                return _avgscore;
            }
            // The Decimal? overload of SetValidValue passes the value through unchanged, null
            // included, and no range or precision is checked here.
            set
            {
                OnavgscoreChanging(value);
                ReportPropertyChanging("avgscore");
                _avgscore = StructuralObject.SetValidValue(value, "avgscore");
                ReportPropertyChanged("avgscore");
                OnavgscoreChanged();
            }
        }
        /// <summary>
        /// Null stands for a missing value, so arithmetic on it needs HasValue or a fallback such
        /// as avgscore ?? 0.
        /// </summary>
        private Decimal? _avgscore;
        partial void OnavgscoreChanging(Decimal? value);
        partial void OnavgscoreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? CurrentMean
        {
            get
            {
                return _CurrentMean;
            }
            // Same setter sequence as groupId; only the type and the property name passed to the
            // notifications differ.
            set
            {
                OnCurrentMeanChanging(value);
                ReportPropertyChanging("CurrentMean");
                _CurrentMean = StructuralObject.SetValidValue(value, "CurrentMean");
                ReportPropertyChanged("CurrentMean");
                OnCurrentMeanChanged();
            }
        }
        private Decimal? _CurrentMean;
        partial void OnCurrentMeanChanging(Decimal? value);
        partial void OnCurrentMeanChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? StDev
        {
            get
            {
                return _StDev;
            }
            // Listeners identify the property by the string given to both Report calls, so that
            // string must stay equal to the property name after any rename.
            set
            {
                OnStDevChanging(value);
                ReportPropertyChanging("StDev");
                _StDev = StructuralObject.SetValidValue(value, "StDev");
                ReportPropertyChanged("StDev");
                OnStDevChanged();
            }
        }
        private Decimal? _StDev;
        partial void OnStDevChanging(Decimal? value);
        partial void OnStDevChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? Low
        {
            get
            {
                return _Low;
            }
            // Low and High are stored independently, and no setter here checks any relation
            // between them.
            set
            {
                OnLowChanging(value);
                ReportPropertyChanging("Low");
                _Low = StructuralObject.SetValidValue(value, "Low");
                ReportPropertyChanged("Low");
                OnLowChanged();
            }
        }
        private Decimal? _Low;
        partial void OnLowChanging(Decimal? value);
        partial void OnLowChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? High
        {
            get
            {
                return _High;
            }
            // Same pass-through Decimal? setter as Low; a null is kept as null.
            set
            {
                OnHighChanging(value);
                ReportPropertyChanging("High");
                _High = StructuralObject.SetValidValue(value, "High");
                ReportPropertyChanged("High");
                OnHighChanged();
            }
        }
        private Decimal? _High;
        partial void OnHighChanging(Decimal? value);
        partial void OnHighChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FinalScore
        {
            get
            {
                return _FinalScore;
            }
            // Passes false as the nullable flag. A null value makes SetValidValue throw after
            // OnFinalScoreChanging and ReportPropertyChanging have run, so ReportPropertyChanged
            // and OnFinalScoreChanged are skipped and _FinalScore keeps its previous value. An
            // empty string is not null and is stored.
            set
            {
                OnFinalScoreChanging(value);
                ReportPropertyChanging("FinalScore");
                _FinalScore = StructuralObject.SetValidValue(value, false, "FinalScore");
                ReportPropertyChanged("FinalScore");
                OnFinalScoreChanged();
            }
        }
        /// <summary>
        /// The only string here that rejects null once set, yet it is null on a new instance until
        /// assigned, as the factory does.
        /// </summary>
        private global::System.String _FinalScore;
        partial void OnFinalScoreChanging(global::System.String value);
        partial void OnFinalScoreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? LOW_P
        {
            get
            {
                return _LOW_P;
            }
            // LOW_P, High_P and Medium_P share the Decimal? setter pattern. Their casing is mixed,
            // and the strings passed to the notifications must match it exactly.
            set
            {
                OnLOW_PChanging(value);
                ReportPropertyChanging("LOW_P");
                _LOW_P = StructuralObject.SetValidValue(value, "LOW_P");
                ReportPropertyChanged("LOW_P");
                OnLOW_PChanged();
            }
        }
        private Decimal? _LOW_P;
        partial void OnLOW_PChanging(Decimal? value);
        partial void OnLOW_PChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? High_P
        {
            get
            {
                return _High_P;
            }
            // The string High_P given to both notifications must match the property name character
            // for character.
            set
            {
                OnHigh_PChanging(value);
                ReportPropertyChanging("High_P");
                _High_P = StructuralObject.SetValidValue(value, "High_P");
                ReportPropertyChanged("High_P");
                OnHigh_PChanged();
            }
        }
        private Decimal? _High_P;
        partial void OnHigh_PChanging(Decimal? value);
        partial void OnHigh_PChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Decimal? Medium_P
        {
            get
            {
                return _Medium_P;
            }
            // Null is stored as null, and no relation to LOW_P or High_P is checked.
            set
            {
                OnMedium_PChanging(value);
                ReportPropertyChanging("Medium_P");
                _Medium_P = StructuralObject.SetValidValue(value, "Medium_P");
                ReportPropertyChanged("Medium_P");
                OnMedium_PChanged();
            }
        }
        private Decimal? _Medium_P;
        partial void OnMedium_PChanging(Decimal? value);
        partial void OnMedium_PChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ACEMAPSortOrder
        {
            get
            {
                return _ACEMAPSortOrder;
            }
            // Nullable Int32 passed through unchanged. This type imposes no ordering itself, so
            // any sort on it happens in the caller or in the database function.
            set
            {
                OnACEMAPSortOrderChanging(value);
                ReportPropertyChanging("ACEMAPSortOrder");
                _ACEMAPSortOrder = StructuralObject.SetValidValue(value, "ACEMAPSortOrder");
                ReportPropertyChanged("ACEMAPSortOrder");
                OnACEMAPSortOrderChanged();
            }
        }
        private Nullable<global::System.Int32> _ACEMAPSortOrder;
        partial void OnACEMAPSortOrderChanging(Nullable<global::System.Int32> value);
        partial void OnACEMAPSortOrderChanged();
    }
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="EntityModel", Name="GetUserScoreMonochronicCalculation_Result")]
    public partial class GetUserScoreMonochronicCalculation_Result : ComplexObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="groupId">Initial value of the groupId property.</param>
        public static GetUserScoreMonochronicCalculation_Result CreateGetUserScoreMonochronicCalculation_Result(global::System.Int32 groupId)
        {
            // Only groupId is required here, because FinalScore is declared nullable in this type,
            // so the factory takes one argument. For example,
            // CreateGetUserScoreMonochronicCalculation_Result(5) yields groupId 5 with every other
            // property null. Like GetUserScore_Result, it is marked DataContract with
            // IsReference=true, so DataContractSerializer writes each instance once and refers to
            // repeats by id.
            GetUserScoreMonochronicCalculation_Result getUserScoreMonochronicCalculation_Result = new GetUserScoreMonochronicCalculation_Result();
            getUserScoreMonochronicCalculation_Result.groupId = groupId;
            return getUserScoreMonochronicCalculation_Result;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 groupId
        {
            get
            {
                return _groupId;
            }
            // Same ordered hook, notify, validate, store, notify, hook sequence as in
            // GetUserScore_Result, and any Int32 is accepted.
            set
            {
                OngroupIdChanging(value);
                ReportPropertyChanging("groupId");
                _groupId = StructuralObject.SetValidValue(value, "groupId");
                ReportPropertyChanged("groupId");
                OngroupIdChanged();
            }
        }
        private global::System.Int32 _groupId;
        partial void OngroupIdChanging(global::System.Int32 value);
        partial void OngroupIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FinalScore
        {
            get
            {
                return _FinalScore;
            }
            // Passes true, so null is stored here, whereas the same name in GetUserScore_Result
            // throws on null. Code that copies values between the two types must allow for that
            // difference.
            set
            {
                OnFinalScoreChanging(value);
                ReportPropertyChanging("FinalScore");
                _FinalScore = StructuralObject.SetValidValue(value, true, "FinalScore");
                ReportPropertyChanged("FinalScore");
                OnFinalScoreChanged();
            }
        }
        private global::System.String _FinalScore;
        partial void OnFinalScoreChanging(global::System.String value);
        partial void OnFinalScoreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GroupType
        {
            get
            {
                return _GroupType;
            }
            // Nullable string; null and empty values are both stored as given.
            set
            {
                OnGroupTypeChanging(value);
                ReportPropertyChanging("GroupType");
                _GroupType = StructuralObject.SetValidValue(value, true, "GroupType");
                ReportPropertyChanged("GroupType");
                OnGroupTypeChanged();
            }
        }
        private global::System.String _GroupType;
        partial void OnGroupTypeChanging(global::System.String value);
        partial void OnGroupTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String groupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                OngroupNameChanging(value);
                ReportPropertyChanging("groupName");
                _groupName = StructuralObject.SetValidValue(value, true, "groupName");
                ReportPropertyChanged("groupName");
                OngroupNameChanged();
            }
        }
        private global::System.String _groupName;
        partial void OngroupNameChanging(global::System.String value);
        partial void OngroupNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String monochronic
        {
            get
            {
                return _monochronic;
            }
            // This property is what sets this type apart from
            // GetUserScorePolychronicCalculation_Result, which has polychronic in its place with
            // the same nullable string rules.
            set
            {
                OnmonochronicChanging(value);
                ReportPropertyChanging("monochronic");
                _monochronic = StructuralObject.SetValidValue(value, true, "monochronic");
                ReportPropertyChanged("monochronic");
                OnmonochronicChanged();
            }
        }
        private global::System.String _monochronic;
        partial void OnmonochronicChanging(global::System.String value);
        partial void OnmonochronicChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SortOrder
        {
            get
            {
                return _SortOrder;
            }
            // Nullable Int32 passed through without checks; null is kept.
            set
            {
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = StructuralObject.SetValidValue(value, "SortOrder");
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        private Nullable<global::System.Int32> _SortOrder;
        partial void OnSortOrderChanging(Nullable<global::System.Int32> value);
        partial void OnSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsCSFormate
        {
            get
            {
                return _IsCSFormate;
            }
            // A nullable Int32 rather than a bool, so it can hold any integer or null. A test such
            // as IsCSFormate == 1 is false both for null and for 2.
            set
            {
                OnIsCSFormateChanging(value);
                ReportPropertyChanging("IsCSFormate");
                _IsCSFormate = StructuralObject.SetValidValue(value, "IsCSFormate");
                ReportPropertyChanged("IsCSFormate");
                OnIsCSFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsCSFormate;
        partial void OnIsCSFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsCSFormateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsECFormate
        {
            get
            {
                return _IsECFormate;
            }
            // Same rules as IsCSFormate: any integer or null is stored unchanged.
            set
            {
                OnIsECFormateChanging(value);
                ReportPropertyChanging("IsECFormate");
                _IsECFormate = StructuralObject.SetValidValue(value, "IsECFormate");
                ReportPropertyChanged("IsECFormate");
                OnIsECFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsECFormate;
        partial void OnIsECFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsECFormateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsASSFormate
        {
            get
            {
                return _IsASSFormate;
            }
            // Same nullable Int32 pass-through; the string IsASSFormate given to the notifications
            // must match the property name.
            set
            {
                OnIsASSFormateChanging(value);
                ReportPropertyChanging("IsASSFormate");
                _IsASSFormate = StructuralObject.SetValidValue(value, "IsASSFormate");
                ReportPropertyChanged("IsASSFormate");
                OnIsASSFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsASSFormate;
        partial void OnIsASSFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsASSFormateChanged();
    }
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="EntityModel", Name="GetUserScorePolychronicCalculation_Result")]
    public partial class GetUserScorePolychronicCalculation_Result : ComplexObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="groupId">Initial value of the groupId property.</param>
        public static GetUserScorePolychronicCalculation_Result CreateGetUserScorePolychronicCalculation_Result(global::System.Int32 groupId)
        {
            // Mirrors the monochronic factory: only groupId is set, and every other property
            // starts null.
            GetUserScorePolychronicCalculation_Result getUserScorePolychronicCalculation_Result = new GetUserScorePolychronicCalculation_Result();
            getUserScorePolychronicCalculation_Result.groupId = groupId;
            return getUserScorePolychronicCalculation_Result;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 groupId
        {
            get
            {
                return _groupId;
            }
            // Identical sequence to the other groupId setters, with no constraint on the value.
            set
            {
                OngroupIdChanging(value);
                ReportPropertyChanging("groupId");
                _groupId = StructuralObject.SetValidValue(value, "groupId");
                ReportPropertyChanged("groupId");
                OngroupIdChanged();
            }
        }
        private global::System.Int32 _groupId;
        partial void OngroupIdChanging(global::System.Int32 value);
        partial void OngroupIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FinalScore
        {
            get
            {
                return _FinalScore;
            }
            // Nullable flag true, so null is accepted, matching the monochronic type and not
            // GetUserScore_Result.
            set
            {
                OnFinalScoreChanging(value);
                ReportPropertyChanging("FinalScore");
                _FinalScore = StructuralObject.SetValidValue(value, true, "FinalScore");
                ReportPropertyChanged("FinalScore");
                OnFinalScoreChanged();
            }
        }
        private global::System.String _FinalScore;
        partial void OnFinalScoreChanging(global::System.String value);
        partial void OnFinalScoreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GroupType
        {
            get
            {
                return _GroupType;
            }
            set
            {
                OnGroupTypeChanging(value);
                ReportPropertyChanging("GroupType");
                _GroupType = StructuralObject.SetValidValue(value, true, "GroupType");
                ReportPropertyChanged("GroupType");
                OnGroupTypeChanged();
            }
        }
        private global::System.String _GroupType;
        partial void OnGroupTypeChanging(global::System.String value);
        partial void OnGroupTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String groupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                OngroupNameChanging(value);
                ReportPropertyChanging("groupName");
                _groupName = StructuralObject.SetValidValue(value, true, "groupName");
                ReportPropertyChanged("groupName");
                OngroupNameChanged();
            }
        }
        private global::System.String _groupName;
        partial void OngroupNameChanging(global::System.String value);
        partial void OngroupNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String polychronic
        {
            get
            {
                return _polychronic;
            }
            // Holds the polychronic counterpart of the monochronic property, and null and empty
            // strings are both stored.
            set
            {
                OnpolychronicChanging(value);
                ReportPropertyChanging("polychronic");
                _polychronic = StructuralObject.SetValidValue(value, true, "polychronic");
                ReportPropertyChanged("polychronic");
                OnpolychronicChanged();
            }
        }
        private global::System.String _polychronic;
        partial void OnpolychronicChanging(global::System.String value);
        partial void OnpolychronicChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = StructuralObject.SetValidValue(value, "SortOrder");
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        private Nullable<global::System.Int32> _SortOrder;
        partial void OnSortOrderChanging(Nullable<global::System.Int32> value);
        partial void OnSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsCSFormate
        {
            get
            {
                return _IsCSFormate;
            }
            // IsCSFormate, IsECFormate and IsASSFormate are nullable Int32 values stored
            // unchanged, so null, 0 and other integers stay distinct.
            set
            {
                OnIsCSFormateChanging(value);
                ReportPropertyChanging("IsCSFormate");
                _IsCSFormate = StructuralObject.SetValidValue(value, "IsCSFormate");
                ReportPropertyChanged("IsCSFormate");
                OnIsCSFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsCSFormate;
        partial void OnIsCSFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsCSFormateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsECFormate
        {
            get
            {
                return _IsECFormate;
            }
            set
            {
                OnIsECFormateChanging(value);
                ReportPropertyChanging("IsECFormate");
                _IsECFormate = StructuralObject.SetValidValue(value, "IsECFormate");
                ReportPropertyChanged("IsECFormate");
                OnIsECFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsECFormate;
        partial void OnIsECFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsECFormateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsASSFormate
        {
            get
            {
                return _IsASSFormate;
            }
            set
            {
                OnIsASSFormateChanging(value);
                ReportPropertyChanging("IsASSFormate");
                _IsASSFormate = StructuralObject.SetValidValue(value, "IsASSFormate");
                ReportPropertyChanged("IsASSFormate");
                OnIsASSFormateChanged();
            }
        }
        private Nullable<global::System.Int32> _IsASSFormate;
        partial void OnIsASSFormateChanging(Nullable<global::System.Int32> value);
        partial void OnIsASSFormateChanged();
    }
}
