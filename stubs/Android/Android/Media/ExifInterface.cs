// Stand-in for Android.Media.ExifInterface (Mono.Android): reads the tags of a JPEG's EXIF block (APP1 segment, IFD0).
using System.IO;

namespace Android.Media
{
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        private const int OrientationTag = 0x0112;

        private readonly int? orientation;

        /// <summary>
        /// A missing file throws .NET's FileNotFoundException in this stub, not the
        /// Java.IO.IOException that Mono.Android raises.
        /// </summary>
        public ExifInterface(string filename)
        {
            orientation = ReadShortTag(File.ReadAllBytes(filename), OrientationTag);
        }

        /// <summary>
        /// Only Orientation is read, and only as a SHORT in a JPEG's IFD0. Any other tag or image
        /// format gives the default, where Android reads those too.
        /// </summary>
        public int GetAttributeInt(string tag, int defaultValue)
        {
            return tag == TagOrientation && orientation.HasValue ? orientation.Value : defaultValue;
        }

        /// <summary>A SHORT tag of IFD0 in the JPEG's "Exif" APP1 segment, or null.</summary>
        private static int? ReadShortTag(byte[] jpeg, int tag)
        {
            if (jpeg.Length < 4 || jpeg[0] != 0xFF || jpeg[1] != 0xD8)
            {
                return null;
            }
            int position = 2;
            while (position + 4 <= jpeg.Length && jpeg[position] == 0xFF)
            {
                int marker = jpeg[position + 1];
                int length = (jpeg[position + 2] << 8) | jpeg[position + 3];
                int data = position + 4;
                if (marker == 0xDA || marker == 0xD9)
                {
                    break;
                }
                if (marker == 0xE1 && data + 6 <= jpeg.Length && jpeg[data] == 'E' && jpeg[data + 1] == 'x' && jpeg[data + 2] == 'i' && jpeg[data + 3] == 'f')
                {
                    return ReadIfd0(jpeg, data + 6, position + 2 + length, tag);
                }
                position += 2 + length;
            }
            return null;
        }

        private static int? ReadIfd0(byte[] bytes, int tiff, int end, int tag)
        {
            if (tiff + 8 > end)
            {
                return null;
            }
            bool little = bytes[tiff] == 'I';
            int ifd = tiff + (int)Read(bytes, tiff + 4, 4, little);
            if (ifd + 2 > end)
            {
                return null;
            }
            int count = (int)Read(bytes, ifd, 2, little);
            for (int i = 0; i < count; i++)
            {
                int entry = ifd + 2 + i * 12;
                if (entry + 12 > end)
                {
                    break;
                }
                if (Read(bytes, entry, 2, little) == tag && Read(bytes, entry + 2, 2, little) == 3)
                {
                    return (int)Read(bytes, entry + 8, 2, little);
                }
            }
            return null;
        }

        private static long Read(byte[] bytes, int offset, int size, bool little)
        {
            long value = 0;
            for (int i = 0; i < size; i++)
            {
                long b = bytes[offset + i];
                value = little ? value | (b << (8 * i)) : (value << 8) | b;
            }
            return value;
        }
    }
}
