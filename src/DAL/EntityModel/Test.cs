/*
 * Entity for a test with a name, active flag and dates. The constructor starts its question links
 * and test sets as empty collections, and questions are reached through TestQuestion rows.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class Test
    {
        public Test()
        {
            this.TestQuestions = new HashSet<TestQuestion>();
            this.TestSets = new HashSet<TestSet>();
        }
    
        public int testId { get; set; }
        public string TestName { get; set; }
        public Nullable<bool> isActive { get; set; }
        public Nullable<System.DateTime> createDate { get; set; }
        public Nullable<System.DateTime> updatedDate { get; set; }
    
        public virtual ICollection<TestQuestion> TestQuestions { get; set; }
        public virtual ICollection<TestSet> TestSets { get; set; }
    }
}
