// The tests that both parts share: each part's test project compiles this file against its own
// copies of the classes that stand in both parts, and its other file gives AppAssembly and Factory.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Silverlight;
using SinglePointPathAnimation;
using Xunit;

namespace PathAnimations.Tests
{
	public partial class PartTests
	{
		/// <summary>
		/// A path function throws during a frame: the app marks the error handled, and its report
		/// reaches the host page's Eval with the message's quotes and line break escaped.
		/// </summary>
		[Fact]
		public void AnErrorIsHandledAndReportedToTheHostPage()
		{
			StartApp();
			var storyboard = new Storyboard { Duration = TimeSpan.FromSeconds(0.1) };
			new TwoDAnimation
			{
				TheTranslateTransform = new TranslateTransform(),
				XFunction = t => throw new InvalidOperationException("a \"bad\"\r\npath"),
				YFunction = t => t
			}.SetStoryboard(storyboard);
			storyboard.Begin();
			var hostPage = new StringWriter();
			var console = Console.Error;
			Console.SetError(hostPage);
			try
			{
				PluginHost.Frame(1);
			}
			finally
			{
				Console.SetError(console);
			}
			Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'bad'\\npath   at ",
				hostPage.ToString());
		}

		[Fact]
		public void DotCountIsOneOverTheStepTruncatedAndEachDotStartsOneStepOn()
		{
			var panel = new Grid();
			var storyboard = new Storyboard();
			Factory(panel, 0.3, t => t, t => -t).SetStoryboard(storyboard);
			Assert.Equal(new[] { 0.0, 0.3, 0.6 }, Dots(panel).Select(dot => Math.Round(dot.X, 9)));
			Assert.Equal(new[] { 0.0, -0.3, -0.6 }, Dots(panel).Select(dot => Math.Round(dot.Y, 9)));
			Assert.Equal(6, storyboard.Children.Count);
		}

		/// <summary>
		/// At the end of one loop each dot stands where the next dot began.
		/// </summary>
		[Fact]
		public void TheLoopIsSeamless()
		{
			var panel = new Grid();
			var storyboard = new Storyboard();
			Factory(panel, 0.25, t => t * t, Math.Sin).SetStoryboard(storyboard);
			var dots = Dots(panel);
			Assert.Equal(4, dots.Length);
			for (var i = 0; i + 1 < dots.Length; i++)
			{
				Assert.Equal(dots[i + 1].X, storyboard.Children[2 * i].EasingFunction.Ease(1.0), 9);
				Assert.Equal(dots[i + 1].Y, storyboard.Children[2 * i + 1].EasingFunction.Ease(1.0), 9);
			}
		}

		/// <summary>
		/// Starts the app as the plug-in does and returns its RootVisual.
		/// </summary>
		private static FrameworkElement StartApp()
		{
			PluginHost.Start(AppAssembly);
			return (FrameworkElement) Application.Current.RootVisual;
		}

		private static TranslateTransform[] Dots(object panel) =>
			((Panel) panel).Children.Select(dot => ((Ellipse) dot).RenderTransform).ToArray();
	}
}
