/*
 * Runs an Android screen that shows camera frames and drives a shared OCR singleton through two
 * buttons. The constructor resolves a main-thread helper and the singleton. OnCreate builds the
 * layout, stores this activity on the singleton and wires the buttons. The camera button stops the
 * OCR task and the rescan button re-reads text from the image, and each then sets which buttons
 * are enabled. Incoming frame bytes are drawn on the main thread, scaled to the image view.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using DralaVan.Modules.GroupPunch.Events;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Services.DataSyncService;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using static DralaVan.Modules.GroupPunch.Components.QRScanner;

namespace DralaVan.Modules.GroupPunch.Platforms.Android
{
    [Activity(Label = "Blaclist Management")]
    public partial class BlaclistActivity : Activity, IOcrActivity
    {
        IMainThreadService _ArService ;

        IOcrSingelton _ocrSignelton;
        public BlaclistActivity()
        {
            _ArService = ResolveServiceHelper.GetService<IMainThreadService>();
            _ocrSignelton = ResolveServiceHelper.GetService<IOcrSingelton>();
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.BlackListLayout);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

           Task<bool> task = CheckPermission();
            // The singleton keeps a reference to this activity, which implements IOcrActivity with
            // ChangeButtonsState and UpdateCamImage.
            _ocrSignelton.activity = this;

            Button cameraButton = FindViewById<Button>(Resource.Id.cameraButton);
            cameraButton.Click += CameraButton_Click;
            // The view with id backButton is the rescan button here.
            Button rescanButton = FindViewById<Button>(Resource.Id.backButton);
            rescanButton.Click += CameraRescan_Click;
        }

        private void  CameraButton_Click(object sender, System.EventArgs e)
        {
            _ocrSignelton.instance.StopOcrTask();
            ChangeButtonsState(isCameraOn: true, isScannedResult: false);
        }
        private void CameraRescan_Click(object sender, System.EventArgs e)
        {
            _ocrSignelton.instance.RescanReadTextFromImage();
            ChangeButtonsState(isCameraOn: true, isScannedResult: true);
           
        }
       public void ChangeButtonsState(bool isCameraOn, bool isScannedResult)
        {
              Button cameraButton = FindViewById<Button>(Resource.Id.cameraButton);
              Button rescanButton = FindViewById<Button>(Resource.Id.backButton);

            // check if the event is from the correct thread
            if (_ArService.IsMainThread)
            {
                // A call from any other thread changes neither button, because this method does
                // not marshal to the main thread the way UpdateCamImage does.
                cameraButton.Enabled = isCameraOn;
                rescanButton.Enabled = isScannedResult;
            }               
        }

        public void UpdateCamImage(byte[] imageBytes)
        {
            _ArService.RunOnMainthread(() =>
            {

                ImageView frame = FindViewById<ImageView>(Resource.Id.barcode);
                // Width and Height are read inside the main-thread callback, so the bitmap takes
                // the view's size at drawing time.
                frame.SetImageBitmap(ImageUtils.ByteArrayToBitMap(imageBytes,frame.Width,frame.Height));
            });
        
        }



    }

}
