/*
 * An immutable description of a value parameter: its name, its DataType, whether it is a list, and
 * a separate oldName. create and the string and type setters reject null, and every setter returns
 * a new instance with one field replaced. eq compares name, type, list flag and oldName in that
 * order, stopping at the first difference, and GetHashCode caches a combination of all four.
 * ValueParamChangesDict keys these entries by getName.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueParamChanges : ImmObject
	{
		
		public static ValueParamChanges create(System.String name, DataType type, bool list, System.String oldName)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure((list == true) || (list == false));
			// oldName must be non-null too, independently of name.
			SchemaException.ensure(oldName != null);
			return new ValueParamChanges(name, type, list, oldName);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual DataType getType()
		{
			return type;
		}
		
		public virtual bool getList()
		{
			return list;
		}
		
		public virtual System.String getOldName()
		{
			return oldName;
		}
		
		public virtual ValueParamChanges setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ValueParamChanges(name, type, list, oldName);
		}
		
		public virtual ValueParamChanges setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return new ValueParamChanges(name, type, list, oldName);
		}
		
		public virtual ValueParamChanges setList(bool list)
		{
			SchemaException.ensure((list == true) || (list == false));
			return new ValueParamChanges(name, type, list, oldName);
		}
		
		/// <summary>
		/// Only oldName changes here. name stays the same, so the key ValueParamChangesDict derives
		/// from getName is unaffected.
		/// </summary>
		public virtual ValueParamChanges setOldName(System.String oldName)
		{
			SchemaException.ensure(oldName != null);
			return new ValueParamChanges(name, type, list, oldName);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is ValueParamChanges) && eq((ValueParamChanges) obj);
		}
		
		public virtual bool eq(ValueParamChanges obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqName(this, obj) && eqType(this, obj) && eqList(this, obj) && eqOldName(this, obj);
		}
		
		private static bool eqName(ValueParamChanges o1, ValueParamChanges o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && StringImpl.equals(f1, f2);
		}
		
		private static bool eqType(ValueParamChanges o1, ValueParamChanges o2)
		{
			DataType f1 = o1.getType();
			DataType f2 = o2.getType();
			if (f1 == null)
			{
				return f2 == null;
			}
			// The types are compared with DataType.eq rather than by reference.
			return f2 != null && f1.eq(f2);
		}
		
		private static bool eqList(ValueParamChanges o1, ValueParamChanges o2)
		{
			bool f1 = o1.getList();
			bool f2 = o2.getList();
			// Plain boolean comparison; there is no null case for the list flag.
			return (f1 == f2);
		}
		
		private static bool eqOldName(ValueParamChanges o1, ValueParamChanges o2)
		{
			System.String f1 = o1.getOldName();
			System.String f2 = o2.getOldName();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && StringImpl.equals(f1, f2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("type=");
			buf.append((Object) getType());
			buf.append(", ");
			buf.append("list=");
			buf.append(getList());
			buf.append(", ");
			buf.append("oldName=");
			buf.append(getOldName());
			buf.append("}");
			return buf.ToString();
		}
		
		private ValueParamChanges(System.String name, DataType type, bool list, System.String oldName)
		{
			hash = 0;
			this.name = name;
			this.type = type;
			this.list = list;
			this.oldName = oldName;
		}
		private const int TYPE_HASH = 1625759079;
		private int hash;
		private readonly System.String name;
		private readonly DataType type;
		private readonly bool list;
		private readonly System.String oldName;
		
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				res ^= StringImpl.hashCode(name) + -605825061;
				res ^= type.GetHashCode() + -605623158;
				// The list flag contributes one of two constants chosen by its value, like the
				// boolean fields in UndoState.
				res ^= list ? -605876754 : 605876753;
				res ^= StringImpl.hashCode(oldName) + 511709698;
				// A zero result is replaced by TYPE_HASH so the cached hash is never the "not
				// computed" value.
				hash = res != 0 ? res : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
