// J# runtime replacement (stand-in for vjslib): the printStackTrace methods of java.lang.Throwable (they need java.io).

namespace java.lang
{
	public partial class Throwable
	{
		public virtual void printStackTrace()
		{
			printStackTrace(java.lang.System.err);
		}

		public virtual void printStackTrace(java.io.PrintStream s)
		{
			lock (s)
			{
				s.print(stackTraceText());
				s.flush();
			}
		}

		public virtual void printStackTrace(java.io.PrintWriter s)
		{
			lock (s)
			{
				s.print(stackTraceText());
				s.flush();
			}
		}

		/// <summary>Java's layout: the ToString() line, "\tat frame" lines, then "Caused by: " for the cause chain.</summary>
		private string stackTraceText()
		{
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			string nl = global::System.Environment.NewLine;
			global::System.Exception e = this;
			bool first = true;
			int depth = 0;
			// Unlike Java, this stub stops after 32 exceptions in the cause chain and writes no
			// "... n more" lines, suppressed exceptions or circular-reference marks.
			while (e != null && depth++ < 32)
			{
				sb.Append(first ? "" : "Caused by: ").Append(e.ToString().Split('\n')[0].TrimEnd('\r')).Append(nl);
				string st = e.StackTrace;
				if (st != null)
				{
					foreach (string raw in st.Split('\n'))
					{
						string line = raw.Trim();
						if (line.Length == 0)
							continue;
						if (line.StartsWith("at "))
							line = line.Substring(3);
						sb.Append("\tat ").Append(line).Append(nl);
					}
				}
				first = false;
				global::System.Exception next = e is Throwable ? (global::System.Exception)((Throwable)e).getCause() : null;
				if (next == null)
					next = e.InnerException;
				if (next == e)
					break;
				e = next;
			}
			return sb.ToString();
		}
	}
}
