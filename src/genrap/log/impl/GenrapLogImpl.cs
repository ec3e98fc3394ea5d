/*
 * Sends typed log messages to a LogIntf sink with a numeric level on each line: 3 for errors, 1
 * for application info, 0 for queries, and 2 for every other category and for exceptions. A
 * general MsgType is narrowed to its info or warning form and routed to a per-category method.
 * That method writes only when the matching flag from LogConfig is on. Exception text goes through
 * a TextWriter adapter that forwards what it is given to the same sink.
 */
using System.Globalization;
using System.IO;
using System.Text;
using genrap.log.intf;
using genrap.log.types;
using ocean.common;

namespace genrap.log.impl
{
	/// <summary>
	/// Implementacja loga.
	/// </summary>
	public class GenrapLogImpl:GenrapLog
	{
		/// <summary>
		/// Category switches are read once in the constructor and are readonly, so later changes to
		/// the LogConfig do not affect an existing logger.
		/// </summary>
		private readonly bool logQueries;
		
		private readonly bool logExprErrors;
		
		private readonly bool logMnemonicCollisions;
		
		private readonly bool logInconsistens;
		
		private readonly bool logOdlSQL;
		
		private readonly bool logOdl;
		
		private readonly bool logPDFWarning;
		
		private readonly bool logPSWarning;
		
		private readonly bool logDictionary;
		
		private readonly bool logExternalUIWarnings;
		
		private LogIntf logIntf;
		
		public GenrapLogImpl(LogConfig config, LogIntf logIntf)
		{
			this.logIntf = logIntf;
			logQueries = config.getLogQuery();
			logExprErrors = config.getLogExprErrorInfo();
			logMnemonicCollisions = config.getLogMnemonicCollision();
			logInconsistens = config.getLogInconsistens();
			logOdlSQL = config.getLogOdlSQLWarning();
			logOdl = config.getLogOdlWarning();
			logPDFWarning = config.getLogPDFGenerationWarnings();
			logPSWarning = config.getLogPSGenerationWarnings();
			logDictionary = config.getLogDictionary();
			logExternalUIWarnings = config.getLogExternalUI();
		}
		
		#region GenrapLog Members
		
		/// <summary>
		/// Errors are written unconditionally, with no config flag. Other types are tested in order
		/// and the first match wins; a type matching none throws Err.errM(type).
		/// </summary>
		public virtual void log(MsgType type, string msg)
		{
			if (type.isError())
			{
				doLog(3, msg);
			}
			else if (type.isInfo())
			{
				log(type.asInfo(), msg);
			}
			else if (type.isWarning())
			{
				log(type.asWarning(), msg);
			}
			else
			{
				throw Err.errM(type);
			}
		}
		
		/// <summary>
		/// Every warning category is filtered by its own flag, but an unrecognised warning type
		/// throws instead of being dropped.
		/// </summary>
		public virtual void log(WarningMsgType type, string msg)
		{
			if (type.isOdlSQL())
			{
				logOdlSQLWarning(msg);
			}
			else if (type.isOdl())
			{
				logOdlWarning(msg);
			}
			else if (type.isInconsistentData())
			{
				logInconsistentData(msg);
			}
			else if (type.isPdfGeneration())
			{
				logPDFGenerationWarn(msg);
			}
			else if (type.isPsGeneration())
			{
				logPSGenerationWarn(msg);
			}
			else if (type.isDictionary())
			{
				logDictionaryGeneration(msg);
			}
			else if (type.isExternalUI())
			{
				logExternalUI(msg);
			}
			else
			{
				throw Err.errM(type);
			}
		}
		
		/// <summary>
		/// Application info is the only info category written regardless of configuration; the
		/// other three depend on their flags.
		/// </summary>
		public virtual void log(InfoMsgType type, string msg)
		{
			if (type.isQuery())
			{
				logQuery(msg);
			}
			else if (type.isAppInfo())
			{
				doLog(1, msg);
			}
			else if (type.isExprError())
			{
				logExprError(msg);
			}
			else if (type.isMnemonicCollision())
			{
				logMnemonicCollision(msg);
			}
			else
			{
				throw Err.errM(type);
			}
		}
		
		#endregion GenrapLog Members
		
		#region Better logging functions family
		
		/// <summary>
		/// Each method in this region writes only when its flag is set and otherwise drops the
		/// message silently.
		/// </summary>
		private void logInconsistentData(string msg)
		{
			if (logInconsistens)
			{
				doLog(2, msg);
			}
		}
		
		private void logPDFGenerationWarn(string msg)
		{
			if (logPDFWarning)
			{
				doLog(2, msg);
			}
		}
		
		private void logPSGenerationWarn(string msg)
		{
			if (logPSWarning)
			{
				doLog(2, msg);
			}
		}
		
		private void logOdlWarning(string msg)
		{
			if (logOdl)
			{
				doLog(2, msg);
			}
		}
		
		private void logOdlSQLWarning(string msg)
		{
			if (logOdlSQL)
			{
				doLog(2, msg);
			}
		}
		
		private void logExprError(string msg)
		{
			if (logExprErrors)
			{
				doLog(2, msg);
			}
		}
		
		private void logMnemonicCollision(string msg)
		{
			if (logMnemonicCollisions)
			{
				doLog(2, msg);
			}
		}
		
		/// <summary>
		/// Queries use level 0, unlike the other filtered categories, which all use level 2.
		/// </summary>
		private void logQuery(string msg)
		{
			if (logQueries)
			{
				doLog(0, msg);
			}
		}
		
