/*
 * Writes the document information dictionary with fixed producer, creator, subject and title
 * strings and the current local time as both creation and modification date. Each value goes
 * through TextUtils.writeEncString together with the encryptor (or null) and this object's number.
 * getDate builds the date text as year, month, day, hour, minute and second, followed by the zone
 * offset.
 */
using System;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
	/// <summary>W³asnoœci úród³owe dokumentu PDF</summary>
	public class Info
	{
		private const System.String PRODUCER = "Dalnerix SA";
		private const System.String CREATOR = "PDFGenerator for OCEAN GenRap";
		private const System.String SUBJECT = "Report";
		private const System.String TITLE = "Report";
		
		public static SimpleReference write(RefNumberGenerator refNumGen, TextFileWriter writer, Encryptor encrOrNull)
		{
			int refNum = refNumGen.getRefNumber();
			ByteBufferBuilder buffer = new ByteBufferBuilder(512);
			// The date is built once, so CreationDate and ModDate are always identical.
			System.String date = ("D:" + getDate());
			buffer.append(refNum + " 0 obj\n");
			buffer.append("<</Producer (");
			TextUtils.writeEncString(PRODUCER, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + "/Creator (");
			TextUtils.writeEncString(CREATOR, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + "/Subject (");
			TextUtils.writeEncString(SUBJECT, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + "/Title (");
			TextUtils.writeEncString(TITLE, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + "/CreationDate (");
			TextUtils.writeEncString(date, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + "/ModDate (");
			TextUtils.writeEncString(date, buffer, encrOrNull, refNum, 0);
			buffer.append(")\n"
				          + ">>\n" + "endobj\n"
				);
			int tmp = writer.write(buffer.dispose());
			SimpleReference ret = new SimpleReference(refNum, tmp);
		    return ret;
		}
		
		private static System.String getDate()
		{
			System.DateTime nowDate = System.DateTime.Now;
			System.Globalization.Calendar now =
				new System.Globalization.GregorianCalendar();

			System.Text.StringBuilder date = new System.Text.StringBuilder(32);
			int year = now.GetYear(nowDate);
			int month = now.GetMonth(nowDate);
			int day = now.GetDayOfMonth(nowDate);
			int hour = now.GetHour(nowDate);
			int minute = now.GetMinute(nowDate);
			int second = now.GetSecond(nowDate);
			// The offset is in milliseconds: +5:30 is 19,800,000 ms, which gives hours 5, minutes
			// 30 and the sign '+'.
			int localZoneOffset = (int) TimeZone.CurrentTimeZone.GetUtcOffset(nowDate).TotalMilliseconds;
			int hours = localZoneOffset / 3600000;
			int minutes = localZoneOffset % 3600000 / 60000;
			// A zero offset writes Z, still followed by 00'00'.
			System.String localOffsetSign = "Z";
			if (localZoneOffset > 0)
			{
				localOffsetSign = "+";
			}
			else if (localZoneOffset < 0)
			{
				localOffsetSign = "-";
			}
			date.Append(TextUtils.prefaceNumber(year, 4));
			date.Append(TextUtils.prefaceNumber(month, 2));
			date.Append(TextUtils.prefaceNumber(day, 2));
			date.Append(TextUtils.prefaceNumber(hour, 2));
			date.Append(TextUtils.prefaceNumber(minute, 2));
			date.Append(TextUtils.prefaceNumber(second, 2));
			date.Append(localOffsetSign);
			// The sign is written separately, so hours and minutes are printed as magnitudes:
			// −3:30 is −12,600,000 ms, which gives hours −3 and minutes −30, printed as 03'30'.
			date.Append(TextUtils.prefaceNumber(hours > 0?hours:- hours, 2));
			date.Append("'");
			date.Append(TextUtils.prefaceNumber(minutes > 0?minutes:- minutes, 2));
			date.Append("'");
			return date.ToString();
		}
	}
}
