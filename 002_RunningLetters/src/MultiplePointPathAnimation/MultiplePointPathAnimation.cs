/*
 * Turns a pair of parametric functions into a row of red dots that move along a path, each dot
 * covering one slice of the path per storyboard cycle. ItemsAlongPathFactory keeps one
 * ShiftFuncFactory per axis. Each one squeezes the parameter into a slice of width Shift, offsets
 * it by that dot's start, then scales and translates the result. SetStoryboard creates the dots
 * through ElementFactory, places each at its slice's start, and wires a TwoDAnimation whose easing
 * functions are those per-dot delegates. Shift must be set before XFunc and YFunc, and both
 * functions before SetStoryboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using SinglePointPathAnimation;

namespace MultiplePointPathAnimation
{
  public class ElementFactory
  {
    /// <summary>
    /// Places a 10×10 red ellipse at the given offset and returns its TranslateTransform so an
    /// animation can target it; ThePanelToAddElementTo must be set first.
    /// </summary>
    public virtual TranslateTransform AddElement(double xShift, double yShift)
    {
      var e = new Ellipse() { Width = 10.0, Height = 10.0 };
      e.Fill = new SolidColorBrush(Colors.Red);
      e.RenderTransform = new TranslateTransform() {X = xShift, Y = yShift};
      ThePanelToAddElementTo.Children.Add(e);

      return e.RenderTransform as TranslateTransform;
    }

    public Panel ThePanelToAddElementTo { private get; set; }
  }

  public class ItemsAlongPathFactory
  {
    public ElementFactory TheElementFactory { set { _elementFactory = value; } }

    public double Shift { private get; set; }

    public double XShift { set { _xFunctionFactory.ExternalShift = value; } }
    public double YShift { set { _yFunctionFactory.ExternalShift = value; } }

    public double XScale { set { _xFunctionFactory.ExternalScale = value; } }
    public double YScale { set { _yFunctionFactory.ExternalScale = value; } }

    public Func<double, double> XFunc { set { _xFunctionFactory.SetFuncExpression(value, Shift); } }
    public Func<double, double> YFunc { set { _yFunctionFactory.SetFuncExpression(value, Shift); } }

    public void SetStoryboard(Storyboard sb)
    {
      // One dot per slice: Shift 0.25 gives (int)(1.0/0.25) = 4 dots starting at 0, 0.25, 0.5 and
      // 0.75. Each dot ends a cycle where the next one began, so a repeating storyboard looks like
      // continuous motion.
      var elementCount = (int)(1.0/Shift);
      var currentShift = 0.0;
      for (var i=0; i<elementCount; ++i)
      {
        _xFunctionFactory.CurrentShift = currentShift;
        _yFunctionFactory.CurrentShift = currentShift;
        var translateTransform = _elementFactory.AddElement(_xFunctionFactory.LocationAtStart, _yFunctionFactory.LocationAtStart);

        var anim = new TwoDAnimation
        {
          TheTranslateTransform = translateTransform,
          XFunction = _xFunctionFactory.ShiftedFunc,
          YFunction = _yFunctionFactory.ShiftedFunc
        };

        // Animating from 0 to 1 makes the animated value equal to the easing output, so the path
        // function's result is used directly as the X or Y offset.
        anim.XAnimation.From = 0.0;
        anim.XAnimation.To = 1.0;
        anim.YAnimation.From = 0.0;
        anim.YAnimation.To = 1.0;

        anim.SetStoryboard(sb);
        currentShift += Shift;
      }
    }

    private ElementFactory _elementFactory = null;
    private ShiftFuncFactory _xFunctionFactory = new ShiftFuncFactory();
    private ShiftFuncFactory _yFunctionFactory = new ShiftFuncFactory();
  }

  public class FuncWithShift
  {
    public FuncWithShift(Func<double, double, double> funcWithShift, double shift)
    {
      _funcWithShift = funcWithShift;
      _shift = shift;
    }

    double ExecFunc(double param)
    {
      return _funcWithShift(param, _shift);
    }

    public Func<double, double> ShiftedFunc
    {
      get { return ExecFunc; }
    }

    private double _shift = 0.0;
    private Func<double, double, double> _funcWithShift;
  }

  public class ShiftFuncFactory
  {
    public double CurrentShift { private get; set; }

    public double ExternalShift { set { _externalShift = value; SetTransformedFuncWithShift(); } }
    public double ExternalScale { set { _externalScale = value; SetTransformedFuncWithShift(); } }

    private void SetTransformedFuncWithShift()
    {
      if (_funcWithShift == null) return;
      // The lambda reads the fields on each call, so later scale or shift changes also reach
      // delegates already handed out. A shift or scale set before any function is stored and
      // applied once SetFuncExpression runs.
      _transformedFuncWithShift = (t, shift) => _funcWithShift(t, shift)*_externalScale+_externalShift;
    }

    public void SetFuncExpression(Func<double, double> func, double deltaShift)
    {
      // Maps a cycle's normalized t in [0,1] to func(t·deltaShift + shift); with deltaShift 0.25
      // and shift 0.5 the dot walks func from 0.5 to 0.75.
      double dilationFactor = 1 / deltaShift;
      _funcWithShift = (t, shift) =>
      {
        t = t / dilationFactor + shift;
        return func(t);
      };

      SetTransformedFuncWithShift();
    }

    public Func<double, double> ShiftedFunc
    {
      get
      {
        // Binds the current CurrentShift into a fresh delegate; invoking it before a function is
        // set fails because _transformedFuncWithShift is still null.
        return new FuncWithShift(_transformedFuncWithShift, CurrentShift).ShiftedFunc;
      }
    }

    public double LocationAtStart
    {
      get { return ShiftedFunc(0.0); }
    }

    public double _externalShift = 0.0;
    public double _externalScale = 1.0;
    private Func<double, double, double> _funcWithShift = null;
    private Func<double, double, double> _transformedFuncWithShift = null;
  }
}
