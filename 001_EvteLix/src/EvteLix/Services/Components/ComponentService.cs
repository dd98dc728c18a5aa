/*
 * Brings the local Component table for one work order in line with an incoming list. New entries
 * are inserted, matched ones are overwritten, and ones flagged Delete are removed, all under the
 * shared databaseLock.
 */
using System.Collections.Generic;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Model;

namespace EvteLix.Services.Components
{
    public class ComponentService : PortusAndroidContext
    {
        public void SyncComponents(List<Component> components, int workOrderId)
        {
            // The snapshot is read before the lock is taken, since GetLocalComponents takes
            // databaseLock itself.
            var localComponents = GetLocalComponents(workOrderId);

            lock (databaseLock)
            {
                foreach (var component in components)
                {

                    if (!localComponents.Exists(m => m.WorkOrderId == workOrderId && m.ComponentId == component.ComponentId))
                    {
                        // A delete flag for a component that was never stored locally has nothing
                        // to remove, so it is skipped.
                        if (component.Delete)
                        {
                            continue;
                        }

                        component.WorkOrderId = workOrderId;
                        Insert(component);
                        continue;
                    }

                    var localComponent = localComponents.FirstOrDefault(c => c.ComponentId == component.ComponentId);

                    // The incoming object replaces the local one but keeps the local row Id so
                    // that Update targets the existing row. For example, local Id 12 takes the
                    // incoming fields for ComponentId 5.
                    var id = localComponent.Id;

                    localComponent = component;
                    localComponent.Id = id;
                    localComponent.WorkOrderId = workOrderId;

                    Update(localComponent);
                }


                // The first loop has already set WorkOrderId on every incoming component, so a
                // matched component flagged Delete is updated first and then deleted here.
                foreach (var localComponent in localComponents)
                {
                    if (components.Exists(c => c.WorkOrderId == workOrderId && c.ComponentId == localComponent.ComponentId &&
                                               c.Delete))
                    {
                        Delete(localComponent);
                    }
                }
            }
        }

        public List<Component> GetLocalComponents(int workOrderId)
        {
            lock (databaseLock)
            {
                return Context.Table<Component>()
                    .Where(c => c.WorkOrderId == workOrderId)
                    .ToList();
            }
        }

        public Component GetComponentById(int id)
        {
            lock (databaseLock)
            {
                return Context.Table<Component>()
                    .FirstOrDefault(c => c.Id == id);
            }
        }
    }
}
