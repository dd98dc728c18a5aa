/*
 * Keeps one SQLite database for the whole app in a static connection that every
 * PortusAndroidContext instance shares, and gives callers and subclasses generic insert, update,
 * delete and read access to it. The first instance opens the file, creating it and its tables if
 * it is missing, then compares the schema version saved in SharedPrefs with Version and rebuilds
 * every table when they differ. ClearDatabase empties the work data but keeps the User table, and
 * GetAllRecords dumps every table as JSON text. Schema rebuilds and clears both reset the
 * materials, task template and hour type sync flags so those lists are fetched again.
 */
using System;
using SQLite;
using EvteLix.Model;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using EvteLix.Tools;

namespace EvteLix.Contexts
{
    public class PortusAndroidContext
    {
        /// <summary>
        /// Schema version compared with the value stored under SharedPrefsKeys.DatabaseVersion.
        /// Changing it, for example from 16 to 17, makes the first construction in the next process
        /// run Upgrade, which drops every table including User, so all local data is lost.
        /// </summary>
        private const Int32 Version = 16;
        /// <summary>
        /// File name only; databaseFilePath joins it to the MyDocuments folder.
        /// </summary>
        public const String DatabaseName = "portus-android.db";
        /// <summary>
        /// Static, so all instances and subclasses use one connection; it stays null until the
        /// first constructor call opens it.
        /// </summary>
        private static SQLiteConnection dbField = null;
        /// <summary>
        /// Held around each multi-statement sequence (drops, creates, dumps, full reads) so those
        /// sequences do not interleave with one another.
        /// </summary>
        protected static readonly Object databaseLock = new Object();
        /// <summary>
        /// The getter holds databaseLock only while reading the field, and only the constructor
        /// assigns it.
        /// </summary>
        private static SQLiteConnection db
		{
            get
            {
                lock(databaseLock)
                {
                    return dbField;
                }
            }
            set
			{
                dbField = value;
            }
		}
        /// <summary>
        /// Recomputed on each read, so the constructor's existence check and the connection it
        /// opens use the same path.
        /// </summary>
        private String databaseFilePath
        {
            get
            {
                return System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
                    DatabaseName
                );
            }
        }

        /// <summary>
        /// Setup runs only while the shared connection is null, so only the first instance in a
        /// process creates the file, opens the connection and checks the schema version. Later
        /// instances reuse the open connection and skip all of this.
        /// </summary>
        public PortusAndroidContext()
        {
            if (db == null)
            {
                // A missing file gets an empty file, which is closed at once, then a connection on
                // it and all tables, all before the version check below.
                if (!System.IO.File.Exists(databaseFilePath))
                {
                    //Create a new (empty) database file
                    System.IO.File.Create(databaseFilePath).Dispose();
                    //Create a database handle and actual database
                    db = new SQLiteConnection(databaseFilePath);
                    this.CreateDatabase();
                }

                // Keeps the connection just opened for a new file, or opens one on the existing
                // file when the block above was skipped.
                db = db ?? new SQLiteConnection(databaseFilePath);

                //Check if we need to upgrade the database scheme
                if (SharedPrefs.GetInt(SharedPrefsKeys.DatabaseVersion, 0) != Version)
                {
                    // A missing key reads as 0, which never equals Version, so a database with no
                    // stored version is also rebuilt here.
                    this.Upgrade();
                }
            }
        }

        /// <summary>
        /// Hands subclasses the shared connection for their own queries; databaseLock is also
        /// protected so they can hold it around multi-step work.
        /// </summary>
        protected SQLiteConnection Context
        {
            get
            {
                return db;
            }
        }

