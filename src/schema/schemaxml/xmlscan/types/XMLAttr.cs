// Schema runtime: one attribute of a scanned XML start tag.
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.schemaxml.xmlscan.types
{
	/// <summary>
	/// Schema product: xmlAttr{name:String, value:String}; the value is already unescaped.
	/// </summary>
	public class XMLAttr : ImmObject
	{
		private const int TYPE_HASH = 1465330741;
		/// <summary>
		/// This caches the hash, with 0 meaning not yet computed. For that reason GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash = 0;

		private readonly String name;
		private readonly String value;

		private XMLAttr(String name, String value)
		{
			this.name = name;
			this.value = value;
		}

		public static XMLAttr create(String name, String value)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new XMLAttr(name, value);
		}

		public virtual String getName()
		{
			return name;
		}

		public virtual String getValue()
		{
			return value;
		}

		public override bool Equals(Object obj)
		{
			return obj is XMLAttr && eq((XMLAttr) obj);
		}

		public virtual bool eq(XMLAttr obj)
		{
			// If this is not the same instance, name and value must both match exactly. Neither
			// can be null, because create rejects nulls.
			return obj != null && ((object) this == (object) obj || name.Equals(obj.name) && value.Equals(obj.value));
		}

		public override String ToString()
		{
			return "{name=" + name + ", value=" + value + "}";
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(name) + -605825061;
				h ^= StringImpl.hashCode(value) + 111972721;
				// A mix that comes out as 0 is replaced by TYPE_HASH. Storing 0 would leave the
				// cache looking empty and force the hash to be recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