		private void logDictionaryGeneration(string msg)
		{
			if (logDictionary)
			{
				doLog(2, msg);
			}
		}
		
		private void logExternalUI(string msg)
		{
			if (logExternalUIWarnings)
			{
				doLog(2, msg);
			}
		}
		#endregion Better logging functions family
		
		/// <summary>
		/// Writes the message line first and then the exception text, both at level 2 and
		/// regardless of any flag.
		/// </summary>
		public virtual void logException(java.lang.Throwable t, string msg)
		{
			doLog(2, msg);
			logStackTrace(2, t);
		}
		
		public virtual void logException(java.lang.Throwable t)
		{
			logStackTrace(2, t);
		}
		
		/// <summary>
		/// A fresh writer is made on each call; the exception's ToString text reaches the sink as
		/// one logln call through the WriteLine(string) override.
		/// </summary>
		private void logStackTrace(int msgType, System.Exception t)
		{
			TextWriter stream = new ExtLogPrintStream(this, msgType);
			stream.WriteLine(t.ToString());
		}
		
		/// <summary>
		/// All level-tagged output of the outer class ends here as a single logln call on the sink.
		/// </summary>
		private void doLog(int msgType, string msg)
		{
			logIntf.logln(msgType, msg);
		}
		
		/// <summary>
		/// Strumień przekazujący zapisywany tekst do loga.
		/// </summary>
		private class ExtLogPrintStream:TextWriter
		{
			/// <summary>
			/// Every write is tagged with this level. Write overloads call logIntf.log and
			/// WriteLine overloads call logIntf.logln, so the sink decides how partial lines are
			/// joined.
			/// </summary>
			private int msgType;
			
			private GenrapLogImpl owner;
			
			public ExtLogPrintStream(GenrapLogImpl owner, int msgType)
			{
				this.owner = owner;
				this.msgType = msgType;
			}
			
			/// <summary>
			/// Reported only because TextWriter requires it; text reaches the sink as strings, so
			/// no bytes are encoded here.
			/// </summary>
			public override Encoding Encoding
			{
				get { return Encoding.Unicode; }
			}
			
			public override void Write(bool b)
			{
				owner.logIntf.log(msgType, b ? "true" : "false");
			}
			
			public override void Write(char c)
			{
				owner.logIntf.log(msgType, c.ToString());
			}
			
			public override void Write(char[] sOrNull)
			{
				if (sOrNull != null)
				{
					owner.logIntf.log(msgType, new string(sOrNull));
				}
			}
			
			/// <summary>
			/// Numbers use the invariant culture, so 2.5 is written as "2.5" whatever the machine's
			/// locale.
			/// </summary>
			public override void Write(double d)
			{
				owner.logIntf.log(msgType, d.ToString(CultureInfo.InvariantCulture));
			}
			
			public override void Write(float f)
			{
				owner.logIntf.log(msgType, f.ToString(CultureInfo.InvariantCulture));
			}
			
			public override void Write(int i)
			{
				owner.logIntf.log(msgType, i.ToString(CultureInfo.InvariantCulture));
			}
			
			/// <summary>
			/// Null objects, and objects whose ToString returns null, write nothing instead of the
			/// text "null".
			/// </summary>
			public override void Write(object objOrNull)
			{
				if (objOrNull != null)
				{
					string text = objOrNull.ToString();
					if (text != null)
					{
						owner.logIntf.log(msgType, text);
					}
				}
			}
			
			/// <summary>
			/// Null strings are ignored, the same as the char[] and object overloads.
			/// </summary>
			public override void Write(string sOrNull)
			{
				if (sOrNull != null)
				{
					owner.logIntf.log(msgType, sOrNull);
				}
			}
			
			public override void Write(long l)
			{
				owner.logIntf.log(msgType, l.ToString(CultureInfo.InvariantCulture));
			}
			
			/// <summary>
			/// Sends an empty string through logln, which ends the current line at the sink.
			/// </summary>
			public override void WriteLine()
			{
				owner.logIntf.logln(msgType, "");
			}
			
			public override void WriteLine(bool x)
			{
				owner.logIntf.logln(msgType, x ? "true" : "false");
			}
			
			public override void WriteLine(char x)
			{
				owner.logIntf.logln(msgType, x.ToString());
			}
			
			public override void WriteLine(char[] xOrNull)
			{
				if (xOrNull != null)
				{
					owner.logIntf.logln(msgType, new string(xOrNull));
				}
			}
			
			public override void WriteLine(double x)
			{
				owner.logIntf.logln(msgType, x.ToString(CultureInfo.InvariantCulture));
			}
			
			public override void WriteLine(float x)
			{
				owner.logIntf.logln(msgType, x.ToString(CultureInfo.InvariantCulture));
			}
			
			public override void WriteLine(int x)
			{
				owner.logIntf.logln(msgType, x.ToString(CultureInfo.InvariantCulture));
			}
			
			public override void WriteLine(object xOrNull)
			{
				if (xOrNull != null)
				{
					string text = xOrNull.ToString();
					if (text != null)
					{
						owner.logIntf.logln(msgType, text);
					}
				}
			}
			
			public override void WriteLine(string xOrNull)
			{
				if (xOrNull != null)
				{
					owner.logIntf.logln(msgType, xOrNull);
				}
			}
			
			public override void WriteLine(long x)
			{
				owner.logIntf.logln(msgType, x.ToString(CultureInfo.InvariantCulture));
			}
		}
	}
}
