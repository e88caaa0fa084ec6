/*
 * Lets any delegate serve as an easing curve: Ease passes the normalized time straight to
 * EasingFunc and returns its result unclamped.
 */
using System;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
	public class GenericEasingFunction : IEasingFunction
	{
		public Func<double,double> EasingFunc { private get; set; }

		public double Ease(double normalizedTime)
		{
			return EasingFunc(normalizedTime);
		}
	}
}
