// Stands in for the Silverlight runtime (System.Windows), which does not run on these machines:
// only the members that the project's files call, each doing its real work.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Threading;

namespace System.Windows
{
	public partial class Application
	{
		public Application()
		{
			Current = this;
		}

		public static Application Current { get; private set; }

		public UIElement RootVisual { get; set; }

		public event EventHandler<StartupEventArgs> Startup;
		public event EventHandler Exit;
		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());
		internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);
		internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e) => UnhandledException?.Invoke(this, e);
	}

	public class StartupEventArgs : EventArgs
	{
	}

	public class ApplicationUnhandledExceptionEventArgs : EventArgs
	{
		public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
		{
			ExceptionObject = ex;
			Handled = handled;
		}

		public Exception ExceptionObject { get; }
		public bool Handled { get; set; }
	}

	public class DependencyObject
	{
		private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

		public Dispatcher Dispatcher => Dispatcher.Current;

		public object GetValue(DependencyProperty dp) => _values.TryGetValue(dp, out var value) ? value : dp.DefaultValue;

		public void SetValue(DependencyProperty dp, object value) => _values[dp] = value;
	}

	public class DependencyProperty
	{
		internal DependencyProperty(object defaultValue)
		{
			DefaultValue = defaultValue;
		}

		internal object DefaultValue { get; }
	}

	public class PropertyPath
	{
		public PropertyPath(DependencyProperty property)
		{
			Property = property;
		}

		internal DependencyProperty Property { get; }
	}

	public class Deployment : DependencyObject
	{
		public static Deployment Current { get; } = new Deployment();
	}

	public class UIElement : DependencyObject
	{
		public TranslateTransform RenderTransform { get; set; }
	}

	public class FrameworkElement : UIElement
	{
		internal readonly Dictionary<string, object> NameScope = new Dictionary<string, object>();

		public double Width { get; set; }
		public double Height { get; set; }
		public string Name { get; set; }

		public event EventHandler<RoutedEventArgs> Loaded;

		internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

		/// <summary>
		/// Finds an element by the x:Name that the XAML loaded onto this element gave it.
		/// </summary>
		public object FindName(string name) => NameScope.GetValueOrDefault(name);
	}

	public class RoutedEventArgs : EventArgs
	{
	}

	public struct Duration
	{
		public Duration(TimeSpan timeSpan)
		{
			TimeSpan = timeSpan;
		}

		public TimeSpan TimeSpan { get; }

		public static implicit operator Duration(TimeSpan timeSpan) => new Duration(timeSpan);
	}
}

namespace System.Windows.Threading
{
	public class Dispatcher
	{
		internal static readonly Dispatcher Current = new Dispatcher();
		internal readonly Queue<Action> Queue = new Queue<Action>();

		/// <summary>
		/// Queues the action; the plug-in host runs the queue after each step.
		/// </summary>
		public void BeginInvoke(Action a) => Queue.Enqueue(a);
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
		/// <summary>
		/// Writes the script to standard error, as the host page's console would show it.
		/// </summary>
		public object Eval(string code)
		{
			Console.Error.WriteLine(code);
			return null;
		}
	}
}

// The project's files name these two namespaces in using lines only; a namespace reaches them
// only through a type in it.
namespace System.Windows.Ink
{
	internal class Stroke
	{
	}
}

namespace System.Windows.Documents
{
	internal class Run
	{
	}
}
