/*
 * Carries a group's id, name, current mean and standard deviation, with each property serialized
 * as a DataMember of the contract.
 */
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class GroupModel
    {
        [DataMember]
        public int GroupID { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public decimal CurrentMean { get; set; }

        [DataMember]
        public decimal StDev { get; set; }

        /// <summary>
        /// Nullable, so a group can be sent with no active flag at all.
        /// </summary>
        [DataMember]
        public bool? isActive { get; set; }
    }
}
