/*
 * Adds a 10-by-10 red ellipse to the configured panel on each call and returns its translate
 * transform, which the caller animates to move the dot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using SinglePointPathAnimation;

namespace MultiplePointPathAnimation
{
	public class ElementFactory
	{
		private Panel _panelToAddElementTo;
		public Panel ThePanelToAddElementTo
		{ private get { return _panelToAddElementTo; } set { _panelToAddElementTo = value; } }

		public virtual TranslateTransform AddElement(double xShift, double yShift)
		{
			var ellipse = new Ellipse { Width = 10.0, Height = 10.0 };
			ellipse.Fill = new SolidColorBrush(Colors.Red);
			ellipse.RenderTransform = new TranslateTransform
				{ X = xShift, Y = yShift };
			// ThePanelToAddElementTo must be set before this call.
			ThePanelToAddElementTo.Children.Add(ellipse);
			return ellipse.RenderTransform as TranslateTransform;
		}
	}
}
