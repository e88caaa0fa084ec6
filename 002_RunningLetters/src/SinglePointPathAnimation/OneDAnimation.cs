/*
 * Wraps one DoubleAnimation and exposes write-only setters for its storyboard target, target
 * property and easing delegate. The path function becomes the easing function, so with From 0 and
 * To 1 the animated value follows it directly.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
  public class OneDAnimation
  {
    public DoubleAnimation Animation { get { return _animation; } }

    public DependencyObject AnimatedObject
    {
      set { Storyboard.SetTarget(_animation, value); }
    }

    public DependencyProperty AnimatedProperty
    {
      set { Storyboard.SetTargetProperty(_animation, new PropertyPath(value)); }
    }

    public Func<double, double> AnimationPathFunction
    {
      set { _animation.EasingFunction = new GenericEasingFunction() {EasingFunc = value}; }
    }

    private DoubleAnimation _animation = new DoubleAnimation();
  }
}
