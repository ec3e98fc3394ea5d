/*
 * Represents one immutable drawing command as a tagged union of three payloads: a background
 * rectangle, a text run or a line. The create factories store a payload together with an integer
 * tag, and the mk helpers first build the payload from raw coordinates, font or colors and then
 * hand it to the matching create factory. Callers test the tag with an is method before reading
 * the payload through the matching as method, which fails on any other tag. Equality compares tag
 * and payload, and the hash is computed on first use and cached.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SSDrawCmd : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Stored in place of a computed hash that comes out as exactly zero, so that zero keeps its
	/// meaning of "not computed yet".
	/// </summary>
	private const int TYPE_HASH = - 1787836714;

	/// <summary>
	/// Lazily filled by GetHashCode; 0 means the hash has not been computed.
	/// </summary>
	private int hash;

	/// <summary>
	/// Tag of the payload: 0 bgRect, 1 text, 2 line. The constructor is private and only the three
	/// create factories call it, so no other tag value is ever stored.
	/// </summary>
	private readonly int variant;

	private readonly object value;

	/// <summary>
	/// A null payload is rejected here, so every instance carries a payload whose runtime type
	/// matches its tag.
	/// </summary>
	private SSDrawCmd(int variant, object value) : base()
	{
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.ui.compLib.types.SSDrawCmd createBgRect(genrap.ui.compLib.types.DrawBgRect value)
	{
		return new genrap.ui.compLib.types.SSDrawCmd(0, value);
	}

	public static genrap.ui.compLib.types.SSDrawCmd createText(genrap.ui.compLib.types.DrawText value)
	{
		return new genrap.ui.compLib.types.SSDrawCmd(1, value);
	}

	public static genrap.ui.compLib.types.SSDrawCmd createLine(genrap.ui.compLib.types.DrawLine value)
	{
		return new genrap.ui.compLib.types.SSDrawCmd(2, value);
	}

	/// <summary>
	/// The mk helpers build the payload first and then wrap it through the create factory, so they
	/// share the same null check and tag assignment.
	/// </summary>
	public static genrap.ui.compLib.types.SSDrawCmd mkBgRect(genrap.ui.compLib.types.Rect rect, genrap.ui.compLib.types.DrawColor bgColor)
	{
		return genrap.ui.compLib.types.SSDrawCmd.createBgRect(genrap.ui.compLib.types.DrawBgRect.create(rect, bgColor));
	}

	public static genrap.ui.compLib.types.SSDrawCmd mkText(int x, int y, System.String text, genrap.ui.compLib.types.SSFont font)
	{
		return genrap.ui.compLib.types.SSDrawCmd.createText(genrap.ui.compLib.types.DrawText.create(x, y, text, font));
	}

	public static genrap.ui.compLib.types.SSDrawCmd mkLine(int x1, int y1, int x2, int y2, genrap.ui.compLib.types.LineStyle lineStyle, int thickness, genrap.ui.compLib.types.DrawColor color)
	{
		return genrap.ui.compLib.types.SSDrawCmd.createLine(genrap.ui.compLib.types.DrawLine.create(x1, y1, x2, y2, lineStyle, thickness, color));
	}

	public virtual bool isBgRect()
	{
		return this.variant == 0;
	}

	/// <summary>
	/// Fails through ensure when the tag is not 0, so callers must check isBgRect first; the same
	/// rule holds for asText and asLine.
	/// </summary>
	public virtual genrap.ui.compLib.types.DrawBgRect asBgRect()
	{
		schema.runtime.err.SchemaException.ensure(this.isBgRect());
		return ((genrap.ui.compLib.types.DrawBgRect)this.value);
	}

	public virtual bool isText()
	{
		return this.variant == 1;
	}

	public virtual genrap.ui.compLib.types.DrawText asText()
	{
		schema.runtime.err.SchemaException.ensure(this.isText());
		return ((genrap.ui.compLib.types.DrawText)this.value);
	}

	public virtual bool isLine()
	{
		return this.variant == 2;
	}

	public virtual genrap.ui.compLib.types.DrawLine asLine()
	{
		schema.runtime.err.SchemaException.ensure(this.isLine());
		return ((genrap.ui.compLib.types.DrawLine)this.value);
	}

	public virtual void match()
	{
		if (!this.isBgRect() && !this.isText() && !this.isLine()) {
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Reads the payload through the accessor of the current tag and discards it, which checks that
	/// tag and payload agree.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (this.isBgRect()) {
			this.asBgRect();
		}
		else if (this.isText()) {
			this.asText();
		}
		else if (this.isLine()) {
			this.asLine();
		}
		else
			throw ocean.common.Err.errM(this);
	}

	/// <summary>
	/// Wraps the payload's own string in its tag name, for example "text(" + payload + ")" for a
	/// text command.
	/// </summary>
	public override System.String ToString()
	{
		if (this.isBgRect()) {
			return new System.Text.StringBuilder().Append("bgRect(").Append(this.asBgRect()).Append(")").ToString();
		}
		if (this.isText()) {
			return new System.Text.StringBuilder().Append("text(").Append(this.asText()).Append(")").ToString();
		}
		if (this.isLine()) {
			return new System.Text.StringBuilder().Append("line(").Append(this.asLine()).Append(")").ToString();
		}
		throw schema.runtime.err.SchemaException.err();
	}

	public virtual bool eq(genrap.ui.compLib.types.SSDrawCmd obj)
	{
		if (obj == null) {
			return false;
		}
		if (((object)this) == ((object)obj)) {
			return true;
		}
		// Two commands are equal only when both tags match and the payloads are equal by Equals,
		// so a text and a line command are never equal.
		return (this.variant == obj.variant) && ((this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))));
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.SSDrawCmd && this.eq(((genrap.ui.compLib.types.SSDrawCmd)obj)) ? 1 : 0) != 0;
	}

	public override int GetHashCode()
	{
		if (this.hash == 0) {
			// Seeds the hash from the tag: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523 and
			// tag 2 gives 2*(2-79)+1601 = 1447. The payload's hash is then XORed in.
			int hash = (this.variant * (this.variant - 79) + 1601);
			if (this.value != null) {
				object value = this.value;
				hash ^= (!(value is System.String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode(((System.String)value)));
			}
			else
				hash ^= SSDrawCmd.TYPE_HASH;
			this.hash = (hash == 0 ? SSDrawCmd.TYPE_HASH : hash);
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return (base.MemberwiseClone());
	}
}
