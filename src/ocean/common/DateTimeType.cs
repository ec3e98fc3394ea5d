using System;

namespace ocean.common
  {


	/// <summary>
	/// A <code>DateTime</code> class simulation in Ocean.
	/// This class is just a delapidated part of entire <code>DateTime</code> not suitable for any serious calculation like:
	/// time period subtracting. addin a week to 'date' is likly to just  increment <code>WeekOfMonth</code> field, not datechange by a period of a week!! 
	/// I discourage u from using this class , and proceed to OCEAN upgrade, to make ME obsolete :)
	/// </summary>
	public interface DateTimeType
	{
		/// <summary>
		/// Date parts of a simulated DateTime; only basic field access is supported.
		/// </summary>
		int getYear();
		int getMonth();
		int getDayOfMonth();
		int getHourOfDay();
		int getMinute();
		int getSecond();
		int getMilliseconds();
		/// <summary>
		/// Elapsed milliseconds since the reference start as a long.
		/// </summary>
		long getMillisecondsFromBegining();
		int getDayOfYear();
		int getWeekOfYear();
		/// <summary>
		/// The add methods shift one field each, so adding a week can change only the week field
		/// instead of moving the date by seven days.
		/// </summary>
		void addYear(int i);
		void addMonth(int i);
		void addDayOfYear(int i);
		void addWeekOfYear(int i);
		void addMillisecond(int valMilis);
		void addHour(int i);
		void addMinute(int i);
		/// <summary>
		/// Resets the time zone setting.
		/// </summary>
		void resetTimeZone();
	}
}
