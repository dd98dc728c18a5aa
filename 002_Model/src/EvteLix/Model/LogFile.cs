/*
 * Plain holder for a log file's text content, file name and extension.
 */
namespace EvteLix.Model
{
    public class LogFile
    {
        public string Content { get; set; }
        public string FileName { get; set; }
        public string Extension { get; set; }

    }
}
