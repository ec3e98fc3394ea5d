/*
 * Records one parameter change of a data item as an immutable triple: the current name, the
 * parameter value and the previous name. create requires all three to be non-null, and each setter
 * re-checks its own argument and returns a new instance built from the other two current fields.
 * EntityParamChangesDict files these records under getName, so the current name, not oldName, is
 * the lookup key. Equality compares both names by string content and the value through its eq, and
 * GetHashCode caches a hash built from the same three fields.
 */
namespace genrap.logic.intf.types
{
	using System;
	
	/// <summary>Change in parameters of a data item.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityParamChanges: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1556467993;
		/// <summary>
		/// Lazily filled hash cache, where 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		/// <summary>Parameter name</summary>
		private readonly System.String name;
		/// <summary>Parameter value</summary>
		private readonly genrap.reportschema.document.RSEntityParam value;
		/// <summary>Old parameter name</summary>
		private readonly System.String oldName;
		
		private EntityParamChanges(System.String name, genrap.reportschema.document.RSEntityParam value, System.String oldName)
		{
			this.hash = 0;
			this.name = name;
			this.value = value;
			this.oldName = oldName;
		}
		
		/// <summary>Factory method</summary>
		/// <throws>SchemaException if name==null</throws>
		/// <throws>SchemaException if value==null</throws>
		/// <throws>SchemaException if oldName==null</throws>
		public static EntityParamChanges create(System.String name, genrap.reportschema.document.RSEntityParam value, System.String oldName)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			schema.runtime.err.SchemaException.ensure(oldName != null);
			return new EntityParamChanges(name, value, oldName);
		}
		
		/// <summary>Returns name</summary>
		public virtual System.String getName()
		{
			return name;
		}
		
		/// <summary>Returns value</summary>
		public virtual genrap.reportschema.document.RSEntityParam getValue()
		{
			return value;
		}
		
		/// <summary>Returns oldName</summary>
		public virtual System.String getOldName()
		{
			return oldName;
		}
		
		/// <summary>Creates a new EntityParamChanges by modifying an existed one.</summary>
		/// <throws>SchemaException if name==null</throws>
		public virtual EntityParamChanges setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			// Changing name also changes the key under which EntityParamChangesDict.put files the
			// record. Putting the result adds a new entry beside the old one unless the new name
			// is already a key.
			return new EntityParamChanges(name, value, oldName);
		}
		
		/// <summary>Creates a new EntityParamChanges by modifying an existed one.</summary>
		/// <throws>SchemaException if value==null</throws>
		public virtual EntityParamChanges setValue(genrap.reportschema.document.RSEntityParam value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			return new EntityParamChanges(name, value, oldName);
		}
		
		/// <summary>Creates a new EntityParamChanges by modifying an existed one.</summary>
		/// <throws>SchemaException if oldName==null</throws>
		public virtual EntityParamChanges setOldName(System.String oldName)
		{
			schema.runtime.err.SchemaException.ensure(oldName != null);
			return new EntityParamChanges(name, value, oldName);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EntityParamChanges && eq((EntityParamChanges) obj);
		}
		
		/// <summary>Test for equality</summary>
		public virtual bool eq(EntityParamChanges obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order and && stops at the first mismatch, so the
			// value's eq is not called when the names already differ.
			return eqName(this, obj) && eqValue(this, obj) && eqOldName(this, obj);
		}
		
		private static bool eqName(EntityParamChanges o1, EntityParamChanges o2)
		{
			System.String val1 = o1.getName();
			System.String val2 = o2.getName();
			// String.Equals with a string argument compares content ordinally, so names that
			// differ only by letter case are not equal.
			return val1 == null?val2 == null:(val2 != null && val1.Equals(val2));
		}
		
		private static bool eqValue(EntityParamChanges o1, EntityParamChanges o2)
		{
			genrap.reportschema.document.RSEntityParam val1 = o1.getValue();
			genrap.reportschema.document.RSEntityParam val2 = o2.getValue();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqOldName(EntityParamChanges o1, EntityParamChanges o2)
		{
			System.String val1 = o1.getOldName();
			System.String val2 = o2.getOldName();
			return val1 == null?val2 == null:(val2 != null && val1.Equals(val2));
		}
		
		/// <summary>Human readable type representation</summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			// The output takes the form {name=a, value=..., oldName=b}, where the value text comes
			// from RSEntityParam's own ToString.
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("value=");
			sb.Append(getValue());
			sb.Append(", ");
			sb.Append("oldName=");
			sb.Append(getOldName());
			sb.Append("}");
			return sb.ToString();
		}
		
		/// <summary>Hash code method for use by hash tables. Consistent with equals.</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets its own added constant before the XOR, so the same string in
				// name and oldName gives two different terms instead of cancelling out.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + (- 605825061);
				h ^= this.value.GetHashCode() + (- 1593319903);
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.oldName) + 511709698;
				// As in the other types, a computed 0 is stored as TYPE_HASH so the cache test
				// above keeps working.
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
