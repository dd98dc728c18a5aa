/*
 * Reads a Java file into a byte array sized by its length, using a single Read call, and returns
 * null when the file does not exist.
 */
using Java.IO;

namespace EvteLix.Helpers
{
    public static class FileHelper
    {
        public static byte[] LoadFileIntoByteArray(File file)
        {
            if (!file.Exists())
            {
                return null;
            }
            byte[] bytes = new byte[file.Length()];
            var fis = new FileInputStream(file);
            fis.Read(bytes);
            fis.Close();
            return bytes;
        }
    }
}
