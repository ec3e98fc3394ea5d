/*
 * Builds text with simple wrapping: echo starts a new line when the text would pass the width, br
 * writes a newline plus the current indent, and echoNobr never wraps.
 */
namespace genrap.odl_sql.engine.planner.common
{
	public class PPWriter
	{
		private const string INDENT_STR = " ";
		private const int LINE_SIZE = 80;
		private readonly string indentStr;
		private readonly int lineSize;
		private readonly global::System.Text.StringBuilder sb;
		private int pos;
		private int indent;

		public PPWriter (string indentStr, int lineSize) {
			sb = new global::System.Text.StringBuilder();
			pos = 0;
			indent = 0;
			this.indentStr = indentStr;
			this.lineSize = lineSize;
		}

		public PPWriter () : this(INDENT_STR, LINE_SIZE) {}

		public string getString () {
			return sb.ToString();
		}

		/// <summary>
		/// pos counts characters since the last break, not counting indent. With width 80 and pos
		/// 75, a 10-character string goes on a new line; a string longer than the width is still
		/// written whole.
		/// </summary>
		public void echo (string str) {
			int strLen = str.Length;
			if (pos + strLen > lineSize)
			{
				br();
			}
			sb.Append(str);
			pos += strLen;
		}

		public void echoNobr (string str) {
			sb.Append(str);
			pos += str.Length;
		}

		public void br () {
			sb.Append('\n');
			pos = 0;
			for (int i = 0; i < indent; i++)
			{
				sb.Append(indentStr);
			}
		}

		public void incIndent () {
			indent++;
		}

		public void decIndent () {
			indent += -1;
		}

		public void echoInt (int i) {
			echo(new global::System.Text.StringBuilder().Append("").Append(i).ToString());
		}
	}
}
