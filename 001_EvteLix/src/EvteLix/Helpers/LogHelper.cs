/*
 * Configures Serilog to write every level to daily log files in the app's personal folder and to
 * the Android log, and gathers those files as Base64 LogFile records. GetLogFiles has to close the
 * logger to read its files, then calls InitLogging again, and in every case appends a text dump of
 * the database after the logs. The checklist methods log an answer only while the
 * EnableExtendedLogging preference is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Tools;

namespace EvteLix.Helpers
{
    public static class LogHelper
    {
        public static readonly object locker = new object();

        public static void InitLogging()
        {
            // The logger this one replaces holds the log file open
            Log.CloseAndFlush();
            // {Date} in the path gives one file per day. The arguments, in order, are: minimum
            // level, output template, no format provider, a size limit of 1024*1024*1024 =
            // 1,073,741,824 bytes per file, seven retained files, and a level switch. The switch's
            // MinimumLevel of Verbose replaces the Information passed to its constructor, so
            // nothing is filtered.
            Serilog.Log.Logger = new LoggerConfiguration()
                 .WriteTo.RollingFile(
                     Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Log-{Date}.log"),
                     LogEventLevel.Verbose,
                     "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] [{SourceContext}] {Message}{NewLine}{Exception}",
                     null,
                     1024 * 1024 * 1024/*1 GB*/,
                     7,
                     new LoggingLevelSwitch(LogEventLevel.Information)
                     {
                         MinimumLevel = LogEventLevel.Verbose,
                     }
                 )
                .WriteTo.AndroidLog()
                .CreateLogger();

            Log.Information("Logger created");
        }

        public static List<LogFile> GetLogFiles()
        {
            var logFiles = new List<LogFile>();

            // Keeps files created on or after midnight seven days back, eight calendar days
            // counting today; the filter uses creation time, not last write time.
            var filePaths = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "*.log")
                            .Where(x => (new FileInfo(x).CreationTime.Date >= DateTime.Today.AddDays(-7)))
                            .ToList();

            foreach (var filePath in filePaths)
            {
                // Serilog swaps in a silent logger after CloseAndFlush, so the first pass flushes
                // pending events and releases the file; later passes close nothing, and events
                // logged before InitLogging runs again are lost.
                Log.CloseAndFlush();

                logFiles.Add(
                    new LogFile
                    {
                        Content = Convert.ToBase64String(File.ReadAllBytes(filePath)),
                        Extension = Path.GetExtension(filePath),
                        FileName = Path.GetFileNameWithoutExtension(filePath)
                    });
            }

            // With no matching files the logger was never closed and is left as is.
            if (filePaths.Any())
            {
                // The logger was closed to read its files: open it again
                InitLogging();
            }

            // Add Database file to list
            logFiles.Add(GetDatabaseRecords());

            return logFiles;
        }

        private static LogFile GetDatabaseRecords()
        {
            var databaseMaintenanceService = new Services.DatabaseMaintenance.DatabaseMaintenanceService();
            var jsonString = databaseMaintenanceService.GetAllRecordsAsText();

            // The dump is whatever text GetAllRecordsAsText returns, encoded as UTF-8 and then
            // Base64.
            var bytes = Encoding.UTF8.GetBytes(jsonString);

            // Ticks in the name give each dump a distinct file name across calls.
            return new LogFile { Content = Convert.ToBase64String(bytes), FileName = "Databasedump_" + DateTime.Now.Ticks, Extension = ".txt" };
        }

        /// <summary>
        /// Writes nothing unless EnableExtendedLogging is set, default false. Both YesNo types log
        /// the answer type, other types log their own field, and a type not listed logs an empty
        /// answer.
        /// </summary>
        public static void LogChecklistQuestionAnswer(Question question)
        {
            if (SharedPrefs.GetBoolean(SharedPrefsKeys.EnableExtendedLogging, false))
            {
                var answer = string.Empty;

                switch (question.Type)
                {
                    case QuestionType.YesNoNotApplicable:
                    case QuestionType.YesNo:
                        answer = question.Answer.AnswerType.ToString();
                        break;
                    case QuestionType.Value:
                        answer = question.Answer.AnswerValue.ToString();
                        break;
                    case QuestionType.Date:
                        answer = question.Answer.Date.ToString();
                        break;
                    case QuestionType.Open:
                        answer = question.Answer.AnswerOpenQuestion;
                        break;
                    case QuestionType.MultipleChoice:
                        answer = question.Answer.AnswerId.ToString();
                        break;
                    default:
                        break;
                }

                Log.Information("Checklist question with id {ChecklistQuestionId} answered, {Answer} - changed({answerChanged})", question.ChecklistQuestionId, answer, question.HasChanged);
            }
        }

        /// <summary>
        /// Same template and preference gate as the Question overload, for callers that already
        /// hold the values.
        /// </summary>
        public static void LogChecklistQuestionAnswer(int checklistQuestionId, string answer, bool answerChanged)
        {
            if (SharedPrefs.GetBoolean(SharedPrefsKeys.EnableExtendedLogging, false))
            {
                Log.Information("Checklist question with id {ChecklistQuestionId} answered, {Answer} - changed({answerChanged})", checklistQuestionId, answer, answerChanged);
            }
        }
    }
}
