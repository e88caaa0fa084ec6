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
		/// <summary>
		/// From and To are plain doubles here, so an unset From animates from 0; Silverlight's are
		/// nullable, and a null From starts from the property's current value.
		/// </summary>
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

		private static readonly List<Storyboard> Begun = new List<Storyboard>();
		private static TimeSpan _now;
		private TimeSpan _begin;

		public void Begin()
		{
			_begin = _now;
			if (!Begun.Contains(this))
				Begun.Add(this);
		}

		/// <summary>
		/// The plug-in host's clock: a new app starts at time zero with no storyboard begun.
		/// </summary>
		internal static void Restart()
		{
			Begun.Clear();
			_now = TimeSpan.Zero;
		}

		/// <summary>
		/// Sets every begun storyboard's animated properties to their values at the given time.
		/// </summary>
		internal static void Render(TimeSpan now)
		{
			_now = now;
			foreach (var storyboard in Begun)
				storyboard.Apply();
		}

		private void Apply()
		{
			long length = Duration.TimeSpan.Ticks, local = (_now - _begin).Ticks;
			local = RepeatBehavior.IsForever ? local % length : Math.Min(local, length);
			foreach (var animation in Children)
			{
				var progress = Math.Min(1.0, (double) local / animation.Duration.TimeSpan.Ticks);
				// A null EasingFunction throws here, whereas Silverlight's DoubleAnimation
				// interpolates linearly when it has none.
				var value = animation.From + (animation.To - animation.From) * animation.EasingFunction.Ease(progress);
				var path = (PropertyPath) animation.GetValue(TargetPathProperty);
				((DependencyObject) animation.GetValue(TargetProperty)).SetValue(path.Property, value);
			}
		}

		public static void SetTarget(DoubleAnimation timeline, DependencyObject target) =>
			timeline.SetValue(TargetProperty, target);

		public static void SetTargetProperty(DoubleAnimation timeline, PropertyPath path) =>
			timeline.SetValue(TargetPathProperty, path);
	}
}
