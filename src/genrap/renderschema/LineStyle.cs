/*
 * Represents one of four line styles as an immutable value: solid, dotted, dashed and dotdash.
 * Each style is a single shared instance built once in a static field, and the create methods hand
 * out those instances, so callers never construct one themselves. The is-methods, match, ToString,
 * eq and GetHashCode all work from the private variant number, 0 to 3.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LineStyle
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 196834813;
		private static readonly LineStyle CONST_SOLID = new LineStyle(0);
		private static readonly LineStyle CONST_DOTTED = new LineStyle(1);
		private static readonly LineStyle CONST_DASHED = new LineStyle(2);
		private static readonly LineStyle CONST_DOTDASH = new LineStyle(3);
		/// <summary>
		/// Selects the style: 0 is solid, 1 dotted, 2 dashed and 3 dotdash. Every test in the class
		/// compares against these numbers.
		/// </summary>
		private readonly int variant;
		
		private LineStyle(int variant)
		{
			this.variant = variant;
		}
		
		//#region create

		public static LineStyle createSolid()
		{
			return CONST_SOLID;
		}

		public static LineStyle createDotted()
		{
			return CONST_DOTTED;
		}

		public static LineStyle createDashed()
		{
			return CONST_DASHED;
		}

		public static LineStyle createDotdash()
		{
			return CONST_DOTDASH;
		}

		//#endregion

		//#region match

		public virtual void match()
		{
			if (isSolid())
			{
			}
			else if (isDotted())
			{
			}
			else if (isDashed())
			{
			}
			else if (isDotdash())
			{
			}
			else
			{
				// Reached only by a variant outside 0 to 3, and the private constructor is called
				// here only with 0 to 3.
				throw ocean.common.Err.errM(this);
			}
		}

		//#endregion

		//#region is

		public virtual bool isSolid()
		{
			return variant == 0 ? true : false;
		}

		public virtual bool isDotted()
		{
			return variant == 1 ? true : false;
		}

		public virtual bool isDashed()
		{
			return variant == 2 ? true : false;
		}

		public virtual bool isDotdash()
		{
			return variant == 3 ? true : false;
		}

		//#endregion

		//#region toString

		public override String ToString()
		{
			if (isSolid())
			{
				return "solid";
			}
			else if (isDotted())
			{
				return "dotted";
			}
			else if (isDashed())
			{
				return "dashed";
			}
			else if (isDotdash())
			{
				return "dotdash";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}

		//#endregion

		//#region eq

		public virtual bool eq(LineStyle obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Compares variants rather than references, so two LineStyle objects with the same
			// variant count as equal.
			return variant == obj.variant ? true : false;
		}

		//#endregion

		//#region hash

		public override bool Equals(System.Object obj)
		{
			return obj is LineStyle && eq((LineStyle)obj) ? true : false;
		}

		public override int GetHashCode()
		{
			// The XOR binds after the addition. Solid gives (0 * -79 + 1601) ^ TYPE_HASH, dotted
			// 1523 ^ TYPE_HASH, dashed 1447 ^ TYPE_HASH and dotdash 1373 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.LineStyle res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.LineStyle)base.MemberwiseClone();
			return res;
		}
		//#endregion
	}
}
