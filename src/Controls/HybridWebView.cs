using System;
using Xamarin.Forms;

namespace talkingtarotcards.Controls
{
    public class HybridWebView : View
    {
        Action<string> action;

        public string Uri { get; set; }

        public void RegisterAction(Action<string> callback) => action = callback;

        public void InvokeAction(string data) => action(data);
    }
}
