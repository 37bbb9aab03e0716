/*
 * Formats dates as English month-name strings and builds CustomDate month/year lists that start at
 * the current month and step forward. Both list builders use the same loop, which wraps from
 * December to January of the next year.
 */
using System;
using System.Globalization;
using ValvoZo.Droid.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.Utils
{
	public static class DateUtils
	{
	public static string Format(this DateTime date)
	{
		// A fixed en-us culture keeps month abbreviations in English whatever the device locale.
		var cultureInfo = new CultureInfo("en-us");

		return date.ToString("MMM dd, yyyy", cultureInfo);
	}

	public static string FormatWithHoursAndMinutes(this DateTime date)
	{
		var cultureInfo = new CultureInfo("en-us");
		return date.ToString("MMM dd, yyyy HH:mm", cultureInfo);
	}

	public static string FormatWithoutDay(this DateTime date)
	{
		var cultureInfo = new CultureInfo("en-us");

		return date.ToString("MMM yyyy", cultureInfo);
	}

	public static CustomObservableCollection<CustomDate> GenerateDatesByYear(int nbYear)
	{
		CustomObservableCollection<CustomDate> dates = new CustomObservableCollection<CustomDate>();

		DateTime now = DateTime.Today;

		var month = now.Month;
		var year = now.Year;

		// The month is checked before each add, so starting at month 11 gives 11, 12, then 1 of
		// the next year. An nbYear of 0 or less yields an empty list.
		for (int i = 0; i < nbYear * 12; i++)
		{
			if (month == 13)
			{
				month = 1;
				year++;
			}

			dates.Add(new CustomDate(month, year));
			month++;
		}

		return dates;
		}

	public static CustomObservableCollection<CustomDate> GenerateOneYearOfDates()
	{
		return GenerateDatesByYear(1);
		}

	public static CustomObservableCollection<CustomDate> GenerateOneYearOfDates(DateTime endDate)
	{
		CustomObservableCollection<CustomDate> dates = new CustomObservableCollection<CustomDate>();

		DateTime now = DateTime.Today;

		var month = now.Month;
		var year = now.Year;

		// Counts months inclusive of both ends, ignoring days: today in month 3 and endDate in
		// month 5 of the same year gives 3. An endDate in an earlier month gives 0 or less, so the
		// list is empty.
		int monthBetween = GetMonthsBetween(endDate, now) + 1;

		if (monthBetween > 12)
		{
			monthBetween = 12;
		}

		for (int i = 0; i < monthBetween; i++)
		{
			if (month == 13)
			{
				month = 1;
				year++;
			}

			dates.Add(new CustomDate(month, year));
			month++;
		}

		return dates;
	}

	private static int GetMonthsBetween(DateTime date1, DateTime date2)
	{
		return ((date1.Year - date2.Year) * 12) + date1.Month - date2.Month;
	}
}
}
