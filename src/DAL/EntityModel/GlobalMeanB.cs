/*
 * Carries the same columns as GlobalMean but no navigation properties, so related rows must be
 * fetched by id.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class GlobalMeanB
    {
        public long Id { get; set; }
        public Nullable<long> userId { get; set; }
        public Nullable<int> groupId { get; set; }
        public Nullable<long> testSetId { get; set; }
        public Nullable<decimal> avgScore { get; set; }
        public Nullable<int> CandidateNumber { get; set; }
    }
}
