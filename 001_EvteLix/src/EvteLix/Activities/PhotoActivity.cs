using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.IO;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using EvteLix.Adapters;
using EvteLix.Dialogs;
using EvteLix.Model;
using Xamarin.Essentials;
using ImageModel = EvteLix.Model.Image;

namespace EvteLix.Activities
{
    ///<summary>
    /// Activiteit voor het bekijken, maken of toevoegen van foto's bij een werkorder
    ///</summary>
    [Activity(Label = "FOTO", Theme = "@style/CoCoAndroidBase")]
    public class PhotoActivity : BaseActivity
    {
        private ImageButton takeOrPickPhotoImageButton;
        private TextView txtRecyclerViewPhotosEmpty;
        private RecyclerView recyclerViewImages;
        private ProgressBar loadingIndicator;
        private PhotoAdapter adapter;
        private List<ImageModel> images = new List<ImageModel>();

        /// <inheritdoc />
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PhotoLayout);
            Log.Information("PhotoActivity started");
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ToolBar));
            InitMenuWithCloseButton();

            SetupViews();
            InitButtons();
            SetupRecyclerView();

            PickOrTakePhotoDialog = new PickOrTakePhotoDialog(this);

            // The image type comes from the starting intent's BundleImageType extra, defaulting to
            // Photo when the extra is absent.
            BeforeSavePhotoAction = image =>
            {
                image.ImageType = (ImageType)Intent.GetIntExtra(BundleImageType, (int)ImageType.Photo);
                return image;
            };

            PickOrChoosePhotoAction = (bitmapBytes, image) =>
            {
                loadingIndicator.Visibility = ViewStates.Visible;
                // The new image is shown at the top immediately. The next InitAllPhotos run
                // replaces the list contents with the reloaded set.
                images.Insert(0, image); // Direct toevoegen aan de lijst
                ShowPhotos();
            };

            // On an inactive appointment photos can still be viewed, but none can be added.
            if (!appointment.IsActive)
            {
                takeOrPickPhotoImageButton.Visibility = ViewStates.Gone;
            }
        }

        /// <inheritdoc />
        protected override void OnResume()
        {
            // Photos are reloaded on every resume, so images added while away, such as after the
            // camera returns, appear in the list.
            InitAllPhotos();
            base.OnResume();
        }

        /// <inheritdoc />
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Cancelled or failed results are ignored.
            if (resultCode == Result.Ok)
            {
                // Gemaakte foto wordt door de basisklasse verwerkt
                if (requestCode == Constants.TakePhotoAction)
                {
                    base.OnActivityResult(requestCode, resultCode, data);
                }

                // Gekozen foto's uit de galerij
                if (requestCode == Constants.PickPhotoAction)
                {
                    // The picked images are processed off the UI thread. The task is not awaited,
                    // so the result returns at once.
                    Task.Run(() =>
                    {
                        // Verwerken gekozen foto's
                        return ProcessPickedImagesAndRefreshPhotos(data);
                    });
                }
            }
        }

        /// <summary>
        /// Processing the picked images and refreshing the photo's
        /// </summary>
        /// <param name="data">The resulting Intent holding the picked images</param>
        private async Task ProcessPickedImagesAndRefreshPhotos(Intent data)
        {
            // Null when the result carries nothing under this key; then nothing is processed.
            var optionalListWithPickedImages = data.GetParcelableArrayListExtra("ImagePickerImages");
            if (optionalListWithPickedImages != null)
            {
                foreach (Com.Nguyenhoanglam.Imagepicker.Model.Image pickedImage in optionalListWithPickedImages)
                {
                    // Images are processed one at a time and the list is reloaded after each, so
                    // they appear one by one. InitAllPhotos can be called from this background
                    // thread because it touches views only through RunOnUiThread.
                    await Task.Run(() =>
                    {
                        return ProcessPickedImage(pickedImage);
                    });
                    InitAllPhotos();
                }
            }
        }

        /// <summary>
        /// Determines when the worker finished
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //// Verberg laadanimatie
            loadingIndicator.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Haalt de onderliggende UI elementen/views op uit de layout
        /// </summary>
        private void SetupViews()
        {
            txtRecyclerViewPhotosEmpty = FindViewById<TextView>(Resource.Id.txtRecyclerViewPhotosEmpty);
            recyclerViewImages = FindViewById<RecyclerView>(Resource.Id.recyclerViewImages);
            takeOrPickPhotoImageButton = FindViewById<ImageButton>(Resource.Id.TakeOrAddPhotoImageButton);
            loadingIndicator = FindViewById<ProgressBar>(Resource.Id.PhotoActivityLoadingIndicator);
        }

        /// <summary>
        /// Setup recyclerview with images
        /// </summary>
        private void SetupRecyclerView()
        {
            adapter = new PhotoAdapter(images, this);
            adapter.ItemClick += OnItemClick;

            LinearLayoutManager layoutManager = new LinearLayoutManager(this);
            recyclerViewImages.SetLayoutManager(layoutManager);
            recyclerViewImages.SetAdapter(adapter);
            recyclerViewImages.NestedScrollingEnabled = false; // Zorgt ervoor dat lijst weer soepel scrolled
        }

        /// <summary>
        /// Haalt eerst de lokaal opgeslagen bijlagen van de werkorder op en daarna de afbeeldingen uit de lokale database,
        /// combineert beide tot een lijst met foto's, sorteert deze op datum en toont ze
        /// </summary>
        private void InitAllPhotos()
        {
            // Loading runs on a background task. The images list is the same instance given to
            // PhotoAdapter, so it is only cleared and refilled on the UI thread, never replaced; a
            // new list would not be seen by the adapter.
            Task.Factory.StartNew(() =>
            {
                // Een nieuwe lijst vullen; de lijst van de adapter wordt alleen op de UI thread vervangen.
                var loadedImages = new List<ImageModel>();

                #region  Pak eerst de lokaal opgeslagen attachments, en laad deze in de images lijst

                List<Attachment> localAttachments = AttachmentService.GetLocalAttachments(workOrder.WorkOrderId, AttachmentType.Photo);
                Log.Information("Getting local attachments - count {total}", localAttachments.Count);
                // A thumbnail and its full-size file share a PhotoId and are merged into one
                // ImageModel, whichever of the two comes first.
                localAttachments.ForEach(a =>
                {
                    // Koppel het pad aan een bestaande afbeelding met dezelfde PhotoId, of voeg een nieuwe afbeelding toe
                    if (a.IsThumbnail)
                    {
                        var existingImage = loadedImages.FirstOrDefault(img => img.PhotoId == a.PhotoId);
                        if (existingImage != null)
                        {
                            existingImage.ThumbnailFilesystemPath = a.PathFilesystem;
                        }
                        else
                        {
                            loadedImages.Add(new ImageModel() { PhotoId = a.PhotoId, ImageType = ImageType.Photo, ThumbnailFilesystemPath = a.PathFilesystem });
                        }
                    }
                    else
                    {
                        var existingImage = loadedImages.FirstOrDefault(img => img.PhotoId == a.PhotoId);
                        if (existingImage != null)
                        {
                            existingImage.FilesystemPath = a.PathFilesystem;
                        }
                        else
                        {
                            loadedImages.Add(new ImageModel() { PhotoId = a.PhotoId, ImageType = ImageType.Photo, FilesystemPath = a.PathFilesystem });
                        }
                    }
                });
               
                #endregion

                #region Pak de afbeeldingen van deze werkorder uit de lokale database

                List<ImageModel> localImages = ImageService.GetImages(i => i.WorkOrderId == workOrder.WorkOrderId && i.ImageType == ImageType.Photo); //Haal alle foto's op van deze workorder uit de database

                Log.Information("Getting local images - count {total}", localImages.Count);
                localImages.ForEach(i =>
                {
                    // Alleen afbeeldingen zonder FileId toevoegen
                    if (i.FileId == 0)
                    {
                        // Images with a non-zero FileId are left out of the list.
                        loadedImages.Add(i);
                    }
                });

                #endregion

                if (loadedImages.Any())
                {
                    // Sorteer images op datum
                    List<ImageModel> sortedImages = loadedImages.OrderByDescending(i => i.Created).ToList();

                    //// Maak de recyclerview zichtbaar en update deze
                    RunOnUiThread(() =>
                        {
                            images.Clear();
                            images.AddRange(sortedImages);
                            ShowPhotos();
                        });
                }
                else
                {
                    //// Geen foto's gevonden, maak de recyclerview onzichtbaar en toon in plaats daarvan een tekst
                    RunOnUiThread(() =>
                        {
                            // The list is cleared so a later adapter refresh does not show stale
                            // entries.
                            images.Clear();
                            recyclerViewImages.Visibility = ViewStates.Gone;
                            loadingIndicator.Visibility = ViewStates.Invisible;
                            txtRecyclerViewPhotosEmpty.Visibility = ViewStates.Visible;
                            txtRecyclerViewPhotosEmpty.Text = GetString(Resource.String.NoPhotos);
                        });
                }
            });
        }

        /// <summary>
        /// Maak de recyclerview met foto's zichtbaar en update de adapter
        /// </summary>
        private void ShowPhotos()
        {
            recyclerViewImages.Visibility = ViewStates.Visible;
            txtRecyclerViewPhotosEmpty.Visibility = ViewStates.Gone;
            // Invisible keeps the indicator's layout space, unlike Gone.
            loadingIndicator.Visibility = ViewStates.Invisible;
            adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Open het bestand op basis van de filesystempath
        /// </summary>
        private void OpenImage(ImageModel image)
        {
            Log.Information("Open image with id {imageId} and local workOrderId {workOrderId}", image.Id, workOrder.WorkOrderId);

            // An entry that has only a thumbnail path cannot be opened.
            if (string.IsNullOrEmpty(image.FilesystemPath))
            {
                Log.Error("Could not open attachment with id {attachmentId} and name {attachmentName}", image.Id, image.FilesystemPath);
                ShowToastMessage(Resource.String.PhotoNotFoundOnDevice);
                return;
            }

            try
            {
                var file = new File(image.FilesystemPath);
                // https://developer.android.com/training/camera/photobasics#java
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N) // Vanaf Android 7 via de FileProvider
                {
                    var photoUri = Android.Support.V4.Content.FileProvider.GetUriForFile(this, this.PackageName + ".fileProvider", file);
                    var intent = new Intent(Intent.ActionView);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    intent.AddFlags(ActivityFlags.GrantWriteUriPermission);
                    intent.AddFlags(ActivityFlags.GrantPersistableUriPermission);
                    intent.SetDataAndType(photoUri, "image/*");
                    StartActivity(intent);
                }
                else
                {
                    // Before Android 7 a plain file URI can be passed to the viewer.
                    var intentToImageFromGallery = new Intent(Intent.ActionView).SetDataAndType(Android.Net.Uri.FromFile(file), "image/*");
                    StartActivity(intentToImageFromGallery);
                }
            }
            catch (Exception ex)
            {
                // For example, there may be no app that can show images, or GetUriForFile may
                // reject a path outside the provider's configured paths.
                Log.Error(ex, "OpenAttachment - could not open image");
                ShowToastMessage(Resource.String.PhotoNotFoundOnDevice);
            }
        }

        /// <summary>
        /// Initialize buttons with events
        /// </summary>
        private void InitButtons()
        {
            takeOrPickPhotoImageButton.Click += TakeOrPickPhotoImageButton_OnClick;
        }

        /// <summary>
        /// Toon het dialoog voor het maken of kiezen van een foto
        /// </summary>
        private void TakeOrPickPhotoImageButton_OnClick(object sender, EventArgs e)
        {
            PickOrTakePhotoDialog.Show();
        }

        /// <summary>
        /// Bij het klikken op een item wordt deze geopend
        /// </summary>
        private void OnItemClick(object sender, int position)
        {
            // The position matches images because the adapter shows this same list.
            OpenImage(images[position]);
        }
    }
}
