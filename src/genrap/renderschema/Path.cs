/*
 * Describes a drawable path as an immutable value: a long x and y, a bounding Rect and a
 * PathSegments list. create and the four set methods check that bounds and segments are not null
 * and always build a fresh Path, so a change never touches an existing instance. eq compares the
 * four fields in turn. GetHashCode computes a hash from x and y only and caches it in the one
 * mutable field.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Path
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2480197;
		/// <summary>
		/// Caches the value computed by GetHashCode; 0 until first computed.
		/// </summary>
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly genrap.renderschema.Rect bounds;
		private readonly genrap.renderschema.PathSegments segments;
		
		//#region <init>

		private Path(long x, long y, genrap.renderschema.Rect bounds, genrap.renderschema.PathSegments segments)
		{
			// Every new Path starts with an empty hash cache, including one returned by a set
			// method, because its fields may differ from the source.
			hash = 0;
			this.x = x;
			this.y = y;
			this.bounds = bounds;
			this.segments = segments;
		}
		
		//#endregion

		//#region create

		public static genrap.renderschema.Path create(long x, long y, genrap.renderschema.Rect bounds, genrap.renderschema.PathSegments segments)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			// Only bounds and segments are checked; x and y accept any long.
			schema.runtime.err.SchemaException.ensure(bounds != null);
			schema.runtime.err.SchemaException.ensure(segments != null);
			return new genrap.renderschema.Path(x, y, bounds, segments);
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
		
		public virtual genrap.renderschema.Rect getBounds()
		{
			return bounds;
		}
		
		public virtual genrap.renderschema.PathSegments getSegments()
		{
			return segments;
		}
		
		public virtual genrap.renderschema.Path setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.Path(x, y, bounds, segments);
		}
		
		public virtual genrap.renderschema.Path setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.renderschema.Path(x, y, bounds, segments);
		}
		
		public virtual genrap.renderschema.Path setBounds(genrap.renderschema.Rect bounds)
		{
			schema.runtime.err.SchemaException.ensure(bounds != null);
			return new genrap.renderschema.Path(x, y, bounds, segments);
		}
		
		public virtual genrap.renderschema.Path setSegments(genrap.renderschema.PathSegments segments)
		{
			schema.runtime.err.SchemaException.ensure(segments != null);
			return new genrap.renderschema.Path(x, y, bounds, segments);
		}

		#endregion

		//#endregion

		//#region eq

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.Path
				&& eq((genrap.renderschema.Path)obj)
					? true : false;
		}
		
		public override int GetHashCode()
		{
			// Zero marks a hash that is not yet computed, so a result of exactly 0 is computed
			// again on each call.
			if (hash == 0)
			{
				// The multiplications overflow int for ordinary input and must wrap. For x = 0 and
				// y = 0 the result is TYPE_HASH * 961 = 2383469317, which wraps to -1911497979.
				unchecked
				{
					// Each long is folded to 32 bits by XOR-ing its high half onto its low half.
					// Bounds and segments do not enter the hash, and paths equal under eq share x
					// and y, so they share this hash.
					int h = TYPE_HASH;
					h = 31 * h + (int)(x ^ (x >> 32));
					h = 31 * h + (int)(y ^ (y >> 32));
					hash = h;
				}
			}
			return hash;
		}
		
		public virtual bool eq(genrap.renderschema.Path obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference short-cuts the field comparisons.
			if (this == obj)
			{
				return true;
			}
			return  
				eqX(this, obj) && 
					eqY(this, obj) && 
						eqBounds(this, obj) && 
							eqSegments(this, obj)
								? true : false;
		}
		
		private static bool eqX(genrap.renderschema.Path o1, genrap.renderschema.Path o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2 ? true : false;
		}
		
		private static bool eqY(genrap.renderschema.Path o1, genrap.renderschema.Path o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2 ? true : false;
		}
		
		private static bool eqBounds(genrap.renderschema.Path o1, genrap.renderschema.Path o2)
		{
			genrap.renderschema.Rect v1 = o1.getBounds();
			genrap.renderschema.Rect v2 = o2.getBounds();
			// Null-safe on both sides: two null bounds count as equal and one null side as
			// unequal, although create and setBounds refuse null.
			return 
				v1 == null 
					? v2 == null 
						: v2 != null && v1.eq(v2)
							? true : false;
		}
		
		private static bool eqSegments(genrap.renderschema.Path o1, genrap.renderschema.Path o2)
		{
			genrap.renderschema.PathSegments v1 = o1.getSegments();
			genrap.renderschema.PathSegments v2 = o2.getSegments();
			return 
				v1 == null 
					? v2 == null 
						: v2 != null && v1.eq(v2)
							? true : false;
		}

		//#endregion

		//#region toString

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("x=");
			buf.append("" + (getX()));
			buf.append(", ");
			buf.append("y=");
			buf.append("" + (getY()));
			buf.append(", ");
			buf.append("bounds=");
			buf.append("" + (getBounds()));
			buf.append(", ");
			buf.append("segments=");
			buf.append("" + (getSegments()));
			buf.append("}");
			return buf.ToString();
		}

		#region hash
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.Path res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.Path)base.MemberwiseClone();
			return res;
		}
		#endregion
		
		//#endregion
	}
}
