/*
 * An immutable record of a field name, an opt flag and a TreeFieldType; it is the element type of
 * TreeSchema. create and the setters refuse a null name or fieldType. Each setter returns a new
 * TreeSchemaField with one part replaced. eq compares all three parts through the static helpers,
 * and GetHashCode caches their combination in hash_.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TreeSchemaField : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1498674491;
		private int hash_;

		private TreeSchemaField(System.String name, bool opt, TreeFieldType fieldType)
		{
			this.hash_ = 0;
			this.name = name;
			this.opt = opt;
			this.fieldType = fieldType;
		}

		/// <summary>
		/// Only name and fieldType need checks; opt is a plain bool.
		/// </summary>
		public static TreeSchemaField create(System.String name, bool opt, TreeFieldType fieldType)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(fieldType != null);
			return new TreeSchemaField(name, opt, fieldType);
		}

		private readonly System.String name;
		private readonly bool opt;
		private readonly TreeFieldType fieldType;
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual bool getOpt()
		{
			return opt;
		}
		
		public virtual TreeFieldType getFieldType()
		{
			return fieldType;
		}

		public virtual TreeSchemaField setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new TreeSchemaField(name, this.opt, this.fieldType);
		}
		
		public virtual TreeSchemaField setOpt(bool opt)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new TreeSchemaField(this.name, opt, this.fieldType);
		}
		
		public virtual TreeSchemaField setFieldType(TreeFieldType fieldType)
		{
			schema.runtime.err.SchemaException.ensure(fieldType != null);
			return new TreeSchemaField(this.name, this.opt, fieldType);
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is TreeSchemaField && eq((TreeSchemaField) obj)))
				return false;
			return true;
		}
		
		/// <summary>
		/// Equal when name, opt and fieldType all match; the &amp;&amp; chain stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(TreeSchemaField obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(TreeSchemaField.eqName(this, obj) && TreeSchemaField.eqOpt(this, obj) && TreeSchemaField.eqFieldType(this, obj)))
				return false;
			return true;
		}
		
		private static bool eqName(TreeSchemaField o1, TreeSchemaField o2)
		{
            System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (!(v1.Equals(v2) && v1.Equals(v2)))
					return false;
			}
			return true;
		}
		
		private static bool eqOpt(TreeSchemaField o1, TreeSchemaField o2)
		{
			bool v1 = o1.getOpt();
			bool v2 = o2.getOpt();
			if (!(v1 == v2))
				return false;
			return true;
		}
		
		/// <summary>
		/// Null-aware comparison that defers to TreeFieldType.eq, which checks both variant and
		/// payload.
		/// </summary>
		private static bool eqFieldType(TreeSchemaField o1, TreeSchemaField o2)
		{
			TreeFieldType v1 = o1.getFieldType();
			TreeFieldType v2 = o2.getFieldType();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (!(v1.eq(v2)))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Renders, for example, {name=id, opt=false, fieldType=scalar(...)}, taking the last part
		/// from TreeFieldType.ToString.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("name=");
			res.Append(this.getName());
			res.Append(", ");
			res.Append("opt=");
			res.Append(this.getOpt() ? "true" : "false");
			res.Append(", ");
			res.Append("fieldType=");
			res.Append(this.getFieldType());
			res.Append("}");
			return res.ToString();
		}
		
		/// <summary>
		/// Starts at TYPE_HASH and XORs in three terms: the name's StringImpl hash plus an offset,
		/// one of two constants chosen by opt, and fieldType's hash plus an offset. name and
		/// fieldType are non-null for instances made by create and the setters. A 0 result becomes
		/// TYPE_HASH, because a hash_ of 0 means not yet computed.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash_ == 0)
			{
				int henr = TYPE_HASH;
				henr = henr ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + - 605825061);
				henr = henr ^ (!this.opt?- 1227384676:1227384675);
				henr = henr ^ (this.fieldType.GetHashCode() + 2028932100);
				this.hash_ = henr == 0?TreeSchemaField.TYPE_HASH:henr;
			}
			return this.hash_;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
