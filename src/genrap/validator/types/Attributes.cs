/*
 * Maps string keys to SQLAttribute values on top of an ObjectRecord, which every lookup, count and
 * iteration reads. put and remove do not change the receiver's fields; each wraps the record
 * returned by the map in a new Attributes, whose hash cache starts empty. eq checks the sizes,
 * then looks up each key of this map in the other through tryGetEntry and compares the elements
 * with SQLAttribute.eq. GetHashCode computes an order-independent hash once and caches it in the
 * hash field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using java.lang;
using java.util;

namespace genrap.validator.types
{
    	/**
	 * map[Str, SQLAttribute]
	 * @schema map(Str, SQLAttribute)
	 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Attributes : ImmObject {
		public static readonly genrap.validator.types.Attributes     EMPTY;
		private const int TYPE_HASH = -1895856777 ;
		/// <summary>
		/// Backing record for all reads; the public constructor starts it at ObjectRecord.ZERO.
		/// </summary>
		private readonly ObjectRecord  map;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode therefore never stores 0.
		/// </summary>
		private int hash;
		
		private Attributes(ObjectRecord  map)
		{ 
			this.hash = 0; 
			this.map = map;
		}
		
	  public Attributes () : this(ObjectRecord.ZERO) 
	    {}
		


		
	  public virtual bool eq(genrap.validator.types.Attributes obj) {
	    if (obj == null) return false;
	    if (this == obj) return true;
	
	    // The sizes match and keys are unique, so finding every key of this map in obj proves that
	    // both key sets are the same.
	    if (map.size() != obj.map.size()) return false;
	    
	    Iterator it = map.iterator();
	    while (it.hasNext()) {
	      ObjectRecord.Entry first = (ObjectRecord.Entry)it.next();
	      Entry second = obj.tryGetEntry(first.key);
	      
	      if (second == null) return false;
	      
	      if (!eqElem(castElem(first.value), second.value)) return false;
	    }
	    return true;
	  }
	    
		/// <summary>
		/// Two nulls are equal and one null is not; otherwise SQLAttribute.eq decides.
		/// </summary>
		private static bool eqElem(genrap.validator.types.SQLAttribute o1, genrap.validator.types.SQLAttribute o2) {
			return 	  o1==null 
			  ? o2==null 
			  : o2!=null && o1.eq(o2);
		}
 public override bool Equals(object obj) {
    return obj is genrap.validator.types.Attributes && eq((genrap.validator.types.Attributes)obj);
  }
  
  public virtual bool hasKey(System.String key) { return map.hasField(key); }
  private static genrap.validator.types.SQLAttribute castElem(object obj) 
      { return (genrap.validator.types.SQLAttribute)obj; }
	public virtual genrap.validator.types.SQLAttribute tryGet(System.String key) 
	  {return ((genrap.validator.types.SQLAttribute ) map.get(key));}
	public virtual genrap.validator.types.Attributes.Entry tryGetEntry(System.String key) { 
		// hasKey is checked first, so a missing key returns null instead of an Entry holding a
		// null value.
		return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null; 
	}
	/// <summary>
	/// Builds an array sized by size() and fills it in the record's iteration order; getAllValues
	/// does the same with values only.
	/// </summary>
	public virtual genrap.validator.types.Attributes.Entry[] getAll() {
      int n = map.size();
		Entry[] res = new Entry[n]; int i=0;
		Iterator it = map.iterator();
		while (it.hasNext()) { 
			ObjectRecord.Entry node = (ObjectRecord.Entry)it.next();
			res[i++] = new Entry(node.key, castElem(node.value)); 
		}
		return res;
	}

  public virtual genrap.validator.types.SQLAttribute[] getAllValues() {
      int n = map.size();
		genrap.validator.types.SQLAttribute[] res = new genrap.validator.types.SQLAttribute[n]; int i=0;
		Iterator it = map.iterator();
		while (it.hasNext()) { 
			object elem = (((ObjectRecord.Entry)it.next())).value;
			res[i++] = castElem(elem); 
		}
		return res;
	}

	public virtual genrap.validator.types.Attributes put(System.String key, genrap.validator.types.SQLAttribute elem) {
	    // Rejects null keys and elements with SchemaException, so put never stores a null element.
	    SchemaException.ensure(elem != null && key != null);
	    return new genrap.validator.types.Attributes(this.map.put(key, elem));
	}

	public virtual genrap.validator.types.Attributes remove(System.String key) {
	    SchemaException.ensure(key != null);
	    return new genrap.validator.types.Attributes(this.map.removeKey(key));
	}

	public virtual int size() { return map.size(); }

	public override System.String ToString() {
		Entry[] arr = getAll();
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		for (int i = 0; i<arr.Length; ++i) {
			buf.append(arr[i].key + " = " + arr[i].value);
			// Adds a separator after every entry but the last: with three entries, i = 0 and 1
			// append ", " and i = 2 does not.
			if (i < size()-1) buf.append(", ");
		}
		buf.append("]");
		return buf.ToString();
	}
	
	public override int GetHashCode() {
		if (hash == 0) {
		  int h = 1;
		  Iterator it = map.iterator();
		  while (it.hasNext()) {
		    ObjectRecord.Entry node = (ObjectRecord.Entry)it.next();
		    int hK = StringImpl.hashCode(node.key);
		    object oV = (node.value);
		    int hV = oV is System.String ? StringImpl.hashCode((System.String)oV) :  ObjectImpl.hashCode(oV);
		    // hK ^ -1 is the bitwise complement of the key hash, and XOR makes the order of
		    // entries irrelevant. Example: a key hash of 0 gives -1, hV | -1 = -1, and h = 1 ^ -1
		    // = -2.
		    h ^= hV | (hK ^ -1);
		  }
		  // An empty map keeps h = 1. A result of 0 becomes TYPE_HASH so that the cache flag keeps
		  // its meaning.
		  hash = h != 0 ? h :  TYPE_HASH;
		}
		return hash;
	}
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
	public new virtual object MemberwiseClone() {
	      // The result is discarded, so the call matters only for any CloneNotSupportedException
	      // it raises, as the attribute declares. base.MemberwiseClone then makes a shallow copy
	      // that shares map and the cached hash.
	      ObjectImpl.clone(this);
	      return base.MemberwiseClone();
	}

		[JavaFlags((int)0x39)]
		public sealed class Entry {
			public readonly System.String key;
			public readonly genrap.validator.types.SQLAttribute value;
			
			public Entry(System.String key, genrap.validator.types.SQLAttribute value) {
				this.key = key;
				this.value = value;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
      public new object MemberwiseClone() {
	      ObjectImpl.clone(this);
	      return base.MemberwiseClone();
    	}

			[JavaFlags(((int)0x408001))]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
			}
		}
	}
}
