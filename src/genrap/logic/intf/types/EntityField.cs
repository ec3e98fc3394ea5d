/*
 * Holds one data item type reference as an immutable value. create rejects a null reference, so
 * every instance carries a non-null type. setType keeps the same rule and returns a fresh instance
 * instead of changing this one. Equality and the cached hash both come from that one reference, so
 * two instances are equal when they are the same object or when their references match under the
 * reference type's eq.
 */
namespace genrap.logic.intf.types
{
	using System;
	
	/// <summary>Element of data item adapter</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityField: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1368823113;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		/// <summary>Data item type</summary>
		private readonly genrap.odl.intf.types.expr.EntityRef type;
		
		private EntityField(genrap.odl.intf.types.expr.EntityRef type)
		{
			this.hash = 0;
			this.type = type;
		}
		
		/// <summary>Factory method</summary>
		/// <throws>SchemaException if type==null</throws>
		public static EntityField create(genrap.odl.intf.types.expr.EntityRef type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new EntityField(type);
		}
		
		/// <summary>Returns type</summary>
		public virtual genrap.odl.intf.types.expr.EntityRef getType()
		{
			return type;
		}
		
		/// <summary>Creates a new EntityField by modifying an existed one.</summary>
		/// <throws>SchemaException if type==null</throws>
		public virtual EntityField setType(genrap.odl.intf.types.expr.EntityRef type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			// Type is the only field, so the new instance keeps nothing from this one and this
			// behaves just like create.
			return new EntityField(type);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EntityField && eq((EntityField) obj);
		}
		
		/// <summary>Test for equality</summary>
		public virtual bool eq(EntityField obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqType(this, obj);
		}
		
		private static bool eqType(EntityField o1, EntityField o2)
		{
			genrap.odl.intf.types.expr.EntityRef val1 = o1.getType();
			genrap.odl.intf.types.expr.EntityRef val2 = o2.getType();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		/// <summary>Human readable type representation</summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("type=");
			sb.Append(getType());
			sb.Append("}");
			return sb.ToString();
		}
		
		/// <summary>Hash code method for use by hash tables. Consistent with equals.</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// No null check is needed here because create and setType guarantee a non-null
				// type. The addition wraps silently on overflow under C#'s default unchecked
				// arithmetic.
				h ^= this.type.GetHashCode() + (- 605623158);
				// A result of 0 is stored as TYPE_HASH so the cache test above does not recompute
				// on every call. For example, whenever the type's hash plus the constant equals
				// TYPE_HASH, the XOR gives 0 and TYPE_HASH is stored instead.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
		
		/// <summary>Disable cloning</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
