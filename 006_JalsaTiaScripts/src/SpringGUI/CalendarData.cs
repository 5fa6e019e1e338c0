/*
 * Builds date lists for a calendar view: a 42-day month grid, the twelve months of a year, and a
 * twelve-year range.
 */
using System.Collections.Generic;
using System;

namespace SpringGUI
{
	public class CalendarData
	{
		public List<DateTime> Days(DateTime month)
		{
			List<DateTime> days = new List<DateTime>();
			DateTime firstDay = new DateTime(month.Year, month.Month, 1);
			int dayOfWeek = (int)firstDay.DayOfWeek;
			// Sunday becomes 7, so a month starting on Sunday gets a full week before it. If the
			// 1st is a Wednesday (3), three leading days (Sunday to Tuesday) are added, then 39
			// days from the 1st, giving 42.
			if (dayOfWeek.Equals(0))
			{
				dayOfWeek = 7;
			}
			for (int i = dayOfWeek; i > 0; i--)
			{
				days.Add(firstDay.AddDays(-i));
			}
			for (int i = 0; i < 42 - dayOfWeek; i++)
			{
				days.Add(firstDay.AddDays(i));
			}
			return days;
		}

		public List<DateTime> Months(DateTime year)
		{
			List<DateTime> months = new List<DateTime>();
			// Always January 1 of the given year, whatever the month and day passed in.
			DateTime firstMonth = new DateTime(year.Year, 1, 1);
			months.Add(firstMonth);

			for (int i = 1; i < 12; i++)
			{
				months.Add(firstMonth.AddMonths(i));
			}
			return months;
		}

		public List<DateTime> Years(DateTime year)
		{
			List<DateTime> years = new List<DateTime>();
			// Five years before and six after the given date, twelve in all, each keeping its
			// month, day and time of day.
			for (int i = 5; i > 0; i--)
			{
				years.Add(year.AddYears(-i));
			}
			for (int i = 0; i < 7; i++)
			{
				years.Add(year.AddYears(i));
			}
			return years;
		}
	}
}
