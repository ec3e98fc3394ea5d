/*
 * Immutable pair of a string key and an isOwner flag; PropertyOwnersIndex stores these elements
 * under their key. create and setKey reject a null key, and setKey and setIsOwner each return a
 * new instance with one field changed. Equality needs both the key and the flag to match. The hash
 * combines the key's string hash with a constant chosen by the flag, and it is cached after first
 * use.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
	{
		public class PropertyOwnersIndexElem : ImmObject
		{	
			private const int TYPE_HASH = 1284996236;
			
			private int hash;
			
			/// <summary>
			/// PropertyOwnersIndex.put reads this through getKey to file the element there, and put
			/// requires it to be non-null.
			/// </summary>
			private readonly System.String key;
			
			private readonly bool isOwner;
			
			/// <summary> NOT ACCESSIBLE</summary>
			private PropertyOwnersIndexElem(System.String key, bool isOwner)
			{
				// A hash of 0 means not yet computed; GetHashCode fills it in on first use.
				this.hash = 0;
				this.key = key;
				this.isOwner = isOwner;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static PropertyOwnersIndexElem create(System.String key, bool isOwner)
			{
				SchemaException.ensure(key != null);
				SchemaException.ensure(true);
				return new PropertyOwnersIndexElem(key, isOwner);
			}
			
			public virtual System.String getKey()
			{
				return this.key;
			}
			
			public virtual bool getIsOwner()
			{
				return this.isOwner;
			}
			
			public virtual PropertyOwnersIndexElem setKey(System.String key)
			{
				SchemaException.ensure(key != null);
				return new PropertyOwnersIndexElem(key, this.isOwner);
			}
			
			public virtual PropertyOwnersIndexElem setIsOwner(bool isOwner)
			{
				SchemaException.ensure(true);
				return new PropertyOwnersIndexElem(this.key, isOwner);
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is PropertyOwnersIndexElem && eq((PropertyOwnersIndexElem) obj);
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(PropertyOwnersIndexElem obj)
			{
				if (obj == null)
					return false;
				
				if (this == obj)
					return true;
				
				// The key is compared first; the flag is checked only when the keys match.
				return PropertyOwnersIndexElem.eqKey(this, obj) && PropertyOwnersIndexElem.eqIsOwner(this, obj);
			}
			
			private static bool eqKey(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2)
			{
				System.String v1 = o1.getKey();
				System.String v2 = o2.getKey();
				return (v1 == null?v2 == null:v1.Equals(v2));
			}
			
			private static bool eqIsOwner(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2)
			{
				bool v1 = o1.getIsOwner();
				bool v2 = o2.getIsOwner();
				return (v1 == v2);
			}
			
			/// <summary> Prints all fields in form (field1, field2, ..., fieldN); fields are printed
			/// using their toString methods.
			/// </summary>
			public override System.String ToString()
			{
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				buf.Append("{");
				buf.Append("key=");
				buf.Append(this.getKey());
				buf.Append(", ");
				buf.Append("isOwner=");
				// The flag prints as the word true or false, giving for example {key=k,
				// isOwner=true}.
				buf.Append(this.getIsOwner() ? "true" : "false");
				buf.Append("}");
				return buf.ToString();
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				if (this.hash == 0)
				{
					int h = PropertyOwnersIndexElem.TYPE_HASH;
					// An added constant offsets the key's string hash before it is XORed with the
					// type seed.
					h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
					// True and false use different constants, so elements that differ only in the
					// flag get different hashes.
					h ^= (this.isOwner)?-336101287:336101286;
					// A computed 0 is replaced by TYPE_HASH so the zero "not computed" marker
					// stays meaningful.
					this.hash = (h != 0)?h:PropertyOwnersIndexElem.TYPE_HASH;
				}
				return this.hash;
			}
			
			/// <summary> Returns a clone of this objects.</summary>
			/// <throws>  CloneNotSupportedException  </throws>
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
