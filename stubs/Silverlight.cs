// Stand-in for the Silverlight runtime. It draws nothing; Start, Run and Close do the plug-in's part.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyObject
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();

        public object FindName(string name)
        {
            // This stub only finds what sits in a non-public instance field of that name on the
            // element's own type, whereas Silverlight searches the XAML namescope.
            return GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(this);
        }
    }

    public class DataTemplate : DependencyObject
    {
        internal XElement Content;

        /// <summary>
        /// Silverlight's LoadContent takes no item. Here the item is passed in, and each Binding
        /// copies its property value once, when the content is built.
        /// </summary>
        internal UIElement LoadContent(object item)
        {
            return (UIElement)Application.Load(null, null, Content, item);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Has no OldValue or NewValue, unlike Silverlight's class.
    /// </summary>
    public class RoutedPropertyChangedEventArgs<T> : EventArgs
    {
    }

    public class Dispatcher : Queue<Action>
    {
        /// <summary>
        /// This stub only queues the action, which runs when Application.Run drains the queue.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            Enqueue(action);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        const string X = "{http://schemas.microsoft.com/winfx/2006/xaml}";

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var stream = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Split('/').Last());
            Load(component, component, XElement.Load(stream), null);
        }

        // What only draws has no property here and is skipped.
        internal static object Load(object root, object target, XElement element, object item)
        {
            target ??= Activator.CreateInstance(typeof(Application).Assembly.GetTypes().Single(t => t.Name == element.Name.LocalName));
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name")
                {
                    root.GetType().GetField(attribute.Value, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(root, target);
                }
                else if (target.GetType().GetEvent(attribute.Name.LocalName) is EventInfo e)
                {
                    e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, root, attribute.Value));
                }
                else if (target.GetType().GetProperty(attribute.Name.LocalName) is PropertyInfo property)
                {
                    string[] markup = attribute.Value.Trim('{', '}').Split(' ');
                    object value = markup[0] == "StaticResource" ? ((FrameworkElement)root).Resources[markup[1]]
                        : markup[0] == "Binding" ? item.GetType().GetProperty(markup[1]).GetValue(item) : attribute.Value;
                    property.SetValue(target, value is IConvertible ? Convert.ChangeType(value, property.PropertyType) : value);
                }
            }
            if (target is DataTemplate template)
            {
                template.Content = element.Elements().Single();
                return target;
            }
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName.EndsWith(".Resources"))
                {
                    foreach (XElement resource in child.Elements())
                    {
                        ((FrameworkElement)target).Resources.Add((string)resource.Attribute(X + "Key"), Load(root, null, resource, item));
                    }
                }
                else if (!child.Name.LocalName.Contains('.'))
                {
                    var content = (UIElement)Load(root, null, child, item);
                    (target as Controls.Panel)?.Children.Add(content);
                }
            }
            return target;
        }

        public void Start()
        {
            Run(() => Startup?.Invoke(this, new StartupEventArgs()));
        }

        public void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
            while (Deployment.Current.Dispatcher.TryDequeue(out Action work))
            {
                // Queued work runs outside the try, so its exceptions propagate directly instead
                // of raising UnhandledException, as Silverlight does for dispatched calls.
                work();
            }
        }

        public void Close()
        {
            Run(() => Exit?.Invoke(this, EventArgs.Empty));
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // No script runs here: it goes where a browser shows script errors.
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}

namespace System.Windows.Documents
{
}
