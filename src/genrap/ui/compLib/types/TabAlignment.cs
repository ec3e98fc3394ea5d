/*
 * Represents a tab-strip side as one of four fixed values: bottom, left, right or top. Each value
 * is a static singleton, and the create methods hand out those singletons. Equality, hashing and
 * ToString are all driven by the integer tag.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TabAlignment : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 1440812526;

	/// <summary>
	/// Only these four instances exist because the constructor is private, so each variant is a
	/// single object.
	/// </summary>
	private static readonly genrap.ui.compLib.types.TabAlignment CONST_BOTTOM = new genrap.ui.compLib.types.TabAlignment(0);

	private static readonly genrap.ui.compLib.types.TabAlignment CONST_LEFT = new genrap.ui.compLib.types.TabAlignment(1);

	private static readonly genrap.ui.compLib.types.TabAlignment CONST_RIGHT = new genrap.ui.compLib.types.TabAlignment(2);

	private static readonly genrap.ui.compLib.types.TabAlignment CONST_TOP = new genrap.ui.compLib.types.TabAlignment(3);

	private readonly int variant;

	private TabAlignment(int variant) : base()
	{
		this.variant = variant;
	}

	public static genrap.ui.compLib.types.TabAlignment createBottom()
	{
		return genrap.ui.compLib.types.TabAlignment.CONST_BOTTOM;
	}

	public static genrap.ui.compLib.types.TabAlignment createLeft()
	{
		return genrap.ui.compLib.types.TabAlignment.CONST_LEFT;
	}

	public static genrap.ui.compLib.types.TabAlignment createRight()
	{
		return genrap.ui.compLib.types.TabAlignment.CONST_RIGHT;
	}

	public static genrap.ui.compLib.types.TabAlignment createTop()
	{
		return genrap.ui.compLib.types.TabAlignment.CONST_TOP;
	}

	/// <summary>
	/// Throws through ocean.common.Err.errM when the tag is none of the four known values.
	/// </summary>
	public virtual void match()
	{
		if (!this.isBottom() && !this.isLeft() && !this.isRight() && !this.isTop()) {
			throw ocean.common.Err.errM(this);
		}
	}

	public virtual bool isBottom()
	{
		return this.variant == 0;
	}

	public virtual bool isLeft()
	{
		return this.variant == 1;
	}

	public virtual bool isRight()
	{
		return this.variant == 2;
	}

	public virtual bool isTop()
	{
		return this.variant == 3;
	}

	public override System.String ToString()
	{
		if (this.isBottom()) {
			return "bottom";
		}
		if (this.isLeft()) {
			return "left";
		}
		if (this.isRight()) {
			return "right";
		}
		if (this.isTop()) {
			return "top";
		}
		throw schema.runtime.err.SchemaException.err();
	}

	/// <summary>
	/// Compares tags only, with no reference shortcut. Reference equality would give the same
	/// answer anyway, because each variant has a single instance.
	/// </summary>
	public virtual bool eq(genrap.ui.compLib.types.TabAlignment obj)
	{
		if (obj == null) {
			return false;
		}
		return (this.variant == obj.variant);
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.TabAlignment && this.eq(((genrap.ui.compLib.types.TabAlignment)obj)) ? 1 : 0) != 0;
	}

	public override int GetHashCode()
	{
		// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
		// Bottom seeds 1601, left 1523, right 1447 and top 3*(3-79)+1601 = 1373 before the XOR.
		// The result is not cached.
		return (this.variant * (this.variant - 79) + 1601 ^ genrap.ui.compLib.types.TabAlignment.TYPE_HASH);
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return (base.MemberwiseClone());
	}
}
