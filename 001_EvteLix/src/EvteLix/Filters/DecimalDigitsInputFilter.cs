/*
 * Input filter that limits how a decimal number can be typed: a minus sign only once and only at
 * the start, one '.' or ',' separator, and at most DecimalAmount digits after it. Returning null
 * accepts the edit and an empty string rejects it.
 */
using Android.Text;
using Java.Lang;
using Math = System.Math;

namespace EvteLix.Filters
{
    public class DecimalDigitsInputFilter : Java.Lang.Object, IInputFilter
    {
        int DecimalAmount { get; }

        public DecimalDigitsInputFilter(int decimalAmount)
        {
            this.DecimalAmount = decimalAmount;
        }

        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            int dotPosition = -1;

            int len = dest.Length();

            if (source.Length() > 0)
            {
                if (source.CharAt(0).Equals('-'))
                {
                    if (dest.Length() > 0 && dest.CharAt(0).Equals('-') || dstart != 0)
                    {
                        return new String("");
                    }
                }
            }

            // Finds the first '.' or ',' already in the text; -1 means there is none.
            for (int index = 0; index < len; index++)
            {
                char c = dest.CharAt(index);

                if (c == '.' || c == ',')
                {
                    dotPosition = index;
                    break;
                }
            }

            // With DecimalAmount 2, "3,2" has length 3 and its separator at 1, so 3-1=2 still
            // allows a digit; "3,25" gives 4-1=3, and further digits after the separator are
            // rejected.
            if (dotPosition >= 0) // if there is any decimal part (It is number)
            {
                if (source.Length() > 0)
                {
                    if (source.CharAt(0).Equals('.') || source.CharAt(0).Equals(','))
                    {
                        return new String("");
                    }
                }

                // typing before the decimal separator
                if (dend <= dotPosition)
                {
                    // Edits that end at or before the separator change only the integer part and
                    // are accepted without a digit check.
                    return null;
                }

                // amount of digits in decimal part
                if (len - dotPosition > DecimalAmount)
                {
                    // maximum digits in decimal part
                    return new String("");
                }
            }

            return null;
        }
    }
}
