/*
 * Holds an immutable pair of an entity name and an attribute name, both required to be non-null,
 * and serves as the payload of the NoAttribute case in AttributesFixerMsgType. Instances come only
 * from create or from the set methods. Each of these checks its argument and builds a fresh object
 * instead of changing the receiver. Equality compares both strings by value, and the hash is
 * computed once from them and then cached in a mutable field.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;

	using java.lang;

	public class AttributeFixerMsg : ImmObject {
		private const int TYPE_HASH = -327158981;
		/// <summary>
		/// Cached hash where zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly String entity;
		private readonly String attribute;

		
		/// <summary>
		/// Private so that every instance passes the null checks in create or in the set methods;
		/// GetHashCode hashes both strings without checking them for null.
		/// </summary>
		private AttributeFixerMsg(String entity, String attribute)
		{
			hash = 0;
			
			this.entity = entity;
			this.attribute = attribute;
		}
	
		public static AttributeFixerMsg create(String entity, String attribute)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attribute != null);
			return new AttributeFixerMsg(entity, attribute);
		}
		
		public virtual String getEntity()
		{
			return entity;
		}
		
		public virtual String getAttribute()
		{
			return attribute;
		}
		
		/// <summary>
		/// Returns a copy with the new entity and leaves this instance unchanged, so callers must
		/// keep the returned object.
		/// </summary>
		public virtual AttributeFixerMsg setEntity(String entity)
		{
			SchemaException.ensure(entity != null);
			return new AttributeFixerMsg(entity, attribute);
		}
		
		public virtual AttributeFixerMsg setAttribute(String attribute)
		{
			SchemaException.ensure(attribute != null);
			return new AttributeFixerMsg(entity, attribute);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is AttributeFixerMsg) && eq((AttributeFixerMsg) obj);
		}
		
		/// <summary>
		/// A null argument gives false and the same reference returns true at once; otherwise both
		/// fields are compared by string value.
		/// </summary>
		public virtual bool eq(AttributeFixerMsg obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			return eqEntity(this, obj) && eqAttribute(this, obj);
		}
		
		private static bool eqEntity(AttributeFixerMsg o1, AttributeFixerMsg o2)
		{
			String x1 = o1.getEntity();
			String x2 = o2.getEntity();
			return x1 == null ? x2 == null : (x2 != null && (x1.Equals((Object) x2)));
		}
		
		private static bool eqAttribute(AttributeFixerMsg o1, AttributeFixerMsg o2)
		{
			String x1 = o1.getAttribute();
			String x2 = o2.getAttribute();
			return x1 == null ? x2 == null : (x2 != null && (x1.Equals((Object) x2)));
		}
		
		public override String ToString()
		{
			StringBuffer ret = new StringBuffer();
			ret.append("{");
			
			ret.append("entity=");
			ret.append(getEntity());
			ret.append(", ");
			
			ret.append("attribute=");
			ret.append(getAttribute());
			
			ret.append("}");
			return ret.ToString();
		}
		
		public override int GetHashCode()
		{
			// A computed result of zero would look uncomputed, so it is replaced by TYPE_HASH and
			// the work is done only once per instance.
			if (hash == 0)
			{
				int res = TYPE_HASH;
				
				res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147);
				res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode(attribute) + 776806220);
				hash = (res == 0 ? TYPE_HASH : res);
			}
			return hash;
		}
		
		/// <summary>
		/// Hides Object.MemberwiseClone with a public version that returns the base shallow copy,
		/// cached hash included.
		/// </summary>
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
