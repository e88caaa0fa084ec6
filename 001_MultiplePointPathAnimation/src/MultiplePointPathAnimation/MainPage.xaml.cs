/*
 * Starts two endlessly repeating dot animations when the page loads: one along an ellipse in Grid1
 * and one along a cubic Bézier curve in Grid2. Each storyboard lasts 0.1 s, the same value as
 * DeltaShift, so in every run each dot covers one tenth of its path and then jumps back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MultiplePointPathAnimation
{
	public partial class MainPage : UserControl
	{
		public MainPage()
		{
			InitializeComponent();
			Loaded += MainPage_Loaded;
		}

		private void MainPage_Loaded(object sender, RoutedEventArgs e)
		{
			StartAnimation();
		}

		private void StartAnimation()
		{
			Func<double, double> xFunction;
			Func<double, double> yFunction;
			const int diameter = 100;
			const double radius = diameter/2;

			// At t = 0.25 this gives x ≈ 0 and y = 75, on an ellipse 100 wide and 150 tall.
			xFunction = t => Math.Cos(t*2*Math.PI) * radius;
			yFunction = t => Math.Sin(t*2*Math.PI) * radius * 1.5;

			var elementFactory1 = new ElementFactory() { ThePanelToAddElementTo = Grid1 };
			const double dur = 0.1;
			var factory1 = new ItemsAlongPathFactory()
			{
				TheElementFactory = elementFactory1,
				DeltaShift = dur,
				XFunc = xFunction,
				YFunc = yFunction
			};
			var sb1 = new Storyboard();
			sb1.Duration = TimeSpan.FromSeconds(dur);
			factory1.SetStoryboard(sb1);

			sb1.RepeatBehavior = RepeatBehavior.Forever;
			sb1.Begin();


			// This is a cubic Bézier with x control values -50, -25, 25, 50 and, below, y control
			// values 0, 200, -200, 0, so it runs from (-50, 0) to (50, 0).
			xFunction = t => (1 - t) * (1 - t) * (1 - t) * (-50) + 3 * (1 - t) * (1 - t) * t * (-25) +
				3 * (1 - t) * t * t * 25 + t * t * t * 50 ;

			yFunction = t => 3 * (1 - t) * (1 - t) * t * 200 + 3 * (1 - t) * t * t * (-200) ;
			var elementFactory2 = new ElementFactory() { ThePanelToAddElementTo = Grid2 };
			var factory2 = new ItemsAlongPathFactory()
			{
				TheElementFactory = elementFactory2,
				DeltaShift = dur,
				XFunc = xFunction,
				YFunc = yFunction
			};
			var sb2 = new Storyboard();
			sb2.Duration = TimeSpan.FromSeconds(dur);

			factory2.SetStoryboard(sb2);
			sb2.RepeatBehavior = RepeatBehavior.Forever;
			sb2.Begin();
		}
	}
}
