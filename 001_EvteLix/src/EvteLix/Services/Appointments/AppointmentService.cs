/*
 * Keeps the local database copies of appointments and their mechanics in step with incoming
 * appointment lists. It also reads them back with optional mechanics, work orders and checklists.
 * Every public method takes databaseLock before touching Context, and the private sync and load
 * helpers run inside the caller's lock. SyncAppointments handles each appointment in a fixed
 * order: work order, appointment row, mechanics, then checklist, with the shared WorkOrderService
 * doing the work-order and checklist steps. Sync reports inserts and relevant changes by setting
 * HasChanged on the incoming appointment object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using EvteLix.Contexts;
using EvteLix.Services.WorkOrders;
using EvteLix.Model;
using EvteLix.Tools;

namespace EvteLix.Services.Appointments
{
    public class AppointmentService : PortusAndroidContext
    {
        /// <summary>
        /// Static, so every AppointmentService shares this one WorkOrderService.
        /// </summary>
        private static WorkOrderService workOrderService = new WorkOrderService();

        /// <summary>
        /// Overwrites the stored row whose Id matches, returning true only if such a row exists. A
        /// null appointment or unknown Id returns false and inserts nothing, and the incoming
        /// object is what gets written.
        /// </summary>
        public bool SaveAppointmentToLocalDb(Appointment appointment)
        {
            lock (databaseLock)
            {
                if (appointment == null)
                    return false;

                var localAppointment = Context.Table<Appointment>()
                    .FirstOrDefault(app => app.Id == appointment.Id);

                if (localAppointment != null)
                {
                    localAppointment = appointment;
                    Update(localAppointment);

                    return true;
                }

                return false;
            }
        }

        public void SyncAppointments(List<Appointment> appointments)
        {
            Log.Information($"[{nameof(AppointmentService)}] SyncAppointments started.");

            // The whole batch runs under one lock, so other threads wanting the database wait
            // until every appointment in the list is synced.
            lock (databaseLock)
            {
                //Actual Sync
                foreach (var appointment in appointments)
                {
                    Log.Information($"[{nameof(AppointmentService)}] SyncAppointments for appointment {appointment.AppointmentId} with WorkOrderID {appointment.WorkOrderId}. Start with WorkOrders");
                    workOrderService.SyncWorkorder(appointment.WorkOrder);
                    Log.Information($"[{nameof(AppointmentService)}] SyncAppointments for appointment {appointment.AppointmentId} - SyncWorkorder Finished! Starting SyncAppointment.");
                    SyncAppointment(appointment);
                    Log.Information($"[{nameof(AppointmentService)}] SyncAppointments for appointment {appointment.AppointmentId} - SyncAppointment Finished! Starting SyncAppointmentMechanics.");
                    SyncAppointmentMechanics(appointment);
                    Log.Information($"[{nameof(AppointmentService)}] SyncAppointments for appointment {appointment.AppointmentId} - SyncAppointmentMechanics Finished! Starting SyncChecklist.");
                    workOrderService.SyncChecklist(appointment.WorkOrder);
                    Log.Information($"[{nameof(AppointmentService)}] SyncAppointments for appointment {appointment.AppointmentId} - SyncChecklist Finished!");
                }
            }
            Log.Information($"[{nameof(AppointmentService)}] SyncAppointments finished.");
        }

        /// <summary>
        /// Works in two passes. The first deletes stored mechanics of this appointment whose
        /// EmployeeId is no longer in the incoming list. The second inserts or updates each
        /// incoming mechanic, matching stored rows on EmployeeId, AppointmentId and
        /// EmployeeAppointmentId together.
        /// </summary>
        private void SyncAppointmentMechanics(Appointment appointment)
        {
            //See if any local mechanics are not in appointment mechanics anymore.
            foreach (var localMechanic in Context.Table<Mechanic>().Where(mech => mech.AppointmentId == appointment.AppointmentId).ToList())
            {
                if (appointment.Mechanics.All(m => m.EmployeeId != localMechanic.EmployeeId))
                {
                    Delete(localMechanic);
                }
            }

            appointment.Mechanics.ForEach(m =>
            {
                var localMechanic = Context.Table<Mechanic>()
                    .FirstOrDefault(mech =>
                        m.EmployeeId == mech.EmployeeId &&
                        appointment.AppointmentId == mech.AppointmentId &&
                        m.EmployeeAppointmentId == mech.EmployeeAppointmentId);

                if (localMechanic == null)
                {
                    // New mechanics are stamped with the appointment's WorkOrderId and
                    // AppointmentId before insert, replacing whatever values they carried.
                    m.WorkOrderId = appointment.WorkOrderId;
                    m.AppointmentId = appointment.AppointmentId;
                    Insert(m);
                }
                else if (!localMechanic.Equals(m))
                {
                    // Only for the appointment's own employee does a change in the server travel
                    // hours or kilometres mark the appointment as changed.
                    if (localMechanic.EmployeeId == appointment.EmployeeId)
                    {
                        if (localMechanic.TravelHoursFromPortus != m.TravelHoursFromPortus ||
                            localMechanic.KilometersFromPortus != m.KilometersFromPortus)
                        {
                            appointment.HasChanged = true;
                        }
                    }

                    //ONLY Change Fields that are relevant.
                    int id = localMechanic.Id;
                    double workHours = localMechanic.WorkHours;
                    double travelHours = localMechanic.TravelHoursFromPortus != m.TravelHoursFromPortus ? m.TravelHours : localMechanic.TravelHours;
                    double kilometers = localMechanic.KilometersFromPortus != m.KilometersFromPortus ? m.Kilometers : localMechanic.Kilometers;
                    double pauseHours = localMechanic.PauseHours;
                    long startTime = localMechanic.StartTime;
                    int startTimeHours = localMechanic.StartTimeHours;
                    int startTimeMinutes = localMechanic.StartTimeMinutes;
                    long endTime = localMechanic.EndTime;
                    int endTimeHours = localMechanic.EndTimeHours;
                    int endTimeMinutes = localMechanic.EndTimeMinutes;

                    // The incoming object becomes the row that is written, so any field not
                    // restored below takes the incoming value, and the saved Id makes Update hit
                    // the stored row.
                    localMechanic = m;
                    localMechanic.Id = id;
                    localMechanic.WorkHours = workHours;
                    localMechanic.TravelHours = travelHours;
                    localMechanic.Kilometers = kilometers;
                    localMechanic.PauseHours = pauseHours;
                    localMechanic.StartTime = startTime;
                    localMechanic.StartTimeHours = startTimeHours;
                    localMechanic.StartTimeMinutes = startTimeMinutes;
                    localMechanic.EndTime = endTime;
                    localMechanic.EndTimeHours = endTimeHours;
                    localMechanic.EndTimeMinutes = endTimeMinutes;

                    Update(localMechanic);
                }
            });
        }

        /// <summary>
        /// Inserts an unseen appointment unless it is flagged deleted. For a stored appointment
        /// that differs, it either handles deletion or overwrites the row. A deleted appointment
        /// with no stored row is ignored, and one equal to the stored row is left alone with
        /// HasChanged unset.
        /// </summary>
        private void SyncAppointment(Appointment appointment)
        {
            Log.Information($"[{nameof(AppointmentService)}] SyncAppointment for appointment {appointment.AppointmentId} with WorkOrderID {appointment.WorkOrderId} started.");

            var localappointment = Context.Table<Appointment>().FirstOrDefault(app => app.AppointmentId == appointment.AppointmentId);

            if (localappointment == null && appointment.Delete == 0)
            {
                Insert(appointment);
                appointment.HasChanged = true;
            }
            else if (localappointment != null && !localappointment.Equals(appointment))
            {
                appointment.HasChanged = true;

                // A positive Delete value removes the stored row unless syncing is blocked on this
                // appointment's work order, or the appointment's employee is the impersonated
                // user. In every case IsFinished is copied back, and the method returns before its
                // finish log.
                if (appointment.Delete > 0)
                {
                    bool allowDelete = true;

                    //If Appointment is deleted, we must make sure that the Appointment being deleted is not the current blocked Appointment!
                    //Otherwise we must keep the Appointment until the Block is removed.
                    if (SharedPrefs.GetBoolean(SharedPrefsKeys.BlockSyncing, false))
                    {
                        int blockedWoId = SharedPrefs.GetInt(SharedPrefsKeys.BlockSyncWorkOrderId, 0);
                        if (blockedWoId >= 0 && appointment.WorkOrderId == blockedWoId)
                        {
                            allowDelete = false;
                        }
                    }

                    if (allowDelete)
                    {
                        if (SharedPrefs.GetInt(SharedPrefsKeys.ImpersonateAsUserId, 0) == appointment.EmployeeId)
                        {
                            allowDelete = false;
                        }
                    }

                    if (allowDelete)
                    {
                        Delete(localappointment);
                    }

                    appointment.IsFinished = localappointment.IsFinished;
                    return;
                }
                else
                {
                    //Proper Update Local Appointment
                    int id = localappointment.Id;

                    //Keep some Fields that have been set Locally.
                    if (localappointment.IsSent)
                    {
                        appointment.IsFinished = localappointment.IsFinished;
                        appointment.IsActive = false;
                    }

                    //To make sure Id is always set accordingly
                    localappointment = appointment;
                    // Restores the stored row's Id on the incoming object so Update writes to the
                    // existing row.
                    localappointment.Id = id;
                    Update(localappointment);
                }
            }
            Log.Information($"[{nameof(AppointmentService)}] SyncAppointment for appointment {appointment.AppointmentId} with WorkOrderID {appointment.WorkOrderId} finished.");
        }

        /// <summary>
        /// Looks up by AppointmentId, not the row Id, and returns null when none exists. Mechanics
        /// and the work order load only on request, and includeChecklist is passed on to
        /// WorkOrderService.
        /// </summary>
        public Appointment GetAppointmentByAppointmentId(int appointmentId, bool includeMechanics = true, bool includeWorkorder = true, bool includeChecklist = true)
        {
            lock (databaseLock)
            {
                var appointment = Context.Table<Appointment>().FirstOrDefault(app => app.AppointmentId == appointmentId);

                if (appointment == null)
                {
                    return null;
                }

                if (includeMechanics)
                {
                    List<Mechanic> mechanics = Context.Table<Mechanic>().Where(m => m.AppointmentId == appointmentId).ToList();

                    appointment.Mechanics = mechanics;
                }

                if (includeWorkorder)
                {
                    appointment.WorkOrder = workOrderService.GetWorkOrderByWorkorderId(appointment.WorkOrderId, includeChecklist);
                }

                return appointment;
            }
        }

        /// <summary>
        /// For each appointment, attaches the first stored work order with its WorkOrderId. When
        /// asked and a work order exists, it also attaches that work order's first checklist. This
        /// runs one or two queries per appointment and changes the passed objects in place.
        /// </summary>
        private List<Appointment> GetAppointmentWorkorders(List<Appointment> localAppointments, bool includeChecklist = true)
        {
            return localAppointments
                .Select(app =>
                {
                    var localWorkorder = Context.Table<WorkOrder>()
                        .FirstOrDefault(wo => wo.WorkOrderId == app.WorkOrderId);

                    app.WorkOrder = localWorkorder;

                    if (includeChecklist && localWorkorder != null)
                    {
                        var localChecklist = Context.Table<Checklist>()
                        .FirstOrDefault(cl => cl.WorkOrderId == app.WorkOrderId);

                        app.WorkOrder.Checklist = localChecklist;
                    }

                    return app;
                })
                .ToList();
        }

        /// <summary>
        /// Attaches each appointment's stored mechanics, matched by AppointmentId, with one query
        /// per appointment; an appointment with none gets an empty list.
        /// </summary>
        private List<Appointment> GetAppointmentMechanics(List<Appointment> localAppointments)
        {
            return localAppointments
                .Select(app =>
                {
                    var localMechanics = Context.Table<Mechanic>()
                        .Where(m => m.AppointmentId == app.AppointmentId)
                        .ToList();

                    app.Mechanics = localMechanics;

                    return app;
                })
                .ToList();
        }

        /// <summary>
        /// The filter is a Func, not an expression, so it runs in memory over rows read from the
        /// table. A null filter returns all appointments.
        /// </summary>
        public List<Appointment> GetAllAppointments(Func<Appointment, bool> filter, bool includeMechanics = true, bool includeWorkOrders = true, bool includeChecklist = true)
        {
            lock (databaseLock)
            {
                List<Appointment> localAppointments = filter != null ? Context.Table<Appointment>().Where(filter).ToList() : Context.Table<Appointment>().ToList();

                if (includeMechanics)
                {
                    localAppointments = GetAppointmentMechanics(localAppointments);
                }

                if (includeWorkOrders)
                {
                    localAppointments = GetAppointmentWorkorders(localAppointments, includeChecklist);
                }

                return localAppointments;
            }
        }

        /// <summary>
        /// Deletes every stored mechanic of the appointment in one statement.
        /// </summary>
        public void ClearLocalMechanicsForAppointment(int appointmentId)
        {
            lock (databaseLock)
            {
                Context.Table<Mechanic>().Delete(m => m.AppointmentId == appointmentId);
            }
        }

        /// <summary>
        /// For appointments dated on the device's current day, sets IsActive to HeadResponsible and
        /// writes each back; other days are untouched. The whole table is read and the dates are
        /// compared in memory.
        /// </summary>
        public void ReEvaluateAppointmentIsActive()
        {
            Log.Information($"[{nameof(AppointmentService)}] ReEvaluateAppointmentIsActive");
            lock (databaseLock)
            {
                foreach (Appointment appointment in Context.Table<Appointment>().ToList().Where(x => x.AppointmentDateTime.Date == DateTime.Now.Date).ToList())
                {
                    appointment.IsActive = appointment.HeadResponsible;
                    Update(appointment);
                }
            }
        }
    }
}
