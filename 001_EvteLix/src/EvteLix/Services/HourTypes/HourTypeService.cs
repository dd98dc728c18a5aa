/*
 * Stores and reads hour types on the device under the shared databaseLock, reads sorted by Name.
 */
using System.Collections.Generic;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Model;

namespace EvteLix.Services.HourTypes
{
    public class HourTypeService : PortusAndroidContext
    {
        /// <summary>
        /// Replaces the whole table instead of merging; an empty list leaves it empty, and the lock
        /// keeps other locked callers from seeing it half rebuilt.
        /// </summary>
        public void SyncHourTypes(List<HourType> hourTypes)
        {
            lock (databaseLock)
            {
                Context.DropTable<HourType>();
                Context.CreateTable<HourType>();
                Context.InsertAll(hourTypes);
            }
        }

        public List<HourType> GetLocalHourTypes()
        {
            lock (databaseLock)
            {
                return Context.Table<HourType>().OrderBy(x => x.Name).ToList();
            }
        }
    }
}
