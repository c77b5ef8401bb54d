using Android.App;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using Xamarin.Essentials;
using static Android.Content.Intent;

namespace talkingtarotcards.Droid.Objects
{
    /// <summary>
    /// Fires when the user picks a target app in the share chooser.
    /// </summary>
    [Android.Content.BroadcastReceiver(Enabled = true, Exported = false), Android.App.IntentFilter(new string[] { "android.intent.action.SEND" })]
    public class ApplicationSelectorReceiver : Android.Content.BroadcastReceiver
    {
        public override void OnReceive(Context context, Android.Content.Intent intent)
        {
            // One-shot: unregisters itself on first receipt so this instance handles only one
            // choice.
            LocalBroadcastManager.GetInstance(Application.Context).UnregisterReceiver(this);
            App.MyGlobals.SSmessage = "success";
            MainActivity.MyConstants.HasChosen = true;
        }
    }
}
