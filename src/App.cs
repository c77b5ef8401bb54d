using talkingtarotcards.Controls;
using talkingtarotcards.Interfaces;
using Xamarin.Forms;

namespace talkingtarotcards
{
    public class App : Application
    {
        public static class MyGlobals
        {
            public static string SSmessage;
        }

        public App()
        {
            var webView = new HybridWebView { Uri = DependencyService.Get<IBaseUrl>().Get() + "?id=" + DependencyService.Get<IDeviceId>().Get() };
            webView.RegisterAction(data =>
            {
                string message = data.Substring(data.IndexOf(',') + 1);
                if (data.StartsWith("spread,"))
                {
                    MyGlobals.SSmessage = message;
                    DependencyService.Get<IShareSpread>().Get();
                }
                else if (data.StartsWith("card,"))
                {
                    MyGlobals.SSmessage = message;
                    DependencyService.Get<IShareCardFile>().Get();
                }
            });
            MainPage = new ContentPage { Content = webView };
        }
    }
}
