/*
 * Immutable triple of int indexes, begIx, endIx and elemIx, compared by value. create and each
 * set* method build a fresh instance through the private constructor. Their ensure(true) calls put
 * no constraint on the values, so nothing here requires begIx to be at most endIx or any index to
 * be non-negative. Equality and hashing both cover all three fields, and the hash is computed once
 * and cached.
 */
extern alias vjsharp;

namespace genrap.geom.search.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextMarker : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so instances come only from create or the setters. hash starts at 0, meaning
		/// not yet computed.
		/// </summary>
		private TextMarker(int begIx, int endIx, int elemIx)
		{
			this.hash = 0;
			this.begIx = begIx;
			this.endIx = endIx;
			this.elemIx = elemIx;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.geom.search.types.TextMarker create(int begIx, int endIx, int elemIx)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.geom.search.types.TextMarker(begIx, endIx, elemIx);
		}

		public virtual int getBegIx()
		{
			return begIx;
		}

		public virtual int getEndIx()
		{
			return endIx;
		}

		public virtual int getElemIx()
		{
			return elemIx;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarker setBegIx(int begIx)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// endIx and elemIx are copied from this instance, and the receiver stays unchanged.
			// setEndIx and setElemIx follow the same pattern for their own field.
			return new genrap.geom.search.types.TextMarker(begIx, this.endIx, this.elemIx);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarker setEndIx(int endIx)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.geom.search.types.TextMarker(this.begIx, endIx, this.elemIx);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarker setElemIx(int elemIx)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.geom.search.types.TextMarker(this.begIx, this.endIx, elemIx);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is genrap.geom.search.types.TextMarker) && eq((genrap.geom.search.types.TextMarker)obj);
		}

		public virtual System.Boolean eq(genrap.geom.search.types.TextMarker obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The fields are compared in declaration order, and the chain stops at the first index
			// that differs.
			return 
				eqBegIx(this, obj) && 
				eqEndIx(this, obj) && 
				eqElemIx(this, obj);
		}

		private static System.Boolean eqBegIx(genrap.geom.search.types.TextMarker o1, genrap.geom.search.types.TextMarker o2)
		{
			int val_0 = o1.getBegIx();
			int val_1 = o2.getBegIx();
			return val_0 == val_1;
		}

		private static System.Boolean eqEndIx(genrap.geom.search.types.TextMarker o1, genrap.geom.search.types.TextMarker o2)
		{
			int val_0 = o1.getEndIx();
			int val_1 = o2.getEndIx();
			return val_0 == val_1;
		}

		private static System.Boolean eqElemIx(genrap.geom.search.types.TextMarker o1, genrap.geom.search.types.TextMarker o2)
		{
			int val_0 = o1.getElemIx();
			int val_1 = o2.getElemIx();
			return val_0 == val_1;
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("{");
			val_0.append("begIx=");
			val_0.append(this.getBegIx());
			val_0.append(", ");
			val_0.append("endIx=");
			val_0.append(this.getEndIx());
			val_0.append(", ");
			val_0.append("elemIx=");
			val_0.append(this.getElemIx());
			val_0.append("}");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// For each index, the index plus a fixed offset is XORed into TYPE_HASH. Adding the
			// offset can overflow for large indexes, and in C#'s default unchecked context the sum
			// wraps rather than throwing.
			if(this.hash == 0)
			{
				int val_0 = TYPE_HASH;
				val_0 = val_0 ^ ((this.begIx) + -1611677309);
				val_0 = val_0 ^ ((this.endIx) + -1608641510);
				val_0 = val_0 ^ ((this.elemIx) + 1669936750);
				// A zero result is replaced by TYPE_HASH, so 0 stays reserved as the not-computed
				// marker.
				this.hash = ((val_0 == 0) ? TYPE_HASH : (val_0));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call's result is discarded. The returned shallow copy carries the
			// same three indexes and cached hash.
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -638956569;

		private int hash;

		private readonly int begIx;

		private readonly int endIx;

		private readonly int elemIx;
	}
}
