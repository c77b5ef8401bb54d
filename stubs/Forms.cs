// Stand-in for Xamarin.Forms' Android platform; Forms' core (Application, Registrar, DependencyService) is the real package.
using System;
using System.Reflection;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ExportRendererAttribute : HandlerAttribute { public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { } }

    public static class Forms
    {
        public static void Init(global::Android.Content.Context context, global::Android.OS.Bundle bundle)
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        public class PlatformServices : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) => method.Name == "GetAssemblies" ? AppDomain.CurrentDomain.GetAssemblies()
                : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        public class SystemResourcesProvider : ISystemResourcesProvider { public IResourceDictionary GetSystemResources() => new ResourceDictionary(); }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
        global::Android.Views.View View { get; }
    }

    public class ElementChangedEventArgs<T> : EventArgs where T : Element
    {
        public T OldElement, NewElement;
        public ElementChangedEventArgs(T oldElement, T newElement) { OldElement = oldElement; NewElement = newElement; }
    }

    public class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View where TNativeView : global::Android.Views.View
    {
        public global::Android.Content.Context Context;
        public TView Element;
        public TNativeView Control;
        public global::Android.Views.View View => Control;
        public ViewRenderer(global::Android.Content.Context context) { Context = context; }
        protected void SetNativeControl(TNativeView control) => Control = control;
        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }
    }

    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public void LoadApplication(Application application)
        {
            var content = ((ContentPage)application.MainPage).Content;
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(content, this);
            renderer.SetElement(content);
            SetContentView(renderer.View);
        }
    }
}
