/*
 * Writes each message to Console.Out and ignores msgType, so all levels look the same. log adds no
 * newline while logln adds one, and each call flushes so output appears at once.
 */
using System;
using System.IO;
using genrap.log.intf;

namespace genrap.log.impl
{
	/// <summary>
	/// Log loggujący na System.out
	/// </summary>
	public class SysoutLogImpl:LogIntf
	{
		#region LogIntf
		
		public virtual void log(int msgType, string msg)
		{
			TextWriter out_Renamed = Console.Out;
			// When Console.Out is null the message is skipped.
			if (out_Renamed != null)
			{
				out_Renamed.Write(msg);
				out_Renamed.Flush();
			}
		}
		
		
		public virtual void logln(int msgType, string msg)
		{
			TextWriter out_Renamed = Console.Out;
			if (out_Renamed != null)
			{
				out_Renamed.WriteLine(msg);
				out_Renamed.Flush();
			}
		}
		
		#endregion LogIntf
	}
}
