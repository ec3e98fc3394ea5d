/*
 * Holds an immutable pair of doubles, width and height. Instances come only from create, and
 * setWidth or setHeight return a new PaperSize with one field replaced, leaving the original
 * unchanged. Equality compares both fields with ==, and the hash is computed on first use and then
 * cached.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PaperSize : ImmObject
	{
		private const int TYPE_HASH = - 1992958067;
		
		/// <summary>
		/// Cached hash, filled on first use; 0 means empty.
		/// </summary>
		private int hash;
		
		private readonly double width;
		
		private readonly double height;
		
		private PaperSize(double width, double height)
		{
			hash = 0;
			
			this.width = width;
			this.height = height;
		}
		
		public static PaperSize create(double width, double height)
		{
			// Both checks are constant true, so any double is accepted, including negative values,
			// zero and NaN.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PaperSize(width, height);
		}
		
		public virtual double getWidth()
		{
			return width;
		}
		
		public virtual double getHeight()
		{
			return height;
		}
		
		/// <summary>
		/// The result is a new instance with the new width and the current height; this object
		/// keeps its old width.
		/// </summary>
		public virtual PaperSize setWidth(double width)
		{
			SchemaException.ensure(true);
			return new PaperSize(width, height);
		}
		
		public virtual PaperSize setHeight(double height)
		{
			SchemaException.ensure(true);
			return new PaperSize(width, height);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PaperSize && eq((PaperSize) obj);
		}
		
		public virtual bool eq(PaperSize obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (PaperSize) obj)
			{
				return true;
			}
			// Doubles are compared with ==, so a NaN field makes two separate instances unequal,
			// while 0.0 and -0.0 compare equal.
			if (eqWidth(this, obj) && eqHeight(this, obj))
			{
				return true;
			}
			
			return false;
		}
		
		private static bool eqWidth(PaperSize o1, PaperSize o2)
		{
			double w1 = o1.getWidth();
			double w2 = o2.getWidth();
			return w1 == w2;
		}
		
		private static bool eqHeight(PaperSize o1, PaperSize o2)
		{
			double h1 = o1.getHeight();
			double h2 = o2.getHeight();
			return h1 == h2;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			
			sb.append("width=");
			sb.append(getWidth());
			sb.append(", ");
			
			sb.append("height=");
			sb.append(getHeight());
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int newHash = TYPE_HASH;
				// Each field mixes its value and the value scaled by -2147483648.0 through
				// Utilities.doubleToInt, then adds its own constant so that width and height are
				// offset differently.
				newHash ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(width) ^ com.ms.vjsharp.util.Utilities.doubleToInt(width * -2147483648.0)) + - 1592165770);
				newHash ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(height) ^ com.ms.vjsharp.util.Utilities.doubleToInt(height * -2147483648.0)) + 1749473911);
				// A zero result is replaced by TYPE_HASH because hash == 0 marks the cache as
				// empty.
				return hash = newHash == 0?TYPE_HASH:newHash;
			}
			else
			{
				return hash;
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
