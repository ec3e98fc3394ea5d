/*
 * Represents one of two attribute-fixer errors as a tagged value. Variant 0 (NoAttribute) carries
 * an AttributeFixerMsg, and variant 1 (NoSingularLink) carries a String. Callers build a value
 * through the create or mk factories, test the case with the is methods and read the payload with
 * the matching as method. An as method fails through SchemaException.ensure when asked for the
 * other case. Equality requires the same variant and equal payloads, and the hash is cached after
 * the first call.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;


	using java.lang;

	public class AttributesFixerMsgType : ImmObject {
		private const int TYPE_HASH = 489421712;
		private int hash;
		/// <summary>
		/// Tag that selects the case; it fixes which runtime type value holds, so the casts in the
		/// as methods depend on the factories pairing each tag with the right payload.
		/// </summary>
		private readonly int variant;
		private readonly Object value;

		
		private AttributesFixerMsgType(int variant, Object value)
		{
			hash = 0;
			
			// Every case here has a payload, so a null value is rejected at construction.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}

		public static AttributesFixerMsgType createNoAttribute(AttributeFixerMsg value)
		{
			return new AttributesFixerMsgType(0, value);
		}
		
		public static AttributesFixerMsgType createNoSingularLink(String value)
		{
			return new AttributesFixerMsgType(1, value);
		}
		
		/// <summary>
		/// Builds the AttributeFixerMsg from its two names, so that type's null checks apply, then
		/// wraps it as variant 0.
		/// </summary>
		public static AttributesFixerMsgType mkNoAttribute(String entity, String attribute)
		{
			return createNoAttribute(AttributeFixerMsg.create(entity, attribute));
		}

		public virtual bool isNoAttribute()
		{
			return variant == 0;
		}

		
		public virtual AttributeFixerMsg asNoAttribute()
		{
			SchemaException.ensure(isNoAttribute());
			return (AttributeFixerMsg)value;
		}
		
		public virtual bool isNoSingularLink()
		{
			return variant == 1;
		}

		
		public virtual String asNoSingularLink()
		{
			SchemaException.ensure(isNoSingularLink());
			return (String) value;
		}
		
		/// <summary>
		/// Returns for either known variant and otherwise throws the error built by Err.errM; the
		/// private constructor is only reached through factories that use variants 0 and 1.
		/// </summary>
		public virtual void match()
		{
			if (isNoAttribute()) return;
			if (isNoSingularLink()) return;
			throw Err.errM(this);
		}
		
		/// <summary>
		/// Calls the accessor for the current case so its variant check and cast run, without
		/// returning the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNoAttribute()) asNoAttribute();
			else if (isNoSingularLink()) asNoSingularLink();
			else throw Err.errM(this);
		}
		
		public override String ToString()
		{
			if (isNoAttribute()) return "NoAttribute(" + asNoAttribute() + ")";
			if (isNoSingularLink()) return "NoSingularLink(" + asNoSingularLink() + ")";
			throw SchemaException.err();
		}
		
		public virtual bool eq(AttributesFixerMsgType obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			if (variant == obj.variant) {
				// For NoAttribute this goes through AttributeFixerMsg.Equals, which compares
				// entity and attribute by value.
				return (value == null ? obj.value == null : (obj.value != null && (value.Equals(obj.value)))) ? true : false; 
			} else {
				return false;
			}
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is AttributesFixerMsgType) && eq((AttributesFixerMsgType) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant, e.g. variant 1 gives 1*(1-79)+1601 = 1523, then
				// mixes in the payload hash; a string payload uses the Java-compatible string
				// hash.
				int res = variant * (variant - 79) + 1601;
				if (value != null)
				{
					if (!(value is String)) res = res ^ (com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
					else res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode((String) value));
				}
				else res = res ^ (TYPE_HASH);
				// Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
				hash = (res == 0 ? TYPE_HASH : res);
			}
			return hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
