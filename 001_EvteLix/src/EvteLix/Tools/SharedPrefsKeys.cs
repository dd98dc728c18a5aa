/*
 * Gathers string keys as constants so every caller uses one spelling for each stored setting. The
 * earlier keys are written as string literals, while the later ones use nameof, so their value is
 * the member name itself.
 */
namespace EvteLix.Tools
{
    public static class SharedPrefsKeys
    {
        public const string DatabaseVersion = "DatabaseVersion";
        /// <summary>
        /// The key string differs from the member name, so renaming this member leaves the key
        /// unchanged.
        /// </summary>
        public const string FirebaseToken = "FCMToken";
        public const string FirebaseUpdateOk = "FirebaseUpdateOk";
        public const string UserMustLogout = "UserMustLogout";
        public const string ShouldNotifyUser = "ShouldNotifyUser";
        public const string EnableExtendedLogging = "EnableExtendedLogging";
        public const string EnableBarcodeButtonInMenu = "EnableBarcodeButtonInMenu";
        public const string BlockSyncing = "BlockSyncing";
        public const string BlockSyncWorkOrderId = "BlockSyncWorkOrderId";
        public const string ImpersonateAsUserId = "ImpersonateAsUserId";
        public const string ImpersonateAsUserName = "ImpersonateAsUserName";

        /// <summary>
        /// Each nameof key equals its member's name, so renaming any of these members also changes
        /// the key string it produces.
        /// </summary>
        public const string MaterialsSyncing = nameof(MaterialsSyncing);
        public const string MaterialsSynced = nameof(MaterialsSynced);
        public const string TaskTemplatesSyncing = nameof(TaskTemplatesSyncing);
        public const string TaskTemplatesSynced = nameof(TaskTemplatesSynced);
        public const string HourTypesSyncing = nameof(HourTypesSyncing);
        public const string HourTypesSynced = nameof(HourTypesSynced);

        /// <summary>
        /// The hours and minutes of one end time are kept under two separate keys.
        /// </summary>
        public const string UserMechanicLastSetEndTimeHours = nameof(UserMechanicLastSetEndTimeHours);
        public const string UserMechanicLastSetEndTimeMinutes = nameof(UserMechanicLastSetEndTimeMinutes);

        public const string WebserviceUrl = nameof(WebserviceUrl);
        public const string InternetProbeHost = nameof(InternetProbeHost);
        public const string InternetProbePort = nameof(InternetProbePort);
        public const string AppUpdateUrl = nameof(AppUpdateUrl);
    }
}
