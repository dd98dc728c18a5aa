/*
 * Keeps the local deviation tables in step with incoming lists and reads and writes deviation
 * records. SyncDeviation holds databaseLock while six private sync passes run in a fixed order.
 * Each pass matches incoming records to local rows by a table-specific id, then inserts, updates
 * or deletes each record. The private passes take no lock themselves, so they rely on that caller.
 * SaveDeviation and the getters each take the same lock for their own single table access, so no
 * two of these calls touch the database at once.
 */
using System.Collections.Generic;
using System.Linq;
using EvteLix.Contexts;
using EvteLix.Helpers;
using EvteLix.Model;

namespace EvteLix.Services.Deviations
{
    public class DeviationService : PortusAndroidContext
    {
        /// <summary>
        /// Entry point for a sync. Each list is handed to its own pass and processed element by
        /// element. An empty list changes nothing in its table. A null list would throw on ForEach,
        /// leaving the passes before it already applied.
        /// </summary>
        public void SyncDeviation(List<DeviationInspection> inspectionsDeviation,
            List<DeviationBuildingLayer> buildingLayers, List<DeviationLocation> locations,
            List<DeviationInspectionNEN> inspectionNen, List<DeviationCategory> categories, List<DeviationInspectionNorm> norm)
        {
            // One lock spans all six passes, so a reader using this service's getters sees either
            // none or all of this sync's changes, not a half-synced set of tables.
            lock (databaseLock)
            {
                SyncDeviationInspection(inspectionsDeviation);
                SyncBuildingLayers(buildingLayers);
                SyncLocations(locations);
                SyncInspectionNen(inspectionNen);
                SyncDeviationCategory(categories);
                SyncInspectionNorm(norm);
            }
        }

        /// <summary>
        /// Every sync pass follows the same rules as this one. The matching key is the record's own
        /// id (here DeviationCategoryId), not the local primary key Id. For a record with no local
        /// match, a delete flag leads to Delete, otherwise to Insert. For a record with a match,
        /// the local Id is copied onto it, then it is deleted or updated.
        /// </summary>
        private void SyncDeviationCategory(List<DeviationCategory> deviationCategories)
        {
            // The snapshot is read once before the loop and never refreshed. If the incoming list
            // holds the same new id twice, each copy takes the insert branch.
            List<DeviationCategory> deviationCategoriesLocal = Context.Table<DeviationCategory>().ToList();
            deviationCategories.ForEach(category =>
            {
                // Exists performs a linear scan, so the work grows with incoming count times local
                // count, for example 200 incoming against 1,000 local rows gives up to 200,000
                // comparisons.
                if (!deviationCategoriesLocal.Exists(x => x.DeviationCategoryId == category.DeviationCategoryId))
                {
                    if (category.ShouldBeDeleted)
                    {
                        Delete(category);
                        return;
                    }

                    Insert(category);
                    return;
                }

                DeviationCategory local = deviationCategoriesLocal.Where(x => x.DeviationCategoryId == category.DeviationCategoryId).FirstOrDefault();
                // Copying the local Id is what lets Update and Delete reach the existing row. For
                // example, incoming DeviationCategoryId 12 matching a local row with Id 3 becomes
                // Id 3 and updates that row in place. Without this copy, the incoming Id would be
                // used unchanged.
                category.Id = local.Id;
                if (category.ShouldBeDeleted)
                {
                    Delete(category);
                    return;
                }

                Update(category);
            });
        }

        /// <summary>
        /// Same pattern, keyed on InspectionDeviationId.
        /// </summary>
        private void SyncDeviationInspection(List<DeviationInspection> deviationInspections)
        {
            List<DeviationInspection> inspectionDeviationsLocal = Context.Table<DeviationInspection>().ToList();
            deviationInspections.ForEach(inspectionDeviation =>
            {
                if (!inspectionDeviationsLocal.Exists(x => x.InspectionDeviationId == inspectionDeviation.InspectionDeviationId))
                {
                    if (inspectionDeviation.ShouldBeDeleted)
                    {
                        Delete(inspectionDeviation);
                        return;
                    }

                    Insert(inspectionDeviation);
                    return;
                }

                DeviationInspection local = inspectionDeviationsLocal.Where(x => x.InspectionDeviationId == inspectionDeviation.InspectionDeviationId).FirstOrDefault();
                inspectionDeviation.Id = local.Id;
                if (inspectionDeviation.ShouldBeDeleted)
                {
                    Delete(inspectionDeviation);
                    return;
                }

                Update(inspectionDeviation);
            });
        }
        
        /// <summary>
        /// Same pattern, keyed on BuildingLayerId.
        /// </summary>
        private void SyncBuildingLayers(List<DeviationBuildingLayer> buildingLayers)
        {
            List<DeviationBuildingLayer> buildingLayersLocal = Context.Table<DeviationBuildingLayer>().ToList();
            buildingLayers.ForEach(buildingLayer =>
            {
                if (!buildingLayersLocal.Exists(x => x.BuildingLayerId == buildingLayer.BuildingLayerId))
                {
                    if (buildingLayer.ShouldBeDeleted)
                    {
                        Delete(buildingLayer);
                        return;
                    }

                    Insert(buildingLayer);
                    return;
                }

                DeviationBuildingLayer local = buildingLayersLocal.Where(x => x.BuildingLayerId == buildingLayer.BuildingLayerId).FirstOrDefault();
                buildingLayer.Id = local.Id;
                if (buildingLayer.ShouldBeDeleted)
                {
                    Delete(buildingLayer);
                    return;
                }

                Update(buildingLayer);
            });
        }
        
