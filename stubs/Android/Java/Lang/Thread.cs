// Stand-in for Java.Lang.Thread (Mono.Android): a Java thread (the base of HandlerThread).
namespace Java.Lang
{
    public class Thread : Object
    {
    }
}
