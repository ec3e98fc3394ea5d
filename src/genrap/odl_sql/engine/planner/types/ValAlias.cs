/*
 * Holds an immutable pairing of a value-reference string with a ColWithType. Instances come only
 * from create, and setValref or setColAlias each return a new instance with that field replaced
 * after a non-null check. Equality compares the string by content and the ColWithType through its
 * eq. GetHashCode mixes the same two fields once and caches the result.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValAlias : ImmObject
	{
		private const int TYPE_HASH = - 1393324081;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String valref;
		private readonly ColWithType colAlias;
		
		/// <summary>
		/// Private; create and the setters are its only callers, and each checks its argument for
		/// null first.
		/// </summary>
		private ValAlias(System.String valref, ColWithType colAlias)
		{
			this.valref = valref;
			this.colAlias = colAlias;
		}
		
		public static ValAlias create(System.String valref, ColWithType colAlias)
		{
			SchemaException.ensure(valref != null);
			SchemaException.ensure(colAlias != null);
			return new ValAlias(valref, colAlias);
		}
		
		public virtual System.String getValref()
		{
			return valref;
		}
		public virtual ColWithType getColAlias()
		{
			return colAlias;
		}
		
		public virtual ValAlias setValref(System.String valref)
		{
			SchemaException.ensure(valref != null);
			return new ValAlias(valref, colAlias);
		}
		public virtual ValAlias setColAlias(ColWithType colAlias)
		{
			SchemaException.ensure(colAlias != null);
			return new ValAlias(valref, colAlias);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ValAlias) && this.eq((ValAlias) obj));
		}
		
		public virtual bool eq(ValAlias obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqValref(this, obj) && eqColAlias(this, obj);
		}
		
		private static bool eqValref(ValAlias o1, ValAlias o2)
		{
			System.String v1 = o1.getValref();
			System.String v2 = o2.getValref();
			if (v1 == null)
				return v2 == null;
			// Compares content rather than reference identity, so equal strings from different
			// sources match.
			return (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		private static bool eqColAlias(ValAlias o1, ValAlias o2)
		{
			ColWithType v1 = o1.getColAlias();
			ColWithType v2 = o2.getColAlias();
			if (v1 == null)
				return v2 == null;
			return (v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("valref=");
			sb.Append(getValref());
			sb.Append(", ");
			sb.Append("colAlias=");
			sb.Append(getColAlias());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int code = TYPE_HASH;
				// Uses the string's content hash, keeping the hash consistent with the content
				// comparison in eqValref.
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(valref) + 2146687778;
				code ^= colAlias.GetHashCode() + 2124106240;
				// A total of 0 is stored as TYPE_HASH so the cache is not recomputed on every
				// call.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy comes from base.MemberwiseClone and carries the cached hash along with both
			// fields.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
