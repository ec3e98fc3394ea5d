/*
 * Writes XML text to a java.io.Writer with entity escaping, and offers the same escaping as static
 * methods that return strings. Text escaping covers &, < and >. The attribute variants also escape
 * the character that delimits the value: " for double-quoted values, ' for single-quoted ones.
 * Each character is handled once, so existing entity text is escaped again: "&lt;" becomes
 * "&amp;lt;".
 */
namespace zalvoza.ocean.util {

	using System;
	
	public class XMLWriter {
		private readonly java.io.Writer @out;
    public const System.String DEFAULT_ENCODING = "UTF-8";

		public XMLWriter(java.io.Writer @out) {
			this.@out = @out;
		}

		public virtual java.io.Writer getWriter() {
			return @out;
		}

		public virtual void  writeXMLDeclaration(System.String encoding) /* throws java.io.IOException */ {
			// The encoding is inserted without escaping. The declaration always states
			// standalone="yes" and ends with a newline.
			@out.write("<?xml version=\"1.0\" encoding=\"" + encoding + "\" standalone=\"yes\"?>\n");
		}

		/// <summary>
		/// Writes a leading space, then name="value". The name is written unescaped. The value goes
		/// through writeAttrValue, which escapes " so the double-quoted value cannot be cut short.
		/// </summary>
		public virtual void  writeAttr(System.String name, System.String value) /* throws java.io.IOException */ {
			@out.write(' ');
			@out.write(name);
			@out.write("=\"");
			writeAttrValue(value);
			@out.write('"');
		}

		/// <summary>
		/// str must be non-null, since ToCharArray is called on it. Quotes pass through unchanged,
		/// so the output suits element text, not attribute values.
		/// </summary>
		public virtual void  writeString(System.String str) /* throws java.io.IOException */ {
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				switch (cs[i]) {
					case '&':  @out.write("&amp;"); break;
					case '<':  @out.write("&lt;"); break;
					case '>':  @out.write("&gt;"); break;
					default:  @out.write(cs[i]); break;
				}
			}
		}

		public virtual void  writeAttrValue(System.String str) /* throws java.io.IOException */ {
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				char c = cs[i];
				switch (c) {
					case '&':  @out.write("&amp;"); break;
					case '<':  @out.write("&lt;"); break;
					case '>':  @out.write("&gt;"); break;
					case '"':  @out.write("&quot;"); break;
					default:  @out.write(cs[i]); break;
				}
			}
		}

		/// <summary>
		/// Writes only the escaped value; the caller writes the surrounding apostrophes.
		/// </summary>
		public virtual void  writeAttrAposValue(System.String str) /* throws java.io.IOException */ {
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				char c = cs[i];
				switch (c) {
					case '&':  @out.write("&amp;"); break;
					case '<':  @out.write("&lt;"); break;
					case '>':  @out.write("&gt;"); break;
					case '\'':  @out.write("&apos;"); break;
					default:  @out.write(cs[i]); break;
				}
			}
		}

		public static System.String quoteString(System.String str) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length);
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				switch (cs[i]) {
					case '&':  sb.Append("&amp;"); break;
					case '<':  sb.Append("&lt;"); break;
					case '>':  sb.Append("&gt;"); break;
					default:  sb.Append(cs[i]); break;
				}
			}
			return sb.ToString();
		}

		public static System.String quoteAttr(System.String str) {
			// The capacity is only a starting size and grows as entities lengthen the text: for
			// a<"b this returns a&lt;&quot;b.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length);
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				char c = cs[i];
				switch (c) {
					case '&':  sb.Append("&amp;"); break;
					case '<':  sb.Append("&lt;"); break;
					case '>':  sb.Append("&gt;"); break;
					case '"':  sb.Append("&quot;"); break;
					default:  sb.Append(cs[i]); break;
				}
			}
			return sb.ToString();
		}

		public static System.String quoteAttrApos(System.String str) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length);
			char[] cs = str.ToCharArray();
			for (int i = 0, l = cs.Length; i < l; i++) {
				char c = cs[i];
				switch (c) {
					case '&':  sb.Append("&amp;"); break;
					case '<':  sb.Append("&lt;"); break;
					case '>':  sb.Append("&gt;"); break;
					case '\'':  sb.Append("&apos;"); break;
					default:  sb.Append(cs[i]); break;
				}
			}
			return sb.ToString();
		}
	}
}
