/*
 * Entity recording one user's assignment to a test set: whether the test was taken and completed,
 * when, how many minutes it ran, a PDF path and a flag, with the Scores it produced.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public class UserTest
    {
        public UserTest()
        {
            this.Scores = new HashSet<Score>();
        }
        public long userTestId { get; set; }
        public Nullable<long> userId { get; set; }
        public Nullable<long> testSetId { get; set; }
        public Nullable<bool> isTestTaken { get; set; }
        public Nullable<bool> isTestCompleted { get; set; }
        public Nullable<System.DateTime> testTekenDate { get; set; }
        /// <summary>
        /// Duration is held in whole minutes.
        /// </summary>
        public Nullable<int> testDurationMin { get; set; }
        public string Pdfpath { get; set; }
        public Nullable<bool> IsGenrate { get; set; }
    
        public virtual ICollection<Score> Scores { get; set; }
        public virtual TestSet TestSet { get; set; }
        public virtual User User { get; set; }
    }
}
