/*
 * An immutable dictionary from string keys to UFRelArray values, built on an ObjectRecord that
 * starts as ObjectRecord.ZERO. put and remove return a new dictionary around whatever record the
 * ObjectRecord call returns, and this instance's map field is left as it was. Lookups cast stored
 * objects back to UFRelArray, and tryGetEntry returns null for absent keys. eq relies on a size
 * check followed by per-key lookups. GetHashCode folds every entry into a single value once and
 * caches it in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class UFRelArrayDict : ImmObject
	{
		public static readonly UFRelArrayDict EMPTY = new UFRelArrayDict();
		/// <summary>
		/// Substituted for a combined hash of exactly 0, because 0 in the hash field marks the
		/// cache as empty.
		/// </summary>
		private const int TYPE_HASH = -1659818425;
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily computed hash, filled on the first GetHashCode call.
		/// </summary>
		private int hash;
		private UFRelArrayDict(ObjectRecord map):base()
		{
			hash = 0;
			this.map = map;
		}
		public UFRelArrayDict():this(ObjectRecord.ZERO)
		{
		}
		public virtual bool eq(UFRelArrayDict obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// With equal sizes, finding every key of this in obj proves the key sets are the same,
			// so only this dictionary's keys need walking.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
				UFRelArrayDict.Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
				{
					return false;
				}
				// Values are compared with UFRelArray.eq through eqElem, so two separate arrays
				// with equal contents still match.
				if (!UFRelArrayDict.eqElem(UFRelArrayDict.castElem(entry.value), entry2.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(UFRelArray o1, UFRelArray o2)
		{
			bool result;
			if (o1 == null)
			{
				result = (o2 == null);
			}
			else
			{
				if (o2 != null && o1.eq(o2))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is UFRelArrayDict) || !this.eq((UFRelArrayDict) obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		private static UFRelArray castElem(Object obj)
		{
			return (UFRelArray) obj;
		}
		public virtual UFRelArray tryGet(String key)
		{
			return (UFRelArray) map.get(key);
		}
		public virtual UFRelArrayDict.Entry tryGetEntry(String key)
		{
			UFRelArrayDict.Entry result;
			// A present key always gives an Entry and an absent key gives null. Unlike tryGet,
			// this makes the two cases easy to tell apart.
			if (hasKey(key))
			{
				result = new UFRelArrayDict.Entry(key, UFRelArrayDict.castElem(map.get(key)));
			}
			else
			{
				result = null;
			}
			return result;
		}
		public virtual UFRelArrayDict.Entry[] getAll()
		{
			// The array is sized from map.size() and filled in iterator order, with num advancing
			// one slot per entry.
			UFRelArrayDict.Entry[] array = new UFRelArrayDict.Entry[map.size()];
			int num = 0;
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
				UFRelArrayDict.Entry[] array2 = array;
				int num2;
				num = (num2 = num) + 1;
				array2[num2] = new UFRelArrayDict.Entry(entry.key, UFRelArrayDict.castElem(entry.value));
			}
			return array;
		}
		public virtual UFRelArray[] getAllValues()
		{
			UFRelArray[] array = new UFRelArray[map.size()];
			int num = 0;
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				Object value = ((ObjectRecord.Entry) iterator.next()).value;
				UFRelArray[] array2 = array;
				int num2;
				num = (num2 = num) + 1;
				array2[num2] = UFRelArrayDict.castElem(value);
			}
			return array;
		}
		public virtual UFRelArrayDict put(String key, UFRelArray elem)
		{
			// The key and element must both be non-null before the record is extended. A failing
			// check stops the call before any new dictionary exists.
			SchemaException.ensure(elem != null && key != null);
			return new UFRelArrayDict(map.put(key, elem));
		}
		public virtual UFRelArrayDict remove(String key)
		{
			SchemaException.ensure(key != null);
			return new UFRelArrayDict(map.removeKey(key));
		}
		public virtual int size()
		{
			return map.size();
		}
		public override String ToString()
		{
			UFRelArrayDict.Entry[] array = this.getAll();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < array.Length; i++)
			{
				stringBuffer.append(new java.lang.StringBuffer().append(array[i].key).append(" = ").append(array[i].value).ToString());
				// size() - 1 leaves the last entry without a trailing separator, giving output
				// like [a = x, b = y].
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
			if (hash == 0)
			{
				int num = 1;
				java.util.Iterator iterator = map.iterator();
				while (iterator.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
					int num2 = StringImpl.hashCode(entry.key);
					Object value = entry.value;
					int num3 = (!(value is String)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((String) value);
					// Per-entry terms are combined with XOR, so iteration order does not matter.
					// For example, a key hash of -1 (complement 0) and a value hash of 6 give the
					// term 6, which changes the starting 1 into 7.
					num ^= (num3 | ~num2);
				}
				// A zero result becomes TYPE_HASH so the cache is not treated as empty and
				// recomputed on the next call.
				hash = ((num != 0) ? num : -1659818425);
			}
			return hash;
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// An immutable key and array pair, created on each tryGetEntry or getAll call rather than
		/// stored in the record.
		/// </summary>
		[JavaFlags(57)]public sealed class Entry
		{
			public readonly String key;
			public readonly UFRelArray value;
			public Entry(String key, UFRelArray value):base()
			{
				this.key = key;
				this.value = value;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]public Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
