/*
 * Opens the Android share chooser with text from a global message string, and sends the chooser's
 * selection callback to ApplicationSelectorReceiver. Get takes the stored message and resets the
 * global to "waiting" so a later pick can set it to "success". It then starts the share and always
 * returns an empty string.
 */
using System;
using Android.App;
using Android.Content;
using talkingtarotcards.Droid.Objects;
using talkingtarotcards.Interfaces;
using static Android.App.PendingIntentFlags;
using static Android.Content.ActivityFlags;

namespace talkingtarotcards.Droid.Objects
{
    public class ShareSpread : IShareSpread
    {
        public string Get()
        {
            string message = App.MyGlobals.SSmessage;
            App.MyGlobals.SSmessage = "waiting";
            DoSocialShare(message);
            return "";
        }

        public void DoSocialShare(string message)
        {
            // Only the text before the first comma is shared. For example, "hello,world" sends
            // "hello", and a message with no comma is sent whole.
            string[] messages = message.Split(',');

            Intent attach = new Intent(Intent.ActionSend);
            attach.SetFlags(ActivityFlags.ClearTop);
            // NewTask is required because StartActivity is called from the application context
            // rather than from an activity.
            attach.SetFlags(ActivityFlags.NewTask);
            attach.SetType("text/plain");
            attach.PutExtra(Intent.ExtraTitle, "Check Out Talking Tarot Cards");
            attach.PutExtra(Intent.ExtraText, messages[0]);

            Application.Context.RegisterReceiver(new ApplicationSelectorReceiver(), new IntentFilter(Intent.ActionSend));

            Intent senderIntent = new Intent(Application.Context, typeof(ApplicationSelectorReceiver));
            senderIntent.PutExtra("test", "test");
            // The chooser fires this broadcast when the user picks a target, which runs
            // ApplicationSelectorReceiver.OnReceive.
            PendingIntent pending = PendingIntent.GetBroadcast(Application.Context, 0, senderIntent, PendingIntentFlags.UpdateCurrent);

            Intent intent = Intent.CreateChooser(attach,"Check Out Talking Tarot Cards", pending.IntentSender);
            intent.SetFlags(ActivityFlags.ClearTop);
            intent.SetFlags(ActivityFlags.NewTask);

            Application.Context.StartActivity(intent);
        }
    }
}
