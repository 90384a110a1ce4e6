// Stand-in for the Windows Phone 8 Silverlight runtime (System.Windows and its namespaces): only the
// types and members that the app and its XAML use. MessageBox prints to standard output, the phone's screen here.
using System.Collections;
using System.Windows.Media;

namespace System.Windows
{
    public class Application
    {
        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        /// <summary>
        /// Nothing in this stub raises UnhandledException, unlike Silverlight, which raises it for
        /// an exception the app leaves uncaught.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public static void LoadComponent(object component, Uri resourceLocator) => Xaml.Load(component, resourceLocator);
    }

    public class SilverlightHost { public Settings Settings { get; } = new Settings(); }
    /// <summary>
    /// The flag is only stored here; on the phone, setting it shows frame rate counters.
    /// </summary>
    public class Settings { public bool EnableFrameRateCounter { get; set; } }
    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }
    public record struct Thickness(double Left, double Top, double Right, double Bottom);
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public abstract class UIElement { }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        public Thickness Margin { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        /// <summary>
        /// Only the element passed to LoadComponent gets names, so FindName on any other element
        /// gives null in this stub, unlike Silverlight, which searches the element's namescope.
        /// </summary>
        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText) => Console.WriteLine(messageBoxText);
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement { public Brush Background { get; set; } }
    public class ContentControl : Control { public object Content { get; set; } }
    public class Grid : FrameworkElement { public List<UIElement> Children { get; } = new List<UIElement>(); }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;
        // The host's tap: raises Click as a finger on the phone's screen does.
        public void PerformClick() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color White => new Color(0xFF, 0xFF, 0xFF, 0xFF);
        public static Color Black => new Color(0xFF, 0x00, 0x00, 0x00);
        public static Color Brown => new Color(0xFF, 0xA5, 0x2A, 0x2A);
        public static Color Purple => new Color(0xFF, 0x80, 0x00, 0x80);
    }

    public abstract class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }
    public class NavigationFailedEventArgs : EventArgs { }
}

// These namespaces are here only because the app has using lines for them.
namespace System.Windows.Ink { public class Stroke { } }
namespace System.Windows.Media.Animation { public class Storyboard { } }
namespace System.Windows.Threading { public class Dispatcher { } }
