/*
 * Carries a question type's id, name, optional decimal value and active flag as a data contract.
 */
using System.Runtime.Serialization;


namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class QuestionTypeModel
    {

        [DataMember]
        public int questionTypeId { get; set; }

        [DataMember]
        public string type { get; set; }

        [DataMember]
        public decimal? value { get; set; }

        [DataMember]
        public bool? isActive { get; set; }

    }
}
