/*
 * Stores one Bezier path segment as an immutable pair of a Coords list and a PathSegmentType.
 * create and both set methods reject a null part, and each set returns a new segment. eq compares
 * both parts through their own eq, and GetHashCode mixes the two part hashes into a value it
 * caches.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BezierPathSegment : ImmObject
	{
		private void InitBlock()
		{
			hash = 0;
		}

		/// <summary>
		/// Seed for the hash, and also its replacement whenever the mixing would give zero.
		/// </summary>
		private const int TYPE_HASH = 441632463;

		private int hash;

		private readonly Coords coords;

		private readonly PathSegmentType type;

		private BezierPathSegment(Coords coords, PathSegmentType type)
		{
			InitBlock();

			this.coords = coords;
			this.type = type;
		}

		public static BezierPathSegment create(Coords coords, PathSegmentType type)
		{
			SchemaException.ensure(coords != null);
			SchemaException.ensure(type != null);
			return new BezierPathSegment(coords, type);
		}

		public virtual Coords getCoords() { return coords; }

		public virtual PathSegmentType getType() { return type; }

		public virtual BezierPathSegment setCoords(Coords coords)
		{
			SchemaException.ensure(coords != null);
			return new BezierPathSegment(coords, type);
		}

		public virtual BezierPathSegment setType(PathSegmentType type)
		{
			SchemaException.ensure(type != null);
			return new BezierPathSegment(coords, type);
		}

		public override bool Equals(object obj)
		{
			return obj is BezierPathSegment && eq((BezierPathSegment)obj);
		}

		/// <summary>
		/// Null is unequal and the same reference is equal; otherwise coords are compared first,
		/// and type is compared only if the coords match.
		/// </summary>
		public virtual bool eq(BezierPathSegment obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				return eqCoords(this, obj) && eqType(this, obj);
			}
		}

		/// <summary>
		/// Both null counts as equal and exactly one null as unequal; otherwise Coords.eq compares
		/// the backing lists.
		/// </summary>
		private static bool eqCoords(BezierPathSegment o1, BezierPathSegment o2)
		{
			Coords a = o1.getCoords();
			Coords b = o2.getCoords();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		private static bool eqType(BezierPathSegment o1, BezierPathSegment o2)
		{
			PathSegmentType a = o1.getType();
			PathSegmentType b = o2.getType();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null || !a.eq(b) ? false : true;
			}
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("coords=");
			buf.append((object)getCoords());
			buf.append(", ");
			buf.append("type=");
			buf.append((object)getType());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Xors each part's hash, shifted by a fixed offset, into the seed; both parts are read
		/// without a null check, which create and the set methods make possible by rejecting null.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				res ^= coords.GetHashCode() + 1615752558;
				res ^= type.GetHashCode() + -605623158;
				// A zero result becomes TYPE_HASH, so the stored hash is never the zero that marks
				// the cache as empty, and the work is done only once.
				hash = res != 0 ? res : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
