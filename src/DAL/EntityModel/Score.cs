/*
 * One decimal score for a question, keyed by optional test set, question and user test ids, each
 * paired with a virtual navigation property.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class Score
    {
        public long scoreId { get; set; }
        public Nullable<long> testSetId { get; set; }
        public Nullable<long> questionId { get; set; }
        public Nullable<decimal> score1 { get; set; }
        public Nullable<long> userTestId { get; set; }
    
        public virtual Question Question { get; set; }
        public virtual TestSet TestSet { get; set; }
        public virtual UserTest UserTest { get; set; }
    }
}
