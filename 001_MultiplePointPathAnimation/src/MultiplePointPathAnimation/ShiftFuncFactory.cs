/*
 * Builds the path function for each dot. ShiftedFunc maps animation progress t to
 * func(t·deltaShift + CurrentShift) plus the external shift; with a deltaShift of 0.1 and a
 * CurrentShift of 0.3, t = 0.5 reads func at 0.35.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using SinglePointPathAnimation;

namespace MultiplePointPathAnimation
{
	public class ShiftFuncFactory
	{
		public double _externalShift = 0.0;
		private Func<double, double, double> _funcWithShift = null;
		private Func<double, double, double> _transformedFuncWithShift = null;

		public double CurrentShift { private get; set; }

		public double ExternalShift
		{
			set
			{
				_externalShift = value;
				SetTransformedFuncWithShift();
			}
		}

		private void SetTransformedFuncWithShift()
		{
			if(_funcWithShift==null)
				return;

			// Both fields are read when the lambda runs, so later calls to SetFuncExpression or
			// ExternalShift change delegates that were already handed out.
			_transformedFuncWithShift = (t, shift) =>
				_funcWithShift(t, shift) + _externalShift;
		}

		public void SetFuncExpression(Func<double, double> func, double deltaShift)
		{
			_funcWithShift = (t, shift) =>
			{
				t = t*deltaShift + shift;
				return func(t);
			};
			SetTransformedFuncWithShift();
		}

		public Func<double, double> ShiftedFunc
		{
			get
			{
				return new FuncWithShift(_transformedFuncWithShift, CurrentShift).ShiftedFunc;
			}
		}

		public double LocationAtStart =>
			ShiftedFunc(0);
	}
}
