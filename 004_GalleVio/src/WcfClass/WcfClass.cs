/*
 * Plain min and max pairs; RangeInt also persists itself as Min and Max INI keys, each defaulting
 * to 0.
 */
using Ralvero.Common.Data;

namespace GalleVio.WcfClass
{
	public class RangeDouble
	{
		public double Min { get; set; }
		public double Max { get; set; }
		public RangeDouble()
		{
			Min = 0;
			Max = 0;
		}
		public RangeDouble(double min, double max)
		{
			Min = min;
			Max = max;
		}
		public RangeDouble((decimal, decimal) minMax)
		{
			Min = (double)minMax.Item1;
			Max = (double)minMax.Item2;
		}
	}
	public class RangeInt : ConfigBase
	{
		public int Min { get; set; }
		public int Max { get; set; }
		public RangeInt()
		{
			Min = 0;
			Max = 0;
		}
		public RangeInt(int min, int max)
		{
			Min = min;
			Max = max;
		}
		public RangeInt((decimal, decimal) minMax)
		{
			// Casting decimal to int truncates toward zero, so (2.7, -2.7) becomes Min 2 and Max
			// -2, and values outside the int range throw OverflowException.
			Min = (int)minMax.Item1;
			Max = (int)minMax.Item2;
		}

		protected override bool ReadInner(IniBase ini)
		{
			Min = ini.GetValue<int>("Min", 0);
			Max = ini.GetValue<int>("Max", 0);
			return true;
		}
		protected override bool WriteInner(IniBase ini, bool all)
		{
			// The all flag is ignored, so both keys are always written.
			ini.SetValue("Min", Min);
			ini.SetValue("Max", Max);
			return true;
		}
	}
}
