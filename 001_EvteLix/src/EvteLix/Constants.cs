/*
 * Holds integer action codes, all with distinct values, and one string tag for shared use across
 * the app.
 */
namespace EvteLix
{
    public static class Constants
    {
        public const int TakePhotoAction = 101;
        public const int PickFileAction = 2;
        public const int PickPhotoAction = 100;
        public const int MakeAppointment = 201;
        public const int MakeAppointmentConfirmation = 202;

        public const string Tag = "PortusMobile";
    }
}
