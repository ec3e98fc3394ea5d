/*
 * Implements GenrapLog with every member empty, so messages and exceptions of any type passed to
 * it are discarded, with no filtering, formatting or errors.
 */
using System;
using genrap.log.intf;
using genrap.log.types;

namespace genrap.log.impl
{
	public class NullGenrapLog:GenrapLog
	{
		#region GenrapLog Members
		
		public virtual void log(genrap.log.types.MsgType type, string msg)
		{
		}
		
		public virtual void log(genrap.log.types.InfoMsgType type, string msg)
		{
		}
		
		public virtual void log(genrap.log.types.WarningMsgType type, string msg)
		{
		}
		
		public virtual void logException(java.lang.Throwable t, string msg)
		{
		}
		
		public virtual void logException(java.lang.Throwable t)
		{
		}
		#endregion
	}
}
