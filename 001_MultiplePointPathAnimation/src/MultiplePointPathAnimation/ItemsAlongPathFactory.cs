/*
 * Places evenly spaced dots along one parametric path and adds their animations to a single
 * storyboard. For each shift it sets both ShiftFuncFactory instances to that shift, creates a dot
 * at that point on the path and wires up a TwoDAnimation that covers the next DeltaShift of the
 * path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SinglePointPathAnimation;

namespace MultiplePointPathAnimation
{
	public class ItemsAlongPathFactory
	{
		private ElementFactory _elementFactory = null;
		private ShiftFuncFactory _xFunctionFactory = new ShiftFuncFactory();
		private ShiftFuncFactory _yFunctionFactory = new ShiftFuncFactory();

		public ElementFactory TheElementFactory
		{ set { _elementFactory = value; } }

		public double DeltaShift { private get; set; }

		public double XShift
		{ set { _xFunctionFactory.ExternalShift = value; } }
		public double YShift
		{ set { _yFunctionFactory.ExternalShift = value; } }

		/// <summary>
		/// DeltaShift is captured when this setter runs, so it must be set first.
		/// </summary>
		public Func<double, double> XFunc
		{ set { _xFunctionFactory.SetFuncExpression(value, DeltaShift); } }
		public Func<double, double> YFunc
		{ set { _yFunctionFactory.SetFuncExpression(value, DeltaShift); } }

		public void SetStoryboard(Storyboard sb)
		{
			// With a DeltaShift of 0.1 this makes 10 dots, at shifts 0, 0.1 … 0.9; with 0.3 it
			// makes 3, at 0, 0.3 and 0.6.
			var numberOfShifts = (int) (1.0/DeltaShift);
			var shift = 0.0;
			for (var i = 0; i < numberOfShifts; i++)
			{
				_xFunctionFactory.CurrentShift = shift;
				_yFunctionFactory.CurrentShift = shift;
				var translateTransform = _elementFactory.AddElement(_xFunctionFactory.LocationAtStart,
					_yFunctionFactory.LocationAtStart);
				var twoDAnimation = new TwoDAnimation()
				{
					TheTranslateTransform = translateTransform,
					XFunction = _xFunctionFactory.ShiftedFunc,
					YFunction = _yFunctionFactory.ShiftedFunc
				};

				twoDAnimation.XAnimation.From = 0.0;
				twoDAnimation.XAnimation.To = 1.0;
				twoDAnimation.YAnimation.From = 0.0;
				twoDAnimation.YAnimation.To = 1.0;
				twoDAnimation.SetStoryboard(sb);

				shift += DeltaShift;
			}
		}
	}
}
