/*
 * Immutable value pairing a non-null ForEntities with an integer ix. Instances come only from
 * create or the set methods, and each of these builds a new object instead of changing this one.
 * Equality compares forEntities through its eq method and then ix, and GetHashCode mixes the same
 * two fields and caches the result.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl;
	using genrap.manip.impl.types;
	using genrap.odl.intf.types.expr;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForEntitiesWithPos : ImmObject
	{
		private const int TYPE_HASH = 873557188;
		private int hash;
		private readonly ForEntities forEntities;
		private readonly int ix;
		/// <summary>
		/// Rejects a null forEntities through SchemaException.ensure; ix accepts any int value,
		/// negative ones included.
		/// </summary>
		public static ForEntitiesWithPos create(ForEntities forEntities, int ix)
		{
			SchemaException.ensure(forEntities != null);
			return new ForEntitiesWithPos(forEntities, ix);
		}
		public virtual ForEntities getForEntities()
		{
			return forEntities;
		}
		public virtual System.Int32 getIx()
		{
			return ix;
		}
		/// <summary>
		/// Returns a copy with forEntities replaced and ix kept; this instance is left unchanged.
		/// </summary>
		public virtual ForEntitiesWithPos setForEntities(ForEntities forEntities)
		{
			SchemaException.ensure(forEntities != null);
			return new ForEntitiesWithPos(forEntities, this.ix);
		}
		public virtual ForEntitiesWithPos setIx(System.Int32 ix)
		{
			return new ForEntitiesWithPos(this.forEntities, ix);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ForEntitiesWithPos && eq((ForEntitiesWithPos) obj);
		}
		public virtual System.Boolean eq(ForEntitiesWithPos obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Short-circuits, so ix is compared only when the forEntities values are equal.
			return eqForEntities(this, obj) && eqIx(this, obj);
		}
		private static System.Boolean eqForEntities(ForEntitiesWithPos o1, ForEntitiesWithPos o2)
		{
			ForEntities v1 = o1.getForEntities();
			ForEntities v2 = o2.getForEntities();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		private static System.Boolean eqIx(ForEntitiesWithPos o1, ForEntitiesWithPos o2)
		{
			System.Int32 v1 = o1.getIx();
			System.Int32 v2 = o2.getIx();
			return v1 == v2;
		}
		private ForEntitiesWithPos(ForEntities forEntities, System.Int32 ix)
		{
			this.forEntities = forEntities;
			this.ix = ix;
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("forEntities=");
			// The output has the form {forEntities=..., ix=3}, with forEntities rendered by its
			// own string conversion.
			buf.append(getForEntities());
			buf.append(", ");
			buf.append("ix=");
			buf.append(getIx());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// Zero marks the hash as not yet computed, so a computed value of zero is swapped for
			// TYPE_HASH to keep it from being recomputed on every call.
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= forEntities.GetHashCode() + -1376098214;
				h ^= ix + - 1345880449;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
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
