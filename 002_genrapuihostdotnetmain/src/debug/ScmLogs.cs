using System;
using System.IO;
using System.Text;
using ocean.common;

namespace genrap.ui.host.dotnet.debug {
   /// <summary>
   /// Log set-up of a GenRap process: the console output (where GenrapLog's SysoutLogImpl and the
   /// Console.WriteLine calls of the program write) and the console error stream go to a log
   /// file in the user data dir, GenRap.log or GenRap_&lt;name&gt;.log, until the returned
   /// Disposable is disposed, which puts the console streams back.
   /// </summary>
   public class ScmLogs {
      /// <summary>
      /// name: log name part ("" for the designer program, "designer" for the designer run as a
      /// child process); build: the build string written at the head of the log; append: true
      /// adds to the log of earlier runs, false starts it anew; userDataDir: folder of the log
      /// (the temp folder when null or empty). A log that cannot be opened leaves the console as
      /// it is.
      /// </summary>
      public static Disposable CreateLogs( string name, string build, bool append, string userDataDir ) {
         string dir= ( userDataDir == null || userDataDir.Length == 0 ) ? Path.GetTempPath() : userDataDir;
         string fileName= name.Length == 0 ? "GenRap.log" : "GenRap_" + name + ".log";
         StreamWriter writer;
         try {
            FileStream stream= new FileStream( Path.Combine( dir, fileName ), append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite );
            writer= new StreamWriter( stream, new UTF8Encoding( false ) );
            }
         catch( Exception e ) {
            Console.Error.WriteLine( "ScmLogs: cannot open the log in " + dir + ": " + e.Message );
            return new Logs( null, null, null );
            }
         writer.AutoFlush= true;
         TextWriter synced= TextWriter.Synchronized( writer );
         synced.WriteLine( "---- " + DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ) + " " + build + " (process " + System.Diagnostics.Process.GetCurrentProcess().Id + ")" );
         Logs logs= new Logs( writer, Console.Out, Console.Error );
         Console.SetOut( synced );
         Console.SetError( synced );
         return logs;
         }

      private class Logs : Disposable {
         private StreamWriter writerOrNull;
         private readonly TextWriter oldOut;
         private readonly TextWriter oldErr;

         public Logs( StreamWriter writerOrNull, TextWriter oldOut, TextWriter oldErr ) {
            this.writerOrNull= writerOrNull;
            this.oldOut= oldOut;
            this.oldErr= oldErr;
            }

         /// <summary>
         /// A second call does nothing.
         /// </summary>
         public void dispose() {
            lock( this ) {
               if( writerOrNull == null ) {
                  return;
                  }
               Console.SetOut( oldOut );
               Console.SetError( oldErr );
               writerOrNull.Close();
               writerOrNull= null;
               }
            }
         }
      }
   }
