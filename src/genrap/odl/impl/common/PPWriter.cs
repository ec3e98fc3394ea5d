/*
 * Accumulates pretty-printed text in a buffer and tracks the column, so echo can break the line
 * before text that would pass lineSize. br starts each new line with indentStr repeated once per
 * indent level.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
namespace genrap.odl.impl.common
{
	public class PPWriter : object
	{
		private readonly String indentStr;
		private readonly Int32 lineSize;
		private readonly StringBuffer sb = new StringBuffer();
		private Int32 pos = 0;
		private Int32 indent = 0;
		public PPWriter(String indentStr, Int32 lineSize)
            : base()
		{
			this.indentStr = indentStr;
			this.lineSize = lineSize;
		}
		public virtual String getString()
		{
			return sb.ToString();
		}
		public virtual void echo(String str)
		{
			Int32 strLen = str.Length;
			// With lineSize 80 and pos 78, a 3-character piece wraps first; a piece longer than
			// the whole line is still written in one go.
			if(pos + strLen > lineSize)
			{
				br();
			}
			sb.append(str);
			pos += strLen;
		}
		public virtual void echoNobr(String str)
		{
			sb.append(str);
			pos += str.Length;
		}
		public virtual void br()
		{
			sb.append('\n');
			// pos is reset before the indent is written, so indentation does not count toward
			// lineSize.
			pos = 0;
			for(Int32 i = 0; i < indent; i++)
			{
				sb.append(indentStr);
			}
		}
		public virtual void incIndent()
		{
			indent++;
		}
		public virtual void decIndent()
		{
			indent--;
		}
		private const String INDENT_STR = " ";
		private const Int32 LINE_SIZE = 80;
		public virtual void echoInt(Int32 i)
		{
			echo("" + i);
		}
	}
}
