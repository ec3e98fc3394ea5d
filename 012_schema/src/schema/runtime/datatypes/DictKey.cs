// Schema runtime (missing type written from its callers): the key field name of a dictionary type hint.
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace schema.runtime.datatypes
{
	/// <summary>
	/// Schema product: dictKey{name:String}. Names the field of the element record that holds the
	/// dictionary key; the XML form writes that field as the attribute "key".
	/// </summary>
	public class DictKey : ImmObject
	{
		private const int TYPE_HASH = 1820153727;
		private int hash = 0;

		private readonly String name;

		private DictKey(String name)
		{
			this.name = name;
		}

		public static DictKey create(String name)
		{
			SchemaException.ensure(name != null);
			return new DictKey(name);
		}

		public virtual String getName()
		{
			return name;
		}

		public virtual DictKey setName(String name)
		{
			SchemaException.ensure(name != null);
			return new DictKey(name);
		}

		public override bool Equals(Object obj)
		{
			return obj is DictKey && eq((DictKey) obj);
		}

		public virtual bool eq(DictKey obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			return name.Equals(obj.name);
		}

		public override String ToString()
		{
			return "{name=" + name + "}";
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(name) + -605825061;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
