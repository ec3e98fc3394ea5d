using System;
using System.IO;
using System.Text;

using ocean.common;

namespace genrap.ui.host.dotnet.debug {
    /// <summary>
    /// Keeps what the program writes to the console in a log file in the user's data folder
    /// ("genrap.log", or "genrap-NAME.log" for a named part), headed by the build name and the
    /// start time. Disposing puts the console back and closes the file.
    /// </summary>
    public class ScmLogs : Disposable {
        private readonly TextWriter oldOut;
        private readonly TextWriter oldErr;
        private readonly StreamWriter fileOrNull;

        private ScmLogs(TextWriter oldOut, TextWriter oldErr, StreamWriter fileOrNull) {
            this.oldOut = oldOut;
            this.oldErr = oldErr;
            this.fileOrNull = fileOrNull;
        }

        /// <summary>
        /// With fileOnly the console output goes to the file alone (the designer's standard streams
        /// belong to the program that runs it); otherwise it goes to both. A folder that cannot be
        /// written leaves the console as it is.
        /// </summary>
        public static Disposable CreateLogs(string name, string build, bool fileOnly, string userDataDir) {
            TextWriter oldOut = Console.Out;
            TextWriter oldErr = Console.Error;
            StreamWriter file;
            try {
                Directory.CreateDirectory(userDataDir);
                string fileName = (name == null || name.Length == 0) ? "genrap.log" : "genrap-" + name + ".log";
                file = new StreamWriter(Path.Combine(userDataDir, fileName), true, new UTF8Encoding(false));
                file.AutoFlush = true;
            } catch (Exception e) {
                return new ScmLogs(oldOut, oldErr, null);
            }
            file.WriteLine("---- " + build + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ----");
            TextWriter fileW = TextWriter.Synchronized(file);
            if (fileOnly) {
                Console.SetOut(fileW);
                Console.SetError(fileW);
            } else {
                Console.SetOut(TextWriter.Synchronized(new TeeWriter(oldOut, fileW)));
                Console.SetError(TextWriter.Synchronized(new TeeWriter(oldErr, fileW)));
            }
            return new ScmLogs(oldOut, oldErr, file);
        }

        public void dispose() {
            if (fileOrNull == null) {
                return;
            }
            Console.SetOut(oldOut);
            Console.SetError(oldErr);
            try {
                fileOrNull.Close();
            } catch (Exception e) {

            }
        }

        private class TeeWriter : TextWriter {
            private readonly TextWriter first;
            private readonly TextWriter second;

            public TeeWriter(TextWriter first, TextWriter second) {
                this.first = first;
                this.second = second;
            }

            public override Encoding Encoding {
                get { return first.Encoding; }
            }

            public override void Write(char value) {
                first.Write(value);
                second.Write(value);
            }

            public override void Write(string value) {
                first.Write(value);
                second.Write(value);
            }

            public override void WriteLine(string value) {
                first.WriteLine(value);
                second.WriteLine(value);
            }

            public override void Flush() {
                first.Flush();
                second.Flush();
            }
        }
    }
}
