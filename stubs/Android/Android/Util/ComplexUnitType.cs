// Stand-in for Android.Util.ComplexUnitType (Mono.Android): the unit of a dimension.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Dip = 1
    }
}
