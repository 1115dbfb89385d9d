/*
 * Entity for a user: a numeric id, an optional global Guid, creation and update audit fields, a
 * user type and an AspNetUser link, plus the GlobalMeans and UserTests that belong to the user.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public class User
    {
        /// <summary>
        /// Collections start empty, so a new user can take GlobalMeans and UserTests before it is
        /// saved.
        /// </summary>
        public User()
        {
            this.GlobalMeans = new HashSet<GlobalMean>();
            this.UserTests = new HashSet<UserTest>();
        }
        public long userId { get; set; }
        public Nullable<System.Guid> globalId { get; set; }
        public Nullable<System.DateTime> createdDate { get; set; }
        public string createdBy { get; set; }
        public Nullable<System.DateTime> updateDate { get; set; }
        public string updatedBy { get; set; }
        public Nullable<int> userTypeId { get; set; }
        public string AspNetUserId { get; set; }
    
        public virtual AspNetUser AspNetUser { get; set; }
        public virtual AspNetUser AspNetUser1 { get; set; }
        public virtual AspNetUser AspNetUser2 { get; set; }
        public virtual ICollection<GlobalMean> GlobalMeans { get; set; }
        public virtual UserType UserType { get; set; }
        public virtual ICollection<UserTest> UserTests { get; set; }
    }
}
