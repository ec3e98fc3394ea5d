/*
 * Keeps one process-wide logger that forwards to a replaceable backend. The backend starts as a
 * NullGenrapLog. Either initLog overload swaps in a GenrapLogImpl built from the config, then logs
 * the config as an app info message through it. getInstance always returns the same forwarding
 * object, so references taken before initLog reach the new backend afterwards.
 */
using System;
using genrap.log.impl;
using genrap.log.intf;
using genrap.log.types;


namespace genrap.log.fact
{

   public class GenrapLogFact
   {
      /// <summary>
      /// Created once and never reassigned; initLog changes only the backend held inside it, which
      /// is what lets earlier getInstance callers see the change.
      /// </summary>
      private static readonly MyLog instance = new MyLog(new NullGenrapLog());
      public static void initLog(LogConfig config)
      {
         instance.setLog(new GenrapLogImpl(config, new SysoutLogImpl()));
         // Logged only after setLog, so this message goes to the newly installed backend.
         instance.log(InfoMsgType.createAppInfo(), "GenrapLog init with config: " + config);
      }


      /// <summary>
      /// Same as the other overload except that the caller supplies the sink in place of a
      /// SysoutLogImpl.
      /// </summary>
      public static void initLog(LogConfig config, LogIntf log)
      {
         instance.setLog(new GenrapLogImpl(config, log));
         instance.log(InfoMsgType.createAppInfo(), "GenrapLog init with config: " + config);
      }


      public static GenrapLog getInstance()
      {
         return instance;
      }


      /// <summary>
      /// Forwards every call to the current backend. Until initLog runs (only GenRap.exe's AppMain
      /// runs it) the backend drops every message, so the SDK hosts can log.
      /// </summary>
      private class MyLog : GenrapLog
      {
         private GenrapLog baseLog;

         public virtual void setLog(GenrapLog log)
         {
            baseLog = log;
         }


         public MyLog(GenrapLog baseLog)
         {
            this.baseLog = baseLog;
         }


         /// <summary>
         /// Each overload reads baseLog at call time, so a message goes to whichever backend the
         /// last setLog installed.
         /// </summary>
         public virtual void log(MsgType type, String msg)
         {
            baseLog.log(type, msg);
         }


         public virtual void log(InfoMsgType type, String msg)
         {
            baseLog.log(type, msg);
         }


         public virtual void log(WarningMsgType type, String msg)
         {
            baseLog.log(type, msg);
         }


         public virtual void logException(java.lang.Throwable t, String msg)
         {
            baseLog.logException(t, msg);
         }


         public virtual void logException(java.lang.Throwable t)
         {
            baseLog.logException(t);
         }

      }

   }

}
