/*
 * Plain entity with a player key and nullable Win, Defeat and StandOff counts; null is distinct
 * from zero.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    
    public partial class Player
    {
        public int PlayerID { get; set; }
        public Nullable<int> Win { get; set; }
        public Nullable<int> Defeat { get; set; }
        public Nullable<int> StandOff { get; set; }
    }
}
