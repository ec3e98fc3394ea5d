/*
 * Immutable piece of text at an integer (x, y) position, paired with an SSFont. create and the
 * text and font setters reject null, while the coordinate checks accept any integer. Setters
 * return new instances, eq compares all four fields in order x, y, text, font, and the hash is
 * computed once and cached.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawText : ImmObject
{
	private const int TYPE_HASH = -762246991;
	private int hash;
	private readonly int x;
	private readonly int y;
	/// <summary>
	/// Must be non-null but may be empty, since create checks only for null.
	/// </summary>
	private readonly String text;
	private readonly SSFont font;
	/// <summary>
	/// Private, so text and font are non-null in every instance reached through create or a setter.
	/// </summary>
	private DrawText(int x, int y, String text, SSFont font)
	{
		hash = 0;
		this.x = x;
		this.y = y;
		this.text = text;
		this.font = font;
	}
	public static DrawText create(int x, int y, String text, SSFont font)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(text != null);
		schema.runtime.err.SchemaException.ensure(font != null);
		return new DrawText(x, y, text, font);
	}
	public virtual int getX()
	{
		return x;
	}
	public virtual int getY()
	{
		return y;
	}
	public virtual String getText()
	{
		return text;
	}
	public virtual SSFont getFont()
	{
		return font;
	}
	public virtual DrawText setX(int x)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawText(x, y, text, font);
	}
	public virtual DrawText setY(int y)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawText(x, y, text, font);
	}
	public virtual DrawText setText(String text)
	{
		schema.runtime.err.SchemaException.ensure(text != null);
		return new DrawText(x, y, text, font);
	}
	public virtual DrawText setFont(SSFont font)
	{
		schema.runtime.err.SchemaException.ensure(font != null);
		return new DrawText(x, y, text, font);
	}
	public override bool Equals(Object obj)
	{
		return (obj is DrawText) && eq((DrawText)obj);
	}
	public virtual bool eq(DrawText obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqX(this, obj) && eqY(this, obj) && eqText(this, obj) && eqFont(this, obj);
	}
	private static bool eqX(DrawText o1, DrawText o2)
	{
		int v1 = o1.getX();
		int v2 = o2.getX();
		return v1 == v2;
	}
	private static bool eqY(DrawText o1, DrawText o2)
	{
		int v1 = o1.getY();
		int v2 = o2.getY();
		return v1 == v2;
	}
	private static bool eqText(DrawText o1, DrawText o2)
	{
		String v1 = o1.getText();
		String v2 = o2.getText();
		// System string equality is ordinal and case-sensitive, so "Label" and "label" give
		// different DrawText values.
		return v1 == null ? v2 == null : v2 != null&&v1.Equals(v2);
	}
	private static bool eqFont(DrawText o1, DrawText o2)
	{
		SSFont v1 = o1.getFont();
		SSFont v2 = o2.getFont();
		// Fonts compare through SSFont.eq, so two distinct font objects that SSFont.eq treats as
		// equal count as the same.
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("x=");
		// For x=3, y=4 and text Hi the output is {x=3, y=4, text=Hi, font=...}; the text is
		// written without quotes.
		sb.append(getX());
		sb.append(", ");
		sb.append("y=");
		sb.append(getY());
		sb.append(", ");
		sb.append("text=");
		sb.append(getText());
		sb.append(", ");
		sb.append("font=");
		sb.append(getFont());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= x+-874699480;
			h ^= y+-874699479;
			// text and font are used without null checks, relying on the construction rules; each
			// field's value plus its own offset is XORed in.
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text)+-605642115;
			h ^= font.GetHashCode()+-606049889;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
