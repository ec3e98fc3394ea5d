/*
 * Stores DefaultValue entries in an ObjectRecord as an immutable map keyed by each entry's control
 * word. create returns the shared EMPTY instance. put and remove each wrap the record returned by
 * the underlying operation in a new DefaultValues. tryGet and hasKey look entries up by key, and
 * getAll copies the entries into an array in the record's iteration order. Equality and hashing
 * both walk all entries, and neither depends on that order.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultValues : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty map backed by ObjectRecord.ZERO; create hands out this same instance every
		/// time.
		/// </summary>
		public static readonly DefaultValues EMPTY = new DefaultValues();
		private const int TYPE_HASH = 1840913059;
		
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Hash cache; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private DefaultValues(schema.runtime.@internal.datatypes.ObjectRecord map) : base()
		{
			hash = 0;
			this.map = map;
		}
		
		private DefaultValues() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static DefaultValues create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(DefaultValues obj)
		{
			// o is simply this and is used only for the getKey calls below.
			DefaultValues o = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// When the sizes are equal, finding an equal entry under the same key for every entry
			// here is enough to show both maps hold the same entries.
			if (map.size() != obj.map.size())
				return false;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
				DefaultValue elem = castElem(val);
				// Looks up the other map by this entry's control word; a null result is treated as
				// the key being absent there.
				DefaultValue objElem = obj.tryGet(o.getKey(elem));
				if (objElem == null)
					return false;
				if (!eqElem(elem, objElem))
					return false;
			}
			return true;
		}
		
		private static bool eqElem(DefaultValue o1, DefaultValue o2)
		{
			return
				(o1 == null ? o2 == null : o2 != null && o1.eq(o2));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is DefaultValues && eq((DefaultValues) obj);
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static DefaultValue castElem(System.Object obj)
		{
			return (DefaultValue) obj;
		}
		
		/// <param name="key">not null;
		/// 
		/// </param>
		public virtual DefaultValue tryGet(System.String key)
		{
			return (DefaultValue) map.get(key);
		}
		
		public virtual DefaultValue[] getAll()
		{
			DefaultValue[] ret;
			int count;
			java.util.Iterator iter;
			System.Object val;
			int retLength = map.size();
			// A negative size raises NegativeArraySizeException instead of allocating the array.
			if (retLength >= 0)
				ret = new DefaultValue[retLength];
			else
				throw new java.lang.NegativeArraySizeException();
			count = 0;
			iter = map.iterator();
			while (iter.hasNext())
			{
				// Fills the array in iterator order, so count ends equal to the map's size.
				val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value; ret[count++] = castElem(val);
			}
			return ret;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <param name="elem">not null;
		/// 
		/// </param>
		public virtual DefaultValues put(DefaultValue elem)
		{
			DefaultValues o = this;
			// Rejects a null entry and an entry whose control word is null, because the word is
			// the key.
			schema.runtime.err.SchemaException.ensure(elem != null && o.getKey(elem) != null);
			// The new map stores elem under its control word, as returned by getKey.
			return new DefaultValues(map.put(o.getKey(elem), elem));
		}
		
		private System.String getKey(DefaultValue elem)
		{
			return elem.getControlWord();
		}
		
		/// <param name="key">not null;
		/// 
		/// </param>
		public virtual DefaultValues remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			// Wraps the record returned by removeKey in a new instance.
			return new DefaultValues(map.removeKey(key));
		}
		
		public override System.String ToString()
		{
			DefaultValue[] arr = getAll();
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				buf.Append(arr[i]);
				// Writes a separator after every element except the last, giving for example [a,
				// b]; an empty map prints [].
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = hash;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
					// XOR is order-independent, so maps with the same entries in a different
					// iteration order get the same hash. String values would go through the
					// 31-based helper, and other values through ObjectImpl.hashCode.
					h = h ^ (!(val is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(val):CopyOfStringImpl_hashCode((System.String) val));
				}
				// An empty map, or one whose entry hashes cancel out to 0, is given TYPE_HASH so
				// that the cache stays meaningful.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		// Private method added for .NET compatibility. Called in place of calls to virtual .NET string methods.
		private static int CopyOfStringImpl_hashCode(System.String str)
		{
			int h = 0;
			int off = 0;
			int len = str.Length;
			for (int i = 0; i < len; i++)
			{
				// Builds the 31-based polynomial over the chars; for example, "ab" gives 3105.
				h = 31 * h + str[off++];
			}
			return h;
		}
	}
}
