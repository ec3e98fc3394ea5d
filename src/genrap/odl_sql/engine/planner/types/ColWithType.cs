/*
 * Names a column together with its SqlDataType as an immutable value. create and the two setters
 * reject null, and each setter returns a new instance that keeps the other field. Equality
 * compares the name by string equality and the type by its eq method. The hash is built from both
 * fields, computed once and cached.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using System;
	
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWithType : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1012526752;
		private int hash;
		private readonly string name;
		private readonly SqlDataType type;

		/// <summary>
		/// Does no checks; create and the setters guard against null before calling it.
		/// </summary>
		private ColWithType(string name, SqlDataType type)
		{
			this.hash = 0;
			this.name = name;
			this.type = type;
		}
		
		public static ColWithType create(string name, SqlDataType type)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			return new ColWithType(name, type);
		}
		
		public virtual string getName() { return name; }
		public virtual SqlDataType getType() { return type; }
		
		public virtual ColWithType setName(string name)
		{
			SchemaException.ensure(name != null);
			return new ColWithType(name, type);
		}
		
		public virtual ColWithType setType(SqlDataType type)
		{
			SchemaException.ensure(type != null);
			return new ColWithType(name, type);
		}
		
		public override bool Equals(object obj) { return obj is ColWithType && eq((ColWithType)obj); }
		public virtual bool eq(ColWithType obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Names are compared first; eqType only runs when the names match.
			return eqName(this, obj) && eqType(this, obj);
		}
		
		private static bool eqName(ColWithType o1, ColWithType o2)
		{
			string first = o1.getName();
			string second = o2.getName();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				// Names compare case-sensitively through string.Equals.
				if (second == null || !first.Equals(second)) return false;
				else return true;
			}
		}
		
		private static bool eqType(ColWithType o1, ColWithType o2)
		{
			SqlDataType first = o1.getType();
			SqlDataType second = o2.getType();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		/// <summary>
		/// For a column named a this yields {name=a, type=...}, with the type in its own string
		/// form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("name");
			buffer.append("=");
			buffer.append(getName());
			buffer.append(", ");
			buffer.append("type");
			buffer.append("=");
			buffer.append(getType());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Mixes the name's hash and the type's hash, each offset by a fixed constant, into
				// TYPE_HASH with XOR.
				result ^= StringImpl.hashCode(name) + -605825061;
				result ^= (type).GetHashCode() + -605623158;
				// Zero is the not-yet-computed marker, so a zero result is stored as TYPE_HASH.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
