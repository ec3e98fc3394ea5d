/*
 * Immutable record of a property: its name, the owner elements that carry it and a set of excluded
 * entity elements. create checks that all three are non-null. Each setter returns a new copy with
 * one field replaced and checks only that field, because the others come from an instance that
 * already passed. Equality compares the name as a string and the two collections through their own
 * eq methods. The hash is built from the same three fields and cached after first use.
 */
using System;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
	{
		public class Property : ImmObject
		{	
			private const int TYPE_HASH = -928497163;
			
			private int hash;
			
			private readonly System.String name;
			
			private readonly UFSchemaElemWithPropertyArray owners;
			
			private readonly UFEntityElems excluded;
			
			/// <summary> NOT ACCESSIBLE</summary>
			private Property(System.String name, UFSchemaElemWithPropertyArray owners, UFEntityElems excluded)
			{
				// A hash of 0 means not yet computed; GetHashCode fills it in on its first call.
				this.hash = 0;
				this.name = name;
				this.owners = owners;
				this.excluded = excluded;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static Property create(System.String name, UFSchemaElemWithPropertyArray owners, UFEntityElems excluded)
			{
				// The private constructor does no checks, so outside callers reach it only through
				// these ensure calls or a setter's.
				SchemaException.ensure(name != null);
				SchemaException.ensure(owners != null);
				SchemaException.ensure(excluded != null);
				return new Property(name, owners, excluded);
			}
			
			public virtual System.String getName()
			{
				return this.name;
			}
			
			public virtual UFSchemaElemWithPropertyArray getOwners()
			{
				return this.owners;
			}
			
			public virtual UFEntityElems getExcluded()
			{
				return this.excluded;
			}
			
			public virtual Property setName(System.String name)
			{
				SchemaException.ensure(name != null);
				// Returns a new instance instead of changing this one, so existing holders of this
				// Property keep the old name.
				return new Property(name, this.owners, this.excluded);
			}
			
			public virtual Property setOwners(UFSchemaElemWithPropertyArray owners)
			{
				SchemaException.ensure(owners != null);
				return new Property(this.name, owners, this.excluded);
			}
			
			public virtual Property setExcluded(UFEntityElems excluded)
			{
				SchemaException.ensure(excluded != null);
				return new Property(this.name, this.owners, excluded);
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is Property && eq((Property) obj);
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(Property obj)
			{
				if (obj == null)
					return false;
				
				if (this == obj)
					return true;
				
				// Short-circuits in the order name, owners, excluded, so a name mismatch skips
				// both collection comparisons.
				return Property.eqName(this, obj) && Property.eqOwners(this, obj) && Property.eqExcluded(this, obj);
			}

		    private static bool eqName(Property o1, Property o2)
			{
				System.String v1 = o1.getName();
				System.String v2 = o2.getName();
				return (v1 == null?v2 == null:v1.Equals(v2));
			}
			
			private static bool eqOwners(Property o1, Property o2)
			{
				UFSchemaElemWithPropertyArray v1 = o1.getOwners();
				UFSchemaElemWithPropertyArray v2 = o2.getOwners();
				return (v1 == null?v2 == null:v1.eq(v2));
			}
			
			private static bool eqExcluded(Property o1, Property o2)
			{
				UFEntityElems v1 = o1.getExcluded();
				UFEntityElems v2 = o2.getExcluded();
				return (v1 == null?v2 == null:v1.eq(v2));
			}
			
			/// <summary> Prints all fields in form (field1, field2, ..., fieldN); fields are printed
			/// using their toString methods.
			/// </summary>
			public override System.String ToString()
			{
				// Builds text of the form {name=n, owners=..., excluded=...}, with each collection
				// printed through its own ToString.
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				buf.Append("{");
				buf.Append("name=");
				buf.Append(this.getName());
				buf.Append(", ");
				buf.Append("owners=");
				buf.Append(this.getOwners());
				buf.Append(", ");
				buf.Append("excluded=");
				buf.Append(this.getExcluded());
				buf.Append("}");
				return buf.ToString();
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				if (this.hash == 0)
				{
					int h = Property.TYPE_HASH;
					// Each field's hash gets a different constant added before the XOR, so two
					// fields with the same hash do not simply XOR to zero.
					h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
					// Relies on owners and excluded being non-null, which create and the setters
					// enforce.
					h ^= this.owners.GetHashCode() + 1966648688;
					h ^= this.excluded.GetHashCode() + 494670618;
					// A result of 0 would look uncomputed, so TYPE_HASH is stored in its place.
					this.hash = (h != 0)?h:Property.TYPE_HASH;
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
