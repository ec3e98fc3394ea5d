/*
 * Serializes HTMLTag values and CSS style definitions as HTML or XHTML text into an ExportWriter
 * sink. writeTag keeps two counters. level is the tab indentation depth, and expanded counts open
 * p or span tags. While expanded is nonzero, tags are written inline with no newline or
 * indentation, and begin and end tags must arrive balanced for both counters to return to their
 * start values. Attribute values and element text are escaped by separate routines.
 */
using genrap.geom.converter.html.types;

namespace genrap.geom.converter.html.helper
{
	public class HTMLWriter
	{
		public HTMLWriter(ExportWriter writer, bool xhtml)
		{
			level = 0;
			expanded = 0;
			this.xhtml = xhtml;
			this.writer = writer;
		}
		
		public virtual void addDocType()
		{
			if (xhtml)
			{
				writer.write(genrap.geom.converter.html.helper.Resources.XHTML_DOCTYPE);
			}
			else
			{
				writer.write(genrap.geom.converter.html.helper.Resources.HTML_DOCTYPE);
			}
		}
		
		public virtual void writeTag(HTMLTag tag)
		{
			HTMLTagKind kind = tag.getKind();
			// Only p and span switch the writer into inline mode.
			bool wrap = string.CompareOrdinal(tag.getName(), "p") == 0 || string.CompareOrdinal(tag.getName(), "span") == 0;
			if (expanded==0)
			{
				// The newline is decided before the kind is checked, so the closing tag of the
				// outermost p or span is still written inline.
				writer.write("\r\n");
			}

			if (kind.isBegin())
			{
				// level changes only outside inline mode, so begin tags nested inside a p or span
				// leave the depth alone.
				if (expanded == 0) appendSpaces(level++);
				writeBeginTag(tag);
				if (wrap) expanded++;
			}
			else if (kind.isEmpty())
			{
				if (expanded == 0) appendSpaces(level);
				writeEmptyTag(tag);
			}
			else if (kind.isEnd())
			{
				if (expanded == 0) appendSpaces(--level);
				writeEndTag(tag);
				if (wrap)
				{
					expanded--;
					// When the outermost p or span closes, this undoes its level++ from the begin
					// branch, because the --level in the end branch was skipped in inline mode.
					// Trace: begin p at level 0 gives level 1 and expanded 1, and end p brings
					// expanded to 0 and level back to 0.
					if (expanded == 0) level--;
				}
			}
			else if (kind.isText())
			{
				if (expanded == 0) appendSpaces(level);
				writeTextTag(tag, kind.asText());
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
		}
		
		public virtual void writeText(string text)
		{
			writer.write(text);
		}
		
		private void writeTextTag(HTMLTag tag, string text)
		{
			writer.write('<');
			writer.write(tag.getName());
			walkParams(tag.getParams());
			writer.write('>');
			writeTextElem(text);
			writer.write('<');
			writer.write('/');
			writer.write(tag.getName());
			writer.write('>');
		}
		
		public virtual void writeTextElem(string text)
		{
			for (int i = 0; i <text.Length; i++)
			{
				char ch = text[i];
				if (ch == ' ')
				{
					// A space becomes U+00A0 when another space follows, or when the whole text is
					// one space. So "a  b" gives a, nbsp, space, b, which keeps both spaces
					// visible where HTML would collapse them.
					bool space = i + 1 < text.Length && text[i + 1] == ' ';
					bool single = text.Length == 1;
					if (space || single)
					{
						writer.write('\u00A0');
					}
					else
					{
						writer.write(ch);
					}
				}
				else if (ch == '<')
				{
					writer.write("&lt;");
				}
				else if (ch == '>')
				{
					writer.write("&gt;");
				}
				else if (ch == '&')
				{
					writer.write("&amp;");
				}
				else
				{
					writer.write(ch);
				}
			}
		}
		
		private void writeEndTag(HTMLTag tag)
		{
			writer.write('<');
			writer.write('/');
			writer.write(tag.getName());
			writer.write('>');
		}
		
		private void writeEmptyTag(HTMLTag tag)
		{
			writer.write('<');
			writer.write(tag.getName());
			walkParams(tag.getParams());
			// In XHTML mode empty tags close themselves, as in <img alt="" src="x" />.
			if (xhtml)
			{
				writer.write(' ');
				writer.write('/');
			}
			writer.write('>');
		}
		
		private void writeBeginTag(HTMLTag tag)
		{
			writer.write('<');
			writer.write(tag.getName());
			walkParams(tag.getParams());
			writer.write('>');
		}
		
		private void walkParams(HTMLTagParams @params)
		{
			for (int i = 0; i <@params.size(); i++)
			{
				// Each attribute is preceded by one space.
				writer.write(' ');
				walkParam(@params.get(i));
			}
		}
		
		private void walkParam(HTMLTagParam par)
		{
			writer.write(par.getName());
			writer.write('=');
			walkParamValue(par.getValue());
		}
		
		private void walkParamValue(HTMLTagParamValue v)
		{
			// Values are always double-quoted, which is why writeAttrText escapes the quote
			// character; CSS parameters are written unescaped inside the quotes.
			writer.write('"');
			if (v.isText())
			{
				writeAttrText(v.asText());
			}
			else if (v.isCssParams())
			{
				walkCSSParams(v.asCssParams());
			}
			else
			{
				throw ocean.common.Err.errM(v);
			}
			writer.write('"');
		}
		
		private void writeAttrText(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				switch (ch)
				{
					case '&': writer.write("&amp;"); break;
					case '"': writer.write("&quot;"); break;
					case '<': writer.write("&lt;"); break;
					case '>': writer.write("&gt;"); break;
					default: writer.write(ch); break;
				}
			}
		}
		
