// Stand-in for Java.IO.File, FileInputStream and FileOutputStream (Mono.Android), over System.IO.
using System.IO;

namespace Java.IO
{
    /// <summary>
    /// Wraps a path, trimmed of trailing slashes, over System.IO; failures throw System.IO
    /// exceptions rather than Java.IO ones such as FileNotFoundException and IOException.
    /// </summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = Normalize(pathname);
        }

        public File(string parent, string child)
        {
            Path = Normalize(System.IO.Path.Combine(parent ?? "", child));
        }

        public File(File parent, string child) : this(parent?.Path, child)
        {
        }

        public string Path { get; private set; }

        public string AbsolutePath
        {
            // GetFullPath also folds "." and ".." segments, which Java's getAbsolutePath keeps.
            get { return System.IO.Path.GetFullPath(Path); }
        }

        private static string Normalize(string path)
        {
            return path.Length > 1 ? path.TrimEnd('/') : path;
        }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || Directory.Exists(Path);
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(Path))
            {
                System.IO.File.Delete(Path);
                return true;
            }
            if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0)
            {
                Directory.Delete(Path);
                return true;
            }
            return false;
        }

        public bool Mkdirs()
        {
            if (Exists())
            {
                return false;
            }
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists())
            {
                return false;
            }
            using (new FileStream(Path, FileMode.CreateNew))
            {
            }
            return true;
        }

        public long Length()
        {
            return System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;
        }

        public override string ToString()
        {
            return Path;
        }
    }

    public class FileInputStream : Java.Lang.Object
    {
        private readonly FileStream stream;

        public FileInputStream(File file)
        {
            stream = new FileStream(file.Path, FileMode.Open, FileAccess.Read);
        }

        public int Read(byte[] buffer)
        {
            int read = stream.Read(buffer, 0, buffer.Length);
            return read == 0 && buffer.Length > 0 ? -1 : read;
        }

        public void Close()
        {
            stream.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }

    public class FileOutputStream : Java.Lang.Object
    {
        private readonly FileStream stream;

        public FileOutputStream(File file)
        {
            stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write);
        }

        public void Write(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public void Flush()
        {
            stream.Flush();
        }

        public void Close()
        {
            stream.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }
}
