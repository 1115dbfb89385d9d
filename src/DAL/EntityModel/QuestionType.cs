/*
 * Lookup entity for a question type with a nullable decimal value and active flag; the constructor
 * starts Questions as an empty set.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public partial class QuestionType
    {
        public QuestionType()
        {
            this.Questions = new HashSet<Question>();
        }
    
        public int questionTypeId { get; set; }
        public string type { get; set; }
        public Nullable<decimal> value { get; set; }
        public Nullable<bool> isActive { get; set; }
    
        public virtual ICollection<Question> Questions { get; set; }
    }
}
