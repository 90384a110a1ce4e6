// Part of the stand-in for the Windows Phone Silverlight runtime: the XAML loading behind
// Application.LoadComponent and PhoneApplicationFrame.Navigate.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    static class Xaml
    {
        public static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The app embeds each view under its file name: "/WPHareAndHounds;component/MainPage.xaml" reads "MainPage.xaml".
        public static XElement Read(Assembly assembly, Uri uri) =>
            XElement.Load(assembly.GetManifestResourceStream(uri.OriginalString.Split('/').Last()));

        // Sets the root element's attributes on the component, builds its children, joins event
        // attributes to the component's methods and registers x:Name for FindName.
        public static void Load(object component, Uri uri)
        {
            var names = (component as FrameworkElement)?.Names ?? new Dictionary<string, object>();
            Fill(component, Read(component.GetType().Assembly, uri), component, names);
        }

        static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            // The type is picked by local name among the stub's public types and the XML namespace
            // is ignored, unlike the XAML parser, which maps each namespace to its types.
            var type = typeof(Xaml).Assembly.GetTypes().Single(t => t.IsPublic && t.Name == element.Name.LocalName);
            var target = Activator.CreateInstance(type);
            Fill(target, element, component, names);
            return target;
        }

        static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                if (name == "Name")
                    names[attribute.Value] = target;
                else if (attribute.Name.Namespace != XNamespace.None)
                    continue; // x:Class names the component itself
                else if (type.GetEvent(name) is EventInfo handler)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else
                {
                    var property = type.GetProperty(name);
                    property.SetValue(target, Parse(attribute.Value, property.PropertyType));
                }
            }
            foreach (var child in element.Elements())
            {
                var parts = child.Name.LocalName.Split('.');
                if (parts.Length == 2) // a property element, such as Application.ApplicationLifetimeObjects
                    foreach (var item in child.Elements())
                        ((IList)type.GetProperty(parts[1]).GetValue(target)).Add(Create(item, component, names));
                else if (target is Grid grid)
                    grid.Children.Add((UIElement)Create(child, component, names));
                else
                    ((ContentControl)target).Content = Create(child, component, names);
            }
        }

        static object Parse(string value, Type type)
        {
            // Only names of Colors properties work as brushes here; a hex value such as #FF000000,
            // which Silverlight accepts, throws.
            if (type == typeof(Brush))
                return new SolidColorBrush((Color)typeof(Colors).GetProperty(value).GetValue(null));
            if (type == typeof(Thickness))
            {
                // Exactly four comma-separated numbers are needed, unlike Silverlight, which also
                // takes one or two.
                var n = value.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (type.IsEnum)
                return Enum.Parse(type, value);
            return type == typeof(object) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
