/*
 * Deviation lookup entry stored in the BuildingLayer table, adding a BuildingLayerId.
 */
using SQLite;
namespace EvteLix.Model
{
    [Table("BuildingLayer")]
    public class DeviationBuildingLayer: DeviationType
    {
        public int BuildingLayerId { get; set; }

    }
}
