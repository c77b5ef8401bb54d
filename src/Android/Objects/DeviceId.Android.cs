/*
 * Returns the Android secure ID, read through the application's content resolver, as a per-device
 * identifier string for IDeviceId callers.
 */
using System.Text;
using Android.OS;
using Android.Provider;
using Android.Views;
using talkingtarotcards.Interfaces;
using talkingtarotcards.Android.Objects;

namespace talkingtarotcards.Android.Objects
{
    public class DeviceId : IDeviceId
    {
        public string Get()
        {
            return Settings.Secure.GetString(global::Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);
        }
    }
}
