/*
 * Shows a list of materials sorted by quantity, highest first, and moves a row to its new place
 * shortly after its quantity stops changing. The constructor sorts once and records each
 * material's SortQuantity, the quantity its current position is based on. Each update through
 * NotifyMaterialUpdated stamps a time. One background task per material then waits until two
 * seconds pass with no further update and posts to the main thread. There the row is moved with
 * FindNewIndex, the scroll position is kept and the RecyclerView is told of the move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Adapters
{
    public class MaterialAdapter : RecyclerView.Adapter
    {
        public event EventHandler<Material> ItemClick;

        /// <summary>
        /// Replaced in the constructor by a sorted new list, so reordering here never reorders the
        /// caller's list.
        /// </summary>
        private List<Material> materials = new List<Material>();

        private LinearLayoutManager manager;

        private bool isEditable;

        /// <summary>
        /// Held while a re-sort removes and reinserts a material.
        /// </summary>
        private object materialLock = new object();

        /// <summary>
        /// The pending re-sort task per material; while one is still running, further updates only
        /// push its deadline back.
        /// </summary>
        private Dictionary<Material, System.Threading.Tasks.Task> materialUpdatedTasks;
        /// <summary>
        /// Time of the latest update per material, written by the caller and read by the waiting
        /// background task, hence the concurrent dictionary.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<Material, DateTime> materialUpdateTimes;

        public MaterialAdapter(List<Material> materials, LinearLayoutManager manager, bool isEditable)
        {
            this.materials = materials;
            this.manager = manager;
            this.isEditable = isEditable;

            materialUpdatedTasks = new Dictionary<Material, System.Threading.Tasks.Task>();
            materialUpdateTimes = new System.Collections.Concurrent.ConcurrentDictionary<Material, DateTime>();

            SortItems();
        }

        public override int ItemCount => materials.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var itemMaterial = materials[position];
            var vh = holder as MaterialViewHolder;
            vh.ViewHolderMaterial = itemMaterial;

            // Set fields with values
            vh.TextViewMaterialDescription.Text = itemMaterial.Description;
            // Two decimals, so 3 shows as 3.00, with the current culture's decimal separator.
            vh.TextEditMaterialQuantity.Text = itemMaterial.Quantity.ToString("0.00");
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new MaterialViewHolder(LayoutInflater.From(parent.Context).Inflate(isEditable ? Resource.Layout.MaterialItemEditable : Resource.Layout.MaterialItem, parent, false), isEditable, OnClick_MaterialItem)
            {
                adapter = this
            };
        }

        private void OnClick_MaterialItem(Material material)
        {
            ItemClick?.Invoke(this, material);
        }

        private void SortItems()
        {
            // Sorted by quantity, highest first; SortQuantity then records the value each position
            // was sorted on.
            materials = materials.OrderByDescending(m => m.Quantity).ToList();

            foreach (var material in materials)
            {
                material.SortQuantity = material.Quantity;
            }
        }

        /// <summary>
        /// Works on SortQuantity, where the moved material still holds its old value. On an
        /// increase it returns the first row with a lower sort value: sort values 10, 5, 3, 1 with
        /// the 3 raised to 7 give 1. On a decrease it scans from the end for the first row with a
        /// higher value and returns the slot after it: 10 lowered to 4 in 10, 5, 3, 1 gives 2,
        /// which the caller lowers to 1 after removal.
        /// </summary>
        private int FindNewIndex(Material material, bool quantityIncreased)
        {
            if (quantityIncreased)
            {
                for (int i = 0; i < materials.Count; i++)
                {
                    if (material.Quantity > materials[i].SortQuantity)
                    {
                        return i;
                    }
                }

                // No lower row found, so the end of the list.
                return materials.Count;
            }
            else
            {
                for (int i = 0; i < materials.Count; i++)
                {
                    if (material.Quantity < materials[materials.Count - 1 - i].SortQuantity)
                    {
                        return materials.Count - i;
                    }
                }

                // No higher row found, so the top of the list.
                return 0;
            }
        }

        public void NotifyMaterialUpdated(Material material, bool notifyItemChanged = false)
        {
            if (notifyItemChanged)
            {
                // Rebinds the row right away so the new quantity shows before the delayed move.
                NotifyItemChanged(materials.IndexOf(material));
            }

            // Register material task time
            materialUpdateTimes[material] = DateTime.Now;

            // Check if material still needs to be sorted
            if (materialUpdatedTasks.ContainsKey(material) && !materialUpdatedTasks[material].IsCompleted)
            {
                // A task is already waiting for this material, and the new time stamp just extends
                // its wait.
                return;
            }

            // 1. Make new task running x seconds
            var task = System.Threading.Tasks.Task.Run(() =>
            {
                // Polls every 100 ms until two seconds have passed since the latest stamp; updates
                // at 0 s and 1.5 s keep it waiting until 3.5 s.
                while (materialUpdateTimes[material] + new TimeSpan(0, 0, 0, 2) > DateTime.Now)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // The list and the layout manager are the UI thread's: sort there
                new Handler(Looper.MainLooper).Post(() =>
                {
                    // Save user scroll position
                    int topElementIndexBeforeSort = manager.FindFirstCompletelyVisibleItemPosition();
                    var topElementView = manager.FindViewByPosition(topElementIndexBeforeSort);
                    // The top fully visible row's offset from the top of the list, taken before
                    // the move; 0 when no such row is found.
                    int topElementOffset = topElementView == null ? 0 : manager.GetDecoratedTop(topElementView) - manager.GetTopDecorationHeight(topElementView);

                    // 2. If time expiresh, check if new position should be and update position for the material
                    if (material.SortQuantity == material.Quantity)
                    {
                        return;
                    }

                    int materialIndexBeforeSort;
                    int materialIndexAfterSort;
                    lock (materialLock)
                    {
                        materialIndexBeforeSort = materials.IndexOf(material);
                        // The direction comes from comparing the new quantity with the one the row
                        // was last sorted on.
                        materialIndexAfterSort = FindNewIndex(material, material.Quantity > material.SortQuantity);

                        // Adjust for removing and inserting changing the indexes.
                        if (materialIndexBeforeSort < materialIndexAfterSort)
                        {
                            // Removing a row above the target shifts the target up one place, so
                            // the index counted on the full list drops by one.
                            materialIndexAfterSort--;
                        }

                        materials.RemoveAt(materialIndexBeforeSort);
                        materials.Insert(materialIndexAfterSort, material);
                        // Records the new sort basis, so a later check treats this row as placed.
                        material.SortQuantity = material.Quantity;
                    }

                    if (materialIndexBeforeSort != materialIndexAfterSort)
                    {
                        // Scrolls back to the remembered top row and offset, so the move does not
                        // shift what the user sees.
                        manager.ScrollToPositionWithOffset(topElementIndexBeforeSort, topElementOffset);
                        NotifyItemMoved(materialIndexBeforeSort, materialIndexAfterSort);
                    }
                });
            });

            materialUpdatedTasks[material] = task;
        }

        public void OnMaterialUpdated(object sender)
        {
            // Entry point for holders: the sender's material is queued for re-sorting, with no
            // immediate rebind.
            var materialViewHolder = sender as MaterialViewHolder;
            var material = materialViewHolder.ViewHolderMaterial;
            NotifyMaterialUpdated(material);
        }
    }
}
