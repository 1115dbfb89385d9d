/*
 * TestQuestionModel joins a test and a question, with their names, question type and type value,
 * plus int fields named Counter, TotalResult, Page and CurrentPage. QuestionSetData pairs a test
 * id with an array of question ids.
 */
using System.Runtime.Serialization;

namespace RedSheetDataLayer.Models
{
    [DataContract]
    public class TestQuestionModel
    {

        [DataMember]
        public int TestQuestionId { get; set; }

        [DataMember]
        public int? TestId { get; set; }

        [DataMember]
        public int? QuestionId { get; set; }

        [DataMember]
        public string TestName { get; set; }

        [DataMember]
        public string QuestionName { get; set; }

        [DataMember]
        public int? QuestionTypeID { get; set; }

        [DataMember]
        public string QuestionType { get; set; }


        /// <summary>
        /// Not nullable, unlike QuestionTypeModel.value, so a missing value arrives as 0.
        /// </summary>
        [DataMember]
        public decimal QuestionTypeValue { get; set; }

        [DataMember]
        public int Counter { get; set; }

        [DataMember]
        public int TotalResult { get; set; }

        [DataMember]
        public int Page { get; set; }

        [DataMember]
        public int CurrentPage { get; set; }

    }

    [DataContract]
    public class QuestionSetData
    {
       
        [DataMember]
        public int TestID { get; set; }

        /// <summary>
        /// The ids are strings, not ints, so any consumer has to parse each entry.
        /// </summary>
        [DataMember]
        public string[] QuestionIds { get; set; }

    }

}
