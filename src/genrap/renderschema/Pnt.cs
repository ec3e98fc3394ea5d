/*
 * Stores a point as an immutable pair of long coordinates. create and the set methods always
 * return a new Pnt, so the only field that changes after construction is the cached hash. Equality
 * compares x and y, and the hash is built from both and computed on first use.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Pnt
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 80406;
		/// <summary>
		/// Cached hash code; stays 0 until GetHashCode first computes it.
		/// </summary>
		private int hash;
		private readonly long x;
		private readonly long y;
		
		//#region <init>

		private Pnt(long x, long y)
		{
			// A fresh instance starts with no cached hash, so setX and setY never carry over the
			// source point's value.
			hash = 0;
			this.x = x;
			this.y = y;
		}
		
		//#endregion

		//#region create

		public static genrap.renderschema.Pnt create(long x, long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.Pnt(x, y);
		}

		#region set
		
		public virtual long getX()
		{
			return x;
		}
		
		public virtual long getY()
		{
			return y;
		}
		
		public virtual genrap.renderschema.Pnt setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.Pnt(x, y);
		}
		
		public virtual genrap.renderschema.Pnt setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.Pnt(x, y);
		}

		#endregion

		//#endregion

		//#region eq

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.Pnt
				&& eq((genrap.renderschema.Pnt)obj)
					? true : false;
		}
		
		public override int GetHashCode()
		{
			// Zero marks a hash that is not yet computed, so a point whose hash works out to 0 is
			// recomputed on each call.
			if (hash == 0)
			{
				// Mixes both coordinates by multiplying by 31, and long.GetHashCode folds the high
				// and low 32 bits together. For (0, 0) it gives 80406 * 961 = 77270166.
				hash = (TYPE_HASH * 31 + x.GetHashCode()) * 31 + y.GetHashCode();
			}
			return hash;
		}

		public virtual bool eq(genrap.renderschema.Pnt obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An identical reference means equal without reading the coordinates.
			if (this == obj)
			{
				return true;
			}
			return  
				eqX(this, obj) && 
					eqY(this, obj)
								? true : false;
		}
		
		private static bool eqX(genrap.renderschema.Pnt o1, genrap.renderschema.Pnt o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2 ? true : false;
		}
		
		private static bool eqY(genrap.renderschema.Pnt o1, genrap.renderschema.Pnt o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2 ? true : false;
		}

		//#endregion

		//#region toString

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("x=");
			// A point at (3, 4) prints as {x=3, y=4}.
			buf.append("" + (getX()));
			buf.append(", ");
			buf.append("y=");
			buf.append("" + (getY()));
			buf.append("}");
			return buf.ToString();
		}

		#region hash
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.Pnt res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.Pnt)base.MemberwiseClone();
			return res;
		}
		#endregion
		
		//#endregion
	}
}
