/*
 * Holds the readonly value types that describe attribute errors and attribute conflicts. AttrError
 * is a two-tag value built only as two shared instances, and AttrErrorEntry pairs a string key
 * with one of them. AttrErrors maps entry keys to entries over an ObjectRecord, and AttrRefs keeps
 * an ordered AttrRef list over an ObjectArray. AttrsConflict and AttrsPKConflict pair two AttrRefs
 * lists, the second adding a flag, and CompareConflict is a tagged union over entity, relation and
 * function conflicts. Setters and modifiers return new instances built from the receiver's fields
 * or from the backing collection's result, and create methods check non-null arguments with
 * SchemaException.ensure before the private constructor runs.
 */
using System;
using com.ms.vjsharp.cor;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// The private constructor is called only from the static constructor, so createMappLack and
	/// createDefLack return the same two shared instances on every call.
	/// </summary>
	public class AttrError : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1984280183;
		/// <summary>
		/// Returns normally when variant is 0 or 1 and throws the exception built by Err.errM(this)
		/// for any other value, acting as an exhaustiveness check over the two tags.
		/// </summary>
		public /*virtual*/void  match()
		{
			if (this.isMappLack())
			{
			}
			else
			{
				if (!(this.isDefLack()))
					throw Err.errM(this);
			}
		}
		public /*virtual*/bool  isMappLack()
		{
			// Tag 0 is mappLack; the (?1:0) != 0 round trip gives the same result as variant == 0.
			return (variant == 0?1:0) != 0;
		}
		public /*virtual*/bool  isDefLack()
		{
			return (variant == 1?1:0) != 0;
		}
		/// <summary> Creates variant instance of class AttrError </summary>
		public static AttrError  createMappLack()
		{
			return CONST_MAPPLACK;
		}
		/// <summary> Creates variant instance of class AttrError </summary>
		public static AttrError  createDefLack()
		{
			return CONST_DEFLACK;
		}
		/// <summary>
		/// Returns the lowercase tag text; the final throw covers a variant outside 0 and 1.
		/// </summary>
		public override String ToString()
		{
			if (this.isMappLack())
			{
				return "mappLack";
			}
			else  if (this.isDefLack())
			{
				return "defLack";
			}
			else
				throw SchemaException.err();
		}
		/// <summary>
		/// Compares only the tag number, so a null argument gives false and any two mappLack values
		/// are equal.
		/// </summary>
		public /*virtual*/bool  eq(AttrError obj)
		{
			if (obj == null)
				return false;
			else
				return (variant == obj.variant?1:0) != 0;
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrError && this.eq((AttrError) obj))?1:0) != 0;
		}
		public override int  GetHashCode()
		{
			// Worked values: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
			// 1*(1-79)+1601 = 1523, each then XORed with TYPE_HASH, so the two tags hash
			// differently.
			return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			// The value returned by ObjectImpl.clone is not used; the caller gets the shallow copy
			// from base.MemberwiseClone, which shares any referenced fields with the source.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// 0 for mappLack and 1 for defLack, fixed at construction.
		/// </summary>
		private readonly int variant;
		
		private static readonly AttrError CONST_MAPPLACK;
		private static readonly AttrError CONST_DEFLACK;
		
		private AttrError(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Builds both shared instances before any static member is read, so the create methods
		/// never return null.
		/// </summary>
		static AttrError()
		{
			CONST_MAPPLACK = new AttrError(0);
			CONST_DEFLACK = new AttrError(1);
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Pairs a key string with an AttrError; AttrErrors stores each entry under the entry's own
	/// key.
	/// </summary>
	public class AttrErrorEntry : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 233624635;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode stores TYPE_HASH in
		/// place of a computed 0.
		/// </summary>
		private int hash;
		
		public /*virtual*/System.String  getKey()
		{
			return key;
		}
		public /*virtual*/AttrError  getError()
		{
			return error;
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrErrorEntry  setKey(System.String key)
		{
			SchemaException.ensure((key != null?1:0) != 0);
			return new AttrErrorEntry(key, this.error);
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrErrorEntry  setError(AttrError error)
		{
			SchemaException.ensure((error != null?1:0) != 0);
			return new AttrErrorEntry(this.key, error);
		}
		/// <summary> Creates new instance from fields </summary>
		public static AttrErrorEntry  create(System.String key, AttrError error)
		{
			SchemaException.ensure((key != null?1:0) != 0);
			SchemaException.ensure((error != null?1:0) != 0);
			return new AttrErrorEntry(key, error);
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrErrorEntry && this.eq((AttrErrorEntry) obj))?1:0) != 0;
		}
		
		/// <summary>equals without type check </summary>
		public /*virtual*/bool  eq(AttrErrorEntry obj)
		{
			// Identity short-circuits; otherwise both the key and the error must match.
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else
				return (eqKey(this, obj) && eqError(this, obj)?1:0) != 0;
		}
		
		private static bool  eqKey(AttrErrorEntry o1, AttrErrorEntry o2)
		{
			System.String x1 = o1.getKey();
			System.String x2 = o2.getKey();
			
			// Null-aware string test: two null keys are equal, exactly one null is unequal,
			// otherwise StringImpl.equals decides.
			return ((x1 == null?x2 == null:(x2 != null && com.ms.vjsharp.lang.StringImpl.equals(x1, x2)))?1:0) != 0;
		}
		private static bool  eqError(AttrErrorEntry o1, AttrErrorEntry o2)
		{
			AttrError x1 = o1.getError();
			AttrError x2 = o2.getError();
			
			// Same null handling as eqKey, with AttrError.eq comparing the tags.
			return ((x1 == null?x2 == null:(x2 != null && x1.eq(x2)))?1:0) != 0;
		}
		public override String ToString()
		{
			// Output looks like {key=a, error=mappLack}, with the error rendered by
			// AttrError.ToString.
			StringBuffer buf = new StringBuffer();
			
			buf.append("{");
			buf.append("key=");
			buf.append(this.getKey());
			buf.append(", ");
			buf.append("error=");
			buf.append(this.getError());
			buf.append("}");
			
			return buf.ToString();
		}
		public override int  GetHashCode()
		{
			// Computed once: TYPE_HASH XORed with the key's string hash and the error's hash, each
			// shifted by its own constant. Both fields must be non-null here, which create and the
			// setters ensure.
			if (hash == 0)
			{
				int val = TYPE_HASH;
				val ^= (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
				val ^= (error.GetHashCode() + - 1608507720);
				// If the XOR comes out 0, TYPE_HASH is stored instead, so 0 keeps meaning not
				// computed and the sum is not redone on every call.
				hash = (val != 0?val:TYPE_HASH);
			}
			return hash;
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private readonly System.String key;
		private readonly AttrError error;
		
		private AttrErrorEntry(System.String key, AttrError error)
		{
			// Each new instance, including each setter result, starts without a cached hash.
			hash = 0;
			this.key = key;
			this.error = error;
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Keeps entries in an ObjectRecord keyed by the entry's key; put and remove wrap the record
	/// returned by map.put or map.removeKey in a new AttrErrors.
	/// </summary>
	public class AttrErrors : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared instance over ObjectRecord.ZERO, also returned by create().
		/// </summary>
		public static readonly AttrErrors EMPTY;
		private const int TYPE_HASH = 1383143644;
		
		[JavaFlags(25)]
		public static AttrErrors  create()
		{
			return EMPTY;
		}
		
		/// <summary>equals without type check </summary>
		public /*virtual*/bool  eq(AttrErrors obj)
		{
			// After the null, identity and size checks, each entry of this map is looked up in obj
			// by its key and compared with AttrErrorEntry.eq. Equal sizes plus every key found
			// with an equal entry means the same pairs, whatever the iteration order. Example:
			// {a->mappLack} against {a->defLack} has sizes 1 and 1 and finds a, but the entries
			// differ, so the result is false.
			AttrErrors o1 = this;
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else if (map.size() != obj.map.size())
				return false;
			else
			{
				for (java.util.Iterator it = map.iterator(); it.hasNext(); )
				{
					// Iteration yields ObjectRecord.Entry objects, and the stored AttrErrorEntry
					// sits in their value field.
					System.Object elem1 = ((ObjectRecord.Entry) it.next()).value;
					AttrErrorEntry val1 = castElem(elem1);
					
					// The lookup key is the entry's own key, the same key put used to store it, so
					// a missing result means obj lacks that key.
					AttrErrorEntry val2 = obj.tryGet(o1.getKey(val1));
					if (val2 == null)
						return false;
					else if (!eqElem(val1, val2))
						return false;
				}
				return true;
			}
		}
		private static bool  eqElem(AttrErrorEntry o1, AttrErrorEntry o2)
		{
			return ((o1 == null?o2 == null:(o2 != null && o1.eq(o2)))?1:0) != 0;
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrErrors && this.eq((AttrErrors) obj))?1:0) != 0;
		}
		
		/// <summary>
		/// Presence test through ObjectRecord.hasField.
		/// </summary>
		public /*virtual*/bool  hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static AttrErrorEntry  castElem(System.Object obj)
		{
			return (AttrErrorEntry) obj;
		}
		/// <summary>
		/// Casts whatever map.get returns for the key; eq treats a null result as an absent key.
		/// </summary>
		public /*virtual*/AttrErrorEntry  tryGet(System.String key)
		{
			return (AttrErrorEntry) map.get(key);
		}
		/// <summary>
		/// Sizes the array from map.size() and fills it in the map's iteration order.
		/// </summary>
		public /*virtual*/AttrErrorEntry[]  getAll()
		{
			AttrErrorEntry[] arr;
			{
				int n = map.size();
				// A negative size is turned into NegativeArraySizeException before allocation.
				if (n < 0)
					throw new java.lang.NegativeArraySizeException();
				arr = new AttrErrorEntry[n];
			}
			int i = 0;
			for (java.util.Iterator it = map.iterator(); it.hasNext(); )
			{
				System.Object elem = ((ObjectRecord.Entry) it.next()).value;
				arr[i++] = castElem(elem);
			}
			return arr;
		}
		public /*virtual*/int  size()
		{
			return map.size();
		}
		/// <summary> Creates new instace with extra element </summary>
		public /*virtual*/AttrErrors  put(AttrErrorEntry elem)
		{
			AttrErrors o1 = this;
			SchemaException.ensure((elem != null && o1.getKey(elem) != null?1:0) != 0);
			return new AttrErrors(map.put(o1.getKey(elem), elem));
		}
		private System.String  getKey(AttrErrorEntry elem)
		{
			return elem.getKey();
		}
		/// <summary> Creates new instace with element removed </summary>
		public /*virtual*/AttrErrors  remove(System.String key)
		{
			// A null key fails the ensure check before removeKey is called.
			SchemaException.ensure((key != null?1:0) != 0);
			return new AttrErrors(map.removeKey(key));
		}
		public override String ToString()
		{
			// Output looks like [e1, e2], each element rendered by AttrErrorEntry.ToString in
			// getAll order; an empty map yields [].
			StringBuffer buf = new StringBuffer();
			AttrErrorEntry[] arr = this.getAll();
			
			buf.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				buf.append(arr[i]);
				if (i < this.size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			
			return buf.ToString();
		}
		public override int  GetHashCode()
		{
			// XORs the hash codes of all stored entries. XOR ignores order, so maps holding the
			// same entries hash alike whatever the iteration order. val starts from hash, which is
			// 0 inside this branch.
			if (hash == 0)
			{
				int val = hash;
				for (java.util.Iterator it = map.iterator(); it.hasNext(); )
				{
					System.Object elem = ((ObjectRecord.Entry) it.next()).value;
					// String values use StringImpl.hashCode and all others use
					// ObjectImpl.hashCode.
					val ^= (elem is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) elem):com.ms.vjsharp.lang.ObjectImpl.hashCode(elem));
				}
				// For an empty map the XOR of nothing is 0, so TYPE_HASH is stored.
				hash = (val != 0?val:TYPE_HASH);
			}
			return hash;
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private readonly ObjectRecord map;
		
		private int hash;
		
		/// <summary>
		/// Private, so instances come only from EMPTY and from the results of put and remove.
		/// </summary>
		private AttrErrors(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		static AttrErrors()
		{
			EMPTY = new AttrErrors();
		}
		/// <summary>
		/// Wraps ObjectRecord.ZERO and is used by the static constructor to build EMPTY.
		/// </summary>
		private AttrErrors():this(ObjectRecord.ZERO)
		{
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Ordered list of AttrRef kept in an ObjectArray; each modifier wraps the ObjectArray returned
	/// by the matching arr call in a new AttrRefs, and equality and hashing are left to that array.
	/// </summary>
	public class AttrRefs : schema.runtime.datatypes.ImmObject
	{
		public static readonly AttrRefs EMPTY = new AttrRefs();
		
		/// <summary>
		/// Equality is whatever ObjectArray.Equals reports for the two arrays.
		/// </summary>
		public /*virtual*/bool  eq(AttrRefs obj)
		{
			return arr.Equals(obj.arr);
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrRefs && this.eq((AttrRefs) obj))?1:0) != 0;
		}
		public /*virtual*/int  size()
		{
			return arr.size();
		}
		/// <summary> Creates new instace with extra element </summary>
		public /*virtual*/AttrRefs  add(genrap.odl.intf.types.expr.AttrRef elem)
		{
			// A null element fails the check; the result wraps the array returned by arr.add.
			SchemaException.ensure((elem != null?1:0) != 0);
			return new AttrRefs(arr.add(elem));
		}
		/// <summary> Puts new element at given position (index from 0, must exist) </summary>
		public /*virtual*/AttrRefs  put(int i, genrap.odl.intf.types.expr.AttrRef elem)
		{
			SchemaException.ensure((elem != null?1:0) != 0);
			return new AttrRefs(arr.put(i, elem));
		}
		/// <summary>
		/// Same null check as add, with the position handled by ObjectArray.insert.
		/// </summary>
		public /*virtual*/AttrRefs  insert(int pos, genrap.odl.intf.types.expr.AttrRef elem)
		{
			SchemaException.ensure((elem != null?1:0) != 0);
			return new AttrRefs(this.arr.insert(pos, elem));
		}
		/// <summary> Creates new instace with element removed (index from 0, must exist) </summary>
		public /*virtual*/AttrRefs  remove(int index)
		{
			return new AttrRefs(arr.remove(index));
		}
		
		public /*virtual*/AttrRefs  move(int oldpos, int newpos)
		{
			return new AttrRefs(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements one by one in index order through add, building one intermediate
		/// AttrRefs per element: [a] concat [b, c] goes [a] to [a, b] to [a, b, c]. An empty obj
		/// returns this instance.
		/// </summary>
		public /*virtual*/AttrRefs  concat(AttrRefs obj)
		{
			AttrRefs o1 = this;
			for (int i = 0; i < obj.size(); i++)
			{
				o1 = o1.add(obj.get(i));
			}
			return o1;
		}
		
		/// <summary> Retrieves element at given position (index from 0, must exist). </summary>
		public /*virtual*/genrap.odl.intf.types.expr.AttrRef  get(int ix)
		{
			// The cast holds for elements stored by add, put and insert, which only accept
			// AttrRef.
			return (genrap.odl.intf.types.expr.AttrRef) arr.get(ix);
		}
		public /*virtual*/int  find(genrap.odl.intf.types.expr.AttrRef elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Output looks like [x, y], with ", " after every element but the last; an empty list
		/// gives [].
		/// </summary>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			
			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append(this.get(i));
				if (i < this.size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			
			return buf.ToString();
		}
		/// <summary>
		/// Uses the array's hash, matching eq's use of arr.Equals.
		/// </summary>
		public override int  GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private readonly ObjectArray arr;
		
		private AttrRefs(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Public, unlike the other constructors here, so callers can build an empty list over
		/// ObjectArray.ZERO without going through EMPTY.
		/// </summary>
		public AttrRefs():this(ObjectArray.ZERO)
		{
		}
		static AttrRefs()
		{
			EMPTY = new AttrRefs();
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Pairs two AttrRefs lists, newAttrs and conflictAttrs, both non-null when built through
	/// create or the setters.
	/// </summary>
	public class AttrsConflict : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 937532812;
		private int hash;
		
		public /*virtual*/AttrRefs  getNewAttrs()
		{
			return newAttrs;
		}
		public /*virtual*/AttrRefs  getConflictAttrs()
		{
			return conflictAttrs;
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrsConflict  setNewAttrs(AttrRefs newAttrs)
		{
			SchemaException.ensure((newAttrs != null?1:0) != 0);
			return new AttrsConflict(newAttrs, this.conflictAttrs);
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrsConflict  setConflictAttrs(AttrRefs conflictAttrs)
		{
			SchemaException.ensure((conflictAttrs != null?1:0) != 0);
			return new AttrsConflict(this.newAttrs, conflictAttrs);
		}
		/// <summary> Creates new instance from fields </summary>
		public static AttrsConflict  create(AttrRefs newAttrs, AttrRefs conflictAttrs)
		{
			SchemaException.ensure((newAttrs != null?1:0) != 0);
			SchemaException.ensure((conflictAttrs != null?1:0) != 0);
			return new AttrsConflict(newAttrs, conflictAttrs);
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrsConflict && this.eq((AttrsConflict) obj))?1:0) != 0;
		}
		
		/// <summary>equals without type check </summary>
		public /*virtual*/bool  eq(AttrsConflict obj)
		{
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else
				return (eqNewAttrs(this, obj) && eqConflictAttrs(this, obj)?1:0) != 0;
		}
		
		private static bool  eqNewAttrs(AttrsConflict o1, AttrsConflict o2)
		{
			AttrRefs x1 = o1.getNewAttrs();
			AttrRefs x2 = o2.getNewAttrs();
			
			// Null-aware comparison that uses AttrRefs.eq when both lists are present.
			return ((x1 == null?x2 == null:(x2 != null && x1.eq(x2)))?1:0) != 0;
		}
		private static bool  eqConflictAttrs(AttrsConflict o1, AttrsConflict o2)
		{
			AttrRefs x1 = o1.getConflictAttrs();
			AttrRefs x2 = o2.getConflictAttrs();
			
			return ((x1 == null?x2 == null:(x2 != null && x1.eq(x2)))?1:0) != 0;
		}
		public override String ToString()
		{
			// Output looks like {newAttrs=[...], conflictAttrs=[...]}, with each list rendered by
			// AttrRefs.ToString.
			StringBuffer buf = new StringBuffer();
			
			buf.append("{");
			buf.append("newAttrs=");
			buf.append(this.getNewAttrs());
			buf.append(", ");
			buf.append("conflictAttrs=");
			buf.append(this.getConflictAttrs());
			buf.append("}");
			
			return buf.ToString();
		}
		public override int  GetHashCode()
		{
			// Computed once: TYPE_HASH XORed with each list's hash, each shifted by a different
			// constant so the two fields contribute differently. A 0 result is replaced by
			// TYPE_HASH to keep 0 meaning not computed.
			if (hash == 0)
			{
				int val = TYPE_HASH;
				val ^= (newAttrs.GetHashCode() + - 149748686);
				val ^= (conflictAttrs.GetHashCode() + - 1735034720);
				hash = (val != 0?val:TYPE_HASH);
			}
			return hash;
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private readonly AttrRefs newAttrs;
		private readonly AttrRefs conflictAttrs;
		
		private AttrsConflict(AttrRefs newAttrs, AttrRefs conflictAttrs)
		{
			hash = 0;
			this.newAttrs = newAttrs;
			this.conflictAttrs = conflictAttrs;
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Same two lists as AttrsConflict plus a pkConflict flag, which takes part in equality,
	/// hashing and ToString.
	/// </summary>
	public class AttrsPKConflict : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 884189423;
		private int hash;
		
		public /*virtual*/AttrRefs  getNewAttrs()
		{
			return newAttrs;
		}
		public /*virtual*/AttrRefs  getConflictAttrs()
		{
			return conflictAttrs;
		}
		public /*virtual*/bool  getPkConflict()
		{
			return pkConflict;
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrsPKConflict  setNewAttrs(AttrRefs newAttrs)
		{
			SchemaException.ensure((newAttrs != null?1:0) != 0);
			return new AttrsPKConflict(newAttrs, this.conflictAttrs, this.pkConflict);
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrsPKConflict  setConflictAttrs(AttrRefs conflictAttrs)
		{
			SchemaException.ensure((conflictAttrs != null?1:0) != 0);
			return new AttrsPKConflict(this.newAttrs, conflictAttrs, this.pkConflict);
		}
		/// <summary> Creates new instance with changed field </summary>
		public /*virtual*/AttrsPKConflict  setPkConflict(bool pkConflict)
		{
			// The ensure on true always passes; a bool cannot be null, so any flag value is
			// accepted.
			SchemaException.ensure((true?1:0) != 0);
			return new AttrsPKConflict(this.newAttrs, this.conflictAttrs, pkConflict);
		}
		/// <summary> Creates new instance from fields </summary>
		public static AttrsPKConflict  create(AttrRefs newAttrs, AttrRefs conflictAttrs, bool pkConflict)
		{
			SchemaException.ensure((newAttrs != null?1:0) != 0);
			SchemaException.ensure((conflictAttrs != null?1:0) != 0);
			SchemaException.ensure((true?1:0) != 0);
			return new AttrsPKConflict(newAttrs, conflictAttrs, pkConflict);
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is AttrsPKConflict && this.eq((AttrsPKConflict) obj))?1:0) != 0;
		}
		
		/// <summary>equals without type check </summary>
		public /*virtual*/bool  eq(AttrsPKConflict obj)
		{
			// All three fields must match; the flag is compared with plain ==.
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else
				return (eqNewAttrs(this, obj) && eqConflictAttrs(this, obj) && eqPkConflict(this, obj)?1:0) != 0;
		}
		
		private static bool  eqNewAttrs(AttrsPKConflict o1, AttrsPKConflict o2)
		{
			AttrRefs x1 = o1.getNewAttrs();
			AttrRefs x2 = o2.getNewAttrs();
			
			return ((x1 == null?x2 == null:(x2 != null && x1.eq(x2)))?1:0) != 0;
		}
		private static bool  eqConflictAttrs(AttrsPKConflict o1, AttrsPKConflict o2)
		{
			AttrRefs x1 = o1.getConflictAttrs();
			AttrRefs x2 = o2.getConflictAttrs();
			
			return ((x1 == null?x2 == null:(x2 != null && x1.eq(x2)))?1:0) != 0;
		}
		private static bool  eqPkConflict(AttrsPKConflict o1, AttrsPKConflict o2)
		{
			bool x1 = o1.getPkConflict();
			bool x2 = o2.getPkConflict();
			
			return ((x1 == x2?1:0) != 0);
		}
		public override String ToString()
		{
			// Output looks like {newAttrs=[...], conflictAttrs=[...], pkConflict=...}.
			StringBuffer buf = new StringBuffer();
			
			buf.append("{");
			buf.append("newAttrs=");
			buf.append(this.getNewAttrs());
			buf.append(", ");
			buf.append("conflictAttrs=");
			buf.append(this.getConflictAttrs());
			buf.append(", ");
			buf.append("pkConflict=");
			buf.append(this.getPkConflict());
			buf.append("}");
			
			return buf.ToString();
		}
		public override int  GetHashCode()
		{
			if (hash == 0)
			{
				int val = TYPE_HASH;
				val ^= (newAttrs.GetHashCode() + - 149748686);
				val ^= (conflictAttrs.GetHashCode() + - 1735034720);
				// false XORs in -1026331710 and true XORs in 1026331709, so two instances that
				// differ only in the flag get different hashes.
				val ^= ((!pkConflict)?- 1026331710:1026331709);
				hash = (val != 0?val:TYPE_HASH);
			}
			return hash;
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private readonly AttrRefs newAttrs;
		private readonly AttrRefs conflictAttrs;
		private readonly bool pkConflict;
		
		private AttrsPKConflict(AttrRefs newAttrs, AttrRefs conflictAttrs, bool pkConflict)
		{
			hash = 0;
			this.newAttrs = newAttrs;
			this.conflictAttrs = conflictAttrs;
			this.pkConflict = pkConflict;
		}
	}
}


namespace genrap.odl.intf.types.misc
{
	/// <summary>
	/// Tagged union: variant 0 holds an EntityConflict, 1 a RelConflict and 2 a FuncConflict,
	/// stored untyped in value. The createX methods set the tag, the mkX methods first build the
	/// payload from a reference and a description, and the asX methods check the tag before
	/// casting.
	/// </summary>
	public class CompareConflict : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 222507081;
		private int hash;
		
		
		private readonly int variant;
		private readonly System.Object value;
		
		
		
		/// <summary>
		/// Rejects a null payload, so each instance carries one; the hash cache starts empty.
		/// </summary>
		private CompareConflict(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure((value != null?1:0) != 0);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Creates variant instance of class CompareConflict </summary>
		public static CompareConflict  createEntity(EntityConflict value)
		{
			return new CompareConflict(0, value);
		}
		/// <summary> Creates variant instance of class CompareConflict </summary>
		public static CompareConflict  createRel(RelConflict value)
		{
			return new CompareConflict(1, value);
		}
		/// <summary> Creates variant instance of class CompareConflict </summary>
		public static CompareConflict  createFunc(FuncConflict value)
		{
			return new CompareConflict(2, value);
		}
		/// <summary> Creates variant instance with implicitly generated value </summary>
		public static CompareConflict  mkEntity(genrap.odl.intf.types.expr.EntityRef ent, EntityConflictDescr descr)
		{
			// Builds EntityConflict.create(ent, descr) and wraps it under tag 0, the same as
			// calling createEntity on that value.
			return CompareConflict.createEntity(EntityConflict.create(ent, descr));
		}
		/// <summary> Creates variant instance with implicitly generated value </summary>
		public static CompareConflict  mkRel(genrap.odl.intf.types.expr.RelRef rel, RelConflictDescr descr)
		{
			return CompareConflict.createRel(RelConflict.create(rel, descr));
		}
		/// <summary> Creates variant instance with implicitly generated value </summary>
		public static CompareConflict  mkFunc(genrap.odl.intf.types.expr.FunctionRef func, FuncConflictDescr descr)
		{
			return CompareConflict.createFunc(FuncConflict.create(func, descr));
		}
		
		
		/// <summary> Tests if this instance is variant of class Entity </summary>
		public /*virtual*/bool  isEntity()
		{
			return (variant == 0?1:0) != 0;
		}
		/// <summary> Returns this instance as variant of class Entity </summary>
		/// <exception cref=" SchemaException">If is not a variant of class Entity </exception>
		public /*virtual*/EntityConflict  asEntity()
		{
			// Fails through SchemaException when called on another variant, for example asEntity
			// on a createRel result.
			SchemaException.ensure(isEntity());
			return (EntityConflict) value;
		}
		/// <summary> Tests if this instance is variant of class Rel </summary>
		public /*virtual*/bool  isRel()
		{
			return (variant == 1?1:0) != 0;
		}
		/// <summary> Returns this instance as variant of class Rel </summary>
		/// <exception cref=" SchemaException">If is not a variant of class Rel </exception>
		public /*virtual*/RelConflict  asRel()
		{
			SchemaException.ensure(isRel());
			return (RelConflict) value;
		}
		/// <summary> Tests if this instance is variant of class Func </summary>
		public /*virtual*/bool  isFunc()
		{
			return (variant == 2?1:0) != 0;
		}
		/// <summary> Returns this instance as variant of class Func </summary>
		/// <exception cref=" SchemaException">If is not a variant of class Func </exception>
		public /*virtual*/FuncConflict  asFunc()
		{
			SchemaException.ensure(isFunc());
			return (FuncConflict) value;
		}
		
		/// <summary>
		/// Accepts all three tags and throws the exception built by Err.errM(this) for any other.
		/// </summary>
		public /*virtual*/void  match()
		{
			if (this.isEntity())
			{
			}
			else
			{
				if (!(this.isRel()) && !(this.isFunc()))
					throw Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but also calls the matching asX accessor, so the tag check and the cast both
		/// run; the returned payload is discarded.
		/// </summary>
		public /*virtual*/void  matchUnpack()
		{
			if (this.isEntity())
			{
				this.asEntity();
			}
			else  if (this.isRel())
			{
				this.asRel();
			}
			else  if (this.isFunc())
			{
				this.asFunc();
			}
			else
				throw Err.errM(this);
		}
		
		public override String ToString()
		{
			// Output looks like entity(...), rel(...) or func(...), with the payload rendered by
			// its own ToString.
			if (this.isEntity())
			{
				return new StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
			}
			else  if (this.isRel())
			{
				return new StringBuffer().append("rel(").append(this.asRel()).append(")").ToString();
			}
			else  if (this.isFunc())
			{
				return new StringBuffer().append("func(").append(this.asFunc()).append(")").ToString();
			}
			else
				throw SchemaException.err();
		}
		/// <summary>
		/// Two instances are equal when they share a tag and their payloads are equal by the
		/// payload's Equals.
		/// </summary>
		public /*virtual*/bool  eq(CompareConflict obj)
		{
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else if (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value))))
				return true;
			return false;
		}
		public  override bool  Equals(System.Object obj)
		{
			return ((obj is CompareConflict && this.eq((CompareConflict) obj))?1:0) != 0;
		}
		
		public override int  GetHashCode()
		{
			if (hash == 0)
			{
				// Tag seeds: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523 and 2 gives 2*(2-79)+1601
				// = 1447, then XORed with the payload hash.
				int val = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					// String payloads use StringImpl.hashCode and all others use
					// ObjectImpl.hashCode.
					val ^= (value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
					val ^= TYPE_HASH;
				// A 0 result is replaced by TYPE_HASH, so 0 keeps meaning not computed.
				hash = (val != 0?val:TYPE_HASH);
			}
			return hash;
		}
		
		/// <throws>  CloneNotSupportedException </throws>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
