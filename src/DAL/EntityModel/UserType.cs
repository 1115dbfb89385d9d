/*
 * Lookup entity naming a user type, with the Users that carry that type id.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System.Collections.Generic;
    
    public class UserType
    {
        public UserType()
        {
            this.Users = new HashSet<User>();
        }
        public int userTypeId { get; set; }
        public string typeName { get; set; }
    
        public virtual ICollection<User> Users { get; set; }
    }
}
