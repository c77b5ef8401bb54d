/*
 * Marks a share as finished when the share chooser reports a picked target. It unregisters itself,
 * then sets the shared status string to "success" and raises the HasChosen flag.
 */
using Android.App;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using Xamarin.Essentials;
using static Android.Content.Intent;

namespace talkingtarotcards.Droid.Objects
{
    [global::Android.Content.BroadcastReceiver(Enabled = true, Exported = false), global::Android.App.IntentFilter(new string[] { "android.intent.action.SEND" })]
    public class ApplicationSelectorReceiver : global::Android.Content.BroadcastReceiver
    {
        public override void OnReceive(Context context, global::Android.Content.Intent intent)
        {
            LocalBroadcastManager.GetInstance(Application.Context).UnregisterReceiver(this);
            // ShareSpread.Get reads this value and resets it to "waiting" before starting the next
            // share.
            App.MyGlobals.SSmessage = "success";
            MainActivity.MyConstants.HasChosen = true;
        }
    }
}
