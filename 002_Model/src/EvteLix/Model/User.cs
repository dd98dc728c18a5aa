/*
 * Stores a user's account data in the User table: user name, password, token, license key, last
 * login time, an active flag, and access and authorization flags. Every column is marked NotNull.
 */
using System;
using SQLite;

namespace EvteLix.Model
{
    /// <summary>
    ///     User model that contains the basic user information
    /// </summary>
    [Table("User")]
    public class User : BaseModel
    {

        /// <summary>
        /// Id has no AutoIncrement, so it must be set before insert. Two rows left at 0 would
        /// collide on the primary key.
        /// </summary>
        [PrimaryKey, NotNull]
        public int Id { get; set; }
        [NotNull]
        public string UserName { get; set; }
        [NotNull]
        public string Password { get; set; }
        [NotNull]
        public bool ShouldUpdate { get; set; }
        [NotNull]
        public DateTime LastLoggedIn { get; set; }
        [NotNull]
        public string Token { get; set; }
        [NotNull]
        public bool IsActive { get; set; }
        [NotNull]
        public string LicenseKey { get; set; }
        [NotNull]
        public bool HasDossierAccess { get; set; }
        [NotNull]
        public bool HasDagPlanningAccess { get; set; }
        [NotNull]
        public bool AuthorizedToMakeEmergencyTicket { get; set; }
        [NotNull]
        public bool AuthorizedToMakeNewWorkOrderTask { get; set; }
        [NotNull]
        public bool AuthorizedToMakeAppointment { get; set; }
        [NotNull]
        public bool AuthorizedToAddColleague { get; set; }
     
    }
}
