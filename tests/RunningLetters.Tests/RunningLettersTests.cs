using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using MultiplePointPathAnimation;
using RunningLetters;
using Silverlight;
using Xunit;

namespace PathAnimations.Tests
{
	/// <summary>
	/// 002: the jobs through the plug-in host, then the rules they rest on.
	/// </summary>
	public partial class PartTests
	{
		private static readonly Assembly AppAssembly = typeof(App).Assembly;

		[Fact]
		public void AppStartsAndDrawsItsDotsInLayoutRoot()
		{
			var page = Assert.IsType<MainPage>(StartApp());
			var root = Assert.IsType<Grid>(page.Content);
			Assert.Same(root, page.FindName("LayoutRoot"));
			Assert.Equal(101, root.Children.Count);
			Assert.All(root.Children, dot => Assert.IsType<Ellipse>(dot));
		}

		/// <summary>
		/// Frame 3 stands at half of the 0.1 s loop. The first letter is a V of 10 dots (Shift 0.1)
		/// and a bar of 2 dots (Shift 0.5), both moved by the letter's XShift of -380.
		/// </summary>
		[Fact]
		public void TheFirstLetterStandsOnItsStrokesWithItsGroupShift()
		{
			var page = StartApp();
			PluginHost.Frame(3);
			var dots = Dots(page.FindName("LayoutRoot"));
			for (var i = 0; i < 10; i++)
			{
				var t = (i + 0.5) / 10;
				Assert.Equal(t * 70 - 380, dots[i].X, 9);
				Assert.Equal(t < 0.5 ? -200 * t : 200 * t - 200, dots[i].Y, 9);
			}
			for (var i = 0; i < 2; i++)
			{
				Assert.Equal((i + 0.5) / 2 * 40 + 15 - 380, dots[10 + i].X, 9);
				Assert.Equal(-40, dots[10 + i].Y, 9);
			}
		}

		/// <summary>
		/// The first stroke's XShift is set before its function; the glyph's scales and YShift reach
		/// both strokes.
		/// </summary>
		[Fact]
		public void ShiftsAndScalesReachEveryDotOfEveryStroke()
		{
			var panel = new Grid();
			var glyph = new GlyphFactory();
			glyph.AddItemsFactory(new ItemsAlongPathFactory
			{
				TheElementFactory = new ElementFactory { ThePanelToAddElementTo = panel },
				Shift = 0.5,
				XShift = 100,
				XFunc = t => t,
				YFunc = t => t
			});
			glyph.AddItemsFactory(Factory(panel, 0.5, t => -t, t => 2 * t));
			glyph.XScale = 2;
			glyph.YScale = 3;
			glyph.YShift = -10;
			glyph.SetStoryboard(new Storyboard());
			Assert.Equal(new[] { 100.0, 101.0, 0.0, -1.0 }, Dots(panel).Select(dot => dot.X));
			Assert.Equal(new[] { -10.0, -8.5, -10.0, -7.0 }, Dots(panel).Select(dot => dot.Y));
		}

		private static ItemsAlongPathFactory Factory(Panel panel, double shift, Func<double, double> x,
			Func<double, double> y) => new ItemsAlongPathFactory
		{
			TheElementFactory = new ElementFactory { ThePanelToAddElementTo = panel },
			Shift = shift,
			XFunc = x,
			YFunc = y
		};
	}
}
