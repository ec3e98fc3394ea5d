// J# runtime replacement (stand-in for vjslib): java.util.TimeZone and java.util.SimpleTimeZone. The default zone is a
// process-wide value of its own (setDefault does not touch the OS); getDefault hands out a copy. Named zones are read
// through System.TimeZoneInfo.
using System;
using System.Collections.Generic;

namespace java.util
{
	public abstract class TimeZone
	{
		public const int SHORT = 0;
		public const int LONG = 1;

		private static readonly object sync = new object();
		private static TimeZone defaultZone;

		private string ID;

		protected TimeZone() { }

		public abstract int getRawOffset();
		public abstract void setRawOffset(int offsetMillis);
		public abstract bool useDaylightTime();
		public abstract bool inDaylightTime(Date date);

		/// <summary>Offset from UTC (raw plus daylight saving) at the given UTC time.</summary>
		public abstract int getOffset(long date);

		/// <summary>
		/// Java leaves this overload abstract. Here dayOfWeek is ignored, and the local time
		/// becomes UTC by subtracting only the raw offset, so near a daylight-saving switch the
		/// offset of an hour later can come back.
		/// </summary>
		public virtual int getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds)
		{
			int ext = era == GregorianCalendar.BC ? 1 - year : year;
			long local = (CalendarMath.jdn(ext, month, day) - CalendarMath.EPOCH_JDN) * CalendarMath.ONE_DAY + milliseconds;
			return getOffset(local - getRawOffset());
		}

		public virtual int getDSTSavings() { return useDaylightTime() ? 3600000 : 0; }

		public virtual string getID() { return ID; }

		public virtual void setID(string id)
		{
			if (id == null)
				throw new java.lang.NullPointerException();
			ID = id;
		}

		public string getDisplayName() { return getDisplayName(false, LONG); }

		/// <summary>
		/// Java gives LONG style a long name such as Pacific Standard Time, has Locale overloads
		/// and throws IllegalArgumentException on an unknown style. Here any style but SHORT, and
		/// any case ZoneNames cannot answer, falls through to gmtText of the raw offset plus the
		/// DST savings.
		/// </summary>
		public virtual string getDisplayName(bool daylight, int style)
		{
			if (daylight && !useDaylightTime())
				daylight = false;
			string[] names;
			if (style == SHORT && ZoneNames.TryGetValue(ID ?? "", out names) && (names.Length > 1 || !daylight))
				return daylight ? names[1] : names[0];
			return CalendarMath.gmtText(getRawOffset() + (daylight ? getDSTSavings() : 0));
		}

		public virtual bool hasSameRules(TimeZone other)
		{
			return other != null && getRawOffset() == other.getRawOffset() && useDaylightTime() == other.useDaylightTime();
		}

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone() { return base.MemberwiseClone(); }

		public static TimeZone getTimeZone(string ID)
		{
			if (ID == null)
				throw new java.lang.NullPointerException();
			TimeZone z = parseCustom(ID);
			if (z != null)
				return z;
			if (ID == "GMT" || ID == "UTC")
				return new SimpleTimeZone(0, ID);
			string alias;
			string sysId = JavaAliases.TryGetValue(ID, out alias) ? alias : ID;
			if (sysId.StartsWith("+", StringComparison.Ordinal))
				return new SimpleTimeZone(int.Parse(sysId.Substring(1)) * 60000, ID);
			// Lookup uses the host's TimeZoneInfo IDs, so an ID that Java's zone database knows
			// but the host does not gets the GMT fallback.
			try
			{
				TimeZoneInfo tzi = TimeZoneInfo.FindSystemTimeZoneById(sysId);
				return new SystemTimeZone(tzi, ID);
			}
			catch (System.Exception)
			{
				return new SimpleTimeZone(0, "GMT");
			}
		}

