// Stand-in for Android.Content.ContentResolver (Mono.Android): opens file:// URIs and the app's FileProvider
// content:// URIs (content://authority/root/<absolute path>) as the files they name.
using System;
using System.IO;
using Android.Content.Res;
using Android.Database;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        internal static string FilePath(Android.Net.Uri uri)
        {
            switch (uri.Scheme)
            {
                case "file":
                    return uri.Path;
                case "content":
                    string path = uri.Path;
                    if (path != null && path.StartsWith("/root/", StringComparison.Ordinal))
                    {
                        return path.Substring("/root".Length);
                    }
                    break;
            }
            throw new FileNotFoundException("No content provider: " + uri);
        }

        /// <summary>
        /// projection, selection, sortOrder and the cancellation signal are ignored, and the cursor
        /// always offers both _display_name and _size, whereas Android's FileProvider returns only
        /// the projected columns.
        /// </summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder, Android.OS.CancellationSignal cancellationSignal)
        {
            string path = FilePath(uri);
            return File.Exists(path) ? new FileCursor(path) : null;
        }

        public AssetFileDescriptor OpenAssetFileDescriptor(Android.Net.Uri uri, string mode)
        {
            return new AssetFileDescriptor(FilePath(uri));
        }

        /// <summary>The one row of a file: _display_name and _size, as a document provider answers.</summary>
        private sealed class FileCursor : Java.Lang.Object, ICursor
        {
            private static readonly string[] Columns = { "_display_name", "_size" };
            private readonly string path;
            private bool onRow;

            public FileCursor(string path)
            {
                this.path = path;
            }

            public bool MoveToFirst()
            {
                onRow = true;
                return true;
            }

            public int GetColumnIndex(string columnName)
            {
                return Array.IndexOf(Columns, columnName);
            }

            public string GetString(int columnIndex)
            {
                if (!onRow)
                {
                    // Android throws CursorIndexOutOfBoundsException here, while this stub throws
                    // InvalidOperationException with the same message.
                    throw new InvalidOperationException("Index -1 requested, with a size of 1");
                }
                switch (columnIndex)
                {
                    case 0: return Path.GetFileName(path);
                    case 1: return new FileInfo(path).Length.ToString();
                    default: throw new InvalidOperationException("Couldn't read row 0, col " + columnIndex);
                }
            }

            public void Close()
            {
                onRow = false;
            }
        }
    }
}
