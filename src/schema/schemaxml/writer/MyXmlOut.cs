/*
 * Enforces a writing order on top of an XMLOutput. create writes the root start tag and returns an
 * element handle, and an element hands out one body. A body takes attributes first and then text,
 * Base64 data or child elements, and each element ends with an end tag written by close. Element
 * and body handles keep a state value from the shared STATE_ constants and check every call
 * against it with ensure, and all handles write through the one XMLOutput held by the outer
 * object.
 */
namespace schema.schemaxml.writer
{
	using System;
	using ocean.common;
	[com.ms.vjsharp.cor.JavaFlags(0x20)]
	public class MyXmlOut
	{
		/// <summary>
		/// Every order check in the nested classes passes its condition through this helper to
		/// Err.ensure.
		/// </summary>
		private void ensure(bool b)
		{
			Err.ensure(b);
		}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// A body starts in STATE_BODY, moves to STATE_ATTRS after an attribute and to STATE_ELEM
		/// after any content; an element starts in STATE_ELEM, moves to STATE_BODY when its body is
		/// taken and to STATE_CLOSE when closed.
		/// </summary>
		private const int STATE_BODY = 0;
		private const int STATE_ATTRS = 1;
		private const int STATE_ELEM = 2;
		private const int STATE_CLOSE = 3;
		/// <summary>
		/// One output shared by the root element and by every element, body and stream created from
		/// it, so all writes land in one stream in call order.
		/// </summary>
		private readonly schema.schemaxml.xmlout.XMLOutput out_Renamed;
		private readonly XmlElem elem;

		public static XmlElem create(schema.schemaxml.xmlout.XMLOutput out_Renamed, System.String mainElemName)
		{
			// The XmlElem constructor has already written the root start tag, so the caller
			// receives an open element and must close it.
			MyXmlOut outer = new MyXmlOut(out_Renamed, mainElemName);
			return outer.getElem();
		}

		private MyXmlOut(schema.schemaxml.xmlout.XMLOutput out_Renamed, System.String mainElem)
		{
			this.out_Renamed = out_Renamed;
			elem = new XmlElem(this, mainElem);
		}

		private XmlElem getElem()
		{
			return elem;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x21)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class XmlBody
		{
			/// <summary>
			/// Records what this body has written so far, so attributes can be refused once content
			/// has started.
			/// </summary>
			private int state;

			[com.ms.vjsharp.cor.JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private MyXmlOut cv;

			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public XmlBody(MyXmlOut a)
			{
				cv = a;
				if ((System.Object) a == null)
				{
					object obj = a;
					Type type = obj.GetType();
				}
				state = STATE_BODY;
			}

			public virtual void  attr(System.String name, System.String value)
			{
				// Attributes are accepted only before any text, Base64 data or child element,
				// because they belong inside the start tag that was written before the content.
				cv.ensure(state == STATE_BODY || state == STATE_ATTRS);
				state = STATE_ATTRS;
				cv.out_Renamed.attr(name, value);
			}

			public virtual void  text(System.String text)
			{
				// Content may follow attributes or other content in any mix; the state then stays
				// at STATE_ELEM, which blocks later attributes.
				cv.ensure(state == STATE_BODY || state == STATE_ATTRS || state == STATE_ELEM);
				state = STATE_ELEM;
				cv.out_Renamed.text(text);
			}

			public virtual void  writeBase64(java.io.InputStream in_Renamed)
			{
				cv.ensure(state == STATE_BODY || state == STATE_ATTRS || state == STATE_ELEM);
				state = STATE_ELEM;
				cv.out_Renamed.writeBase64(in_Renamed);
			}

			public virtual MyXmlOut.XmlElem createElem(System.String name)
			{
				cv.ensure(state == STATE_BODY || state == STATE_ATTRS || state == STATE_ELEM);
				state = STATE_ELEM;
				// The new element writes its start tag at once through the shared output, at the
				// current position in this body.
				return new XmlElem(cv, name);
			}

			public virtual MyXmlOut.XmlElemStream createStream(System.String name)
			{
				cv.ensure(state == STATE_BODY || state == STATE_ATTRS || state == STATE_ELEM);
				state = STATE_ELEM;
				// No tag is written here; the stream only keeps the name and writes a start tag
				// each time its createElem is called, so zero or more same-named elements can
				// follow.
				return new XmlElemStream(cv, name);
			}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(0x21)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class XmlElem
		{
			private int state;
			/// <summary>
			/// The output's mark, taken right after this element's start tag, for comparison in
			/// close.
			/// </summary>
			private readonly int mark;

			[com.ms.vjsharp.cor.JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private MyXmlOut cw;

			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public XmlElem(MyXmlOut a, System.String name)
			{
				cw = a;
				if ((System.Object) a == null)
				{
					object obj = a;
					Type type = obj.GetType();
				}
				state = STATE_ELEM;
				a.out_Renamed.tag(name);
				mark = a.out_Renamed.mark();
			}

			public virtual MyXmlOut.XmlBody getBody()
			{
				// A body can be taken only once, and only before close.
				cw.ensure(state == STATE_ELEM);
				state = STATE_BODY;
				return new XmlBody(cw);
			}

			public virtual void  close()
			{
				// close is accepted whether or not a body was taken, but a second close fails
				// because STATE_CLOSE matches neither state.
				cw.ensure(state == STATE_ELEM || state == STATE_BODY);
				// The ensure check fails if the output's mark differs from the value recorded
				// after this element's start tag.
				cw.ensure(mark == cw.out_Renamed.mark());
				cw.out_Renamed.endTag();
				state = STATE_CLOSE;
			}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(0x21)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class XmlElemStream
		{
			/// <summary>
			/// The element name reused for every element this stream creates.
			/// </summary>
			private readonly System.String name;

			[com.ms.vjsharp.cor.JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private MyXmlOut cx;

			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public XmlElemStream(MyXmlOut a, System.String name)
			{
				cx = a;
				if ((System.Object) a == null)
				{
					object obj = a;
					Type type = obj.GetType();
				}
				this.name = name;
			}

			public virtual MyXmlOut.XmlElem createElem()
			{
				// Each call opens a new element with the stored name; the stream keeps no state of
				// its own, so closing each returned element is up to the caller.
				return new XmlElem(cx, name);
			}

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
