/*
 * Entity for a test set: an id, an optional test id and date range, and creation audit fields,
 * linked to one Test and owning its Scores and UserTests.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public class TestSet
    {
        /// <summary>
        /// Starts both collections empty rather than null, so callers can add to them at once.
        /// </summary>
        public TestSet()
        {
            this.Scores = new HashSet<Score>();
            this.UserTests = new HashSet<UserTest>();
        }
        public long testSetId { get; set; }
        public Nullable<int> testId { get; set; }
        public Nullable<System.DateTime> startDate { get; set; }
        public Nullable<System.DateTime> endDate { get; set; }
        public Nullable<System.DateTime> createdDate { get; set; }
        public string createdBy { get; set; }
    
        public virtual ICollection<Score> Scores { get; set; }
        public virtual Test Test { get; set; }
        public virtual ICollection<UserTest> UserTests { get; set; }
    }
}
