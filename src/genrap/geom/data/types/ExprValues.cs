/*
 * Maps string keys to DataString values on top of an ObjectRecord. Each change (put or remove)
 * returns a new ExprValues wrapping the record that the ObjectRecord call returns. Lookups take
 * three forms: hasKey tests presence, tryGet casts the raw record value, and tryGetEntry returns
 * an Entry pairing key and value, or null when the key is absent. getAll and getAllValues copy
 * entries into arrays in the record's iteration order, and equality and hashing walk the same
 * iterator, with the hash cached after the first call.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	public class ExprValues : ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectRecord.ZERO through the public constructor.
		/// </summary>
		public static readonly ExprValues EMPTY = new ExprValues();
		private const int TYPE_HASH = -248245353;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash = 0;

		private ExprValues(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.map = map;
		}

		public ExprValues() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{}

		public virtual bool eq(ExprValues obj)
			{
			if (obj == null) {
				return false;}
			if (this == obj) {
				return true;}
			// Sizes are compared first. Then each key of this must be found in obj with an
			// eq-equal value, and a missing key or a differing value ends the loop with false.
			if (map.size() != obj.map.size()) {
				return false;}
			java.util.Iterator _entries = map.iterator();
			while (_entries.hasNext()) {
				schema.runtime.@internal.datatypes.ObjectRecord.Entry r = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(_entries.next());
				Entry e = obj.tryGetEntry(r.key);
				if (e == null) {
					return false;}
				if (!eqElem(castElem(r.value), e.value)) {
					return false;}
			}
			 				
			return true;
		}

		private static bool eqElem(DataString o1, DataString o2)
			{
			// Two nulls count as equal; otherwise DataString.eq compares the text and the kind.
			return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
		}

		public override bool Equals(object obj)
			{
			return (obj is ExprValues && eq((ExprValues)obj));
		}

		public virtual bool hasKey(string key)
			{
			return map.hasField(key);
		}

		private static DataString castElem(object obj)
			{
			return (DataString)obj;
		}

		public virtual DataString tryGet(string key)
			{
			return (DataString)map.get(key);
		}

		public virtual Entry tryGetEntry(string key)
			{
			// Checking hasKey first keeps an absent key from producing an Entry with a null value.
			if (hasKey(key)) {
				return new Entry(key,castElem(map.get(key)));}
			return null;
		}

		public virtual Entry[] getAll()
			{
			int size = map.size();
			// The array is sized from size(), so the iterator must yield exactly that many entries
			// for every slot to be filled.
			Entry[] arr = new Entry[size];
			int ix = 0;
			java.util.Iterator _entries = map.iterator();
			while (_entries.hasNext()) {
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(_entries.next());
				arr[ix++] = new Entry(e.key,castElem(e.value));
			}
			 				
			return arr;
		}

		public virtual DataString[] getAllValues()
			{
			int size = map.size();
			DataString[] arrOfElems = new DataString[size];
			int ix = 0;
			java.util.Iterator _entries = map.iterator();
			while (_entries.hasNext()) {
				Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(_entries.next())).value;
				arrOfElems[ix++] = castElem(o);
			}
			 				
			return arrOfElems;
		}

		public virtual ExprValues put(string key, DataString elem)
			{
			// Null keys and null values are both rejected, so values added through put are never
			// null when GetHashCode reads them.
			schema.runtime.err.SchemaException.ensure(elem != null && key != null);
			return new ExprValues(map.put(key,elem));
		}

		public virtual ExprValues remove(string key)
			{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new ExprValues(map.removeKey(key));
		}

		public virtual int size()
			{
			return map.size();
		}

		public override string ToString()
		{
			Entry[] arr = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < arr.Length; ++i) {
				sb.Append(arr[i].key + " = " + arr[i].value);
				// The separator goes after every entry except the last, giving for example [a =
				// {val=x, kind=normal}, b = {val=y, kind=err}].
				if (i < size() - 1) {					sb.Append(", ");}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
			{
			if (hash == 0) {
				// An empty map keeps h at 1. Each entry contributes h2 | ~h1, since h1 ^ -1 is the
				// bitwise complement of the key hash. Because XOR is order-independent, the result
				// does not depend on iteration order.
				int h = 0 + 1;
				java.util.Iterator _entries = map.iterator();
				while (_entries.hasNext()) {
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(_entries.next());
					int h1 = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					int h2 = (e.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)e.value) : e.value.GetHashCode());
					h ^= h2 | (h1 ^ -1);
				}
				 				
				this.hash = (h != 0 ? h : TYPE_HASH);
			} 
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Read-only key and value pair handed out by tryGetEntry and getAll. Its ToString comes
		/// from ObjectImpl.jloToString, not the key = value text used by ExprValues.ToString.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;
			public readonly DataString value;

			public Entry(string key, DataString value)
			{
				this.key = key;
				this.value = value;
			}

			public new object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

		}
	}

}
