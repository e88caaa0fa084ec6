/*
 * Adapts a delegate to IEasingFunction so any function of normalized time can shape a Silverlight
 * animation; Ease fails if EasingFunc was never set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
  public class GenericEasingFunction : IEasingFunction
  {
    public Func<double, double> EasingFunc { private get; set; }

    #region IEasingFunction Members

    public double Ease(double normalizedTime)
    {
      return EasingFunc(normalizedTime);
    }

    #endregion
  }
}
