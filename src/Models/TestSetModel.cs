/*
 * Data contract for one test set: its id, an optional test id, test name, nullable start, end and
 * creation times, and creator, each serialized through a DataMember property.
 */
using System;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class TestSetModel
    {
        [DataMember]
        public int TestSetId { get; set; }
        [DataMember]
        public Nullable<int> TestId { get; set; }
        [DataMember]
        public string TestName { get; set; }
        [DataMember]
        public Nullable<System.DateTime> startDate { get; set; }
        [DataMember]
        public Nullable<System.DateTime> endDate { get; set; }
        [DataMember]
        public Nullable<System.DateTime> createdDate { get; set; }
        [DataMember]
        public string createdBy { get; set; }
    }
}
