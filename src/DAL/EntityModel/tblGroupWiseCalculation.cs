/*
 * Row holding high, mid and low values for a group as strings, so numeric use requires parsing;
 * GroupType and isPolychronic qualify each row.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class tblGroupWiseCalculation
    {
        public long Id { get; set; }
        public string GroupType { get; set; }
        public Nullable<long> GroupId { get; set; }
        public string HighVal { get; set; }
        public string MidVal { get; set; }
        public string LowVal { get; set; }
        public Nullable<bool> isPolychronic { get; set; }
    }
}
