/*
 * Holds an immutable named string parameter, with name and value both required to be non-null by
 * create, setName and setValue. The setters return new instances. Equality compares both strings
 * with Equals, and the hash mixes StringImpl.hashCode of each field with a per-field constant and
 * is cached. LinkParams stores these under getName as the key.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;

namespace genrap.reportschema
{
	public class LinkParam : ImmObject
	{
		private const int TYPE_HASH = 365266067;		
		/// <summary>
		/// Lazily filled hash cache, where zero marks it as empty.
		/// </summary>
		private int hash = 0;

		private readonly String name;
		private readonly String value;

		private LinkParam(String name, String value) 
		{
			
			this.name = name;
			this.value = value;
		}

		public static LinkParam create(String name, String value)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new LinkParam(name, value);
		}

		public virtual String getName() 
		{
			return name;
		}

		public virtual String getValue() 
		{
			return value;
		}

		public virtual LinkParam setName(String name)
		{
			SchemaException.ensure(name != null);
			return new LinkParam(name, value);
		}

		public virtual LinkParam setValue(String value)
		{
			SchemaException.ensure(value != null);
			return new LinkParam(name, value);
		}

		public override bool Equals(Object obj) 
		{
			return obj is LinkParam && eq((LinkParam)obj);
		}

		public virtual bool eq(LinkParam obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The name is compared first, so a different name returns false without comparing
			// values.
			return eqName(this, obj) && eqValue(this, obj);
		}

		private static bool eqName(LinkParam o1, LinkParam o2) 
		{
			String x1 = o1.getName();
			String x2 = o2.getName();
			return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
		}

		private static bool eqValue(LinkParam o1, LinkParam o2) 
		{
			String x1 = o1.getValue();
			String x2 = o2.getValue();
			return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
		}

		public override String ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("value=");
			sb.append(getValue()); 
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int tempHash = (int)TYPE_HASH;
				tempHash ^= StringImpl.hashCode(name)	+ (-605825061);
				tempHash ^= StringImpl.hashCode(value)	+ (-1593319903);
				// A zero result falls back to TYPE_HASH so the cache stays filled.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
