/*
 * Writes an exception's message and its stack frames to the console, each as one 'at method in
 * file:line' line. The file name and line number are asked for when the trace is built, and they
 * come from debug symbols where those exist.
 */
using System;

namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class PrintException
    {
        public static void print(Exception e) 
        {
            Console.WriteLine("Exception: {0}", e.Message);
            
            System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(e, true);
            for (int i = 0; i < trace.FrameCount; i++) 
            {
                System.Diagnostics.StackFrame sf = trace.GetFrame(i);
                print(sf);
            }
        }
	
        /// <summary>
        /// Prints only the frame at the given index. Index 0 is the frame where the exception was
        /// thrown.
        /// </summary>
        public static void print(Exception e, int level) 
        {
            
            Console.WriteLine("Exception: {0}", e.Message);
            
            System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(e, true);
            System.Diagnostics.StackFrame sf = trace.GetFrame(level);
            print(sf);
        }
        
        private static void print(System.Diagnostics.StackFrame sf) 
        {
            Console.WriteLine("at {0} in {1}:line {2}", sf.GetMethod(), sf.GetFileName(), sf.GetFileLineNumber());
        }
    }
}
