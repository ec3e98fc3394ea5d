/*
 * Holds one snapshot of the page setup dialog's values: the selected format and the list of
 * formats, width and height as strings, orientation, four margins, header and footer strings, two
 * page flags, an error set and the OK-enabled flag. Instances are built through create, which
 * checks each reference argument for null. Each setX method checks its argument the same way and
 * returns a new instance with only that field replaced, leaving the receiver as it was. Equality
 * compares every field, and GetHashCode mixes all field hashes once and caches the result in hash.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.types
{
	public class PageSetupDialogState : ImmObject
	{
		/// <summary>
		/// Starting value of the hash mix, and also the value stored when the mix comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -336024005 ;

		/// <summary>
		/// Hash cache: 0 means not yet computed. It is the only field not marked readonly, because
		/// GetHashCode fills it on first use and never stores 0.
		/// </summary>
		private int hash = 0;

		private readonly PageFormat format ;

		/// <summary>
		/// Width, height, margins, header and footer are kept as raw text. Nothing here parses or
		/// range-checks them, so empty or non-numeric strings are stored as given.
		/// </summary>
		private readonly System.String width ;

		private readonly System.String height ;

		private readonly RSPageOrient orient ;

		private readonly System.String left ;

		private readonly System.String right ;

		private readonly System.String top ;

		private readonly System.String bottom ;

		private readonly System.String header ;

		private readonly System.String footer ;

		private readonly bool firstPage ;

		private readonly bool lastPage ;

		/// <summary>
		/// Carried unchanged by every setter except setErrors, so it reflects whatever the caller
		/// last supplied, not the current field values.
		/// </summary>
		private readonly PageSetupErrors errors ;

		private readonly bool okEnabled ;

		private readonly PageFormatArray formats ;

		/// <summary>
		/// Performs no checks itself. In this class it is reached only through create and the
		/// setters, which run their null checks before calling it.
		/// </summary>
		private PageSetupDialogState(PageFormat format, System.String width, System.String height, RSPageOrient orient, System.String left, System.String right, System.String top, System.String bottom, System.String header, System.String footer, bool firstPage, bool lastPage, PageSetupErrors errors, bool okEnabled, PageFormatArray formats)
		{
			this.format = format;
			this.width = width;
			this.height = height;
			this.orient = orient;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
			this.header = header;
			this.footer = footer;
			this.firstPage = firstPage;
			this.lastPage = lastPage;
			this.errors = errors;
			this.okEnabled = okEnabled;
			this.formats = formats;
		}

		/// <summary>
		/// All non-null conditions are checked in parameter order before the instance is built. The
		/// ensure(true) lines stand for the three bool parameters, which cannot be null, so they
		/// always pass.
		/// </summary>
		public static PageSetupDialogState create(PageFormat format, System.String width, System.String height, RSPageOrient orient, System.String left, System.String right, System.String top, System.String bottom, System.String header, System.String footer, bool firstPage, bool lastPage, PageSetupErrors errors, bool okEnabled, PageFormatArray formats)
		{
			SchemaException.ensure(format != null);
			SchemaException.ensure(width != null);
			SchemaException.ensure(height != null);
			SchemaException.ensure(orient != null);
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(top != null);
			SchemaException.ensure(bottom != null);
			SchemaException.ensure(header != null);
			SchemaException.ensure(footer != null);
			SchemaException.ensure(true );
			SchemaException.ensure(true );
			SchemaException.ensure(errors != null);
			SchemaException.ensure(true );
			SchemaException.ensure(formats != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		/// <summary>
		/// The getters return the stored references as they are, so callers see the same format,
		/// errors and formats objects that were passed in.
		/// </summary>
		public virtual PageFormat getFormat()
		{
			return this.format;
		}

		public virtual System.String getWidth()
		{
			return this.width;
		}

		public virtual System.String getHeight()
		{
			return this.height;
		}

		public virtual RSPageOrient getOrient()
		{
			return this.orient;
		}

		public virtual System.String getLeft()
		{
			return this.left;
		}

		public virtual System.String getRight()
		{
			return this.right;
		}

		public virtual System.String getTop()
		{
			return this.top;
		}

		public virtual System.String getBottom()
		{
			return this.bottom;
		}

		public virtual System.String getHeader()
		{
			return this.header;
		}

		public virtual System.String getFooter()
		{
			return this.footer;
		}

		public virtual bool getFirstPage()
		{
			return this.firstPage;
		}

		public virtual bool getLastPage()
		{
			return this.lastPage;
		}

		public virtual PageSetupErrors getErrors()
		{
			return this.errors;
		}

		public virtual bool getOkEnabled()
		{
			return this.okEnabled;
		}

		public virtual PageFormatArray getFormats()
		{
			return this.formats;
		}

		/// <summary>
		/// Copy-on-write: the new instance gets a fresh hash cache of 0, and every other field,
		/// including errors and okEnabled, is copied over. Changing a value therefore does not
		/// revise errors or okEnabled; the caller must also call setErrors and setOkEnabled to keep
		/// them in step.
		/// </summary>
		public virtual PageSetupDialogState setFormat(PageFormat format)
		{
			SchemaException.ensure(format != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		/// <summary>
		/// Stores the text unchanged, so "8.5" and "8.50" give states that compare unequal.
		/// </summary>
		public virtual PageSetupDialogState setWidth(System.String width)
		{
			SchemaException.ensure(width != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setHeight(System.String height)
		{
			SchemaException.ensure(height != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setOrient(RSPageOrient orient)
		{
			SchemaException.ensure(orient != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		/// <summary>
		/// Margin setters each replace one margin only and do not check it against the page width
		/// or height.
		/// </summary>
		public virtual PageSetupDialogState setLeft(System.String left)
		{
			SchemaException.ensure(left != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setRight(System.String right)
		{
			SchemaException.ensure(right != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setTop(System.String top)
		{
			SchemaException.ensure(top != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setBottom(System.String bottom)
		{
			SchemaException.ensure(bottom != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setHeader(System.String header)
		{
			SchemaException.ensure(header != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setFooter(System.String footer)
		{
			SchemaException.ensure(footer != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		/// <summary>
		/// A bool has no null case, so the check always passes and any value is accepted.
		/// </summary>
		public virtual PageSetupDialogState setFirstPage(bool firstPage)
		{
			SchemaException.ensure(true );
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setLastPage(bool lastPage)
		{
			SchemaException.ensure(true );
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setErrors(PageSetupErrors errors)
		{
			SchemaException.ensure(errors != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setOkEnabled(bool okEnabled)
		{
			SchemaException.ensure(true );
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		public virtual PageSetupDialogState setFormats(PageFormatArray formats)
		{
			SchemaException.ensure(formats != null);
			return new PageSetupDialogState(format, width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage, errors, okEnabled, formats);
		}

		/// <summary>
		/// A null obj or an object of another type gives false, because the is test fails before eq
		/// is reached.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is PageSetupDialogState && this.eq((PageSetupDialogState) obj);
		}

		/// <summary>
		/// The reference check skips the field walk when both sides are the same instance.
		/// Otherwise fields are compared in declaration order, and the &amp;&amp; chain stops at
		/// the first mismatch.
		/// </summary>
		public virtual bool eq(PageSetupDialogState obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqFormat(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj) && eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj) && eqHeader(this, obj) && eqFooter(this, obj) && eqFirstPage(this, obj) && eqLastPage(this, obj) && eqErrors(this, obj) && eqOkEnabled(this, obj) && eqFormats(this, obj);
		}

		/// <summary>
		/// Two null fields count as equal and one null counts as unequal. This keeps each helper
		/// working for any state it is handed.
		/// </summary>
		private static bool eqFormat(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			PageFormat field1 = o1.getFormat();
			PageFormat field2 = o2.getFormat();
			// Uses the field type's own eq method rather than Equals, so whether two formats match
			// is decided by PageFormat.
			return (field1 == null ? field2 == null : field2 != null && field1.eq(field2));
		}

		private static bool eqWidth(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getWidth();
			System.String field2 = o2.getWidth();
			// Plain string Equals is case-sensitive and ordinal, so " 10" and "10" differ, as do
			// "10" and "10.0".
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqHeight(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getHeight();
			System.String field2 = o2.getHeight();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqOrient(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			RSPageOrient field1 = o1.getOrient();
			RSPageOrient field2 = o2.getOrient();
			return (field1 == null ? field2 == null : field2 != null && field1.eq(field2));
		}

		private static bool eqLeft(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getLeft();
			System.String field2 = o2.getLeft();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqRight(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getRight();
			System.String field2 = o2.getRight();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqTop(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getTop();
			System.String field2 = o2.getTop();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqBottom(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getBottom();
			System.String field2 = o2.getBottom();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqHeader(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getHeader();
			System.String field2 = o2.getHeader();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqFooter(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			System.String field1 = o1.getFooter();
			System.String field2 = o2.getFooter();
			return (field1 == null ? field2 == null : field2 != null && field1.Equals(field2));
		}

		private static bool eqFirstPage(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			bool field1 = o1.getFirstPage();
			bool field2 = o2.getFirstPage();
			// Booleans are compared by value, with no null case to handle.
			return field1 == field2;
		}

		private static bool eqLastPage(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			bool field1 = o1.getLastPage();
			bool field2 = o2.getLastPage();
			return field1 == field2;
		}

		private static bool eqErrors(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			PageSetupErrors field1 = o1.getErrors();
			PageSetupErrors field2 = o2.getErrors();
			return (field1 == null ? field2 == null : field2 != null && field1.eq(field2));
		}

		private static bool eqOkEnabled(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			bool field1 = o1.getOkEnabled();
			bool field2 = o2.getOkEnabled();
			return field1 == field2;
		}

		private static bool eqFormats(PageSetupDialogState o1, PageSetupDialogState o2)
		{
			PageFormatArray field1 = o1.getFormats();
			PageFormatArray field2 = o2.getFormats();
			return (field1 == null ? field2 == null : field2 != null && field1.eq(field2));
		}

		/// <summary>
		/// Produces text such as {format=..., width=8.5, height=11, ...}, listing the fields in
		/// declaration order. The object fields are appended through their own string conversion.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("format=");
			buf.append((System.Object) getFormat());
			buf.append(", ");
			buf.append("width=");
			buf.append(getWidth());
			buf.append(", ");
			buf.append("height=");
			buf.append(getHeight());
			buf.append(", ");
			buf.append("orient=");
			buf.append((System.Object) getOrient());
			buf.append(", ");
			buf.append("left=");
			buf.append(getLeft());
			buf.append(", ");
			buf.append("right=");
			buf.append(getRight());
			buf.append(", ");
			buf.append("top=");
			buf.append(getTop());
			buf.append(", ");
			buf.append("bottom=");
			buf.append(getBottom());
			buf.append(", ");
			buf.append("header=");
			buf.append(getHeader());
			buf.append(", ");
			buf.append("footer=");
			buf.append(getFooter());
			buf.append(", ");
			buf.append("firstPage=");
			buf.append(getFirstPage());
			buf.append(", ");
			buf.append("lastPage=");
			buf.append(getLastPage());
			buf.append(", ");
			buf.append("errors=");
			buf.append((System.Object) getErrors());
			buf.append(", ");
			buf.append("okEnabled=");
			buf.append(getOkEnabled());
			buf.append(", ");
			buf.append("formats=");
			buf.append((System.Object) getFormats());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computed once per instance and cached. Because the setters return new instances with
		/// hash 0, each one computes its own value on first use.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR. This usually
				// keeps swapped values from cancelling out: left "1" with right "2" mixes
				// differently from left "2" with right "1". Plain XOR of the raw hashes would give
				// the same result for both. The unchecked addition wraps on overflow instead of
				// throwing.
				tmp ^= format.GetHashCode() + unchecked((int) 1701724487 ) ;
				// Strings are hashed through StringImpl.hashCode rather than String.GetHashCode. A
				// state's hash therefore comes from that routine, so it stays consistent with the
				// ordinal string comparison in eq.
				tmp ^= StringImpl.hashCode(width) + unchecked((int) -1592165770 ) ;
				tmp ^= StringImpl.hashCode(height) + unchecked((int) 1749473911 ) ;
				tmp ^= orient.GetHashCode() + unchecked((int) 1961882005 ) ;
				tmp ^= StringImpl.hashCode(left) + unchecked((int) -605881001 ) ;
				tmp ^= StringImpl.hashCode(right) + unchecked((int) -1596780852 ) ;
				tmp ^= StringImpl.hashCode(top) + unchecked((int) 1227389445 ) ;
				tmp ^= StringImpl.hashCode(bottom) + unchecked((int) 1587274619 ) ;
				tmp ^= StringImpl.hashCode(header) + unchecked((int) 1749232605 ) ;
				tmp ^= StringImpl.hashCode(footer) + unchecked((int) 1701641963 ) ;
				// The false constant is the bitwise complement of the true constant (~896615951 ==
				// -896615952). Flipping the flag therefore flips every bit of this field's
				// contribution.
				tmp ^= firstPage ? unchecked((int) 896615951 ) : unchecked((int) -896615952 ) ;
				tmp ^= lastPage ? unchecked((int) 1336042389 ) : unchecked((int) -1336042390 ) ;
				tmp ^= errors.GetHashCode() + unchecked((int) 1675868347 ) ;
				// Same complement pairing for okEnabled: ~(-443057547) == 443057546.
				tmp ^= okEnabled ? unchecked((int) -443057547 ) : 443057546 ;
				tmp ^= formats.GetHashCode() + unchecked((int) 1213851660 ) ;
				// A zero result is replaced by TYPE_HASH, because 0 in hash means "not computed".
				// Without this, such a state would recompute its hash on every call.
				hash = tmp != 0 ? tmp : TYPE_HASH;
			}

			return hash;
		}

		/// <summary>
		/// Declared with new, so it hides object's protected MemberwiseClone and is public. The
		/// result of ObjectImpl.clone is not used. The object returned is the base shallow copy,
		/// which shares every field reference and carries over the current cached hash value.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
