/*
 * An immutable dictionary from string keys to UFPotExpr values, stored in an ObjectRecord that
 * starts as ObjectRecord.ZERO in EMPTY and the public constructor. put and remove leave this
 * instance's map field alone and wrap whatever record the ObjectRecord call returns in a new
 * dictionary. The read methods cast stored objects back to UFPotExpr. Equality compares sizes,
 * then checks each key and value through tryGetEntry and eqElem. The hash is mixed from every
 * entry once and kept in the hash field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.intf.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class UFPotExprsDict : ImmObject
	{
		public static readonly UFPotExprsDict EMPTY = new UFPotExprsDict();
		/// <summary>
		/// Used in place of a combined entry hash that comes out as exactly 0, because 0 in the
		/// hash field means "not yet computed".
		/// </summary>
		private const int TYPE_HASH = 1948422224;
		private readonly ObjectRecord map;
		private int hash;
		private UFPotExprsDict(ObjectRecord map):base()
		{
			hash = 0;
			this.map = map;
		}
		public UFPotExprsDict():this(ObjectRecord.ZERO)
		{
		}
		public virtual bool eq(UFPotExprsDict obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Comparing sizes first is what lets the loop walk only this dictionary's keys. Equal
			// counts plus every key of this being found in obj means the two key sets match.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
				// A key that obj lacks gives a null entry, which ends the comparison with false.
				UFPotExprsDict.Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
				{
					return false;
				}
				if (!UFPotExprsDict.eqElem(UFPotExprsDict.castElem(entry.value), entry2.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(UFPotExpr o1, UFPotExpr o2)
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
			if (!(obj is UFPotExprsDict) || !this.eq((UFPotExprsDict) obj))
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
		private static UFPotExpr castElem(Object obj)
		{
			return (UFPotExpr) obj;
		}
		public virtual UFPotExpr tryGet(String key)
		{
			return (UFPotExpr) map.get(key);
		}
		public virtual UFPotExprsDict.Entry tryGetEntry(String key)
		{
			UFPotExprsDict.Entry result;
			// Testing hasKey first makes a missing key give null, while a present key always
			// yields an Entry. Callers can therefore tell an absent key apart from a stored value.
			if (hasKey(key))
			{
				result = new UFPotExprsDict.Entry(key, UFPotExprsDict.castElem(map.get(key)));
			}
			else
			{
				result = null;
			}
			return result;
		}
		public virtual UFPotExprsDict.Entry[] getAll()
		{
			// The array is sized from map.size() and filled in the iterator's order. num holds the
			// next free slot, so the array ends with no gaps.
			UFPotExprsDict.Entry[] array = new UFPotExprsDict.Entry[map.size()];
			int num = 0;
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iterator.next();
				UFPotExprsDict.Entry[] array2 = array;
				int num2;
				num = (num2 = num) + 1;
				array2[num2] = new UFPotExprsDict.Entry(entry.key, UFPotExprsDict.castElem(entry.value));
			}
			return array;
		}
		public virtual UFPotExpr[] getAllValues()
		{
			UFPotExpr[] array = new UFPotExpr[map.size()];
			int num = 0;
			java.util.Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				Object value = ((ObjectRecord.Entry) iterator.next()).value;
				UFPotExpr[] array2 = array;
				int num2;
				num = (num2 = num) + 1;
				array2[num2] = UFPotExprsDict.castElem(value);
			}
			return array;
		}
		public virtual UFPotExprsDict put(String key, UFPotExpr elem)
		{
			// A null key or null element fails this check before any new dictionary is built.
			// Values added through put are therefore non-null by the time eqElem or GetHashCode
			// sees them.
			SchemaException.ensure(elem != null && key != null);
			return new UFPotExprsDict(map.put(key, elem));
		}
		public virtual UFPotExprsDict remove(String key)
		{
			SchemaException.ensure(key != null);
			return new UFPotExprsDict(map.removeKey(key));
		}
		public virtual int size()
		{
			return map.size();
		}
		public override String ToString()
		{
			UFPotExprsDict.Entry[] array = this.getAll();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < array.Length; i++)
			{
				stringBuffer.append(new java.lang.StringBuffer().append(array[i].key).append(" = ").append(array[i].value).ToString());
				// Comparing against size() - 1 leaves the separator off the last entry, so two
				// entries print as [a = x, b = y].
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
					// Combining the per-entry terms with XOR makes the result independent of
					// iteration order. For example, a key hash of -2 (complement 1) and a value
					// hash of 4 give 4 | 1 = 5, which turns the starting 1 into 4.
					num ^= (num3 | ~num2);
				}
				// Zero is swapped for TYPE_HASH so that a real result is never confused with an
				// empty cache and recomputed on every call.
				hash = ((num != 0) ? num : 1948422224);
			}
			return hash;
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the copy shares map and carries over
			// any cached hash.
			return base.MemberwiseClone();
		}
		/// <summary>
		/// A read-only key and value pair, built fresh on each tryGetEntry or getAll call rather
		/// than kept inside the record.
		/// </summary>
		[JavaFlags(57)]public sealed class Entry
		{
			public readonly String key;
			public readonly UFPotExpr value;
			public Entry(String key, UFPotExpr value):base()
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
