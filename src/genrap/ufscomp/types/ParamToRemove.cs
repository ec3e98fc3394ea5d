/*
 * Holds one of two tagged string choices, a value or an entity, as an immutable object. Variant 0
 * marks a value and 1 an entity, and the string sits in one shared field that each isX/asX pair
 * reads after checking the tag. Equality, hashing and printing all combine the tag with the
 * string, so value("a") and entity("a") are different. The hash is computed on first request and
 * then cached in a mutable field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
	{
		public class ParamToRemove : ImmObject
		{	
			private const int TYPE_HASH = 158775916;
			
			private int hash;
			
			/// <summary>
			/// Tag selecting the case: 0 for value, 1 for entity. The private constructor is called
			/// only by the two factory methods, so no other tag is created.
			/// </summary>
			private readonly int variant;
			
			private readonly object value;
			
			/// <summary> NOT ACCESSIBLE</summary>
			private ParamToRemove(int variant, object value)
			{
				this.hash = 0;
				// A null string is rejected here, so asValue and asEntity never read a null value.
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static ParamToRemove createValue(string value)
			{
				return new ParamToRemove(0, value);
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static ParamToRemove createEntity(string value)
			{
				return new ParamToRemove(1, value);
			}
			
			public virtual bool isValue()
			{
				return (this.variant == 0);
			}
			
			public virtual string asValue()
			{
				// Calling asValue on an entity fails this check instead of returning the entity's
				// string.
				SchemaException.ensure(this.isValue());
				return Convert.ToString(this.value);
			}
			
			public virtual bool isEntity()
			{
				return (this.variant == 1);
			}
			
			public virtual string asEntity()
			{
				SchemaException.ensure(this.isEntity());
				return Convert.ToString(this.value);
			}
			
			/// <summary> THROWS Err if matching fails.</summary>
			public virtual void match()
			{
				// Both known cases do nothing; only a tag other than 0 or 1 reaches the throw.
				if (this.isValue())
				{
				}
				else if (this.isEntity())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
			
			public virtual void matchUnpack()
			{
				if (this.isValue())
				{
					// The result is discarded; the call only runs the tag check inside asValue.
					this.asValue();
				}
				else if (this.isEntity())
				{
					this.asEntity();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
			
			/// <summary> Prints all fields in form (field1, field2, ..., fieldN); fields are printed
			/// using their toString methods.
			/// </summary>
			public override System.String ToString()
			{
				if (this.isValue())
					return "value(" + this.asValue() + ")";
				else if (this.isEntity())
					return "entity(" + this.asEntity() + ")";
				else
					throw SchemaException.err();
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(ParamToRemove obj)
			{
				if (obj == null)
					return false;
				
				if (this == obj)
					return true;
				
				return (variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)));
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is ParamToRemove && eq((ParamToRemove) obj);
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				if (this.hash == 0)
				{
					// Seeds the hash from the tag: variant 0 gives 1601 and variant 1 gives
					// 1*(1-79)+1601 = 1523. The string's hash is then XORed in.
					int h = this.variant * (this.variant - 79) + 1601;
					if (value != null)
						h ^= (value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode();
					else
						h ^= ParamToRemove.TYPE_HASH;
					// Zero marks a hash not yet computed, so a computed 0 is replaced by TYPE_HASH
					// to keep the cache from recomputing on every call.
					this.hash = (h != 0)?h:ParamToRemove.TYPE_HASH;
				}
				return this.hash;
			}
			
			/// <summary> Returns a clone of this objects.</summary>
			/// <throws>  CloneNotSupportedException  </throws>
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				// base.MemberwiseClone makes a shallow copy, so the clone shares the stored string
				// and any cached hash.
				return base.MemberwiseClone();
			}
		}
}
