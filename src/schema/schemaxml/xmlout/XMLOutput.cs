// Schema runtime: writes XML elements, attributes and text to a java.io.Writer.
namespace schema.schemaxml.xmlout
{
	using System;
	using ocean.common;
	
	/// <summary>
	/// A start tag stays open after tag() so that attr() can add attributes; the first text, base64
	/// or child element closes it with '&gt;'. endTag() of an element without content writes '/&gt;'.
	/// Escaping is done by XMLLex; element and attribute names are written as given.
	/// </summary>
	public class XMLOutput
	{
		private readonly XMLLex lex;
		private readonly System.Collections.Generic.List<System.String> open;
		private bool startTagOpen;
		
		public XMLOutput(java.io.Writer out_Renamed)
		{
			lex = new XMLLex(out_Renamed);
			open = new System.Collections.Generic.List<System.String>();
			startTagOpen = false;
		}

		/// <summary>
		/// Must come first; the encoding named must be the one the writer really uses.
		/// </summary>
		public virtual void  writeXMLDeclaration(System.String encoding)
		{
			Err.ensure(open.Count == 0 && !startTagOpen);
			lex.write("<?xml version=\"1.0\" encoding=\"" + encoding + "\"?>\n");
		}

		public virtual void  tag(System.String name)
		{
			closeStartTag();
			lex.write("<" + name);
			open.Add(name);
			startTagOpen = true;
		}

		/// <summary>
		/// Only right after tag() or another attr(); a null value writes nothing.
		/// </summary>
		public virtual void  attr(System.String name, System.String value)
		{
			Err.ensure(startTagOpen);
			lex.writeAttr(name, value);
		}

		public virtual void  text(System.String text)
		{
			Err.ensure(open.Count > 0);
			closeStartTag();
			lex.writeText(text);
		}

		public virtual void  writeBase64(java.io.InputStream in_Renamed)
		{
			Err.ensure(open.Count > 0);
			closeStartTag();
			lex.writeBase64(in_Renamed);
		}

		public virtual void  endTag()
		{
			Err.ensure(open.Count > 0);
			System.String name = open[open.Count - 1];
			open.RemoveAt(open.Count - 1);
			if (startTagOpen)
			{
				lex.write("/>");
				startTagOpen = false;
			}
			else
			{
				lex.write("</" + name + ">");
			}
		}

		/// <summary>
		/// The number of elements open now; equal marks before and after a piece of output show that
		/// it closed every element it opened.
		/// </summary>
		public virtual int mark()
		{
			return open.Count;
		}

		private void  closeStartTag()
		{
			if (startTagOpen)
			{
				lex.write(">");
				startTagOpen = false;
			}
		}
	}
}
