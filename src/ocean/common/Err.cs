/*
 * Reports internal failures and informational traces on standard error. Every err overload ends in
 * handle, which prints the message with the current date and a formatted stack trace, then throws
 * OceanError. errB, errN, ensure and errM are guard checks built on err. The info overloads print
 * the same kind of report but return normally.
 */
using System;
using System.Diagnostics;
using java.lang;
using java.util;

namespace ocean.common
{
	public class Err
	{
		#region methods...
		/// <summary>
		/// Without an exception this traces the current thread's stack minus the first skip frames;
		/// frame 0 is getTrace itself, so skip 2 also drops its direct caller, such as err(string)
		/// or info(string).
		/// </summary>
		public static string getTrace(int skip, System.Exception ex)
		{
			StackTrace trace;
			if (ex == null)
			{
				trace = new StackTrace(skip, true);
			}
			else
			{
				trace = new StackTrace(ex, skip, true);
			}
			StringBuffer atrace = new StringBuffer();
			for (int i = 0; i < trace.FrameCount; i++)
			{
				StackFrame sf = trace.GetFrame(i);
				atrace.append(getMethodDesc(sf));
				atrace.append("\n");
			}
			return atrace.ToString();
		}

		/// <summary>
		/// Renders a frame as " - Namespace.Type.Method:line"; the line is 0 when the frame has no
		/// file information.
		/// </summary>
		private static string getMethodDesc(StackFrame sf)
		{
			System.Reflection.MethodBase m = sf.GetMethod();
			StringBuffer b = new StringBuffer();
			b.append(" - ");
			if (m == null)
			{
				b.append(" unknown method ");
			}
			else
			{
				if (m.DeclaringType != null)
				{
					b.append(m.DeclaringType.FullName);
					b.append(".");
				}
				b.append(m.Name);
				b.append(":");
				b.append(sf.GetFileLineNumber());
			}
			return b.ToString();
		}


		private static void print(string func, string trace)
		{
			java.lang.System.err.println(func + " " + new Date() + "\n");
			java.lang.System.err.print(trace + "\n");
			java.lang.System.err.flush();
		}

		/// <summary>
		/// Never returns normally; the Error return type only lets callers write throw before the
		/// call so the compiler treats the path as ended.
		/// </summary>
		private static Error handle(string trace)
		{
			print("err", trace);
			throw new OceanError();
		}

		public static Error err()
		{
			throw err("");
		}

		public static Error err(string s)
		{
			throw handle(s + "\n" + getTrace(2, null));
		}

		public static Error err(System.Exception e)
		{
			throw err("", e);
		}

		public static Error err(string s, System.Exception e)
		{
			throw handle(new StringBuffer().append(s).append("\n").append(getTrace(2, e)).append("\nSource exception: ").append((object)e).ToString());
		}

		/// <summary>
		/// Serves as the default branch of a match over cases; the unmatched value's string form
		/// goes into the message.
		/// </summary>
		public static Error errM(object obj)
		{
			throw err(new StringBuffer().append("Match not exhaustive for: ").append(obj).ToString());
		}

		public static void errB(bool b)
		{
			if (b)
			{
				err("errB");
			}
		}

		public static void errN(object obj)
		{
			if (obj == null)
			{
				err("errN");
			}
		}

		/// <summary>
		/// Arguments are checked in order, so only the first null one is reported, as errN1, errN2
		/// or errN3.
		/// </summary>
		public static void errN(object obj1, object obj2)
		{
			if (obj1 == null)
			{
				err("errN1");
			}
			if (obj2 == null)
			{
				err("errN2");
			}
		}

		public static void errN(object obj1, object obj2, object obj3)
		{
			if (obj1 == null)
			{
				err("errN1");
			}
			if (obj2 == null)
			{
				err("errN2");
			}
			if (obj3 == null)
			{
				err("errN3");
			}
		}

		public static void ensure(bool b)
		{
			if (!b)
			{
				err("ensure");
			}
		}

		public static void info()
		{
			info("");
		}

		public static void info(string s)
		{
			print("info " + s, getTrace(2, null));
		}

		public static void info(System.Exception e)
		{
			info(e, "");
		}

		public static void info(System.Exception e, string s)
		{
			// Unlike the other info overloads, this prints the exception's string form and its
			// full trace from the first frame.
			print("info " + s, new StringBuffer().append((object)e).append("\n").append(getTrace(0,e)).ToString());
		}
		#endregion
	}
}
