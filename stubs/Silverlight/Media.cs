// Stands in for the Silverlight runtime (System.Windows.Media and its Animation namespace), which
// does not run on these machines: only the members that the project's files and XAML use.
using System.Collections.Generic;

namespace System.Windows.Media
{
	public abstract class Brush : DependencyObject
	{
	}

	public class SolidColorBrush : Brush
	{
		public SolidColorBrush(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}

	public struct Color
	{
		public byte A, R, G, B;
	}

	public static class Colors
	{
		public static Color Red => new Color { A = 255, R = 255 };
		public static Color White => new Color { A = 255, R = 255, G = 255, B = 255 };
	}

	public class TranslateTransform : DependencyObject
	{
		public static readonly DependencyProperty XProperty = new DependencyProperty(0.0);
		public static readonly DependencyProperty YProperty = new DependencyProperty(0.0);

		public double X { get => (double) GetValue(XProperty); set => SetValue(XProperty, value); }
		public double Y { get => (double) GetValue(YProperty); set => SetValue(YProperty, value); }
	}
}

namespace System.Windows.Media.Animation
{
	public interface IEasingFunction
	{
		double Ease(double normalizedTime);
	}

	public struct RepeatBehavior
	{
		public static RepeatBehavior Forever => new RepeatBehavior { IsForever = true };

		internal bool IsForever { get; private set; }
	}

	public class DoubleAnimation : DependencyObject
	{
		public double From { get; set; }
		public double To { get; set; }
		public Duration Duration { get; set; }
		public IEasingFunction EasingFunction { get; set; }
	}

	public class Storyboard
	{
		private static readonly DependencyProperty TargetProperty = new DependencyProperty(null);
		private static readonly DependencyProperty TargetPathProperty = new DependencyProperty(null);

		public List<DoubleAnimation> Children { get; } = new List<DoubleAnimation>();
		public Duration Duration { get; set; }
		public RepeatBehavior RepeatBehavior { get; set; }

		public void Begin()
		{
		}

		public static void SetTarget(DoubleAnimation timeline, DependencyObject target) =>
			timeline.SetValue(TargetProperty, target);

		public static void SetTargetProperty(DoubleAnimation timeline, PropertyPath path) =>
			timeline.SetValue(TargetPathProperty, path);
	}
}
