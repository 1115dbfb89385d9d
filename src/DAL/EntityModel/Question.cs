/*
 * Entity for one question, tied to a Group and a QuestionType through nullable ids. It also
 * carries audit dates, creator and updater names, two AspNetUser references, and collections of
 * Scores and TestQuestion links.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class Question
    {
        public Question()
        {
            // Both collections start empty, so a new question can collect scores and test links
            // right away.
            this.Scores = new HashSet<Score>();
            this.TestQuestions = new HashSet<TestQuestion>();
        }
    
        public long questionId { get; set; }
        public Nullable<int> groupId { get; set; }
        public string question1 { get; set; }
        public Nullable<int> questionTypeId { get; set; }
        public Nullable<bool> isActive { get; set; }
        public Nullable<System.DateTime> createdDate { get; set; }
        public Nullable<System.DateTime> lastUpdated { get; set; }
        public string createdBy { get; set; }
        public string updatedBy { get; set; }
    
        public virtual AspNetUser AspNetUser { get; set; }
        public virtual AspNetUser AspNetUser1 { get; set; }
        public virtual Group Group { get; set; }
        public virtual QuestionType QuestionType { get; set; }
        public virtual ICollection<Score> Scores { get; set; }
        /// <summary>
        /// Each TestQuestion row links this question to one Test, so the same question can belong
        /// to several tests.
        /// </summary>
        public virtual ICollection<TestQuestion> TestQuestions { get; set; }
    }
}
