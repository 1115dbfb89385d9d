/*
 * Another entity with GlobalMean's columns and no navigation properties; userId, groupId and
 * testSetId are plain nullable values.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class GlobalMeanN
    {
        public long Id { get; set; }
        public Nullable<long> userId { get; set; }
        public Nullable<int> groupId { get; set; }
        public Nullable<long> testSetId { get; set; }
        public Nullable<decimal> avgScore { get; set; }
        public Nullable<int> CandidateNumber { get; set; }
    }
}
