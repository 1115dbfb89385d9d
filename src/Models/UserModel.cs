/*
 * Carries a user's id, optional global Guid, audit fields and user type key, and also defines
 * contracts that wrap a single test set id or user id.
 */
using System;
using System.Runtime.Serialization;


namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class UserModel
    {

        [DataMember]
        public int userId { get; set; }

        [DataMember]
        public Guid? globalId { get; set; }

        [DataMember]
        public DateTime? createdDate { get; set; }

        [DataMember]
        public string createdBy { get; set; }

        [DataMember]
        public DateTime? updateDate { get; set; }

        [DataMember]
        public string updatedBy { get; set; }

        /// <summary>
        /// Nullable, so a user can be sent without a user type.
        /// </summary>
        [DataMember]
        public int? userTypeId { get; set; }
    }

    /// <summary>
    /// Wraps one int so a single test set id can be sent as a data contract.
    /// </summary>
    [DataContract]
    public class TestSetIDModel
    {
        [DataMember]
        public int TestSetId { get; set; }
    }

    /// <summary>
    /// Wraps a single user id in the same way.
    /// </summary>
    [DataContract]
    public class UserIdModel
    {
        [DataMember]
        public int UserId { get; set; }
    }
}
