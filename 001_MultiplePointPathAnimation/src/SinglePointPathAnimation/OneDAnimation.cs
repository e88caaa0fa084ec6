/*
 * Wraps one DoubleAnimation, setting its storyboard target and property, and turns a path function
 * into its easing function.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
	public class OneDAnimation
	{
		private DoubleAnimation _animation = new DoubleAnimation();
		public DoubleAnimation Animation
		{
			get { return _animation; }
		}

		public DependencyObject AnimatedObject
		{ set { Storyboard.SetTarget(_animation, value);} }

		public DependencyProperty AnimatedProperty
		{ set { Storyboard.SetTargetProperty(_animation, new PropertyPath(value)); } }

		public Func<double,double> AnimationPathFunction
		{
			set
			{
				// With From set to 0 and To set to 1, the animated value equals the function's
				// output.
				_animation.EasingFunction = new GenericEasingFunction()
				{
					EasingFunc = value
				};
			}
		}
	}
}
