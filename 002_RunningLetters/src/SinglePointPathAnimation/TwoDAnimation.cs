/*
 * Moves a TranslateTransform along a 2D path by driving its X and Y properties with two
 * OneDAnimation instances, one per axis. Setting TheTranslateTransform targets both of them, and
 * XFunction and YFunction give each axis its path. SetStoryboard copies the storyboard's duration
 * to both and adds them to it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace SinglePointPathAnimation
{
  public class TwoDAnimation
  {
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
    {
      set
      {
        _xOneDAnimation.AnimationPathFunction = value;
      }
    }

    public Func<double, double> YFunction
    {
      set
      {
        _yOneDAnimation.AnimationPathFunction = value;
      }
    }

    public DoubleAnimation XAnimation { get { return _xOneDAnimation.Animation; } }
    public DoubleAnimation YAnimation { get { return _yOneDAnimation.Animation; } }

    public virtual void SetStoryboard(Storyboard sb)
    {
      // Durations are copied at call time, so sb.Duration must already be set; each dot adds two
      // children to the storyboard.
      XAnimation.Duration = sb.Duration;
      YAnimation.Duration = sb.Duration;
      sb.Children.Add(XAnimation);
      sb.Children.Add(YAnimation);
    }

    private TranslateTransform _translateTransform = null;
    private OneDAnimation _xOneDAnimation = new OneDAnimation();
    private OneDAnimation _yOneDAnimation = new OneDAnimation();
  }
}