		public virtual void walkCSSParams(CSSParams @params)
		{
			// Every CSS parameter, including the last one, ends with a semicolon, for example
			// color:red;margin:0 1px; .
			for (int i = 0; i <@params.size(); i++)
			{
				walkCSSParam(@params.get(i));
				writer.write(';');
			}
		}
		
		private void walkCSSParam(CSSParam param)
		{
			writer.write(param.getName());
			writer.write(':');
			// Multiple values are separated by single spaces, so values 0 and 1px give margin:0
			// 1px.
			for (int i = 0, size = param.getValues().size(); i <size; i++)
			{
				writer.write(param.getValues().get(i));
				if (i < size - 1)
				{
					writer.write(' ');
				}
			}
		}
		
		private void appendSpaces(int n)
		{
			for (int i = 0; i <n; i++)
			{
				writer.write("\t");
			}
		}
		
		public virtual void writeStyleTagDefs(StyleTagDefs styleDefs)
		{
			for (int i = 0; i <styleDefs.size(); i++)
			{
				writeStyleTagDef(styleDefs.get(i));
			}
		}
		
		private void writeStyleTagDef(StyleTagDef def)
		{
			// Each definition is the comma-separated names, a newline, a tab, the braced CSS list
			// and a final newline.
			walkNames(def.getNames());
			writer.write("\r\n");
			writer.write("\t");
			writer.write('{'); //css
			walkCSSParams( def.getCssParams()); //css
			writer.write('}'); //css
			writer.write("\r\n");
		}
		
		private void walkNames(Names defNames)
		{
			int i;
			// All names but the last get ", " after them, and the second loop writes the last
			// name; an empty Names list writes nothing.
			for (i = 0; i <defNames.size() - 1; i++)
			{
				writer.write(defNames.get(i));
				writer.write(',');
				writer.write(' ');
			}
			for (; i <defNames.size(); i++)
			{
				writer.write(defNames.get(i));
			}
		}
		
		private int level;
		
		/// <summary>
		/// Number of p or span tags currently open; nonzero means inline mode.
		/// </summary>
		private int expanded;
		
		private readonly bool xhtml;
		
		private readonly ExportWriter writer;

		/// <summary>
		/// Sink for all output, taking both strings and single characters.
		/// </summary>
		public interface ExportWriter
		{
			void write(string str);
			
			void write(char ch);
		}
	}
}