		/// <summary>"GMT+h", "GMT+hh:mm", "GMT-hhmm" as a fixed zone with the normalized ID, or null.</summary>
		private static TimeZone parseCustom(string id)
		{
			if (id.Length < 5 || !id.StartsWith("GMT", StringComparison.Ordinal) || (id[3] != '+' && id[3] != '-'))
				return null;
			bool neg = id[3] == '-';
			string rest = id.Substring(4);
			int hours, minutes = 0;
			int colon = rest.IndexOf(':');
			if (colon >= 0)
			{
				if (!int.TryParse(rest.Substring(0, colon), out hours) || !int.TryParse(rest.Substring(colon + 1), out minutes) || colon > 2 || rest.Length - colon - 1 != 2)
					return null;
			}
			else
			{
				int v;
				if (rest.Length > 4 || !int.TryParse(rest, out v))
					return null;
				if (rest.Length <= 2)
					hours = v;
				else
				{
					hours = v / 100;
					minutes = v % 100;
				}
			}
			if (hours > 23 || minutes > 59)
				return null;
			int offset = (hours * 60 + minutes) * 60000;
			if (neg)
				offset = -offset;
			if (offset == 0)
				return new SimpleTimeZone(0, "GMT");
			return new SimpleTimeZone(offset, CalendarMath.gmtText(offset));
		}

		/// <summary>
		/// Java lists the IDs of its own zone database and also has getAvailableIDs(int rawOffset).
		/// This stub returns the host's TimeZoneInfo IDs and has no offset filter.
		/// </summary>
		public static string[] getAvailableIDs()
		{
			List<string> ids = new List<string>();
			foreach (TimeZoneInfo tzi in TimeZoneInfo.GetSystemTimeZones())
				ids.Add(tzi.Id);
			return ids.ToArray();
		}

		public static TimeZone getDefault()
		{
			return (TimeZone)getDefaultRef().MemberwiseClone();
		}

		internal static TimeZone getDefaultRef()
		{
			lock (sync)
			{
				if (defaultZone == null)
					defaultZone = systemDefault();
				return defaultZone;
			}
		}

		/// <summary>Sets the process-wide default; null goes back to the zone of the operating system.</summary>
		public static void setDefault(TimeZone zone)
		{
			lock (sync)
				defaultZone = zone;
		}

		private static TimeZone systemDefault()
		{
			TimeZoneInfo local = TimeZoneInfo.Local;
			string id = local.Id;
			if (id == "Local" || id.Length == 0)
				id = CalendarMath.gmtText((int)local.BaseUtcOffset.TotalMilliseconds);
			return new SystemTimeZone(local, id);
		}

		// Java's old three-letter IDs and a few others that the OS may not know ("+minutes" = fixed offset).
		private static readonly Dictionary<string, string> JavaAliases = new Dictionary<string, string>
		{
			{ "PST", "America/Los_Angeles" }, { "CST", "America/Chicago" }, { "EST", "+-300" }, { "MST", "+-420" },
			{ "HST", "+-600" }, { "AST", "America/Anchorage" }, { "PNT", "America/Phoenix" }, { "IET", "America/Indiana/Indianapolis" },
			{ "ECT", "Europe/Paris" }, { "EET", "Europe/Istanbul" }, { "ART", "Africa/Cairo" }, { "CAT", "Africa/Harare" },
			{ "EAT", "Africa/Addis_Ababa" }, { "MET", "Asia/Tehran" }, { "NET", "Asia/Yerevan" }, { "PLT", "Asia/Karachi" },
			{ "IST", "Asia/Kolkata" }, { "BST", "Asia/Dhaka" }, { "VST", "Asia/Ho_Chi_Minh" }, { "CTT", "Asia/Shanghai" },
			{ "JST", "Asia/Tokyo" }, { "ACT", "Australia/Darwin" }, { "AET", "Australia/Sydney" }, { "SST", "Pacific/Guadalcanal" },
			{ "NST", "Pacific/Auckland" }, { "MIT", "Pacific/Apia" }, { "AGT", "America/Argentina/Buenos_Aires" },
			{ "BET", "America/Sao_Paulo" }, { "CNT", "America/St_Johns" }, { "PRT", "America/Puerto_Rico" },
			{ "Asia/Calcutta", "Asia/Kolkata" }, { "Asia/Saigon", "Asia/Ho_Chi_Minh" }
		};

		// Short names (standard, daylight) that Java prints for common zones.
		internal static readonly Dictionary<string, string[]> ZoneNames = new Dictionary<string, string[]>();

