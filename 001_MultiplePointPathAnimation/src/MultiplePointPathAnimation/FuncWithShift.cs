/*
 * Binds a fixed shift as the second argument of a two-argument function, so ShiftedFunc becomes a
 * one-argument function of animation progress.
 */
using System;

namespace MultiplePointPathAnimation
{
	public class FuncWithShift //part of factory
	{
		public Func<double, double> ShiftedFunc => ExecFunc;

		private Func<double, double, double> _funcWithShift;
		private double _shift = 0.0;

		public FuncWithShift(Func<double, double, double> funcWithShift, double shift)
		{
			_funcWithShift = funcWithShift;
			_shift = shift;
		}

		double ExecFunc(double param)
		{
			return _funcWithShift(param,_shift);
		}
	}
}
