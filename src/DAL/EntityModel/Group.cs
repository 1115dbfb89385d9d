/*
 * Entity for a question group with a name, active flag, CurrentMean, StDev and two sort orders,
 * linked to its GlobalMean rows and Questions.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class Group
    {
        public Group()
        {
            // Both collections start as empty sets, so items can be added to a new group without a
            // null check.
            this.GlobalMeans = new HashSet<GlobalMean>();
            this.Questions = new HashSet<Question>();
        }
    
        public int groupId { get; set; }
        public string groupName { get; set; }
        public Nullable<bool> isActive { get; set; }
        public Nullable<decimal> CurrentMean { get; set; }
        public Nullable<decimal> StDev { get; set; }
        public Nullable<int> SortOrder { get; set; }
        public Nullable<int> ACEMAPSortOrder { get; set; }
    
        public virtual ICollection<GlobalMean> GlobalMeans { get; set; }
        public virtual ICollection<Question> Questions { get; set; }
    }
}