        /// <summary>
        /// Same pattern, keyed on LocationId.
        /// </summary>
        private void SyncLocations(List<DeviationLocation> locations)
        {
            List<DeviationLocation> locationsLocal = Context.Table<DeviationLocation>().ToList();
            locations.ForEach(location =>
            {
                if (!locationsLocal.Exists(x => x.LocationId == location.LocationId))
                {
                    if (location.ShouldBeDeleted)
                    {
                        Delete(location);
                        return;
                    }

                    Insert(location);
                    return;
                }

                DeviationLocation local = locationsLocal.Where(x => x.LocationId == location.LocationId).FirstOrDefault();
                location.Id = local.Id;
                if (location.ShouldBeDeleted)
                {
                    Delete(location);
                    return;
                }

                Update(location);
            });
        }

        /// <summary>
        /// Same pattern, keyed on InspectionNENId.
        /// </summary>
        private void SyncInspectionNen(List<DeviationInspectionNEN> inspectionsNen)
        {
            List<DeviationInspectionNEN> inspectionsNenLocal = Context.Table<DeviationInspectionNEN>().ToList();
            inspectionsNen.ForEach(inspectionNen =>
            {
                if (!inspectionsNenLocal.Exists(x => x.InspectionNENId == inspectionNen.InspectionNENId))
                {
                    if (inspectionNen.ShouldBeDeleted)
                    {
                        Delete(inspectionNen);
                        return;
                    }

                    Insert(inspectionNen);
                    return;
                }

                DeviationInspectionNEN local = inspectionsNenLocal.Where(x => x.InspectionNENId == inspectionNen.InspectionNENId).FirstOrDefault();
                inspectionNen.Id = local.Id;
                if (inspectionNen.ShouldBeDeleted)
                {
                    Delete(inspectionNen);
                    return;
                }

                Update(inspectionNen);
            });
        }

        /// <summary>
        /// Same pattern, keyed on DeviationInspectionNormId.
        /// </summary>
        private void SyncInspectionNorm(List<DeviationInspectionNorm> inspectionsNorm)
        {
            List<DeviationInspectionNorm> inspectionsNormLocal = Context.Table<DeviationInspectionNorm>().ToList();
            inspectionsNorm.ForEach(inspectionNorm =>
            {
                if (!inspectionsNormLocal.Exists(x => x.DeviationInspectionNormId == inspectionNorm.DeviationInspectionNormId))
                {
                    if (inspectionNorm.ShouldBeDeleted)
                    {
                        Delete(inspectionNorm);
                        return;
                    }

                    Insert(inspectionNorm);
                    return;
                }

                DeviationInspectionNorm local = inspectionsNormLocal.Where(x => x.DeviationInspectionNormId == inspectionNorm.DeviationInspectionNormId).FirstOrDefault();
                inspectionNorm.Id = local.Id;
                if (inspectionNorm.ShouldBeDeleted)
                {
                    Delete(inspectionNorm);
                    return;
                }

                Update(inspectionNorm);
            });
        }

        /// <summary>
        /// Upserts by primary key Id. If a row with that Id exists, the passed object is written
        /// over it. If none exists, as for a record whose Id matches no row, the object is
        /// inserted.
        /// </summary>
        public void SaveDeviation(Deviation deviation)
        {
            lock (databaseLock)
            {
                Deviation deviationToUpdate = Context.Table<Deviation>().Where(d => d.Id == deviation.Id).FirstOrDefault();
                if (deviationToUpdate != null)
                {
                    int primaryKey = deviation.Id;
                    // The loaded row serves only as an existence check. After this assignment,
                    // both the variable and the Id refer to the passed object, so all of its
                    // fields are what Update writes.
                    deviationToUpdate = deviation;
                    deviationToUpdate.Id = primaryKey;
                    Update(deviationToUpdate);
                    return;
                }

                Insert(deviation);
            }
        }

        /// <summary>
        /// Returns every deviation whose QuestionId equals the argument, or an empty list when none
        /// match.
        /// </summary>
        public List<Deviation> GetDeviationsByQuestionId(int questionId)
        {
            lock (databaseLock)
            {
                return Context.Table<Deviation>().Where(d => d.QuestionId == questionId).ToList();
            }
        }

        /// <summary>
        /// This getter and the ones below each return the full table as a new list, read under the
        /// lock so a sync in progress cannot interleave with the read.
        /// </summary>
        public List<DeviationCategory> GetDeviationCategory()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationCategory>().ToList();
            }
        }

        public List<DeviationInspection> GetInspectionDeviation()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationInspection>().ToList();
            }
        }

        public List<DeviationBuildingLayer> GetBuildingLayers()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationBuildingLayer>().ToList();
            }
        }

        public List<DeviationLocation> GetLocations()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationLocation>().ToList();
            }
        }

        public List<DeviationInspectionNEN> GetInspectionNEN()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationInspectionNEN>().ToList();
            }
        }

        public List<DeviationInspectionNorm> GetInspectionNorm()
        {
            lock (databaseLock)
            {
                return Context.Table<DeviationInspectionNorm>().ToList();
            }
        }
    }
}
