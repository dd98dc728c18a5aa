// Stand-in for Android.Views.InputMethods.ImeAction (Mono.Android): the keyboard's action key of a text field.
namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Next = 5,
        Done = 6
    }
}
