using System;
using System.IO;
using System.Net;
using System.Threading;
using Android.Content;
using talkingtarotcards;
using talkingtarotcards.Droid;
using talkingtarotcards.Droid.Renderers;
using Xunit;

public class AppTests
{
    static Intent Share(string line, Func<bool> done)
    {
        var bridge = (JSBridge)Launcher.Start().Interfaces["jsBridge"];
        Context.Started.Clear();
        bridge.invokeAction(line);
        for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
        return Context.Started.Count > 0 ? (Intent)Context.Started[0].Extras[Intent.ExtraIntent] : null;
    }

    [Fact]
    public void StartLoadsPageWithDeviceIdAndBridgeScript()
    {
        Environment.SetEnvironmentVariable("ANDROID_ID", "abc123");
        var view = Launcher.Start();
        Assert.Equal("file:///android_asset/www/index.html?id=abc123", view.Url);
        Assert.Equal("function invokeCSharpAction(data){jsBridge.invokeAction(data);}", Assert.Single(view.Scripts));
    }

    [Fact]
    public void SpreadSharesFirstFieldAndReceivesChoice()
    {
        var target = Share("spread,Past present future,x", () => true);
        Assert.Equal("Past present future", target.Extras[Intent.ExtraText]);
        Assert.Equal("success", App.MyGlobals.SSmessage);
        Assert.True(MainActivity.MyConstants.HasChosen);
    }

    [Fact]
    public void CardDownloadsImageAndSharesItWithSoundLink()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8765/");
        listener.Start();
        listener.GetContextAsync().ContinueWith(t => { t.Result.Response.Close(new byte[] { 1, 2, 3 }, false); });
        var target = Share("card,a,b,c,http://127.0.0.1:8765/cards/fool.jpg,http://x/fool.mp3", () => Context.Started.Count > 0);
        listener.Stop();
        Assert.Equal("image/jpeg", target.Type);
        Assert.Equal("content://talkingtarotcards.droid.fileprovider/fool.jpg", target.Extras[Intent.ExtraStream].ToString());
        Assert.Equal("http://x/fool.mp3", target.Extras[Intent.ExtraText]);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "talkingtarotcards.droid", "fool.jpg")));
    }

    [Fact]
    public void CardWhoseImageFailsSharesNothing()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        Assert.Null(Share("card,a,b,c,http://127.0.0.1:1/cards/x.jpg,y", () => log.ToString().Contains("Exception")));
        Assert.Contains("Exception in Plugin.ShareFile", log.ToString());
    }
}
