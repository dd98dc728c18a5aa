// Stand-in for Android.OS.HandlerThread (Mono.Android): a thread with its own looper.
namespace Android.OS
{
    public class HandlerThread : Java.Lang.Thread
    {
        private readonly string name;

        /// <summary>
        /// The priority is ignored here; Android applies it to the thread.
        /// </summary>
        public HandlerThread(string name, int priority)
        {
            this.name = name;
        }

        public Looper Looper { get; private set; }

        public void Start()
        {
            Looper = new Looper(name, false);
        }

        public bool QuitSafely()
        {
            if (Looper == null)
            {
                return false;
            }
            Looper.QuitSafely();
            return true;
        }
    }
}
