using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace  genrap.odl.intf.types.erschema
{
	
	/// <summary> File generated from the ER::EntityCompact struct type definition.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityCompact : ImmObject
	{
		/// <summary>
		/// Fallback hash used when the XOR of field contributions is zero.
		/// </summary>
		private const int TYPE_HASH = 632719776;

		/// <summary> Component attribute&lt;br&gt; Entity Physical Name&lt;br&gt;Entity Physical Name, American English Identifier&lt;br&gt; </summary>
		private readonly string table;

		/// <summary> Component attribute&lt;br&gt; Entity Attributes Compact&lt;br&gt;Entity Attributes Compact - Key Columns:&lt;br&gt; Primary Key Compact - List of Attributes&lt;br&gt; Primary Key Compact - Ordering Compact</summary>
		private readonly PKColumnsCompact pkey;

		/// <summary> Component attribute&lt;br&gt; Entity Attributes Compact&lt;br&gt;Entity Attributes Compact - Other Columns:&lt;br&gt; Attributes Compact - List of Attributes&lt;br&gt; </summary>
		private readonly AttrsCompact attrs;

		/// <summary> Component attribute&lt;br&gt; </summary>
		private readonly bool isReturnEntity;
		
		// transient for performance reasons
		
		[NonSerialized]
		private int hash;
		
		/// <summary>
		/// The table name may be null, while pkey and attrs are checked non-null by create and the
		/// setters.
		/// </summary>
		private EntityCompact(string table, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity)
		{
			hash = 0;
			this.table = table;
			this.pkey = pkey;
			this.attrs = attrs;
			this.isReturnEntity = isReturnEntity;
		}
		
		/// <summary> Creates an instance from its possibly optional components.
		/// 
		/// </summary>
		public static EntityCompact create(string tableOrNull, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity)
		{
			// Only the key columns and other attributes are required; the table name is optional
			// and passed through unchecked.
			SchemaException.ensure(pkey != null);
			SchemaException.ensure(attrs != null);
			SchemaException.ensure(true);
			return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
		}
		
		/// <summary> Returns null if not set.
		/// 
		/// </summary>
		public virtual string tryGetTable()
		{
			return table;
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual PKColumnsCompact getPkey()
		{
			return pkey;
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual AttrsCompact getAttrs()
		{
			return attrs;
		}
		
		/// <summary> Getter.
		/// 
		/// </summary>
		public virtual bool getIsReturnEntity()
		{
			return isReturnEntity;
		}
		
		/// <summary> Setter. Can be the null reference.
		/// 
		/// </summary>
		public virtual EntityCompact setTable(string tableOrNull)
		{
			// No check here, so the table name can be cleared by passing null.
			return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual EntityCompact setPkey(PKColumnsCompact pkey)
		{
			SchemaException.ensure(pkey != null);
			return new EntityCompact(table, pkey, attrs, isReturnEntity);
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual EntityCompact setAttrs(AttrsCompact attrs)
		{
			SchemaException.ensure(attrs != null);
			return new EntityCompact(table, pkey, attrs, isReturnEntity);
		}
		
		/// <summary> Setter.
		/// 
		/// </summary>
		public virtual EntityCompact setIsReturnEntity(bool isReturnEntity)
		{
			SchemaException.ensure(true);
			return new EntityCompact(table, pkey, attrs, isReturnEntity);
		}

        public override bool Equals(object obj)
		{
			return obj is EntityCompact && eq((EntityCompact) obj);
		}
		
		public virtual bool eq(EntityCompact obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqTable(this, obj) && eqPkey(this, obj) && eqAttrs(this, obj) && eqIsReturnEntity(this, obj);
		}
		
		private static bool eqTable(EntityCompact o1, EntityCompact o2)
		{
			string v1 = o1.tryGetTable();
			string v2 = o2.tryGetTable();
			// A null table equals only another null table; non-null names compare by string
			// content.
			return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
		}
		
		private static bool eqPkey(EntityCompact o1, EntityCompact o2)
		{
			PKColumnsCompact v1 = o1.getPkey();
			PKColumnsCompact v2 = o2.getPkey();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqAttrs(EntityCompact o1, EntityCompact o2)
		{
			AttrsCompact v1 = o1.getAttrs();
			AttrsCompact v2 = o2.getAttrs();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		private static bool eqIsReturnEntity(EntityCompact o1, EntityCompact o2)
		{
			bool v1 = o1.getIsReturnEntity();
			bool v2 = o2.getIsReturnEntity();
			return v1 == v2;
		}

        public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("table");
			sb.append('=');
			sb.append(tryGetTable());
			sb.append(", ");
			sb.append("pkey");
			sb.append('=');
			sb.append(getPkey());
			sb.append(", ");
			sb.append("attrs");
			sb.append('=');
			sb.append(getAttrs());
			sb.append(", ");
			sb.append("isReturnEntity");
			sb.append('=');
			sb.append(getIsReturnEntity());
			sb.append("}");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// A null table still adds a fixed contribution, so null and an empty-hash name
				// differ: for a name hashing to 0 both give -1595176834, otherwise they diverge.
				result ^= (table == null)?-1595176834:com.ms.vjsharp.lang.StringImpl.hashCode(table) + -1595176834;
				result ^= pkey.GetHashCode() + -605756097;
				result ^= attrs.GetHashCode() + -1612140206;
				// Same complementary flag constants as Entity, so equal flags in both types hash
				// alike.
				result ^= !isReturnEntity?2016324402:-2016324403;
				// Zero is kept free to mean "not yet computed", so it becomes TYPE_HASH.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
}
	
	
	
}
