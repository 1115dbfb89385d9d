/*
 * Carries one question with its group and type keys, audit dates and user names, serialized
 * through DataMember attributes.
 */
using System;
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class QuestionModel
    {

        [DataMember]
        public int QuestionId { get; set; }

        /// <summary>
        /// GroupId and QuestionTypeId are nullable, so a question can exist without a group or
        /// type.
        /// </summary>
        [DataMember]
        public int? GroupId { get; set; }

        [DataMember]
        public string Question { get; set; }

        [DataMember]
        public int? QuestionTypeId { get; set; }

        [DataMember]
        public bool? isActive { get; set; }

        [DataMember]
        public DateTime? CreatedDate { get; set; }

        [DataMember]
        public DateTime? LastUpdated { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string UpdatedBy { get; set; }

        /// <summary>
        /// GroupName and QuestionType hold text beside the numeric keys above.
        /// </summary>
        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public string QuestionType { get; set; }
    }

}
