/*
 * Holds an immutable set of formatting state with value equality: an optional font size, a table
 * flag, and optional text and table style objects. Each set method copies the other three fields
 * into a new Context, so callers must keep the returned object. eq compares the fields in
 * declaration order, treats two nulls as equal, and defers to the style objects' own eq methods.
 * GetHashCode mixes the same four fields and caches the result in the one field that is not
 * readonly.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class Context : ImmObject
{
	/// <summary>
	/// Seed for GetHashCode. It also replaces a computed sum of 0, so after the first computation
	/// the cache holds a non-zero value.
	/// </summary>
	private const Int32 TYPE_HASH = -1678783089  ;


	/// <summary>
	/// Cached hash, where 0 means not yet computed. GetHashCode fills it lazily, and
	/// MemberwiseClone copies it along with the other fields.
	/// </summary>
	private Int32 hash = 0;

	/// <summary>
	/// Boxed integer that may be null, meaning no font size was given; eqFontSize and GetHashCode
	/// both test for that case explicitly.
	/// </summary>
	private readonly java.lang.Integer fontSize;
	private readonly Boolean table;
	private readonly TextContext textStyle;
	private readonly TableContext tableStyle;

	private Context(java.lang.Integer fontSize, Boolean table, TextContext textStyle, TableContext tableStyle)
	{
		this.fontSize = fontSize;
		this.table = table;
		this.textStyle = textStyle;
		this.tableStyle = tableStyle;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static Context create(java.lang.Integer fontSizeOrNull, Boolean table, TextContext textStyleOrNull, TableContext tableStyleOrNull)
	{
		// Nothing is validated here: the ensure call receives the constant true, and the three
		// OrNull parameters may each be null.
		SchemaException.ensure(true);
		return new Context(fontSizeOrNull, table, textStyleOrNull, tableStyleOrNull);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual java.lang.Integer tryGetFontSize()
	{
		return fontSize;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean getTable()
	{
		return table;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual TextContext tryGetTextStyle()
	{
		return textStyle;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual TableContext tryGetTableStyle()
	{
		return tableStyle;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Context setFontSize(java.lang.Integer fontSizeOrNull)
	{
		// Returns a new Context rather than changing this one; the textStyle and tableStyle
		// references are shared with the original, not duplicated.
		return new Context(fontSizeOrNull, table, textStyle, tableStyle);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Context setTable(Boolean table)
	{
		SchemaException.ensure(true);
		return new Context(fontSize, table, textStyle, tableStyle);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Context setTextStyle(TextContext textStyleOrNull)
	{
		return new Context(fontSize, table, textStyleOrNull, tableStyle);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Context setTableStyle(TableContext tableStyleOrNull)
	{
		return new Context(fontSize, table, textStyle, tableStyleOrNull);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is Context && eq((Context)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(Context obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The && chain stops at the first differing field, so the style eq methods run only when
		// font size and table flag already match.
		return
			eqFontSize(this, obj) &&
			eqTable(this, obj) &&
			eqTextStyle(this, obj) &&
			eqTableStyle(this, obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqFontSize(Context o1, Context o2)
	{
		java.lang.Integer a = o1.tryGetFontSize();
		java.lang.Integer b = o2.tryGetFontSize();
		// Two nulls are equal and null against a value is unequal. Two values compare with
		// Integer.Equals, so by numeric value rather than by reference.
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			return a.Equals(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqTable(Context o1, Context o2)
	{
		Boolean a = o1.getTable();
		Boolean b = o2.getTable();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqTextStyle(Context o1, Context o2)
	{
		TextContext a = o1.tryGetTextStyle();
		TextContext b = o2.tryGetTextStyle();
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			// Style equality follows TextContext.eq, and eqTableStyle below likewise follows
			// TableContext.eq.
			return a.eq(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqTableStyle(Context o1, Context o2)
	{
		TableContext a = o1.tryGetTableStyle();
		TableContext b = o2.tryGetTableStyle();
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			return a.eq(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("fontSize=");
		buf.append((Object)tryGetFontSize());
		buf.append(", ");
		buf.append("table=");
		buf.append(getTable());
		buf.append(", ");
		buf.append("textStyle=");
		buf.append((Object)tryGetTextStyle());
		buf.append(", ");
		buf.append("tableStyle=");
		buf.append((Object)tryGetTableStyle());
		buf.append("}");
		return buf.ToString();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		//cache hash
		if (hash == 0)
		{
			Int32 sum = TYPE_HASH;
			// A null field contributes only its constant, while a non-null one contributes its
			// hash plus that constant.
			sum = sum ^ (fontSize != null ? (fontSize.GetHashCode() + -1133783488) : -1133783488);
			// -1595176834 is ~1595176833, so flipping table complements every bit of the sum,
			// unless the zero substitution below applies.
			sum = sum ^ (table ? -1595176834 : 1595176833);
			sum = sum ^ (textStyle != null ? (textStyle.GetHashCode() + -284913356) : -284913356);
			sum = sum ^ (tableStyle != null ? (tableStyle.GetHashCode() + 684999635) : 684999635);
			// A sum of 0 would look uncomputed and be recomputed on every call, so TYPE_HASH is
			// stored instead.
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		// base.MemberwiseClone makes a shallow copy: the style objects are shared and the cached
		// hash is carried over, which stays valid because the copied fields are equal.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

} //namespace