        /// <summary>
        /// Rebuilds the schema from the current model classes: every table, User included, is
        /// dropped and created again, so stored rows are discarded rather than migrated. The new
        /// version and the sync flags are written only after all tables exist, so if a drop or
        /// create throws, the old version stays stored and the rebuild runs again in the next
        /// process.
        /// </summary>
        private void Upgrade()
        {
            //Delete all records and template tables
            lock (databaseLock)
            {
                db.DropTable<User>();
                db.DropTable<Checklist>();
                db.DropTable<Appointment>();
                db.DropTable<Mechanic>();
                db.DropTable<Component>();
                db.DropTable<Attachment>();
                db.DropTable<WorkOrder>();
                db.DropTable<WorkOrderActivity>();
                db.DropTable<Image>();
                db.DropTable<Question>();
                db.DropTable<Answer>();
                db.DropTable<AnswerMultipleChoice>();
                db.DropTable<Deviation>();
                db.DropTable<DeviationInspection>();
                db.DropTable<DeviationLocation>();
                db.DropTable<DeviationInspectionNEN>();
                db.DropTable<DeviationInspectionNorm>();
                db.DropTable<DeviationBuildingLayer>();
                db.DropTable<DeviationCategory>();
                db.DropTable<Material>();
                db.DropTable<MaterialOrdered>();
                db.DropTable<PortusConfiguration>();
                db.DropTable<Note>();
                db.DropTable<TaskTemplate>();
                db.DropTable<HourType>();

                //Create the tables again with new scheme
                db.CreateTable<User>();
                db.CreateTable<Checklist>();
                db.CreateTable<Appointment>();
                db.CreateTable<Mechanic>();
                db.CreateTable<Component>();
                db.CreateTable<Attachment>();
                db.CreateTable<WorkOrder>();
                db.CreateTable<WorkOrderActivity>();
                db.CreateTable<Image>();
                db.CreateTable<Question>();
                db.CreateTable<Answer>();
                db.CreateTable<AnswerMultipleChoice>();
                db.CreateTable<Deviation>();
                db.CreateTable<DeviationInspection>();
                db.CreateTable<DeviationLocation>();
                db.CreateTable<DeviationInspectionNEN>();
                db.CreateTable<DeviationInspectionNorm>();
                db.CreateTable<DeviationBuildingLayer>();
                db.CreateTable<DeviationCategory>();
                db.CreateTable<Material>();
                db.CreateTable<MaterialOrdered>();
                db.CreateTable<PortusConfiguration>();
                db.CreateTable<Note>();
                db.CreateTable<TaskTemplate>();
                db.CreateTable<HourType>();

                //Store the new database version afterwards
                SharedPrefs.PutInt(SharedPrefsKeys.DatabaseVersion, PortusAndroidContext.Version);
                // The rebuilt tables are empty, so these flags mark materials, task templates and
                // hour types as needing a fresh sync.
                SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSynced, false);
                SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSynced, false);
                SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSynced, false);
            }
        }

        /// <summary>
        /// Empties the work data by dropping and recreating every table except User, so stored user
        /// rows survive. Returns true when every statement ran, and false, after logging, when any
        /// of them threw.
        /// </summary>
        protected Boolean ClearDatabase()
        {
            // The sync flags below are reset outside the lock and only when all tables were
            // recreated without an exception.
            try
            {
                //Delete all records and template tables
                lock (databaseLock)
                {
                    db.DropTable<Checklist>();
                    db.DropTable<Appointment>();
                    db.DropTable<Mechanic>();
                    db.DropTable<Attachment>();
                    db.DropTable<Component>();
                    db.DropTable<WorkOrder>();
                    db.DropTable<WorkOrderActivity>();
                    db.DropTable<Image>();
                    db.DropTable<Question>();
                    db.DropTable<Answer>();
                    db.DropTable<AnswerMultipleChoice>();
                    db.DropTable<Deviation>();
                    db.DropTable<DeviationInspection>();
                    db.DropTable<DeviationLocation>();
                    db.DropTable<DeviationInspectionNEN>();
                    db.DropTable<DeviationInspectionNorm>();
                    db.DropTable<DeviationBuildingLayer>();
                    db.DropTable<DeviationCategory>();
                    db.DropTable<Material>();
                    db.DropTable<MaterialOrdered>();
                    db.DropTable<PortusConfiguration>();
                    db.DropTable<Note>();
                    db.DropTable<TaskTemplate>();
                    db.DropTable<HourType>();

                    //Create the tables again
                    db.CreateTable<Checklist>();
                    db.CreateTable<Appointment>();
                    db.CreateTable<Mechanic>();
                    db.CreateTable<Attachment>();
                    db.CreateTable<Component>();
                    db.CreateTable<WorkOrder>();
                    db.CreateTable<WorkOrderActivity>();
                    db.CreateTable<Image>();
                    db.CreateTable<Question>();
                    db.CreateTable<Answer>();
                    db.CreateTable<AnswerMultipleChoice>();
                    db.CreateTable<Deviation>();
                    db.CreateTable<DeviationInspection>();
                    db.CreateTable<DeviationLocation>();
                    db.CreateTable<DeviationInspectionNEN>();
                    db.CreateTable<DeviationInspectionNorm>();
                    db.CreateTable<DeviationBuildingLayer>();
                    db.CreateTable<DeviationCategory>();
                    db.CreateTable<Material>();
                    db.CreateTable<MaterialOrdered>();
                    db.CreateTable<PortusConfiguration>();
                    db.CreateTable<Note>();
                    db.CreateTable<TaskTemplate>();
                    db.CreateTable<HourType>();
                }

                //Tell the user to re-download materials
                SharedPrefs.PutBoolean(SharedPrefsKeys.MaterialsSynced, false);
                SharedPrefs.PutBoolean(SharedPrefsKeys.TaskTemplatesSynced, false);
                SharedPrefs.PutBoolean(SharedPrefsKeys.HourTypesSynced, false);

                //Operation succeeded
                return true;
            }
            catch (System.Exception ex)
            {
                Serilog.Log.Error(ex, "Could not clear database records");

                //Operation failed
                return false;
            }
        }

        /// <summary>
        /// Builds a text dump with two lines per table: the table name, then all its rows as one
        /// JSON array, so an empty table gives its name followed by []. The whole dump runs under
        /// databaseLock, so no other locked sequence changes tables between the reads; each table
        /// is loaded fully into memory with ToList before it is serialised.
        /// </summary>
        protected String GetAllRecords()
        {
            var sb = new System.Text.StringBuilder();

            lock (databaseLock)
            {
                sb.AppendLine("User");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<User>().ToList()));
                sb.AppendLine("Checklist");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Checklist>().ToList()));
                sb.AppendLine("Appointment");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Appointment>().ToList()));
                sb.AppendLine("Mechanic");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Mechanic>().ToList()));
                sb.AppendLine("Component");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Component>().ToList()));
                sb.AppendLine("Attachment");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Attachment>().ToList()));
                sb.AppendLine("WorkOrder");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<WorkOrder>().ToList()));
                sb.AppendLine("WorkOrderActivity");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<WorkOrderActivity>().ToList()));
                sb.AppendLine("Image");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Image>().ToList()));
                sb.AppendLine("Question");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Question>().ToList()));
                sb.AppendLine("Answer");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Answer>().ToList()));
                sb.AppendLine("AnswerMultipleChoice");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<AnswerMultipleChoice>().ToList()));
                sb.AppendLine("Deviation");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Deviation>().ToList()));
                sb.AppendLine("DeviationInspection");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationInspection>().ToList()));
                sb.AppendLine("DeviationLocation");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationLocation>().ToList()));
                sb.AppendLine("DeviationInspectionNEN");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationInspectionNEN>().ToList()));
                sb.AppendLine("DeviationInspectionNorm");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationInspectionNorm>().ToList()));
                sb.AppendLine("DeviationBuildingLayer");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationBuildingLayer>().ToList()));
                sb.AppendLine("DeviationCategory");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<DeviationCategory>().ToList()));
                sb.AppendLine("Material");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Material>().ToList()));
                sb.AppendLine("MaterialOrdered");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<MaterialOrdered>().ToList()));
                sb.AppendLine("PortusConfiguration");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<PortusConfiguration>().ToList()));
                sb.AppendLine("Note");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<Note>().ToList()));
                sb.AppendLine("TaskTemplate");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<TaskTemplate>().ToList()));
                sb.AppendLine("HourType");
                sb.AppendLine(JsonConvert.SerializeObject(db.Table<HourType>().ToList()));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creates the tables for a new database file; called only from the constructor, right
        /// after the file and connection are made.
        /// </summary>
        private void CreateDatabase()
        {
            //Create all tables
            lock (databaseLock)
            {
                db.CreateTable<User>();
                db.CreateTable<Checklist>();
                db.CreateTable<Appointment>();
                db.CreateTable<Component>();
                db.CreateTable<Attachment>();
                db.CreateTable<WorkOrder>();
                db.CreateTable<WorkOrderActivity>();
                db.CreateTable<Image>();
                db.CreateTable<Question>();
                db.CreateTable<Answer>();
                db.CreateTable<AnswerMultipleChoice>();
                db.CreateTable<Deviation>();
                db.CreateTable<DeviationInspection>();
                db.CreateTable<DeviationLocation>();
                db.CreateTable<DeviationInspectionNEN>();
                db.CreateTable<DeviationInspectionNorm>();
                db.CreateTable<DeviationBuildingLayer>();
                db.CreateTable<DeviationCategory>();
                db.CreateTable<Material>();
                db.CreateTable<MaterialOrdered>();
                db.CreateTable<PortusConfiguration>();
                db.CreateTable<Note>();
                db.CreateTable<TaskTemplate>();
                db.CreateTable<HourType>();
            }
        }

        /// <summary>
        /// Goes through the db getter, which holds databaseLock only while fetching the connection,
        /// so the insert itself runs outside that lock. The BaseModel constraint limits calls to
        /// model types.
        /// </summary>
        public void Insert<T>(T item) where T : BaseModel
        {
            //Insert the object into the database
            db.Insert(item);
        }

        /// <summary>
        /// SQLite-net matches the stored row by the item's primary key; the lock scope is the same
        /// as in Insert.
        /// </summary>
        public void Update<T>(T item) where T : BaseModel
        {
            //Update the object in the database
            db.Update(item);
        }

        /// <summary>
        /// Removes the row with the item's primary key; the lock scope is the same as in Insert.
        /// </summary>
        public void Delete<T>(T item) where T : BaseModel
        {
            //Delete the object from the database
            db.Delete(item);
        }

        /// <summary>
        /// Reads every row of T's table into a new list under databaseLock; an empty table gives an
        /// empty list. The new() constraint is needed because SQLite-net's Table&lt;T&gt; builds
        /// the row objects.
        /// </summary>
        public List<T> GetAll<T>() where T: BaseModel, new()
        {
            lock (databaseLock)
            {
                return db.Table<T>().ToList();
            }
        }
    }
}
