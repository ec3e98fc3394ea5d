/*
 * Defines immutable value types for comparison conflicts and entity errors. Three of them are
 * tagged unions (CompareConflictOption, EntError, EntityConflictDescr): each stores an integer
 * variant and an optional payload. EntErrorEntry and EntityConflict are two-field records,
 * CompareConflicts is a list of CompareConflict, and EntErrors is a map of EntErrorEntry keyed by
 * each entry's key. No instance changes after construction: every set, add, put, insert, remove
 * and move returns a new object, and payload-free union cases are shared singletons. Static
 * factories reject null parts through SchemaException.ensure, so accessors and hashing can assume
 * non-null fields. Equals delegates to typed eq methods, and most hash codes are computed once and
 * cached in a field where 0 means "not yet computed".
 */
namespace genrap.odl.intf.types.misc
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using StringBuffer = java.lang.StringBuffer;

	/// <summary>
	/// Tagged union with two cases. Variant 0 carries a CompareConflict payload. Variant 1 carries
	/// nothing and exists only as the shared CONST_NOCONFLICT instance. The variant number is the
	/// only tag, so the is, as, match, ToString and hash methods all dispatch on it.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CompareConflictOption:ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and stored in place of a computed hash of
		/// 0.
		/// </summary>
		private const int TYPE_HASH = 2104057612;

		/// <summary>
		/// Lazily cached hash, where 0 means not yet computed; that is why GetHashCode never stores
		/// 0. It is not readonly because GetHashCode writes it after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// Shared payload-free instance; createNoConflict returns it, so all noConflict values
		/// obtained from the factory are the same reference.
		/// </summary>
		private static readonly CompareConflictOption CONST_NOCONFLICT = new CompareConflictOption(1);

		private readonly int variant;
		private readonly Object value;

		/// <summary>
		/// Used only for payload-free variants, so value stays null.
		/// </summary>
		private CompareConflictOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor; the ensure call means a payload variant never holds null, which the
		/// casts in asConflict and ToString rely on.
		/// </summary>
		private CompareConflictOption(int variant, Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static CompareConflictOption createConflict(CompareConflict value)
		{
			return (new CompareConflictOption(0, value));
		}

		public static CompareConflictOption createNoConflict()
		{
			return CONST_NOCONFLICT;
		}

		public bool isConflict()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when called on noConflict, so test isConflict
		/// first.
		/// </summary>
		public CompareConflict asConflict()
		{
			SchemaException.ensure(this.isConflict());
			return ((CompareConflict) value);
		}

		public bool isNoConflict()
		{
			return variant == 1;
		}

		/// <summary>
		/// Only checks that the variant is one of the two known cases; the branches are empty, and
		/// any other number throws Err.errM.
		/// </summary>
		public void match()
		{
			if ( isConflict() ) {}
			else if ( isNoConflict() ) {}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but the payload case also calls asConflict, which re-checks the tag and
		/// performs the cast; the result is discarded.
		/// </summary>
		public void matchUnpack()
		{
			if ( isConflict() )
			{
				asConflict();
			}
			else if ( isNoConflict() ) {}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Renders "conflict(&lt;payload&gt;)" or "noConflict"; the final throw is reached only for
		/// a variant outside 0 and 1.
		/// </summary>
		public override String ToString()
		{
			if ( isConflict() )
			{
				return new StringBuffer().append("conflict(").append(asConflict()).append(")").ToString();
			}
			else if ( isNoConflict() )
			{
				return "noConflict";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Equal when the variants match and the payloads are Equals-equal; two payload-free values
		/// of the same variant compare equal. The reference check settles the shared singleton at
		/// once.
		/// </summary>
		public bool eq(CompareConflictOption obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			if ( variant == obj.variant )
			{
				if ( value == null )
				{
					if ( obj.value != null )
					{}
					else
					{
						return true;
					}
				}
				else if ( obj.value == null || !value.Equals(obj.value) )
				{}
				else
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is CompareConflictOption && eq((CompareConflictOption) obj);
		}

		/// <summary>
		/// Worked values: noConflict has variant 1, giving 1*(1-79)+1601 = 1523, which is then
		/// XORed with TYPE_HASH because there is no payload. A conflict has variant 0, giving 1601
		/// XORed with the payload's hash. A result of 0 is stored as TYPE_HASH so the cache check
		/// keeps working.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = variant*(variant - 79) + 1601;
				if ( value != null )
				{
					Object tmpValue;
					// String payloads are hashed through StringImpl.hashCode; all other payloads
					// go through ObjectImpl.hashCode.
					tmp ^= ((tmpValue = value) is String)?StringImpl.hashCode((String) tmpValue):ObjectImpl.hashCode(tmpValue);
				}
				else
				{
					tmp ^= TYPE_HASH;
				}
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			// The copy is shallow, so it shares the payload reference and keeps the cached hash
			// value.
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Immutable ordered list of CompareConflict backed by an ObjectArray. Each modifying method
	/// wraps the array returned by the matching ObjectArray call in a new CompareConflicts and
	/// leaves this one unchanged.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CompareConflicts:ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO.
		/// </summary>
		public static readonly CompareConflicts EMPTY = new CompareConflicts();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private CompareConflicts(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public CompareConflicts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{}
		/// <summary>
		/// Equality is delegated entirely to the backing arrays' Equals.
		/// </summary>
		public bool eq(CompareConflicts obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is CompareConflicts && eq((CompareConflicts) obj);
		}

		public int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null elements are rejected here and in put and insert, so elements added through this
		/// class are never null.
		/// </summary>
		public CompareConflicts add(CompareConflict elem)
		{
			SchemaException.ensure(elem != null);
			return new CompareConflicts(arr.add(elem));
		}

		public CompareConflicts put(int i, CompareConflict elem)
		{
			SchemaException.ensure(elem != null);
			return new CompareConflicts(arr.put(i, elem));
		}

		public CompareConflicts insert(int pos, CompareConflict elem)
		{
			SchemaException.ensure(elem != null);
			return new CompareConflicts(arr.insert(pos, elem));
		}

		public CompareConflicts remove(int index)
		{
			return new CompareConflicts(arr.remove(index));
		}

		public CompareConflicts move(int oldpos, int newpos)
		{
			return new CompareConflicts(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time in index order, creating an intermediate list for
		/// each element; when obj is empty, this same instance is returned. Example: [a] concat [b,
		/// c] builds [a, b] and then [a, b, c].
		/// </summary>
		public CompareConflicts concat(CompareConflicts obj)
		{
			CompareConflicts r = this;
			for ( int i = 0; i < obj.size(); i++ )
			{
				r = r.add(obj.get(i));
			}
			return r;
		}

		/// <summary>
		/// Casts the stored object back to CompareConflict; index checking is left to
		/// ObjectArray.get.
		/// </summary>
		public CompareConflict get(int ix)
		{
			return (CompareConflict) arr.get(ix);
		}

		public int find(CompareConflict elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Formats the list as "[e1, e2]", with separators only between elements; an empty list
		/// gives "[]".
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for ( int i = 0; i < this.size(); i++ )
			{
				sb.append(this.get(i));
				if ( i < this.size() - 1 )
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// The hash comes straight from the array and is not cached here, unlike in the union and
		/// record types.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Tagged union of five cases. Variants 0 and 1 carry no payload and are shared singletons; 2
	/// carries AttrErrors, 3 a String and 4 PkColErrors. The factories, is tests, eq and the hash
	/// formula all use this numbering, so changing a number means changing all of them together.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntError:ImmObject
	{
		private const int TYPE_HASH = -2070767619;

		private int hash;

		private static readonly EntError CONST_MAPPLACK = new EntError(0);
		private static readonly EntError CONST_DEFLACK = new EntError(1);

		private readonly int variant;
		private readonly Object value;

		private EntError(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor used by variants 2 to 4; null payloads are rejected so the as
		/// accessors can cast without null checks.
		/// </summary>
		private EntError(int variant, Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static EntError createMappLack()
		{
			return CONST_MAPPLACK;
		}

		public static EntError createDefLack()
		{
			return CONST_DEFLACK;
		}

		public static EntError createAttrErrors(AttrErrors value)
		{
			return (new EntError(2, value));
		}

		/// <summary>
		/// The payload is a plain String, which GetHashCode hashes through StringImpl.hashCode.
		/// </summary>
		public static EntError createEntFilterBaseLack(String value)
		{
			return (new EntError(3, value));
		}

		public static EntError createPkColErrors(PkColErrors value)
		{
			return (new EntError(4, value));
		}

		public bool isMappLack()
		{
			return variant == 0;
		}

		public bool isDefLack()
		{
			return variant == 1;
		}

		public bool isAttrErrors()
		{
			return variant == 2;
		}

		/// <summary>
		/// Fails through SchemaException.ensure unless the tag is 2; asEntFilterBaseLack and
		/// asPkColErrors guard their own tags the same way.
		/// </summary>
		public AttrErrors asAttrErrors()
		{
			SchemaException.ensure(this.isAttrErrors());
			return ((AttrErrors) value);
		}

		public bool isEntFilterBaseLack()
		{
			return variant == 3;
		}

		public String asEntFilterBaseLack()
		{
			SchemaException.ensure(this.isEntFilterBaseLack());
			return ((String) value);
		}

		public bool isPkColErrors()
		{
			return variant == 4;
		}

		public PkColErrors asPkColErrors()
		{
			SchemaException.ensure(this.isPkColErrors());
			return ((PkColErrors) value);
		}

		public void match()
		{
			if ( isMappLack() ) {}
			else if ( isDefLack() ) {}
			else if ( isAttrErrors() ) {}
			else if ( isEntFilterBaseLack() ) {}
			else if ( isPkColErrors() ) {}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Calls the accessor of each payload case so the tag and cast are checked; unknown
		/// variants throw Err.errM.
		/// </summary>
		public void matchUnpack()
		{
			if ( isMappLack() ) {}
			else if ( isDefLack() ) {}
			else if ( isAttrErrors() )
			{
				asAttrErrors();
			}
			else if ( isEntFilterBaseLack() )
			{
				asEntFilterBaseLack();
			}
			else if ( isPkColErrors() )
			{
				asPkColErrors();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Payload cases print as name(payload), for example "entFilterBaseLack(x)" for the String
		/// x; the final throw is reached only for an unknown variant.
		/// </summary>
		public override String ToString()
		{
			if ( isMappLack() )
			{
				return "mappLack";
			}
			else if ( isDefLack() )
			{
				return "defLack";
			}
			else if ( isAttrErrors() )
			{
				return new StringBuffer().append("attrErrors(").append(asAttrErrors()).append(")").ToString();
			}
			else if ( isEntFilterBaseLack() )
			{
				return new StringBuffer().append("entFilterBaseLack(").append(asEntFilterBaseLack()).append(")").ToString();
			}
			else if ( isPkColErrors() )
			{
				return new StringBuffer().append("pkColErrors(").append(asPkColErrors()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Variants must match and payloads must be Equals-equal; for the two singleton cases the
		/// null payloads make any two values of the same variant equal.
		/// </summary>
		public bool eq(EntError obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			if ( variant == obj.variant )
			{
				if ( value == null )
				{
					if ( obj.value != null )
					{}
					else
					{
						return true;
					}
				}
				else if ( obj.value == null || !value.Equals(obj.value) )
				{}
				else
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is EntError && eq((EntError) obj);
		}

		/// <summary>
		/// Worked values: variant 0 gives 1601 and variant 1 gives 1523, each XORed with TYPE_HASH
		/// because neither has a payload. Variant 2 gives 2*(2-79)+1601 = 1447, XORed with the
		/// AttrErrors hash. A zero result is stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = variant*(variant - 79) + 1601;
				if ( value != null )
				{
					Object tmpValue;
					tmp ^= ((tmpValue = value) is String)?StringImpl.hashCode((String) tmpValue):ObjectImpl.hashCode(tmpValue);
				}
				else
				{
					tmp ^= TYPE_HASH;
				}
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			// The shallow copy shares the payload and keeps the cached hash.
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Immutable record pairing a String key with an EntError; EntErrors stores each entry under
	/// this key.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntErrorEntry:ImmObject
	{
		private const int TYPE_HASH = -433195403;

		private int hash;

		private readonly String key;
		private readonly EntError error;

		/// <summary>
		/// Private, so create, setKey and setError, which all reject nulls, are the only ways in;
		/// GetHashCode depends on both fields being non-null.
		/// </summary>
		private EntErrorEntry(String key, EntError error)
		{
			this.hash = 0;
			this.key = key;
			this.error = error;
		}

		public static EntErrorEntry create(String key, EntError error)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(error != null);
			return new EntErrorEntry(key, error);
		}

		public String getKey()
		{
			return key;
		}

		public EntError getError()
		{
			return error;
		}

		/// <summary>
		/// Returns a new entry with the same error and leaves this one unchanged; setError works
		/// the same way for the other field.
		/// </summary>
		public EntErrorEntry setKey(String key)
		{
			SchemaException.ensure(key != null);
			return new EntErrorEntry(key, error);
		}

		public EntErrorEntry setError(EntError error)
		{
			SchemaException.ensure(error != null);
			return new EntErrorEntry(key, error);
		}

		public override bool Equals(Object obj)
		{
			return obj is EntErrorEntry && eq((EntErrorEntry) obj);
		}

		public bool eq(EntErrorEntry obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			// Both fields must match: the key by String.Equals and the error by EntError.eq.
			return eqKey(this, obj) && eqError(this, obj);
		}

		/// <summary>
		/// Null-tolerant comparison in which two null keys count as equal and a single null key as
		/// unequal; eqError follows the same pattern.
		/// </summary>
		private static bool eqKey(EntErrorEntry o1, EntErrorEntry o2)
		{
			String x1 = o1.getKey();
			String x2 = o2.getKey();
			if ( x1 == null )
			{
				if ( x2 != null )
				{}
				else
				{
					return true;
				}
			}
			else if ( x2 == null || !x1.Equals(x2) )
			{}
			else
			{
				return true;
			}
			return false;
		}

		private static bool eqError(EntErrorEntry o1, EntErrorEntry o2)
		{
			EntError x1 = o1.getError();
			EntError x2 = o2.getError();
			if ( x1 == null )
			{
				if ( x2 != null )
				{}
				else
				{
					return true;
				}
			}
			else if ( x2 == null || !x1.eq(x2) )
			{}
			else
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Formats the entry as "{key=..., error=...}", using the error's ToString.
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("key=");
			sb.append(getKey());
			sb.append(", ");
			sb.append("error=");
			sb.append(getError());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Starts from a fixed seed and XORs in each field's hash plus its own offset, so equal
		/// field hashes do not cancel each other out. A zero result is replaced by TYPE_HASH to
		/// keep the cache working.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = -433195403;
				tmp ^= (StringImpl.hashCode(key)) + 1227380495;
				tmp ^= (error.GetHashCode()) + -1608507720;
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Immutable map of EntErrorEntry values held in an ObjectRecord and keyed by each entry's own
	/// key; put and remove return new maps.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntErrors:ImmObject
	{
		/// <summary>
		/// Shared empty map; create returns it, and because the constructors are private, every map
		/// starts from it.
		/// </summary>
		public static readonly EntErrors EMPTY = new EntErrors();

		private const int TYPE_HASH = 230713366;

		/// <summary>
		/// Keys are the entries' keys; put derives the key from the entry, so the two cannot
		/// disagree.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		private int hash;

		private EntErrors(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private EntErrors() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{}

		[JavaFlags(0x00000019)]
		public static EntErrors create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Requires equal sizes, and every entry of this must be found under the same key in obj
		/// and be equal by EntErrorEntry.eq. Together these conditions mean both maps hold the same
		/// keys. Example: {a:e1} against {b:e1} has equal size but fails when tryGet finds no entry
		/// for "a".
		/// </summary>
		public bool eq(EntErrors obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			if ( map.size() != obj.map.size() )
			{
				return false;
			}
			{
				java.util.Iterator local;
				local = map.iterator();
				while ( local.hasNext() )
				{
					Object val;
					val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (local.next())).value;
					{
						EntErrorEntry elem = castElem(val);
						EntErrorEntry elem2 = obj.tryGet(getKey(elem));
						if ( elem2 == null )
						{
							return false;
						}
						if ( !eqElem(elem, elem2) )
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		private static bool eqElem(EntErrorEntry o1, EntErrorEntry o2)
		{
			if ( o1 == null )
			{
				if ( o2 != null )
				{}
				else
				{
					return true;
				}
			}
			else if ( o2 == null || !o1.eq(o2) )
			{}
			else
			{
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is EntErrors && eq((EntErrors) obj);
		}

		public bool hasKey(String key)
		{
			return map.hasField(key);
		}

		private static EntErrorEntry castElem(Object obj)
		{
			return (EntErrorEntry) obj;
		}

		/// <summary>
		/// Casts whatever ObjectRecord.get returns; eq treats a null result as a missing key.
		/// </summary>
		public EntErrorEntry tryGet(String key)
		{
			return ((EntErrorEntry) map.get(key));
		}

		/// <summary>
		/// Copies the values into an array sized from map.size(), in the ObjectRecord's iteration
		/// order.
		/// </summary>
		public EntErrorEntry[] getAll()
		{
			EntErrorEntry[] res = new EntErrorEntry[map.size()];
			int ix = 0;
			{
				java.util.Iterator local;
				local = map.iterator();
				while ( local.hasNext() )
				{
					Object val;
					val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (local.next())).value;
					{
						res[ix++] = castElem(val);
					}
				}
			}
			return res;
		}

		public int size()
		{
			return map.size();
		}

		/// <summary>
		/// The key is read from the entry, so put(e) stores e under e.getKey(); a null entry or a
		/// null key is rejected.
		/// </summary>
		public EntErrors put(EntErrorEntry elem)
		{
			EntErrors r = this;
			SchemaException.ensure(elem != null && r.getKey(elem) != null);
			return new EntErrors(map.put(r.getKey(elem), elem));
		}

		private String getKey(EntErrorEntry elem)
		{
			return elem.getKey();
		}

		/// <summary>
		/// Null keys are rejected; the ObjectRecord returned by removeKey is wrapped in a new map.
		/// </summary>
		public EntErrors remove(String key)
		{
			SchemaException.ensure(key != null);
			return new EntErrors(map.removeKey(key));
		}

		/// <summary>
		/// Formats the entries as "[e1, e2]" in getAll order.
		/// </summary>
		public override String ToString()
		{
			EntErrorEntry[] elems = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for ( int i = 0; i < elems.Length; i++ )
			{
				sb.append(elems[i]);
				if ( i < this.size() - 1 )
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// XORs the hashes of all values starting from 0 (tmp copies hash, which is 0 inside this
		/// branch), so the result does not depend on iteration order. An empty map gives 0, which
		/// is stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = hash;
				{
					java.util.Iterator local;
					local = map.iterator();
					while ( local.hasNext() )
					{
						Object val;
						val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (local.next())).value;
						tmp ^= ((val is String)?StringImpl.hashCode((String) val):ObjectImpl.hashCode(val));
					}
				}
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Immutable record pairing an EntityRef with an EntityConflictDescr; create and both setters
	/// require non-null parts.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityConflict:ImmObject
	{
		private const int TYPE_HASH = -1840796427;

		private int hash;

		private readonly genrap.odl.intf.types.expr.EntityRef ent;
		private readonly EntityConflictDescr descr;

		private EntityConflict(genrap.odl.intf.types.expr.EntityRef ent, EntityConflictDescr descr)
		{
			this.hash = 0;
			this.ent = ent;
			this.descr = descr;
		}

		public static EntityConflict create(genrap.odl.intf.types.expr.EntityRef ent, EntityConflictDescr descr)
		{
			SchemaException.ensure(ent != null);
			SchemaException.ensure(descr != null);
			return new EntityConflict(ent, descr);
		}

		public genrap.odl.intf.types.expr.EntityRef getEnt()
		{
			return ent;
		}

		public EntityConflictDescr getDescr()
		{
			return descr;
		}

		public EntityConflict setEnt(genrap.odl.intf.types.expr.EntityRef ent)
		{
			SchemaException.ensure(ent != null);
			return new EntityConflict(ent, descr);
		}

		public EntityConflict setDescr(EntityConflictDescr descr)
		{
			SchemaException.ensure(descr != null);
			return new EntityConflict(ent, descr);
		}

		public override bool Equals(Object obj)
		{
			return obj is EntityConflict && eq((EntityConflict) obj);
		}

		public bool eq(EntityConflict obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			// The entity is compared with EntityRef.eq and the description with
			// EntityConflictDescr.eq, each through a null-tolerant helper.
			return eqEnt(this, obj) && eqDescr(this, obj);
		}

		private static bool eqEnt(EntityConflict o1, EntityConflict o2)
		{
			genrap.odl.intf.types.expr.EntityRef x1 = o1.getEnt();
			genrap.odl.intf.types.expr.EntityRef x2 = o2.getEnt();
			if ( x1 == null )
			{
				if ( x2 != null )
				{}
				else
				{
					return true;
				}
			}
			else if ( x2 == null || !x1.eq(x2) )
			{}
			else
			{
				return true;
			}
			return false;
		}

		private static bool eqDescr(EntityConflict o1, EntityConflict o2)
		{
			EntityConflictDescr x1 = o1.getDescr();
			EntityConflictDescr x2 = o2.getDescr();
			if ( x1 == null )
			{
				if ( x2 != null )
				{}
				else
				{
					return true;
				}
			}
			else if ( x2 == null || !x1.eq(x2) )
			{}
			else
			{
				return true;
			}
			return false;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ent=");
			sb.append(getEnt());
			sb.append(", ");
			sb.append("descr=");
			sb.append(getDescr());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Uses the same scheme as EntErrorEntry: a fixed seed, each field's hash plus its own
		/// offset XORed in, and TYPE_HASH in place of 0.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = -1840796427;
				tmp ^= (ent.GetHashCode()) + 1227375003;
				tmp ^= (descr.GetHashCode()) + -1609817935;
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}

	/// <summary>
	/// Tagged union of six cases. Variant 1 (diffAttrsPK) carries an AttrsPKConflict; variants 0,
	/// 2, 3, 4 and 5 carry nothing and are shared singletons. Variant 1 has no singleton because it
	/// always has a payload.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityConflictDescr:ImmObject
	{
		private const int TYPE_HASH = -375060468;

		private int hash;

		private static readonly EntityConflictDescr CONST_NEWENT = new EntityConflictDescr(0);
		private static readonly EntityConflictDescr CONST_DIFFTABLETYPE = new EntityConflictDescr(2);
		private static readonly EntityConflictDescr CONST_DIFFSQLQUERY = new EntityConflictDescr(3);
		private static readonly EntityConflictDescr CONST_DIFFENTWITHFILTER = new EntityConflictDescr(4);
		private static readonly EntityConflictDescr CONST_DIFFUNIONENT = new EntityConflictDescr(5);

		private readonly int variant;
		private readonly Object value;

		private EntityConflictDescr(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private EntityConflictDescr(int variant, Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static EntityConflictDescr createNewEnt()
		{
			return CONST_NEWENT;
		}

		public static EntityConflictDescr createDiffAttrsPK(AttrsPKConflict value)
		{
			return (new EntityConflictDescr(1, value));
		}

		public static EntityConflictDescr createDiffTableType()
		{
			return CONST_DIFFTABLETYPE;
		}

		public static EntityConflictDescr createDiffSqlQuery()
		{
			return CONST_DIFFSQLQUERY;
		}

		public static EntityConflictDescr createDiffEntWithFilter()
		{
			return CONST_DIFFENTWITHFILTER;
		}

		public static EntityConflictDescr createDiffUnionEnt()
		{
			return CONST_DIFFUNIONENT;
		}

		/// <summary>
		/// Convenience factory that builds the AttrsPKConflict from its three parts with
		/// AttrsPKConflict.create and wraps it as variant 1.
		/// </summary>
		public static EntityConflictDescr mkDiffAttrsPK(AttrRefs newAttrs, AttrRefs conflictAttrs, bool pkConflict)
		{
			return createDiffAttrsPK(AttrsPKConflict.create(newAttrs, conflictAttrs, pkConflict));
		}

		public bool isNewEnt()
		{
			return variant == 0;
		}

		public bool isDiffAttrsPK()
		{
			return variant == 1;
		}

		public AttrsPKConflict asDiffAttrsPK()
		{
			SchemaException.ensure(this.isDiffAttrsPK());
			return ((AttrsPKConflict) value);
		}

		public bool isDiffTableType()
		{
			return variant == 2;
		}

		public bool isDiffSqlQuery()
		{
			return variant == 3;
		}

		public bool isDiffEntWithFilter()
		{
			return variant == 4;
		}

		public bool isDiffUnionEnt()
		{
			return variant == 5;
		}

		public void match()
		{
			if ( isNewEnt() ) {}
			else if ( isDiffAttrsPK() ) {}
			else if ( isDiffTableType() ) {}
			else if ( isDiffSqlQuery() ) {}
			else if ( isDiffEntWithFilter() ) {}
			else if ( isDiffUnionEnt() ) {}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Only diffAttrsPK has a payload, so it is the one branch that calls an accessor; unknown
		/// variants throw Err.errM.
		/// </summary>
		public void matchUnpack()
		{
			if ( isNewEnt() ) {}
			else if ( isDiffAttrsPK() )
			{
				asDiffAttrsPK();
			}
			else if ( isDiffTableType() ) {}
			else if ( isDiffSqlQuery() ) {}
			else if ( isDiffEntWithFilter() ) {}
			else if ( isDiffUnionEnt() ) {}
			else
			{
				throw Err.errM(this);
			}
		}

		public override String ToString()
		{
			if ( isNewEnt() )
			{
				return "newEnt";
			}
			else if ( isDiffAttrsPK() )
			{
				return new StringBuffer().append("diffAttrsPK(").append(asDiffAttrsPK()).append(")").ToString();
			}
			else if ( isDiffTableType() )
			{
				return "diffTableType";
			}
			else if ( isDiffSqlQuery() )
			{
				return "diffSqlQuery";
			}
			else if ( isDiffEntWithFilter() )
			{
				return "diffEntWithFilter";
			}
			else if ( isDiffUnionEnt() )
			{
				return "diffUnionEnt";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares tag and payload as the other unions do; the singleton cases are settled by the
		/// reference check when both sides come from the factories.
		/// </summary>
		public bool eq(EntityConflictDescr obj)
		{
			if ( obj == null )
			{
				return false;
			}
			if ( this == obj )
			{
				return true;
			}
			if ( variant == obj.variant )
			{
				if ( value == null )
				{
					if ( obj.value != null )
					{}
					else
					{
						return true;
					}
				}
				else if ( obj.value == null || !value.Equals(obj.value) )
				{}
				else
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is EntityConflictDescr && eq((EntityConflictDescr) obj);
		}

		/// <summary>
		/// Worked values: variant 1 gives 1*(1-79)+1601 = 1523, XORed with the AttrsPKConflict
		/// hash. Variant 5 gives 5*(5-79)+1601 = 1231, XORed with TYPE_HASH because it has no
		/// payload.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hash == 0 )
			{
				int tmp;
				tmp = variant*(variant - 79) + 1601;
				if ( value != null )
				{
					Object tmpValue;
					tmp ^= ((tmpValue = value) is String)?StringImpl.hashCode((String) tmpValue):ObjectImpl.hashCode(tmpValue);
				}
				else
				{
					tmp ^= TYPE_HASH;
				}
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Creates a shallow copy of this object.</summary>
		/// <returns>a copy of this object.</returns>
		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone()
		{
			// The shallow copy shares the payload and keeps the cached hash.
			ObjectImpl.clone(this);
			return (base.MemberwiseClone());
		}
	}
}
