/*
 * Orders strings numerically when both parse as decimals, so "9" comes before "10". Otherwise it
 * compares them as strings.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.GUI
{
	public class NumericStringComparer : IComparer<string>
	{
		public int Compare(string x, string y)
		{
			decimal xVal, yVal;

			if (decimal.TryParse(x, out xVal) && decimal.TryParse(y, out yVal))
				return xVal.CompareTo(yVal);
			else
				return x.CompareTo(y);
		}
	}
}
