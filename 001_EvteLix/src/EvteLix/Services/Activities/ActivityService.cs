/*
 * Keeps the local WorkOrderActivity table in step with incoming activity lists and serves reads
 * from it, with every method holding the shared databaseLock. Rows whose WorkOrderActivityId is 0
 * are handled apart: GetActivityFromLocalDb returns one such row for an employee, while
 * GetAllActivitiesByWorkOrderId leaves them all out and sorts the rest newest id first.
 */
using EvteLix.Contexts;
using EvteLix.Model;
using System.Collections.Generic;
using System.Linq;

namespace EvteLix.Services.Activities
{
    public class ActivityService : PortusAndroidContext
    {
        /// <summary>
        /// Loads the work order's local rows once, then inserts each incoming activity whose
        /// WorkOrderActivityId has no local match and updates the rest. GetLocalActivities takes
        /// databaseLock again, which works because a C# lock can be re-entered by the thread
        /// already holding it.
        /// </summary>
        public void SyncActivities(List<WorkOrderActivity> activities, int workOrderId, int userId)
        {
            lock (databaseLock)
            {
                var localActivities = GetLocalActivities(workOrderId);

                foreach (var activity in activities)
                {
                    if (!localActivities.Exists(a => a.WorkOrderId == workOrderId && a.WorkOrderActivityId == activity.WorkOrderActivityId))
                    {
                        Insert(activity);
                        continue;
                    }

                    var localActivity = localActivities.FirstOrDefault(a => a.WorkOrderActivityId == activity.WorkOrderActivityId);

                    var id = localActivity.Id;
                    var description = localActivity.Description;

                    // The incoming object replaces the local one but takes over the local Id, so
                    // Update hits the existing row, and the local Description, so the server's
                    // description is not applied. The caller's activity object is changed in
                    // place.
                    localActivity = activity;
                    localActivity.Id = id;
                    localActivity.Description = description;

                    Update(localActivity);
                }
            }
        }

        public WorkOrderActivity GetActivityFromLocalDb(int workOrderId, int userId)
        {
            lock (databaseLock)
            {
                return Context.Table<WorkOrderActivity>()
                    .FirstOrDefault(activity =>
                        activity.EmployeeId == userId &&
                        activity.WorkOrderId == workOrderId &&
                        activity.WorkOrderActivityId == 0);
            }
        }

        /// <summary>
        /// Matches on the local Id: an existing row receives only the new Description and every
        /// other field of the passed activity is ignored; with no match the whole activity is
        /// inserted.
        /// </summary>
        public void SaveActivityToLocalDb(WorkOrderActivity activity)
        {
            lock (databaseLock)
            {
                var updatedActivity = Context.Table<WorkOrderActivity>()
                    .FirstOrDefault(ac => ac.Id == activity.Id);

                if (updatedActivity != null)
                {
                    updatedActivity.Description = activity.Description;
                    Update(updatedActivity);
                    return;
                }

                Insert(activity);
            }
        }

        public List<WorkOrderActivity> GetAllActivitiesByWorkOrderId(int workOrderId)
        {
            lock (databaseLock)
            {
                return Context.Table<WorkOrderActivity>()
                    .Where(ac => ac.WorkOrderId == workOrderId && ac.WorkOrderActivityId != 0)
                    .OrderByDescending(ac => ac.WorkOrderActivityId)
                    .ToList();
            }
        }

        private List<WorkOrderActivity> GetLocalActivities(int workOrderId)
        {
            lock (databaseLock)
            {
                return Context.Table<WorkOrderActivity>()
                    .Where(q => q.WorkOrderId == workOrderId)
                    .ToList();
            }
        }

        public void SetActivitySending(List<WorkOrderActivity> activities, bool sending)
        {
            lock (databaseLock)
            {
                foreach (var activity in activities)
                {
                    activity.Sending = sending;
                    Update(activity);
                }
            }
        }
    }
}
