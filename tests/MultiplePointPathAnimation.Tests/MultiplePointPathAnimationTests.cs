using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using MultiplePointPathAnimation;
using Silverlight;
using Xunit;

namespace PathAnimations.Tests
{
	/// <summary>
	/// 001: the jobs through the plug-in host, then the rules they rest on.
	/// </summary>
	public partial class PartTests
	{
		private static readonly Assembly AppAssembly = typeof(App).Assembly;

		[Fact]
		public void AppStartsWithTenDotsInEachGrid()
		{
			var page = Assert.IsType<MainPage>(StartApp());
			var root = Assert.IsType<Grid>(page.Content);
			Assert.Same(root, page.FindName("LayoutRoot"));
			Assert.Equal(new[] { "Grid1", "Grid2" }, root.Children.Select(grid => ((Grid) grid).Name));
			Assert.All(root.Children, grid => Assert.Equal(10, Dots(grid).Length));
		}

		/// <summary>
		/// Grid1 must trace an ellipse with semi-axes 50 and 75, one lap per loop; dot 0 at t =
		/// 0.05 should stand at (50·cos 0.1π, 75·sin 0.1π).
		/// </summary>
		[Fact]
		public void Grid1DotsRunAlongTheEllipse() =>
			AssertDotsOnPath("Grid1", t => 50 * Math.Cos(2 * Math.PI * t), t => 75 * Math.Sin(2 * Math.PI * t));

		[Fact]
		public void Grid2DotsRunAlongTheBezier() =>
			AssertDotsOnPath("Grid2", t => Cubic(t, -50, -25, 25, 50), t => Cubic(t, 0, 200, -200, 0));

		[Fact]
		public void ShiftsOffsetEveryDotAlsoWhenSetBeforeTheFunction()
		{
			var panel = new Grid();
			var factory = new ItemsAlongPathFactory
			{
				TheElementFactory = new ElementFactory { ThePanelToAddElementTo = panel },
				DeltaShift = 0.5,
				XShift = 10,
				XFunc = t => t,
				YFunc = t => 2 * t,
				YShift = -20
			};
			factory.SetStoryboard(new Storyboard());
			// Step 0.5 gives two dots, at t = 0 and 0.5, so X = t + 10 gives 10 and 10.5, and Y =
			// 2t − 20 gives −20 and −19.
			Assert.Equal(new[] { 10.0, 10.5 }, Dots(panel).Select(dot => dot.X));
			Assert.Equal(new[] { -20.0, -19.0 }, Dots(panel).Select(dot => dot.Y));
		}

		private static ItemsAlongPathFactory Factory(Panel panel, double deltaShift, Func<double, double> x,
			Func<double, double> y) => new ItemsAlongPathFactory
		{
			TheElementFactory = new ElementFactory { ThePanelToAddElementTo = panel },
			DeltaShift = deltaShift,
			XFunc = x,
			YFunc = y
		};

		/// <summary>
		/// Cubic Bézier in Bernstein form: t = 0 gives p0 and t = 1 gives p3, and Grid2's y at t =
		/// 0.5 is 3/8·200 − 3/8·200 = 0.
		/// </summary>
		private static double Cubic(double t, double p0, double p1, double p2, double p3) =>
			(1 - t) * (1 - t) * (1 - t) * p0 + 3 * (1 - t) * (1 - t) * t * p1 + 3 * (1 - t) * t * t * p2 +
			t * t * t * p3;

		/// <summary>
		/// Frame 3 stands at 0.05 s, half of the 0.1 s loop, so dot i stands at t = (i + 0.5) / 10.
		/// </summary>
		private static void AssertDotsOnPath(string grid, Func<double, double> x, Func<double, double> y)
		{
			var page = StartApp();
			PluginHost.Frame(3);
			var dots = Dots(page.FindName(grid));
			Assert.Equal(10, dots.Length);
			for (var i = 0; i < dots.Length; i++)
			{
				// The 9 is decimal places, which leaves room for floating-point rounding only.
				Assert.Equal(x((i + 0.5) / 10), dots[i].X, 9);
				Assert.Equal(y((i + 0.5) / 10), dots[i].Y, 9);
			}
		}
	}
}
