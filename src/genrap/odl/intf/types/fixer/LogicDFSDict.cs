/*
 * Maps string ids to LogicDFSEntry values on top of an ObjectRecord, storing each entry under the
 * key returned by its getId(). put and remove return a new dictionary that wraps the record
 * produced by the matching ObjectRecord call. create hands back the shared EMPTY instance, because
 * the parameterless constructor is private. Equality and hashing are built from the stored
 * entries, so two dictionaries holding the same entries compare equal regardless of the order in
 * which the record iterates them.
 */
using System;
using com.ms.vjsharp.lang;
using ma = schema.runtime.datatypes;
using mai = schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class LogicDFSDict :  ma.ImmObject
	{
		
		public static readonly LogicDFSDict EMPTY = new LogicDFSDict(mai.ObjectRecord.ZERO);
		
		private const int TYPE_HASH = - 1494870423;
		
		/// <summary>
		/// Keyed by LogicDFSEntry.getId(), with LogicDFSEntry instances as values.
		/// </summary>
		private readonly mai.ObjectRecord map;
		
		private int hash;
		
		private LogicDFSDict(mai.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		private LogicDFSDict() : this(mai.ObjectRecord.ZERO)
		{	}
		
		public static LogicDFSDict create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(LogicDFSDict obj)
		{
			LogicDFSDict thiz = this;
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Matching sizes, plus every key of this being found with an eq entry in obj, means
			// both hold the same key set, so no reverse pass is needed.
			if (map.size() != obj.map.size())
				return false;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				System.Object elem = ((mai.ObjectRecord.Entry) iter.next()).value;
				LogicDFSEntry elemTyped = CastElem(elem);
				// Looks up by this entry's id rather than relying on iteration order, so the two
				// records may list their entries in different orders.
				LogicDFSEntry otherElem = obj.tryGet(thiz.GetKey(elemTyped));
				if (otherElem == null)
					return false;
				if (!EqElem(elemTyped, otherElem))
					return false;
			}
			return true;
		}
		
		private static bool EqElem(LogicDFSEntry o1, LogicDFSEntry o2)
		{
			return (o1 == null?o2 == null:o2 != null && o1.eq(o2));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is LogicDFSDict && eq((LogicDFSDict) obj);
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static LogicDFSEntry CastElem(System.Object obj)
		{
			return (LogicDFSEntry) obj;
		}
		
		public virtual LogicDFSEntry tryGet(System.String key)
		{
			return (LogicDFSEntry) map.get(key);
		}
		
		public virtual LogicDFSEntry[] getAll()
		{
			int count = map.size();
			if (count < 0)
				throw new java.lang.NegativeArraySizeException();
			LogicDFSEntry[] res = new LogicDFSEntry[count];
			int i = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				System.Object next = ((mai.ObjectRecord.Entry) iter.next()).value;
				res[i++] = CastElem(next);
			}
			return res;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public virtual LogicDFSDict put(LogicDFSEntry elem)
		{
			LogicDFSDict thiz = this;
			// Both the entry and its id must be non-null, because the id becomes the record key.
			schema.runtime.err.SchemaException.ensure(elem != null && thiz.GetKey(elem) != null);
			return new LogicDFSDict(map.put(thiz.GetKey(elem), elem));
		}
		
		private System.String GetKey(LogicDFSEntry elem)
		{
			return elem.getId();
		}
		
		public virtual LogicDFSDict remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new LogicDFSDict(map.removeKey(key));
		}
		
		public override string ToString()
		{
			LogicDFSEntry[] elems = getAll();
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				res.Append(elems[i]);
				// Separators go only between elements, giving [e1, e2] for two entries and [] when
				// the dictionary is empty.
				if (i < size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from 0 and XORs in each value's hash. Because XOR ignores order, any
				// iteration order gives the same result; keys are not hashed separately.
				int res = hash;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					System.Object elem = ((mai.ObjectRecord.Entry) iter.next()).value;
					res ^= elem is System.String?StringImpl.hashCode((System.String) elem):ObjectImpl.hashCode(elem);
				}
				// A zero result, as the empty dictionary produces, is stored as TYPE_HASH so the
				// cached value is never 0.
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
