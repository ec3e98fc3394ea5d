/*
 * Holds an immutable 2D point of two doubles, x and y, built through create; setX and setY return
 * a new Pnt rather than changing this one. Equality compares both coordinates with ==, and the
 * hash is cached after first use.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Pnt : ImmObject
	{
		private const int TYPE_HASH = 80406;
		
		private int hash;
		
		private readonly double x;
		
		private readonly double y;
		
		private Pnt(double x, double y)
		{
			hash = 0;
			
			this.x = x;
			this.y = y;
		}
		
		public static Pnt create(double x, double y)
		{
			// These checks are constant true, so any coordinates are accepted, including NaN and
			// infinities.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Pnt(x, y);
		}
		
		public virtual double getX()
		{
			return x;
		}
		
		public virtual double getY()
		{
			return y;
		}
		
		/// <summary>
		/// Returns a new point with the new x and the current y.
		/// </summary>
		public virtual Pnt setX(double x)
		{
			SchemaException.ensure(true);
			return new Pnt(x, y);
		}
		
		public virtual Pnt setY(double y)
		{
			SchemaException.ensure(true);
			return new Pnt(x, y);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is Pnt && eq((Pnt) obj);
		}
		
		public virtual bool eq(Pnt obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (Pnt) obj)
			{
				return true;
			}
			// Because of ==, a NaN coordinate never matches another instance, even one with the
			// same fields; only the reference check above makes such a point equal to itself.
			if (eqX(this, obj) && eqY(this, obj))
			{
				return true;
			}
			
			return false;
		}
		
		private static bool eqX(Pnt o1, Pnt o2)
		{
			double x1 = o1.getX();
			double x2 = o2.getX();
			return x1 == x2;
		}
		
		private static bool eqY(Pnt o1, Pnt o2)
		{
			double y1 = o1.getY();
			double y2 = o2.getY();
			return y1 == y2;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			
			sb.append("y=");
			sb.append(getY());
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int newHash = TYPE_HASH;
				// The x and y constants differ by one, so the two terms are offset differently and
				// swapping the coordinates does not just reorder the same two XOR terms.
				newHash ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(x) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x * -2147483648.0)) + - 874699480);
				newHash ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(y) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y * -2147483648.0)) + - 874699479);
				// Zero is mapped to TYPE_HASH so that 0 stays the cache-empty marker.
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
