// Stand-in for Android.Views.MotionEventActions (Mono.Android): the kind of a touch event.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2
    }
}
