// Stand-in for Serilog.Sinks.Xamarin's WriteTo.AndroidLog(): Android's logcat is a file in the device folder here.
using System;
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Serilog
{
    public static class AndroidLogExtensions
    {
        public static LoggerConfiguration AndroidLog(this LoggerSinkConfiguration sinkConfiguration)
        {
            return sinkConfiguration.Sink(new LogcatSink());
        }

        private class LogcatSink : ILogEventSink
        {
            public void Emit(LogEvent logEvent)
            {
                lock (this)
                {
                    File.AppendAllText(Path.Combine(Android.Content.Context.DeviceFolder, "logcat.log"),
                        $"{logEvent.Timestamp:HH:mm:ss.fff} {logEvent.Level} {logEvent.RenderMessage()}{Environment.NewLine}{logEvent.Exception}");
                }
            }
        }
    }
}
