// Stands in for the Silverlight browser plug-in, which does not run on these machines: it starts the
// app in a built assembly, drives its storyboards at 60 frames a second on a stand-in clock, and
// prints where each dot stands after each frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Silverlight
{
	public static class PluginHost
	{
		/// <summary>
		/// Usage: Silverlight &lt;path of an app's built assembly&gt; [frames]
		/// </summary>
		public static int Main(string[] args)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var path = args.FirstOrDefault();
			Assembly app;
			try
			{
				app = Assembly.LoadFrom(path);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine($"Cannot load the app assembly '{path}': {e.Message.Trim()}");
				return 2;
			}

			var frames = args.Length > 1 ? int.Parse(args[1]) : 6;
			try
			{
				Start(app);
				for (var k = 0; k <= frames; k++)
				{
					Frame(k);
					Console.WriteLine($"frame {k} at {k / 60.0:F3} s");
					PrintDots(Application.Current.RootVisual, null);
				}
				Application.Current.OnExit();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Unhandled error in the app: " + e);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Creates the app's Application, raises Startup, then Loaded on its RootVisual.
		/// </summary>
		public static void Start(Assembly app)
		{
			Storyboard.Restart();
			var application = (Application) Activator.CreateInstance(
				app.GetTypes().Single(t => t.IsSubclassOf(typeof(Application))));
			Step(application.OnStartup);
			Step(((FrameworkElement) application.RootVisual).OnLoaded);
		}

		/// <summary>
		/// Renders frame k, which stands at k/60 s after the start.
		/// </summary>
		public static void Frame(int k) =>
			Step(() => Storyboard.Render(TimeSpan.FromTicks(k * TimeSpan.TicksPerSecond / 60)));

		private static void Step(Action step)
		{
			Guard(step);
			var queue = Dispatcher.Current.Queue;
			while (queue.Count > 0)
				Guard(queue.Dequeue());
		}

		/// <summary>
		/// Hands an exception to the app's UnhandledException; one the app leaves unhandled goes on.
		/// </summary>
		private static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				var args = new ApplicationUnhandledExceptionEventArgs(e, false);
				Application.Current.OnUnhandledException(args);
				if (!args.Handled)
					throw;
			}
		}

		private static void PrintDots(UIElement element, string panelName)
		{
			switch (element)
			{
				case Ellipse dot:
					Console.WriteLine($"{panelName} ({dot.RenderTransform.X:F2}, {dot.RenderTransform.Y:F2})");
					break;
				case UserControl control:
					PrintDots(control.Content, panelName);
					break;
				case Panel panel:
					foreach (var child in panel.Children)
						PrintDots(child, panel.Name);
					break;
			}
		}
	}
}