		static TimeZone()
		{
			string[][] groups =
			{
				new[] { "UTC", "UTC", "Etc/UTC", "Etc/Universal", "Universal", "Zulu", "UCT", "Etc/UCT" },
				new[] { "GMT", "GMT", "Etc/GMT", "Greenwich", "Africa/Abidjan", "Atlantic/Reykjavik" },
				new[] { "GMT,BST", "Europe/London", "GB", "Europe/Belfast" },
				new[] { "GMT,IST", "Europe/Dublin", "Eire" },
				new[] { "WET,WEST", "Europe/Lisbon", "WET", "Atlantic/Canary", "Atlantic/Madeira" },
				new[] { "CET,CEST", "CET", "ECT", "Europe/Berlin", "Europe/Paris", "Europe/Rome", "Europe/Madrid", "Europe/Amsterdam",
					"Europe/Brussels", "Europe/Vienna", "Europe/Zurich", "Europe/Stockholm", "Europe/Oslo", "Europe/Copenhagen",
					"Europe/Prague", "Europe/Warsaw", "Europe/Budapest", "Europe/Belgrade", "Europe/Luxembourg", "Europe/Monaco",
					"Europe/Malta", "Europe/Ljubljana", "Europe/Zagreb", "Europe/Bratislava", "Europe/Sarajevo", "Europe/Skopje",
					"Europe/Tirane", "Europe/Andorra", "Europe/Gibraltar", "Europe/Vaduz", "Europe/San_Marino", "Europe/Vatican",
					"Europe/Podgorica", "Europe/Busingen", "Africa/Ceuta", "Arctic/Longyearbyen", "MET" },
				new[] { "EET,EEST", "EET", "Europe/Athens", "Europe/Bucharest", "Europe/Helsinki", "Europe/Kiev", "Europe/Kyiv",
					"Europe/Riga", "Europe/Sofia", "Europe/Tallinn", "Europe/Vilnius", "Europe/Chisinau", "Asia/Beirut", "Asia/Nicosia" },
				new[] { "MSK", "Europe/Moscow", "W-SU" },
				new[] { "EST,EDT", "America/New_York", "US/Eastern", "EST5EDT", "America/Toronto", "America/Detroit", "America/Montreal",
					"America/Indiana/Indianapolis", "America/Indianapolis", "IET", "America/Kentucky/Louisville" },
				new[] { "EST", "EST", "America/Panama", "America/Jamaica", "America/Cancun" },
				new[] { "CST,CDT", "America/Chicago", "US/Central", "CST6CDT", "America/Winnipeg", "CST", "America/Mexico_City" },
				new[] { "MST,MDT", "America/Denver", "US/Mountain", "MST7MDT", "America/Edmonton", "America/Boise" },
				new[] { "MST", "MST", "America/Phoenix", "PNT", "US/Arizona" },
				new[] { "PST,PDT", "America/Los_Angeles", "US/Pacific", "PST8PDT", "America/Vancouver", "America/Tijuana", "PST" },
				new[] { "AKST,AKDT", "America/Anchorage", "US/Alaska", "AST" },
				new[] { "HST", "Pacific/Honolulu", "US/Hawaii", "HST" },
				new[] { "JST", "Asia/Tokyo", "Japan", "JST" },
				new[] { "KST", "Asia/Seoul", "ROK" },
				new[] { "CST", "Asia/Shanghai", "PRC", "CTT", "Asia/Chongqing", "Asia/Harbin", "Asia/Taipei", "Asia/Macau" },
				new[] { "HKT", "Asia/Hong_Kong", "Hongkong" },
				new[] { "IST", "Asia/Kolkata", "Asia/Calcutta", "IST" },
				new[] { "SGT", "Asia/Singapore", "Singapore" },
				new[] { "AEST,AEDT", "Australia/Sydney", "Australia/Melbourne", "Australia/Canberra", "Australia/Hobart", "AET" },
				new[] { "AEST", "Australia/Brisbane" },
				new[] { "ACST", "Australia/Darwin", "ACT" },
				new[] { "ACST,ACDT", "Australia/Adelaide" },
				new[] { "AWST", "Australia/Perth" },
				new[] { "NZST,NZDT", "Pacific/Auckland", "NZ", "NST" }
			};
			foreach (string[] g in groups)
			{
				string[] names = g[0].Split(',');
				for (int i = 1; i < g.Length; i++)
					ZoneNames[g[i]] = names;
			}
		}
	}

	/// <summary>
	/// Java's SimpleTimeZone can also carry daylight-saving start and end rules. This one is always
	/// a fixed offset with no daylight saving.
	/// </summary>
	public class SimpleTimeZone : TimeZone
	{
		private int rawOffset;

		public SimpleTimeZone(int rawOffset, string ID)
		{
			this.rawOffset = rawOffset;
			setID(ID);
		}

		public override int getRawOffset() { return rawOffset; }
		public override void setRawOffset(int offsetMillis) { rawOffset = offsetMillis; }
		public override bool useDaylightTime() { return false; }
		public override bool inDaylightTime(Date date) { return false; }
		public override int getOffset(long date) { return rawOffset; }
		public override int getDSTSavings() { return 0; }

		public override bool Equals(object o)
		{
			SimpleTimeZone z = o as SimpleTimeZone;
			return z != null && z.rawOffset == rawOffset && z.getID() == getID();
		}

		public override int GetHashCode() { return rawOffset ^ JavaHelper.hash(getID()); }

		/// <summary>
		/// Java's text goes on with the start and end rule fields, which this stub does not have.
		/// </summary>
		public override string ToString() { return "java.util.SimpleTimeZone[id=" + getID() + ",offset=" + rawOffset + ",dstSavings=0,useDaylight=false]"; }
	}

	/// <summary>A named zone with the history and daylight-saving rules of System.TimeZoneInfo (Java's ZoneInfo).</summary>
	internal sealed class SystemTimeZone : TimeZone
	{
		private static readonly long MinMillis = (DateTime.MinValue.Ticks - 621355968000000000L) / 10000 + CalendarMath.ONE_DAY;
		private static readonly long MaxMillis = (DateTime.MaxValue.Ticks - 621355968000000000L) / 10000 - CalendarMath.ONE_DAY;

		private readonly TimeZoneInfo tzi;
		private int rawAdjust;

		internal SystemTimeZone(TimeZoneInfo tzi, string id)
		{
			this.tzi = tzi;
			setID(id);
		}

		private static DateTime utc(long millis)
		{
			return new DateTime(millis * 10000 + 621355968000000000L, DateTimeKind.Utc);
		}

		public override int getRawOffset() { return (int)tzi.BaseUtcOffset.TotalMilliseconds + rawAdjust; }

		public override void setRawOffset(int offsetMillis) { rawAdjust = offsetMillis - (int)tzi.BaseUtcOffset.TotalMilliseconds; }

		public override bool useDaylightTime() { return tzi.SupportsDaylightSavingTime; }

		public override int getOffset(long date)
		{
			// Outside the span System.DateTime holds, less a day at each end, only the raw offset
			// comes back, whereas Java's zone data still decides the offset there.
			if (date < MinMillis || date > MaxMillis)
				return getRawOffset();
			return (int)tzi.GetUtcOffset(utc(date)).TotalMilliseconds + rawAdjust;
		}

		public override bool inDaylightTime(Date date)
		{
			long t = date.getTime();
			if (t < MinMillis || t > MaxMillis)
				return false;
			return tzi.IsDaylightSavingTime(utc(t));
		}

		public override int getDSTSavings()
		{
			if (!tzi.SupportsDaylightSavingTime)
				return 0;
			TimeZoneInfo.AdjustmentRule[] rules = tzi.GetAdjustmentRules();
			for (int i = rules.Length - 1; i >= 0; i--)
				if (rules[i].DaylightDelta != TimeSpan.Zero)
					return (int)rules[i].DaylightDelta.TotalMilliseconds;
			return 3600000;
		}

		public override bool hasSameRules(TimeZone other)
		{
			SystemTimeZone z = other as SystemTimeZone;
			if (z != null)
				return z.tzi.HasSameRules(tzi) && z.rawAdjust == rawAdjust;
			return base.hasSameRules(other);
		}

		public override bool Equals(object o)
		{
			SystemTimeZone z = o as SystemTimeZone;
			return z != null && z.getID() == getID() && hasSameRules(z);
		}

		public override int GetHashCode() { return getRawOffset() ^ JavaHelper.hash(getID()); }

		public override string ToString()
		{
			return "sun.util.calendar.ZoneInfo[id=\"" + getID() + "\",offset=" + getRawOffset() + ",dstSavings=" + getDSTSavings() + ",useDaylight=" + (useDaylightTime() ? "true" : "false") + "]";
		}
	}
}
