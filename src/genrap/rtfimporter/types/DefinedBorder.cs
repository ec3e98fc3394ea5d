/*
 * Models a closed set of five border positions: top, bottom, left, right and between. Each
 * position is a single preallocated instance identified by an integer variant from 0 to 4. The
 * create methods return these constants rather than new objects, while eq and Equals compare by
 * variant. match, the is methods and ToString all branch on the variant. match and ToString throw
 * for any variant outside 0 to 4.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefinedBorder : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1153334411;
		private static readonly DefinedBorder CONST_TOP = new DefinedBorder(0);
		private static readonly DefinedBorder CONST_BOTTOM = new DefinedBorder(1);
		private static readonly DefinedBorder CONST_LEFT = new DefinedBorder(2);
		private static readonly DefinedBorder CONST_RIGHT = new DefinedBorder(3);
		private static readonly DefinedBorder CONST_BETWEEN = new DefinedBorder(4);
		/// <summary>
		/// The numbering is 0 top, 1 bottom, 2 left, 3 right and 4 between; the is methods and
		/// ToString depend on it.
		/// </summary>
		private readonly int variant;
		
		private DefinedBorder(int variant)
		{
			this.variant = variant;
		}
		
		public static DefinedBorder createTop()
		{
			return CONST_TOP;
		}
		
		public static DefinedBorder createBottom()
		{
			return CONST_BOTTOM;
		}
		
		public static DefinedBorder createLeft()
		{
			return CONST_LEFT;
		}
		
		public static DefinedBorder createRight()
		{
			return CONST_RIGHT;
		}
		
		public static DefinedBorder createBetween()
		{
			return CONST_BETWEEN;
		}
		
		/// <summary>
		/// Checks only the variant. Each recognised case does nothing, and any other variant throws
		/// through ocean.common.Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isTop())
			{
			}
			else if (isBottom())
			{
			}
			else if (isLeft())
			{
			}
			else if (isRight())
			{
			}
			else if (isBetween())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isTop()
		{
			return variant == 0;
		}
		
		public virtual bool isBottom()
		{
			return variant == 1;
		}
		
		public virtual bool isLeft()
		{
			return variant == 2;
		}
		
		public virtual bool isRight()
		{
			return variant == 3;
		}
		
		public virtual bool isBetween()
		{
			return variant == 4;
		}
		
		public override System.String ToString()
		{
			if (isTop())
				return "top";
			if (isBottom())
				return "bottom";
			if (isLeft())
				return "left";
			if (isRight())
				return "right";
			if (isBetween())
				return "between";
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(DefinedBorder obj)
		{
			if (obj == null)
				return false;
			// Compares variants only, so a copy made by MemberwiseClone counts as equal to its
			// constant.
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is DefinedBorder && eq((DefinedBorder) obj);
		}
		
		public override int GetHashCode()
		{
			// Because + binds before ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH. The inner
			// part is 1601, 1523, 1447, 1373 and 1301 for variants 0 to 4, so the five hashes are
			// distinct.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
