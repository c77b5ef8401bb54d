/*
 * Hosts a HybridWebView as a native Android WebView that loads a page from the app's assets and
 * lets the page's JavaScript call into C#. The renderer builds the WebView, and the client injects
 * an invokeCSharpAction helper after each page load. The helper calls the JSBridge object
 * registered as jsBridge, which forwards the string to the element's InvokeAction.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using Java.Interop;
using Android.App;
using Android.Views;
using talkingtarotcards.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(HybridWebView), typeof(talkingtarotcards.Droid.Renderers.HybridWebViewRenderer))]

namespace talkingtarotcards.Droid.Renderers
{
    public class HybridWebViewRenderer : ViewRenderer<HybridWebView, WebView>
    {
        const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

        public HybridWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<HybridWebView> e)
        {
            base.OnElementChanged(e);
            var webView = new WebView(Context);
            webView.SetWebViewClient(new JavascriptWebViewClient(JavascriptFunction));
            // The name "jsBridge" must match the object that JavascriptFunction calls.
            webView.AddJavascriptInterface(new JSBridge(this), "jsBridge");
            SetNativeControl(webView);
            Control.LoadUrl("file:///android_asset/" + e.NewElement.Uri);
        }
    }

    public class JavascriptWebViewClient : WebViewClient
    {
        string _javascript;

        public JavascriptWebViewClient (string javascript)
        {
            _javascript = javascript;
        }

        public override void OnPageFinished (WebView view, string url)
        {
            base.OnPageFinished (view, url);
            // The helper is defined only after the page finishes loading, so scripts that run
            // earlier cannot call it.
            view.EvaluateJavascript (_javascript, null);
        }

    }

    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// The weak reference keeps the Java-side bridge from holding the renderer alive. Once the
        /// renderer is collected, invokeAction does nothing.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        public JSBridge (HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer> (hybridRenderer);
        }

        [JavascriptInterface]
        [Export ("invokeAction")]
        public void invokeAction (string data)
        {
            HybridWebViewRenderer hybridRenderer;

            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget (out hybridRenderer)) {

                hybridRenderer.Element.InvokeAction (data);
            }
        }
    }
}
