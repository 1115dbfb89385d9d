/*
 * Data contract linking a user to a test set and test, carrying names, dates held as strings, an
 * integer DurationMin, a Pdfpath and three nullable flags, all serialized as DataMember
 * properties.
 */
using System;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class UserTestModel
    {
        /// <summary>
        /// The three flags start as false, not null, when built in code; DataContractSerializer
        /// skips constructors when deserializing, so flags missing from incoming data stay null
        /// instead.
        /// </summary>
        public UserTestModel()
        {
            this.isTestTaken = false;
            this.isTestCompleted = false;
            this.IsGenrate = false;
        }
        [DataMember]
        public int userTestId { get; set; }
        [DataMember]
        public Nullable<int> userId { get; set; }
        [DataMember]
        public Nullable<int> testSetId { get; set; }
        [DataMember]
        public Nullable<int> TestId { get; set; }
        [DataMember]
        public string TestName { get; set; }
        [DataMember]
        public string UserglobalId { get; set; }
        [DataMember]
        public string startDate { get; set; }
        [DataMember]
        public string endDate { get; set; }
        [DataMember]
        public string createdBy { get; set; }
        [DataMember]
        public Nullable<bool> isTestTaken { get; set; }
        [DataMember]
        public Nullable<bool> isTestCompleted { get; set; }
        [DataMember]
        public string TestTakenDate { get; set; }
        [DataMember]
        public int DurationMin { get; set; }
        [DataMember]
        public string Pdfpath { get; set; }
        [DataMember]
        public Nullable<bool> IsGenrate { get; set; }
    }
}
