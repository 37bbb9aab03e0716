/*
 * Upper-cases the first character of a string and keeps the rest. Null or empty input throws
 * instead of returning.
 */
using System;
using System.Linq;

namespace ValvoZo.Droid.Utils
{
public static class StringUtils
	{
	public static string FirstCharToUpper(this string input)
	{
		if (input == null) throw new ArgumentNullException("input");
		if (input == "") throw new ArgumentException("input cannot be empty", "input");
		return input.First().ToString().ToUpper() + input.Substring(1);
	}
}
}
