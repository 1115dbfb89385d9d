/*
 * Carries a test's id, name, nullable creation and update dates and active flag as a data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class TestModel
    {
        [DataMember]
        public int TestId { get; set; }

        [DataMember]
        public string TestName { get; set; }

        [DataMember]
        public DateTime? createdDate { get; set; }

        [DataMember]
        public DateTime? updatedDate { get; set; }

        [DataMember]
        public bool? isActive { get; set; }

    }
}
