/*
 * Data contract pairing a user type id with its type name.
 */
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class UserTypeModel
    {
        [DataMember]
        public int userTypeId { get; set; }
        [DataMember]
        public string typeName { get; set; }
    }
}
