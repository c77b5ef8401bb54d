// Stand-in for the phone's part: starts MainActivity as Android would, then hands each typed line to the
// page's bridge, as the page's script does with jsBridge.invokeAction(line).
using System;
using Android.Webkit;
using talkingtarotcards.Droid;
using talkingtarotcards.Droid.Renderers;

public static class Launcher
{
    public static WebView Start() => (WebView)Android.App.Activity.Start<MainActivity>().ContentView;

    public static void Main()
    {
        var bridge = (JSBridge)Start().Interfaces["jsBridge"];
        for (string line; (line = Console.ReadLine()) != null;)
            bridge.invokeAction(line);
    }
}
