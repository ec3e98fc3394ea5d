// schema.runtime.datatypes.DictKey: the name of a dictionary a schema type is kept in (a JavaHint payload).
using com.ms.vjsharp.lang;
using java.lang;

namespace schema.runtime.datatypes
{
	/// <summary>
	/// Immutable key naming a dictionary; equal keys have equal names. Same pattern as the other
	/// generated records: create checks, eq compares, the hash is computed once.
	/// </summary>
	public class DictKey
	{
		private const int TYPE_HASH = 1873201461;
		private int hash;
		private readonly string name;

		private DictKey(string name)
		{
			this.hash = 0;
			this.name = name;
		}

		public static DictKey create(string name)
		{
			global::ocean.common.Err.errN(name);
			return new DictKey(name);
		}

		public virtual string getName()
		{
			return this.name;
		}

		public override bool Equals(object obj)
		{
			return (obj is DictKey) && eq((DictKey)obj);
		}

		public virtual bool eq(DictKey obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return StringImpl.equals(this.name, obj.name);
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append('{');
			stringBuffer.append("name");
			stringBuffer.append('=');
			stringBuffer.append(getName());
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			// Hash is computed lazily; zero marks it as unset.
			if (this.hash == 0)
			{
				int result = TYPE_HASH ^ StringImpl.hashCode(this.name);
				this.hash = ((result != 0) ? result : TYPE_HASH);
			}
			return this.hash;
		}
	}
}
