/*
 * Builds animated text when the page loads. Each letter is one or more ItemsAlongPathFactory
 * paths, grouped by GlyphFactory where it has several strokes, moved sideways with XShift and
 * registered on one storyboard. Path functions take t in [0,1] and return pixel offsets, with
 * negative Y moving up. The storyboard lasts 0.1 s and repeats forever, so each dot advances one
 * slice per cycle and the outlines appear to flow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using MultiplePointPathAnimation;

namespace RunningLetters
{
  public partial class MainPage : UserControl
  {
    public MainPage()
    {
      InitializeComponent();
      Loaded += MainPage_Loaded;
    }

    void MainPage_Loaded(object sender, RoutedEventArgs e)
    {
      StartAnimation();
    }

    private void StartAnimation()
    {
      // Peak stroke: x runs from 0 to 70 while y goes from 0 to −100 at t = 0.5 and back to 0 at t
      // = 1.
      var funcFordX = new Func<double, double>(t => t * 70.0);
      var funcFordY = new Func<double, double>(t => (t < 0.5) ? -200.0*t : 200.0*t-200.0);
      // Shift precedes XFunc and YFunc in the initializer because the function setters read it as
      // the slice width; 0.1 gives ten dots.
      var f1 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory() { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.1,
        XFunc = funcFordX,
        YFunc = funcFordY
      };

      // Horizontal bar at y = −40 from x 15 to 55; Shift 0.5 gives two dots.
      var funcFordX1 = new Func<double, double>(t => t * 40.0 + 15);
      var funcFordY1 = new Func<double, double>(t => -40.0);
      var f2 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.5,
        XFunc = funcFordX1,
        YFunc = funcFordY1
      };

      var factoryCa = new GlyphFactory();
      factoryCa.AddItemsFactory(f1);
      factoryCa.AddItemsFactory(f2);

      // create animation
      var sb = new Storyboard() { Duration = TimeSpan.FromSeconds(0.1) };
      // Set after both AddItemsFactory calls because GlyphFactory forwards only to factories
      // already listed. It is also set before SetStoryboard so the starting dot positions include
      // the 380-pixel move left.
      factoryCa.XShift = -380.0;
      factoryCa.SetStoryboard(sb);

      // g
      var funcFordX3 = new Func<double, double>(t => t * 100.0);
      // Paired with x = 100t, y goes −100, 0, −75, 0, −100 at t = 0, 0.25, 0.5, 0.75 and 1, with
      // the linear pieces meeting exactly at each break.
      var funcFordY3 = new Func<double, double>(t => (t < 0.25) ? 400.0 * (t - 0.25) : (t < 0.5) ? -300.0 * t + 75.0 : (t < 0.75) ? 300.0*(t-0.75) : -400.0*t+300.0);

      var factoryG = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.05,
        XFunc = funcFordX3,
        YFunc = funcFordY3,
        XShift = -300
      };

      factoryG.SetStoryboard(sb);

      // O
      var drOx = new Func<double, double>(t => Math.Cos((t + Math.PI / 30.0) * (5.3 * Math.PI) / 3.0) * 35.0);
      // With drOx, this is an arc of radius 35 centred at (0, −35). The angle starts at
      // (π/30)·(5.3π/3) and spans 5.3π/3 radians, about 318°, leaving a gap in the ring.
      var drOy = new Func<double, double>(t => Math.Sin((t + Math.PI / 30.0) * (5.3 * Math.PI) / 3.0) * 35.0 - 35.0);

      var factory1 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.1,
        XFunc = drOx,
        YFunc = drOy
      };

      var funcFordX2 = new Func<double, double>(t => t * 65 - 30);
      var funcFordY2 = new Func<double, double>(t => -40.0);

      var factory2 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.25,
        XFunc = funcFordX2,
        YFunc = funcFordY2
      };

      var factoryO = new GlyphFactory();
      factoryO.AddItemsFactory(factory1);
      factoryO.AddItemsFactory(factory2);
      factoryO.XShift = -150.0;
      factoryO.SetStoryboard(sb);

      // o
      var drox = new Func<double, double>(t => Math.Cos((t + 2.0 / 3.0) * (5.3 * Math.PI) / 3.0) * 35.0);
      // Same 318° arc as above, but the angle starts at (2/3)·(5.3π/3).
      var droy = new Func<double, double>(t => Math.Sin((t + 2.0 / 3.0) * (5.3 * Math.PI) / 3.0) * 35.0 - 35.0);

      var factory3 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.1,
        XFunc = drox,
        YFunc = droy
      };

      var funcFordX4 = new Func<double, double>(t => -35.0);
      // Vertical stroke on the arc's left edge at x = −35, rising from y 0 to −100.
      var funcFordY4 = new Func<double, double>(t => -t*100.0);

      var factory4 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.2,
        XFunc = funcFordX4,
        YFunc = funcFordY4
      };

      var factoryo = new GlyphFactory();
      factoryo.AddItemsFactory(factory3);
      factoryo.AddItemsFactory(factory4);
      factoryo.XShift = -60.0;
      factoryo.SetStoryboard(sb);

      // d
      var drdx = new Func<double, double>(t => Math.Cos((t + 2.0 / 3.0) * (5.3 * Math.PI) / 3.0) * 35.0);
      // Same arc with its centre lowered to y = −70; the vertical stroke below is identical.
      var drdy = new Func<double, double>(t => Math.Sin((t + 2.0 / 3.0) * (5.3 * Math.PI) / 3.0) * 35.0 - 70.0);

      var factory5 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.1,
        XFunc = drdx,
        YFunc = drdy
      };

      var funcFordX5 = new Func<double, double>(t => -35.0);
      var funcFordY5 = new Func<double, double>(t => -t * 100.0);

      var factory6 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.2,
        XFunc = funcFordX5,
        YFunc = funcFordY5
      };

      var factoryd = new GlyphFactory();
      factoryd.AddItemsFactory(factory5);
      factoryd.AddItemsFactory(factory6);
      factoryd.XShift = 35.0;
      factoryd.SetStoryboard(sb);

      // e
      var funcFordX6 = new Func<double, double>(t => t * 50d - 35.0);
      // Slightly sloped bar from (−35, −60) to (15, −65); Shift 1/3 gives three dots.
      var funcFordY6 = new Func<double, double>(t => -60.0 - t*5.0);

      var factory7 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 1.0/3.0,
        XFunc = funcFordX6,
        YFunc = funcFordY6
      };

      var funcFordX7 = new Func<double, double>(t => -35.0);
      var funcFordY7 = new Func<double, double>(t => -t * 70.0);

      var factory8 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.25,
        XFunc = funcFordX7,
        YFunc = funcFordY7
      };

      var factorye = new GlyphFactory();
      factorye.AddItemsFactory(factory7);
      factorye.AddItemsFactory(factory8);
      factorye.XShift = 130.0;
      factorye.SetStoryboard(sb);

      // l
      var funcFordX8 = new Func<double, double>(t => Math.Cos(t * (2.0 * Math.PI)) * 35.0);
      // Full circle of radius 35 centred at (0, −35), since t·2π covers one whole turn.
      var funcFordY8 = new Func<double, double>(t => Math.Sin(t * (2.0 * Math.PI)) * 35.0 - 35.0);

      var factory9 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.1,
        XFunc = funcFordX8,
        YFunc = funcFordY8,
        XShift = 190.0
      };

      factory9.SetStoryboard(sb);

      // digit 4

      var funcFordX9 = new Func<double, double>(t =>  Math.Cos((t + 0.25) * (6.0 * Math.PI) / 4) * 18.0);
      // Arc of radius 18 centred at (0, −51); the angle (t + 0.25)·1.5π starts at 0.375π and spans
      // 270°.
      var funcFordY9 = new Func<double, double>(t => Math.Sin((t + 0.25) * (6.0 * Math.PI) / 4) * 18.0 - 51.0);

      var factory91 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.25,
        XFunc = funcFordX9,
        YFunc = funcFordY9
      };

      var funcFordX10 = new Func<double, double>(t => Math.Cos((t+1.0) * (6.0 * Math.PI) / 4) * 18.0 - 15);
      var funcFordY10 = new Func<double, double>(t => Math.Sin((t + 1.0) * (6.0 * Math.PI) / 4) * 18);

      // XFunc receives funcFordY10 and YFunc receives funcFordX10, so this stroke is x = 18·sin, y
      // = 18·cos − 15 over 270°.
      var factory92 = new ItemsAlongPathFactory
      {
        TheElementFactory = new ElementFactory { ThePanelToAddElementTo = LayoutRoot },
        Shift = 0.25,
        XFunc = funcFordY10,
        YFunc = funcFordX10
      };

      var factory93 = new GlyphFactory();
      factory93.AddItemsFactory(factory91);
      factory93.AddItemsFactory(factory92);
      factory93.XShift = 265.0;
      factory93.SetStoryboard(sb);

     // Set once every glyph is registered; each child animation copied the storyboard's 0.1 s
     // duration, so all dots restart together.
     sb.RepeatBehavior = RepeatBehavior.Forever;
      sb.Begin();
    }
  }
}
