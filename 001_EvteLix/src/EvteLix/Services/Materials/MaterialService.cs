/*
 * Keeps the local Material and MaterialOrdered tables in step with server data and answers
 * per-work-order queries. The Material table holds both the catalogue (rows with WorkOrderId 0)
 * and the materials chosen for a work order (rows carrying its id), so every query filters on that
 * column. Each method works under the shared databaseLock. The Sending flag keeps materials out of
 * GetSelectedMaterials while they are being sent.
 */
using System.Collections.Generic;
using System.Linq;
using SQLite;
using EvteLix.Contexts;
using EvteLix.Model;

namespace EvteLix.Services.Materials
{
    public class MaterialService : PortusAndroidContext
    {
        public void SyncMaterials(List<Material> materials)
        {
            lock (databaseLock)
            {
                // Only the catalogue is replaced: the materials used on work orders share the table
                Context.Table<Material>().Delete(m => m.WorkOrderId == 0);
                Context.InsertAll(materials, true);
            }
        }

        /// <summary>
        /// Merges the server's ordered materials for one work order, matched by MaterialOrderedId.
        /// Unknown ones are inserted unless flagged Delete, known ones are overwritten, and known
        /// ones flagged Delete are then removed.
        /// </summary>
        public void SyncMaterialsOrdered(List<MaterialOrdered> materials, int workOrderId)
        {
            List<MaterialOrdered> localOrderedMaterials = GetMaterialsOrdered(workOrderId);

            lock (databaseLock)
            {
                foreach (MaterialOrdered material in materials)
                {
                    if (!localOrderedMaterials.Exists(m => m.WorkOrderId == workOrderId && m.MaterialOrderedId == material.MaterialOrderedId))
                    {
                        if (material.Delete)
                        {
                            continue;
                        }

                        material.WorkOrderId = workOrderId;
                        Insert(material);
                        continue;
                    }

                    MaterialOrdered localMaterial =
                        localOrderedMaterials.Where(m => m.MaterialOrderedId == material.MaterialOrderedId).FirstOrDefault();

                    // The incoming object takes the local row's Id, so Update rewrites that row.
                    int id = localMaterial.Id;
                    localMaterial = material;
                    localMaterial.Id = id;
                    localMaterial.WorkOrderId = workOrderId;
                    Update(localMaterial);
                }

                // This pass relies on the first loop having stamped WorkOrderId on each incoming
                // item that matched a local row. Example: with local 4 and 9, and incoming 9
                // flagged Delete plus 12, row 9 is updated then deleted, 12 is inserted and 4 is
                // kept.
                foreach (MaterialOrdered localMaterial in localOrderedMaterials)
                {
                    if (materials.Exists(m => m.WorkOrderId == workOrderId && m.MaterialOrderedId == localMaterial.MaterialOrderedId && m.Delete))
                    {
                        Delete(localMaterial);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every stored row under appointmentId, then stamps each given material with that
        /// id and inserts it, so an empty list clears the work order's materials.
        /// </summary>
        public void UpdateMaterials(List<Material> materials, int appointmentId)
        {
            lock (databaseLock)
            {
                foreach (var m in Context.Table<Material>().Where(m => m.WorkOrderId == appointmentId))
                {
                    Delete(m);
                }

                materials.ForEach(m =>
                {
                    m.WorkOrderId = appointmentId;
                    Insert(m);
                });
            }
        }

        public List<Material> GetOnlyLocalMaterials(int appointmentId)
        {
            lock (databaseLock)
            {
                return Context.Table<Material>().Where(q => q.WorkOrderId == appointmentId).ToList();
            }
        }

        /// <summary>
        /// Returns the catalogue with each entry replaced by the work order's own row of the same
        /// MaterialId. Rows with MaterialId 0 match nothing and are appended, and removing a null
        /// match changes nothing. Example: catalogue 5 and 7 with work order rows 7 (quantity 3)
        /// and 0 gives 5, then 7 with quantity 3, then the free entry.
        /// </summary>
        public List<Material> GetLocalMaterials(int appointmentId)
        {
            lock (databaseLock)
            {
                var materials = Context.Table<Material>().Where(m => m.WorkOrderId == appointmentId);

                var allMaterials = Context.Table<Material>().Where(m => m.WorkOrderId == 0).ToList();
                foreach (var material in materials)
                {
                    allMaterials.Remove(allMaterials.FirstOrDefault(m => m.MaterialId == material.MaterialId && m.MaterialId != 0));
                    allMaterials.Add(material);
                }

                return allMaterials;
            }
        }

        public List<Material> GetLocalMaterialsWithoutWorkorders()
        {
            lock (databaseLock)
            {
                return Context.Table<Material>().Where(m => m.WorkOrderId == 0).ToList();
            }
        }

        public List<MaterialOrdered> GetMaterialsOrdered(int workOrderId)
        {
            lock (databaseLock)
            {
                return Context.Table<MaterialOrdered>().Where(q => q.WorkOrderId == workOrderId).ToList();
            }
        }

        public List<Material> GetSelectedMaterials(int appointmentId)
        {
            lock (databaseLock)
            {
                return Context.Table<Material>().Where(q => q.WorkOrderId == appointmentId && q.Quantity > 0 && q.Sending == false).ToList();
            }
        }

        /// <summary>
        /// Setting true hides these materials from GetSelectedMaterials until the flag is set back
        /// to false.
        /// </summary>
        public void SetMaterialsSending(List<Material> materials, bool sending)
        {
            lock (databaseLock)
            {
                foreach (Material material in materials)
                {
                    material.Sending = sending;
                    Update(material);
                }
            }
        }
    }
}
