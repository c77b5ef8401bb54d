/*
 * Shares a card image through the Android share sheet, using a comma-separated global message. Get
 * takes the message, starts the asynchronous share and returns an empty string without waiting for
 * it. ShareTheCard downloads the image named in the fourth field and saves it in the app's
 * external files folder. It then sends the image as a content URI, with the fifth field as text.
 * Any failure is caught and logged.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.Content;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using talkingtarotcards.Interfaces;

namespace talkingtarotcards.Interfaces
{
    public class ShareCardFile : IShareCardFile
    {
        public string Get()
        {
            // The message is read once and cleared, so a second call shares nothing new.
            string line = App.MyGlobals.SSmessage;
            App.MyGlobals.SSmessage = null;
            ShareTheCard(line);
            return "";
        }

        private async Task ShareTheCard(string message)
        {
            try
            {
                // Only fields 3 and 4 are used; a null message or one with fewer than five fields
                // throws and ends in the catch block.
                string[] arr = message.Split(',');

                string[] filename = arr[3].Split('/');

                string soundlink = arr[4];
                var intent = new Intent();
                using (var webClient = new WebClient())
                {
                    var uri = new Uri(arr[3]);
                    byte[] theImageBytes = await webClient.DownloadDataTaskAsync(uri);

                    string sPathTo = Path.Combine(global::Android.App.Application.Context.GetExternalFilesDir("").AbsolutePath, filename[4]);
                    System.IO.File.WriteAllBytes(sPathTo, theImageBytes);
                    var file = new Java.IO.File(sPathTo);
                    // The authority must match a FileProvider registered for this package, or
                    // GetUriForFile throws.
                    var uriFile = FileProvider.GetUriForFile(global::Android.App.Application.Context, global::Android.App.Application.Context.PackageName + ".fileprovider", file);
                    intent.PutExtra(Intent.ExtraAllowMultiple, true);
                    intent.SetFlags(ActivityFlags.ClearTop);
                    intent.SetFlags(ActivityFlags.NewTask);
                    intent.SetAction(Intent.ActionSend);
                    intent.SetType("image/jpeg");
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    intent.AddFlags(ActivityFlags.GrantWriteUriPermission);
                    intent.PutExtra(Intent.ExtraSubject, "Your Tarot Card");
                    intent.PutExtra(Intent.ExtraStream, uriFile);
                    intent.PutExtra(Intent.ExtraText, soundlink);
                }

                var chooserIntent = Intent.CreateChooser(intent, "Share a Card");
                chooserIntent.SetFlags(ActivityFlags.ClearTop);
                // NewTask is required because the chooser is started from the application context
                // rather than an activity.
                chooserIntent.SetFlags(ActivityFlags.NewTask);
                global::Android.App.Application.Context.StartActivity(chooserIntent);
                return;
            }
            catch (Exception ex)
            {
                if ((ex != null) && !String.IsNullOrWhiteSpace(ex.Message))
                    Console.WriteLine("Exception in Plugin.ShareFile: ShareRemoteFile Exception: {0}", ex.Message);
            }

            return;
        }
    }

}
