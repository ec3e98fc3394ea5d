/*
 * Holds an immutable key/value pair of non-null strings, which EnumValues stores under its key.
 * Instances come only from create or the set methods. Each of these checks for null and returns a
 * new object rather than changing this one. Equals, eq and GetHashCode all use both strings, so
 * two pairs with the same key and value behave as the same value, and the hash is computed once
 * and then cached.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime;
	using schema.runtime.@internal;
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EnumValue : schema.runtime.datatypes.ImmObject
	{
		private EnumValue(string key, string value)
		{
			this.hash = 0;
			this.key = key;
			this.value = value;
		}

		/// <summary>
		/// Both strings must be non-null: SchemaException.ensure rejects null before the private
		/// constructor runs, so getKey and getValue never return null for objects built here.
		/// </summary>
		public static EnumValue create(string key, string value)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			return new EnumValue(key, value);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual string getValue()
		{
			return value;
		}

		/// <summary>
		/// Returns a copy with the new key and the same value; the receiver is unchanged, so
		/// callers must use the result.
		/// </summary>
		public virtual EnumValue setKey(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new EnumValue(key, value);
		}

		public virtual EnumValue setValue(string value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			return new EnumValue(key, value);
		}

		public override bool Equals(object obj)
		{
			return (obj is EnumValue) && eq((EnumValue)obj);
		}

		public virtual bool eq(EnumValue obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Reference equality is checked first as a shortcut; otherwise both key and value must
			// match by string content.
			return (eqKey(this, obj) && eqValue(this, obj)) ? true : false;
		}

		private static bool eqKey(EnumValue o1, EnumValue o2)
		{
			string s1 = o1.getKey();
			string s2 = o2.getKey();
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		private static bool eqValue(EnumValue o1, EnumValue o2)
		{
			string s1 = o1.getValue();
			string s2 = o2.getValue();
			return (s1 == null) ? (s2 == null) : ((s2 != null) && com.ms.vjsharp.lang.StringImpl.equals(s1, s2));
		}

		/// <summary>
		/// For key "a" and value "b" this yields {key=a, value=b}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("key");
			buffer.append("=");
			buffer.append(getKey());
			buffer.append(", ");
			buffer.append("value");
			buffer.append("=");
			buffer.append(getValue());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks the hash as not yet computed. A mix that comes out as 0 is stored as
			// TYPE_HASH instead, so the cache stays filled and is not recomputed on every call.
			if ((hash == 0))
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -2057952048;

		private int hash;

		private readonly string key;

		private readonly string value;
	}
}
