/*
 * Drives the X and Y of one TranslateTransform with two OneDAnimations whose easing functions are
 * the path's coordinate functions. Set TheTranslateTransform and both functions, then call
 * SetStoryboard to add both animations to a storyboard.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
	public class TwoDAnimation
	{
		private TranslateTransform _translateTransform = null;
		private OneDAnimation _xOneDAnimation = new OneDAnimation();
		private OneDAnimation _yOneDAnimation = new OneDAnimation();

		public TranslateTransform TheTranslateTransform
		{
			set
			{
				_translateTransform = value;
				_xOneDAnimation.AnimatedObject = value;
				_xOneDAnimation.AnimatedProperty = TranslateTransform.XProperty;
				_yOneDAnimation.AnimatedObject = value;
				_yOneDAnimation.AnimatedProperty = TranslateTransform.YProperty;
			}
		}

		public Func<double, double> XFunction
		{ set {_xOneDAnimation.AnimationPathFunction = value;}}

		public Func<double, double> YFunction
		{ set { _yOneDAnimation.AnimationPathFunction = value; } }

		public DoubleAnimation XAnimation
		{
			get { return _xOneDAnimation.Animation; }
		}

		public DoubleAnimation YAnimation
		{
			get { return _yOneDAnimation.Animation; }
		}


		public virtual void SetStoryboard(Storyboard sb)
		{
			// This copies the storyboard's current Duration, so sb.Duration must be set before the
			// call; both axes then share one timeline.
			XAnimation.Duration = sb.Duration;
			YAnimation.Duration = sb.Duration;
			sb.Children.Add(XAnimation);
			sb.Children.Add(YAnimation);
		}
	}
}
