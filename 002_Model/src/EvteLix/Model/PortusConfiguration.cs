/*
 * Holds a user's configuration row in SQLite, with three settings kept as integer ids. Each
 * enum-typed property converts its id to an enum on read and writes the id back on set, so callers
 * never handle the raw numbers. Each enum starts at Unknown = 0 and counts up implicitly, so its
 * members' values equal the ids the getters switch on.
 */
using SQLite;

namespace EvteLix.Model
{
    [Table("PortusConfiguration")]
    public class PortusConfiguration: BaseModel
    {
        private TravelType travelType;
        private KilometersType kilometersType;
        private HourProcessType hourProcessType;

        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }
        public int UserId { get; set; }
        public int ConfigurationId { get; set; }
        public int TravelTypeId { get; set; }
        public int KilometersTypeId { get; set; }
        public int HourProcessTypeId { get; set; }
        public string Color { get; set; }
        public string SubDomain { get; set; }

        /// <summary>
        /// Ids 1 and 2 map to Hours and TimeSchedule; any other id falls out of the switch and
        /// returns Unknown.
        /// </summary>
        public HourProcessType HourProcessType {
            get
            {
                switch (HourProcessTypeId)
                {
                    case 1:
                        return HourProcessType.Hours;
                    case 2:
                        return HourProcessType.TimeSchedule;
                }
                return HourProcessType.Unknown;
            }
            set {
                HourProcessTypeId = System.Convert.ToInt32(value);
                hourProcessType = value;
            }
        }

        public KilometersType KilometersType {
            get
            {
                switch (KilometersTypeId)
                {
                    case 1:
                        return KilometersType.None;
                    case 2:
                        return KilometersType.Flexible;
                    case 3:
                        return KilometersType.Fixed;
                    default:
                        return KilometersType.Unknown;
                }
            }
            // Stores the enum's underlying value. For example, Fixed stores 3, which the getter's
            // case 3 reads back as Fixed.
            set {
                KilometersTypeId = System.Convert.ToInt32(value);
                kilometersType = value;
            }
        }

        /// <summary>
        /// Id 0, or any id above 5, reads as Unknown. Setting WorkAndTravelFixed stores 4, which
        /// reads back unchanged.
        /// </summary>
        public TravelType TravelType {
            get
            {
                switch (TravelTypeId)
                {
                    case 1:
                        return TravelType.WorkAndTravelSum;
                    case 2:
                        return TravelType.WorkOnly;
                    case 3:
                        return TravelType.WorkAndTravel;
                    case 4:
                        return TravelType.WorkAndTravelFixed;
                    case 5:
                        return TravelType.WorkAndTravelFixedPhases;
                    default:
                        return TravelType.Unknown;
                }
            }
            set {
                TravelTypeId = System.Convert.ToInt32(value);
                travelType = value;
            }
        }




    }
    /// <summary>
    /// Implicit values run 1 to 5 after Unknown and match TravelTypeId's switch cases; inserting a
    /// member mid-list would shift them out of step.
    /// </summary>
    public enum TravelType
    {
        Unknown = 0,
        WorkAndTravelSum,
        WorkOnly,
        WorkAndTravel,
        WorkAndTravelFixed,
        WorkAndTravelFixedPhases
    }

    public enum HourProcessType
    {
        Unknown = 0,
        Hours,
        TimeSchedule
    }
    
    public enum KilometersType
    {
        Unknown = 0,
        None,
        Flexible,
        Fixed
    }


}
