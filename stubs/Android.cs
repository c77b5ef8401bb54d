// Stand-in for the phone and its libraries (Mono.Android, AndroidX): only the members the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Java.Lang { public class Object { } }
namespace Java.IO { public class File { public string AbsolutePath; public File(string path) { AbsolutePath = path; } } }
namespace Java.Interop { public class ExportAttribute : Attribute { public ExportAttribute(string name) { } } }
namespace Android.OS { public class Bundle { } }
namespace Android.Views { public class View { } }
namespace Android.Net { public class Uri { string text; public static Uri Parse(string text) => new Uri { text = text }; public override string ToString() => text; } }

namespace Android.Runtime
{
    public static class ResourceIdManager { public static void UpdateIdValues() { } }
    public class ResourceDesignerAttribute : Attribute { public bool IsApplication; public ResourceDesignerAttribute(string name) { } }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => Environment.GetEnvironmentVariable(name.ToUpperInvariant());
        }
    }
}

namespace Android.Content
{
    public class ContentResolver { }
    public class IntentFilter { public IntentFilter(string action) { } }
    public class BroadcastReceiverAttribute : Attribute { public bool Enabled, Exported; }
    public abstract class BroadcastReceiver { public abstract void OnReceive(Context context, Intent intent); }
    [Flags] public enum ActivityFlags { GrantReadUriPermission = 1, GrantWriteUriPermission = 2, ClearTop = 0x4000000, NewTask = 0x10000000 }

    public class Context
    {
        public static List<Intent> Started = new List<Intent>();
        public static XDocument Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"));
        public ContentResolver ContentResolver;
        public string PackageName => Manifest.Root.Attribute("package").Value;
        public Java.IO.File GetExternalFilesDir(string type) => new Java.IO.File(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), PackageName, type)).FullName);
        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { }

        public void StartActivity(Intent intent)
        {
            Started.Add(intent);
            var target = (Intent)intent.Extras[Intent.ExtraIntent];
            Console.WriteLine($"chooser \"{intent.Extras[Intent.ExtraTitle]}\": {target.Type} {string.Join(" ", target.Extras)}");
            intent.Sender?.Send();
        }
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND", ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE", ExtraText = "android.intent.extra.TEXT",
            ExtraStream = "android.intent.extra.STREAM", ExtraSubject = "android.intent.extra.SUBJECT", ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
        public string Type;
        public ActivityFlags Flags;
        public System.Type Component;
        public IntentSender Sender;
        public Dictionary<string, object> Extras = new Dictionary<string, object>();
        public Intent() { }
        public Intent(string action) { }
        public Intent(Context context, System.Type component) { Component = component; }
        public void SetFlags(ActivityFlags flags) => Flags = flags;
        public void AddFlags(ActivityFlags flags) => Flags |= flags;
        public void SetType(string type) => Type = type;
        public void SetAction(string action) { }
        public void PutExtra(string name, object value) => Extras[name] = value;

        public static Intent CreateChooser(Intent target, string title, IntentSender sender = null)
        {
            var chooser = new Intent("android.intent.action.CHOOSER") { Sender = sender };
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }
    }

    public class IntentSender
    {
        public Context Context;
        public Intent Intent;
        public void Send() => ((BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(Context, Intent);
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute { public bool MainLauncher; }
    public class IntentFilterAttribute : Attribute { public IntentFilterAttribute(string[] actions) { } }
    public static class Application { public static Context Context = new Context(); }
    public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }
    public class PendingIntent
    {
        public IntentSender IntentSender;
        public static PendingIntent GetBroadcast(Context context, int code, Intent intent, PendingIntentFlags flags) => new PendingIntent { IntentSender = new IntentSender { Context = context, Intent = intent } };
    }

    public class Activity : Context
    {
        public Android.Views.View ContentView;
        public static T Start<T>() where T : Activity, new()
        {
            var activity = new T();
            activity.OnCreate(null);
            return activity;
        }
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        public void SetContentView(Android.Views.View view) => ContentView = view;
    }
}

namespace Android.Webkit
{
    public interface IValueCallback { }
    public class JavascriptInterfaceAttribute : Attribute { }
    public class WebViewClient { public virtual void OnPageFinished(WebView view, string url) { } }

    public class WebView : Android.Views.View
    {
        public WebViewClient Client;
        public Dictionary<string, object> Interfaces = new Dictionary<string, object>();
        public List<string> Scripts = new List<string>();
        public string Url;
        public WebView(Context context) { }
        public void SetWebViewClient(WebViewClient client) => Client = client;
        public void AddJavascriptInterface(Java.Lang.Object bridge, string name) => Interfaces[name] = bridge;
        public void EvaluateJavascript(string script, IValueCallback callback) => Scripts.Add(script);

        public void LoadUrl(string url)
        {
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", url.Split('?')[0].Replace("file:///android_asset/", "")));
            Console.WriteLine("loaded " + (Url = url));
            Client.OnPageFinished(this, url);
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            if (!Context.Manifest.Descendants("provider").Any(p => (string)p.Attribute(android + "authorities") == authority))
                throw new ArgumentException("No provider for " + authority);
            return Android.Net.Uri.Parse($"content://{authority}/{Path.GetFileName(file.AbsolutePath)}");
        }
    }
}

namespace AndroidX.LocalBroadcastManager.Content
{
    public class LocalBroadcastManager
    {
        public static LocalBroadcastManager GetInstance(Context context) => new LocalBroadcastManager();
        public void UnregisterReceiver(BroadcastReceiver receiver) { }
    }
}
