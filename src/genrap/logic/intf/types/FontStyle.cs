#pragma warning disable 108
#pragma warning disable 162
namespace genrap.logic.intf.types {
	using System;
	/// <remarks>
	/// * <em>
	/// * GENERATED FILE. Do NOT change it manually, use ocean sources instead
	/// * Source: identObj.txt
	/// * Project name: $Name$
	/// * Project archive: $Archive$
	/// * Project revision: $Revision$
	/// * This file can be opened and readed by: OCEAN 2.x, OCEAN 3.x, OCEAN 4.x
	/// </em>
	/// *
	/// * <p>
	/// *  Creates a new FontStyle constant
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FontStyle
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into every hash so that a FontStyle and another type built on the same variant
		/// number still hash differently.
		/// </summary>
		private const int TYPE_HASH = 453024386;
		
		/// <summary>
		/// The four variants are shared singletons, so the factories never allocate and reference
		/// comparison of two equal styles also holds.
		/// </summary>
		private static readonly FontStyle CONST_NORMAL = new FontStyle(0);
		
		private static readonly FontStyle CONST_ITALIC = new FontStyle(1);
		
		private static readonly FontStyle CONST_BOLD = new FontStyle(2);
		
		private static readonly FontStyle CONST_BOLDITALIC = new FontStyle(3);
		
		private readonly int variant;
		/// <summary>
		/// Private, so only the four constants below can exist and variant is always in the range 0
		/// to 3.
		/// </summary>
		FontStyle(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FontStyle constant
		/// *  return FontStyle - constant value
		/// </p>
		/// </summary>
		public static FontStyle createNormal()
		{
			return CONST_NORMAL;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FontStyle constant
		/// *  return FontStyle - constant value
		/// </p>
		/// </summary>
		public static FontStyle createItalic()
		{
			return CONST_ITALIC;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FontStyle constant
		/// *  return FontStyle - constant value
		/// </p>
		/// </summary>
		public static FontStyle createBold()
		{
			return CONST_BOLD;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FontStyle constant
		/// *  return FontStyle - constant value
		/// </p>
		/// </summary>
		public static FontStyle createBoldItalic()
		{
			return CONST_BOLDITALIC;
		}
		/// <summary>
		/// * <p>
		/// *  Matches variants of the object {@link FontStyle}
		/// </p>
		/// </summary>
		public virtual void match()
		{
			// Each variant in turn is tested, and the error at the end can only be reached if
			// variant lies outside 0 to 3.
			if (isNormal())
			{
			}
			// ok
			else if (!isNormal())
			{
				if (isItalic())
				{
				}
				// ok
				else if (!isItalic())
				{
					if (isBold())
					{
					}
					// ok
					else if (!isBold())
					{
						if (isBoldItalic())
						{
						}
						// ok
						else if (!isBoldItalic())
						{
							throw ocean.common.Err.errM((schema.runtime.datatypes.ImmObject)this);
						}
					}
				}
			}
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isNormal() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isNormal()
		{
			return (variant == 0) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isItalic() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isItalic()
		{
			return (variant == 1) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isBold() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isBold()
		{
			return (variant == 2) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isBoldItalic() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isBoldItalic()
		{
			return (variant == 3) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			// The branches follow the variant order, and the final throw can be reached only if a
			// variant outside 0 to 3 is ever created.
			if (isNormal())
				return "normal";
			else if (isItalic())
				return "italic";
			else if (isBold())
				return "bold";
			else if (isBoldItalic())
				return "boldItalic";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// * <p>
		/// * The equality testing.
		/// * = class FontStyle is an optimization of the schema class FontStyleType
		/// *
		/// * </p>
		/// </summary>
		public virtual bool eq(FontStyle obj)
		{
			if (obj == null)
				return false;
			// Equality is decided by variant alone, because no other state exists.
			return (variant == obj.variant) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Is the given object equal to the current object?
		/// *  param java.lang.Object - the given object
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (((obj is FontStyle)) && eq((FontStyle)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{
			// Worked example: italic has variant 1, so 1 * (1 - 79) + 1601 = 1523, which is then
			// XORed with TYPE_HASH.
			int hash = variant;
			
			hash = (hash * (hash - 79) + 1601) ^ TYPE_HASH;
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags((1 | 4 | 32768 | 4194304))]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Called for the runtime's clone checks before the shallow copy below is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
