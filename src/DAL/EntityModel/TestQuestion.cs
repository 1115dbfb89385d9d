/*
 * Link row joining one Test to one Question; both ids are nullable, so a link may lack either
 * side.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class TestQuestion
    {
        public long TestQuestionId { get; set; }
        public Nullable<int> TestId { get; set; }
        public Nullable<long> QuestionId { get; set; }
    
        public virtual Question Question { get; set; }
        public virtual Test Test { get; set; }
    }
}
