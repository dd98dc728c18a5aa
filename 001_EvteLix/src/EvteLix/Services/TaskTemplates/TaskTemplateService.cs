/*
 * Stores and reads task templates on the device under the shared databaseLock; a sync drops,
 * recreates and bulk-fills the table, so nothing old survives it, and reads return rows unsorted.
 */
using System.Collections.Generic;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Model;

namespace EvteLix.Services.TaskTemplates
{
    public class TaskTemplateService : PortusAndroidContext
    {
        public void SyncTaskTemplates(List<TaskTemplate> taskTemplates)
        {
            lock (databaseLock)
            {
                Context.DropTable<TaskTemplate>();
                Context.CreateTable<TaskTemplate>();
                Context.InsertAll(taskTemplates);
            }
        }

        public List<TaskTemplate> GetLocalTaskTemplates()
        {
            lock (databaseLock)
            {
                return Context.Table<TaskTemplate>().ToList();
            }
        }
    }
}
