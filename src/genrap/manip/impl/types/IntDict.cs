/*
 * Immutable string-to-int dictionary stored in an ObjectRecord whose values are boxed
 * java.lang.Integer objects. put and remove build a new IntDict around the record the map returns,
 * so callers must keep the return value. EMPTY and the no-argument constructor both start from
 * ObjectRecord.ZERO. Readers unbox through castElem, and equality, the string form and the hash
 * all walk the record's iterator. The hash is computed once and cached in the hash field.
 */
namespace genrap.manip.impl.types
{
	public class IntDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Read-only key and value snapshot handed out by tryGetEntry and getAll; both fields are
		/// readonly, so an entry already returned keeps its values after later puts or removes.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;
			public readonly int value;
			public Entry(string key, int value)
			{
				this.key = key;
				this.value = value;
			}
			public object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		public static readonly IntDict EMPTY = new IntDict();
		private schema.runtime.@internal.datatypes.ObjectRecord map;
		private IntDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		public IntDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		/// <summary>
		/// Sizes are compared first, so once they match it is enough that every key of this is
		/// found in obj with the same int; for example {a=1, b=2} and {a=1, b=3} match in size but
		/// fail at key b.
		/// </summary>
		public virtual bool eq(IntDict obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
				IntDict.Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
				{
					return false;
				}
				if (!IntDict.eqElem(IntDict.castElem(entry.value), entry2.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(int o1, int o2)
		{
			return o1 == o2;
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is IntDict && this.eq((IntDict)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		private static int castElem(object obj)
		{
			java.lang.Integer integer = (java.lang.Integer)obj;
			return integer.intValue();
		}
		/// <summary>
		/// Returns the boxed value as the record's get gives it, without the hasKey check that
		/// tryGetEntry does.
		/// </summary>
		public virtual java.lang.Integer tryGet(string key)
		{
			return (java.lang.Integer)this.map.get(key);
		}
		/// <summary>
		/// Checks hasKey before reading, so an absent key yields null rather than an entry.
		/// </summary>
		public virtual IntDict.Entry tryGetEntry(string key)
		{
			if (this.hasKey(key))
			{
				return new IntDict.Entry(key, IntDict.castElem(this.map.get(key)));
			}
			return null;
		}
		/// <summary>
		/// The array is sized from map.size() and filled in the order the record's iterator gives.
		/// </summary>
		public virtual IntDict.Entry[] getAll()
		{
			int num = this.map.size();
			if (num < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			IntDict.Entry[] result = new IntDict.Entry[num];
			int num2 = 0;
			java.util.Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
				result[num2++] = new IntDict.Entry(entry.key, IntDict.castElem(entry.value));
			}
			return result;
		}
		public virtual int[] getAllValues()
		{
			int num = this.map.size();
			if (num < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			int[] array = new int[num];
			int num2 = 0;
			java.util.Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
				object obj = entry.value;
				array[num2++] = IntDict.castElem(obj);
			}
			return array;
		}
		/// <summary>
		/// A null key fails the ensure check; the value is boxed into a java.lang.Integer, which
		/// castElem later unboxes.
		/// </summary>
		public virtual IntDict put(string key, int elem)
		{
			int num;
			if (key != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new IntDict(this.map.put(key, new java.lang.Integer(elem)));
		}
		public virtual IntDict remove(string key)
		{
			int num;
			if (key != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new IntDict(this.map.removeKey(key));
		}
		public virtual int size()
		{
			return this.map.size();
		}
		public override string ToString()
		{
			// For entries a=1 and b=2 this yields "[a = 1, b = 2]", and an empty dictionary yields
			// "[]".
			IntDict.Entry[] all = this.getAll();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < all.Length; i = i + 1)
			{
				stringBuffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value).ToString());
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1;
				java.util.Iterator iterator = this.map.iterator();
				while (iterator.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
					int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					int num2;
					if (!(entry.value is string))
					{
						num2 = com.ms.vjsharp.lang.ObjectImpl.hashCode(entry.value);
					}
					else
					{
						num2 = com.ms.vjsharp.lang.StringImpl.hashCode(((string)entry.value));
					}
					// keyHash ^ -1 is the bitwise complement of the key hash, and ^ binds tighter
					// than |, so each entry contributes valueHash | ~keyHash; combining entries
					// with XOR makes the result independent of iteration order.
					num ^= (num2 | keyHash ^ -1);
				}
				// An empty dictionary leaves num at 1; a zero result is replaced by TYPE_HASH so
				// that a cached 0 is never mistaken for not yet computed.
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = -673243099;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = -673243099;
		private int hash;
	}
}
