using EvteLix.Model;

namespace EvteLix.AdapterWrappers
{
    /// <summary>
    /// Model for controlling each <See cref="Mechanic"/> inside the mechanic adapter
    /// </summary>
    class MechanicAdapterWrapper
    {
        /// <summary>
        /// The <see cref="Mechanic"/> contained in this wrapper.
        /// </summary>
        public Mechanic Mechanic { get; set; }
        /// <summary>
        /// Indicates if the time field is currently open.
        /// </summary>
        public bool TimeFieldOpen { get; set; }
        public bool CurrentUser { get; set; }

    }
}
