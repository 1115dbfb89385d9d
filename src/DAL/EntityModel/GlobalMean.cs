/*
 * Entity row pairing an average score and candidate count with optional user, group and test set
 * ids, plus navigation properties to the related Group and User.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class GlobalMean
    {
        public long Id { get; set; }
        public Nullable<long> userId { get; set; }
        public Nullable<int> groupId { get; set; }
        public Nullable<long> testSetId { get; set; }
        public Nullable<decimal> avgScore { get; set; }
        public Nullable<int> CandidateNumber { get; set; }
    
        public virtual Group Group { get; set; }
        public virtual User User { get; set; }
    }
}
