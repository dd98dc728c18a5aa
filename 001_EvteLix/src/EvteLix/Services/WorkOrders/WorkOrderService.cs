/*
 * Reads and writes local WorkOrder rows and their Checklist rows, which live in a separate table
 * linked by WorkOrderId and are attached to the work order object on read. The Sync methods upsert
 * server copies matched by WorkOrderId. Signatures written by SaveSignatureToWorkOrder are carried
 * over when SyncWorkorder rewrites a row.
 */
using EvteLix.Contexts;
using EvteLix.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvteLix.Services.WorkOrders
{
    public class WorkOrderService : PortusAndroidContext
    {
        /// <summary>
        /// The filter is a plain delegate, so every row is read from the table and filtered in
        /// memory; a null filter returns all work orders.
        /// </summary>
        public List<WorkOrder> GetAllWorkorders(Func<WorkOrder, bool> filter, bool includeChecklist = true, string mechanicName = null)
        {
            lock (databaseLock)
            {

                List<WorkOrder> results = null;
                if (filter != null)
                {
                    results = Context.Table<WorkOrder>().Where(filter).ToList();
                }
                else
                {
                    results = Context.Table<WorkOrder>().ToList();
                }

                if (includeChecklist)
                {
                    // Adds one Checklist query per work order, still under the lock held here.
                    results = GetWorkorderChecklist(results);
                }

                return results;
            }
        }

        private List<WorkOrder> GetWorkorderChecklist(List<WorkOrder> localWorkorders)
        {
                return localWorkorders.Select(
                    wo =>
                    {
                        var checklist =
                            Context.Table<Checklist>().FirstOrDefault(cl => cl.WorkOrderId == wo.WorkOrderId);
                        // A work order without a checklist row gets Checklist set to null.
                        wo.Checklist = checklist;
                        return wo;
                    }).ToList();
        }

        /// <summary>
        /// The work order must exist locally, since GetWorkOrderByWorkorderId returns null for an
        /// unknown id.
        /// </summary>
        public void SetWorkOrderAsNotNew(int workOrderId)
        {
            var workOrder = GetWorkOrderByWorkorderId(workOrderId);
            workOrder.IsNew = false;
            Update(workOrder);
        }

        public WorkOrder GetWorkOrderByWorkorderId(int workorderId, bool includeChecklist = true)
        {
            lock (databaseLock)
            {
                var workOrderLocal = Context.Table<WorkOrder>().FirstOrDefault(workOrder => workOrder.WorkOrderId == workorderId);
                if (workOrderLocal != null)
                {
                    if (includeChecklist)
                    {
                        var checklist = Context.Table<Checklist>().FirstOrDefault(c => c.WorkOrderId == workOrderLocal.WorkOrderId);

                        workOrderLocal.Checklist = checklist;
                    }
                }
                return workOrderLocal;
            }
        }

        public void SyncWorkorder(WorkOrder order)
        {
            var workorder = Context.Table<WorkOrder>().FirstOrDefault(wo => wo.WorkOrderId == order.WorkOrderId);
            if (workorder == null)
            {
                this.Insert(order);
            }
            else
            {
                // The row is rewritten only when Equals reports a difference. The server copy
                // takes the local Id and IsNew is cleared. The signatures, customer name,
                // agreement date and ChecklistComplete are copied from the local row, so data
                // captured on the device (such as by SaveSignatureToWorkOrder) is not replaced by
                // the server's values.
                if (!workorder.Equals(order))
                {
                    int id = workorder.Id;
                    string customerName = workorder.SignatureNameCustomer;
                    DateTime? agreementDate = workorder.AgreementDate;
                    string customerSignature = workorder.SignatureCustomer;
                    string userSignature = workorder.Signature;
                    bool completed = workorder.ChecklistComplete;
                    workorder = order;
                    workorder.Id = id;
                    workorder.IsNew = false;
                    workorder.SignatureNameCustomer = customerName;
                    workorder.AgreementDate = agreementDate;
                    workorder.SignatureCustomer = customerSignature;
                    workorder.Signature = userSignature;
                    workorder.ChecklistComplete = completed;
                    Update(workorder);
                }
            }
        }

        /// <summary>
        /// Upserts order.Checklist matched by its own WorkOrderId, so the work order must carry a
        /// checklist; a changed checklist keeps the local Id so that Update rewrites that row.
        /// </summary>
        public void SyncChecklist(WorkOrder order)
        {
            var checklist =
                Context.Table<Checklist>()
                    .FirstOrDefault(cl => cl.WorkOrderId == order.Checklist.WorkOrderId);
            if (checklist == null)
            {
                Insert(order.Checklist);
            }
            else
            {
                if (!checklist.Equals(order.Checklist))
                {
                    int id = checklist.Id;
                    checklist = order.Checklist;
                    checklist.Id = id;
                    Update(checklist);
                }
            }
        }

        public void SaveSignatureToWorkOrder(int workOrderId, Image signature, string customerName = "")
        {
            // A null image returns before anything is loaded or saved.
            if (signature == null)
            {
                return;
            }

            var workOrder = GetWorkOrderByWorkorderId(workOrderId);
            // Signature sets only the base64 signature. CustomerSignature also records the
            // customer name and stamps AgreementDate with the current local time. Any other image
            // type leaves the fields as they were, but the row is still saved.
            switch (signature.ImageType)
            {
                case ImageType.Signature:
                    workOrder.Signature = Convert.ToBase64String(signature.Source);
                    break;
                case ImageType.CustomerSignature:
                    workOrder.SignatureNameCustomer = customerName;
                    workOrder.AgreementDate = DateTime.Now;
                    workOrder.SignatureCustomer = Convert.ToBase64String(signature.Source);
                    break;
            }


            lock (databaseLock)
            {
                Update(workOrder);
            }
        }
    }
}
