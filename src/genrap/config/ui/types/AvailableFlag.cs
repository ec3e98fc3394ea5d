/*
 * Wraps a single string key as an immutable value. create and setKey pass a null check on the key
 * to SchemaException.ensure, equality compares keys through StringImpl.equals, and the hash is
 * derived from the key and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AvailableFlag : ImmObject
	{
		private const int TYPE_HASH = -1623350859;
		private int hash;
		private readonly string key;
		private AvailableFlag(string key)
		{
			hash = 0;
			this.key = key;
		}
		public static AvailableFlag create(string key)
		{
			{
				int notNull;
				if (key == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AvailableFlag(key);
		}
		public virtual string getKey()
		{
			return key;
		}
		/// <summary>
		/// Ignores the current key entirely and returns a new instance holding only the given one.
		/// </summary>
		public virtual AvailableFlag setKey(string key)
		{
			{
				int notNull;
				if (key == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AvailableFlag(key);
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AvailableFlag) || !eq((genrap.config.ui.types.AvailableFlag)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public virtual bool eq(genrap.config.ui.types.AvailableFlag obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				if ((object)this == (object)obj)
				{
					return true;
				}
				else
				{
					return eqKey(this, obj);
				}
			}
		}
		/// <summary>
		/// Two null keys count as equal and exactly one null as unequal; non-null keys are compared
		/// with StringImpl.equals.
		/// </summary>
		private static bool eqKey(AvailableFlag o1, AvailableFlag o2)
		{
			string first;
			string second;
			first = o1.getKey();
			second = o2.getKey();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !com.ms.vjsharp.lang.StringImpl.equals(first, (object)second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override string ToString()
		{
			java.lang.StringBuffer buffer;
			buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("key=");
			buffer.append(getKey());
			buffer.append("}");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			// Computed once as TYPE_HASH XORed with the key's hash plus a fixed offset; a result
			// of 0 is replaced by TYPE_HASH, so 0 keeps meaning not yet computed.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
				hash = (code != 0 ? code : TYPE_HASH);
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone, including the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
