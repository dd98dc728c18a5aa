// Stand-in for Android.Content.Res.ColorStateList (Mono.Android): colours by view state (a text view's text colours).
namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        private readonly int[][] states;
        private readonly int[] colors;

        public ColorStateList(int[][] states, int[] colors)
        {
            this.states = states;
            this.colors = colors;
        }
    }
}
