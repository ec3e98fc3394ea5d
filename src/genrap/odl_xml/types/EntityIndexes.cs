/*
 * Immutable value types: three keyed collections of index descriptions, two tagged unions and two
 * ordered lists. Each keyed collection wraps an ObjectRecord and reads the key for an element from
 * the element itself: column name, entity or key. Every put or remove builds a new wrapper around
 * the record returned by the ObjectRecord call and leaves the old wrapper unchanged. The unions
 * store a variant number and at most one payload, and each accessor checks the variant with ensure
 * before returning the payload. The lists wrap an ObjectArray and change in the same copy-on-write
 * way, while the keyed and union types compute their hash on first use and cache it in a mutable
 * field.
 */
using System;

namespace genrap.odl_xml.types {
	// Bean for a list of indexes
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityIndexes : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty collection returned by create(). Sharing it is possible because no method
		/// alters an existing instance.
		/// </summary>
		public static readonly genrap.odl_xml.types.EntityIndexes EMPTY = new genrap.odl_xml.types.EntityIndexes();

		// Type Hash
		private const int TYPE_HASH = 1273437872;

		/// <summary>
		/// Holds each XmlEntityIndex under its column name. The field is readonly, so every change
		/// produces a new EntityIndexes.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cached hash, where zero means not yet computed. This is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;

		// Constructors
		private EntityIndexes(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.hash = 0; this.@map = map;
		}
		/// <summary>
		/// Starts from ObjectRecord.ZERO and is used only to build EMPTY.
		/// </summary>
		private EntityIndexes() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.odl_xml.types.EntityIndexes create() {
				return genrap.odl_xml.types.EntityIndexes.EMPTY;
		}

		/// <summary>
		/// Two collections are equal when they have the same entry count and each of this
		/// collection's elements finds an equal element under the same key in the other. Because
		/// each key holds one element, equal counts make this one-way check sufficient. Example:
		/// {a:X, b:Y} against {a:X, c:Z} passes the size test and matches a, but tryGet("b")
		/// returns null, so the result is false.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.EntityIndexes obj) {
			genrap.odl_xml.types.EntityIndexes this_ = this;
			if (obj == null)
				return false;
			else
				if ((object) this== (object) obj)
				return true;
				else if (map.size() != obj.map.size())
				return false;
				else {
					java.util.Iterator it = map.iterator();
					while (it.hasNext())
					{
						object el = it.next();
						genrap.odl_xml.types.XmlEntityIndex myEl = genrap.odl_xml.types.EntityIndexes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value);
						// The lookup key is derived again from the element rather than read from
						// the entry. This relies on put having stored every element under
						// getColName.
						genrap.odl_xml.types.XmlEntityIndex itsEl = obj.tryGet(this_.getKey(myEl));
						if (itsEl == null)
							return false;
						else
							if (!genrap.odl_xml.types.EntityIndexes.eqElem(myEl, itsEl))
							return false;
					}
					return true;
				}
		}

		/// <summary>
		/// Compares elements with null handled: two nulls are equal, exactly one null is unequal,
		/// and otherwise XmlEntityIndex.eq decides.
		/// </summary>
		private static bool eqElem(genrap.odl_xml.types.XmlEntityIndex o1, genrap.odl_xml.types.XmlEntityIndex o2) {
			bool ret;
			if (o1 == null) {
				if (o2 != null)
					ret = false;
				else
					ret = true;
			} else
				if (o2 == null || !o1.eq(o2))
				ret = false;
			else
				ret = true;
			return ret;
		}

		public override bool Equals(object obj) {
			// Null, or any object that is not an EntityIndexes, is unequal. Otherwise the typed eq
			// decides.
			if ((!(obj is genrap.odl_xml.types.EntityIndexes) || !this.eq((genrap.odl_xml.types.EntityIndexes) obj)))
				return false;
			else
				return true;
		}

		public virtual bool hasKey(string key) {
			return this.map.hasField(key);
		}

		private static genrap.odl_xml.types.XmlEntityIndex castElem(object obj) {
			return (genrap.odl_xml.types.XmlEntityIndex) obj;
		}

		/// <summary>
		/// Returns NULL if no key is present.
		/// </summary>
		public virtual genrap.odl_xml.types.XmlEntityIndex tryGet(string key) {
			// When the key is missing, the null result still passes the cast, because null
			// converts to any reference type.
			return (genrap.odl_xml.types.XmlEntityIndex) this.map.get(key);
		}

		/// <summary>
		/// Copies the values into a new array in the record's iteration order. The array is sized
		/// from size() first, so the iterator must yield exactly that many entries.
		/// </summary>
		public virtual genrap.odl_xml.types.XmlEntityIndex[] getAll() {
			genrap.odl_xml.types.XmlEntityIndex[] arr;
			int ind;
			java.util.Iterator it;
			int n0 = this.map.size();
			object el;
			arr = new genrap.odl_xml.types.XmlEntityIndex[n0];
			ind = 0;
			it = this.map.iterator();
			while (it.hasNext())
			{
				el = it.next();
				arr[ind++] = (genrap.odl_xml.types.EntityIndexes.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value));
			}
			return arr;
		}

		public virtual int size() {
			return this.map.size();
		}

		/// <summary>
		/// Stores elem under its column name and returns a new collection. If elem or its column
		/// name is null, ensure fails before the record is touched.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexes put(genrap.odl_xml.types.XmlEntityIndex elem) {
			genrap.odl_xml.types.EntityIndexes this_ = this;
			schema.runtime.err.SchemaException.ensure(((elem != null) && this_.getKey(elem) != null));
			return new genrap.odl_xml.types.EntityIndexes(this.@map.put(this_.getKey(elem), elem));
		}

		private string getKey(genrap.odl_xml.types.XmlEntityIndex elem) {
			return elem.getColName();
		}

		/// <summary>
		/// A null key fails ensure. Otherwise the result wraps the record returned by removeKey.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexes @remove(string key) {
			schema.runtime.err.SchemaException.ensure((key != null));
			return new genrap.odl_xml.types.EntityIndexes(this.@map.removeKey(key));
		}

		/// <summary>
		/// Lists the values from getAll, with ", " only between elements. Two entries print as "[a,
		/// b]" and an empty collection prints as "[]".
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb;
			genrap.odl_xml.types.XmlEntityIndex[] arr = this.getAll();
			sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < arr.Length;i++)
			{
				sb.append(arr[i]);
				if (i < this.size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// XORs together the hash of every value, so the result does not depend on iteration order.
		/// Keys are not hashed, only values.
		/// </summary>
		public override int GetHashCode() {
			int h;
			if (this.hash == 0)
			{
				// h starts at 0, because this branch runs only while no hash is cached.
				h = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).@value;
					int h1 = h;
					object o2 = o;
					// Strings go through the string hash helper, and every other object goes
					// through the general object helper.
					h = h1 ^ ((!(o is string))?com.ms.vjsharp.lang.ObjectImpl.hashCode(o2):com.ms.vjsharp.lang.StringImpl.hashCode((string) o2));
				}
				// An empty collection, or values whose hashes cancel out, leave h at 0. TYPE_HASH
				// is stored in that case so the zero marker never sticks and the loop does not run
				// again.
				this.hash = ((h != 0)?h:genrap.odl_xml.types.EntityIndexes.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}


	// Bean for a list of indexes
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityIndexesDesc : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Same design as EntityIndexes, but the elements are EntityIndexedColumns keyed by their
		/// entity. create() returns this shared empty instance.
		/// </summary>
		public static readonly genrap.odl_xml.types.EntityIndexesDesc EMPTY = new genrap.odl_xml.types.EntityIndexesDesc();

		// Type Hash
		private const int TYPE_HASH = -1908276306;

		/// <summary>
		/// Holds each EntityIndexedColumns under the string returned by getEntity.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;

		// Constructors
		private EntityIndexesDesc(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.hash = 0; this.@map = map;
		}
		private EntityIndexesDesc() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.odl_xml.types.EntityIndexesDesc create() {
				return genrap.odl_xml.types.EntityIndexesDesc.EMPTY;
		}

		/// <summary>
		/// Equality needs matching entry counts, then for each own element an equal element stored
		/// under the same entity in obj. The first missing or unequal entry returns false.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.EntityIndexesDesc obj) {
			genrap.odl_xml.types.EntityIndexesDesc this_ = this;
			if (obj == null)
				return false;
			else
				if ((object) this== (object) obj)
				return true;
				else if (map.size() != obj.map.size())
				return false;
				else {
					java.util.Iterator it = map.iterator();
					while (it.hasNext())
					{
						object el = it.next();
						genrap.odl_xml.types.EntityIndexedColumns myEl = genrap.odl_xml.types.EntityIndexesDesc.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value);
						// The key comes from getEntity on this element. This matches the way put
						// stored it.
						genrap.odl_xml.types.EntityIndexedColumns itsEl = obj.tryGet(this_.getKey(myEl));
						if (itsEl == null)
							return false;
						else
							if (!genrap.odl_xml.types.EntityIndexesDesc.eqElem(myEl, itsEl))
							return false;
					}
					return true;
				}
		}

		private static bool eqElem(genrap.odl_xml.types.EntityIndexedColumns o1, genrap.odl_xml.types.EntityIndexedColumns o2) {
			bool ret;
			if (o1 == null) {
				if (o2 != null)
					ret = false;
				else
					ret = true;
			} else
				if (o2 == null || !o1.eq(o2))
				ret = false;
			else
				ret = true;
			return ret;
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.EntityIndexesDesc) || !this.eq((genrap.odl_xml.types.EntityIndexesDesc) obj)))
				return false;
			else
				return true;
		}

		public virtual bool hasKey(string key) {
			return this.map.hasField(key);
		}

		private static genrap.odl_xml.types.EntityIndexedColumns castElem(object obj) {
			return (genrap.odl_xml.types.EntityIndexedColumns) obj;
		}

		/// <summary>
		/// Returns NULL if no key is present.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexedColumns tryGet(string key) {
			return (genrap.odl_xml.types.EntityIndexedColumns) this.map.get(key);
		}

		/// <summary>
		/// Array order follows the record's iterator, and the array length is fixed from size()
		/// before the loop runs.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexedColumns[] getAll() {
			genrap.odl_xml.types.EntityIndexedColumns[] arr;
			int ind;
			java.util.Iterator it;
			int n0 = this.map.size();
			object el;
			arr = new genrap.odl_xml.types.EntityIndexedColumns[n0];
			ind = 0;
			it = this.map.iterator();
			while (it.hasNext())
			{
				el = it.next();
				arr[ind++] = (genrap.odl_xml.types.EntityIndexesDesc.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value));
			}
			return arr;
		}

		public virtual int size() {
			return this.map.size();
		}

		/// <summary>
		/// Both elem and its entity must be non-null. The new collection wraps the record that put
		/// returns.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexesDesc put(genrap.odl_xml.types.EntityIndexedColumns elem) {
			genrap.odl_xml.types.EntityIndexesDesc this_ = this;
			schema.runtime.err.SchemaException.ensure(((elem != null) && this_.getKey(elem) != null));
			return new genrap.odl_xml.types.EntityIndexesDesc(this.@map.put(this_.getKey(elem), elem));
		}

		private string getKey(genrap.odl_xml.types.EntityIndexedColumns elem) {
			return elem.getEntity();
		}

		public virtual genrap.odl_xml.types.EntityIndexesDesc @remove(string key) {
			schema.runtime.err.SchemaException.ensure((key != null));
			// A null key fails ensure before removeKey is called.
			return new genrap.odl_xml.types.EntityIndexesDesc(this.@map.removeKey(key));
		}

		public override string ToString() {
			java.lang.StringBuffer sb;
			genrap.odl_xml.types.EntityIndexedColumns[] arr = this.getAll();
			sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < arr.Length;i++)
			{
				sb.append(arr[i]);
				if (i < this.size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Uses the same order-independent XOR of value hashes with a zero-avoiding cache. Its
		/// TYPE_HASH differs from the one in EntityIndexes, so empty collections of the two types
		/// hash differently.
		/// </summary>
		public override int GetHashCode() {
			int h;
			if (this.hash == 0)
			{
				h = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).@value;
					int h1 = h;
					object o2 = o;
					h = h1 ^ ((!(o is string))?com.ms.vjsharp.lang.ObjectImpl.hashCode(o2):com.ms.vjsharp.lang.StringImpl.hashCode((string) o2));
				}
				this.hash = ((h != 0)?h:genrap.odl_xml.types.EntityIndexesDesc.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}


	// Bean for a list of indexes
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityIndexesDict : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty dictionary of EntityIndex values, returned by create().
		/// </summary>
		public static readonly genrap.odl_xml.types.EntityIndexesDict EMPTY = new genrap.odl_xml.types.EntityIndexesDict();

		// Type Hash
		private const int TYPE_HASH = -1908272941;

		/// <summary>
		/// Holds each EntityIndex under the value of its own getKey.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;

		// Constructors
		private EntityIndexesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.hash = 0; this.@map = map;
		}
		private EntityIndexesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.odl_xml.types.EntityIndexesDict create() {
				return genrap.odl_xml.types.EntityIndexesDict.EMPTY;
		}

		/// <summary>
		/// Equal when the counts match and every element here has an equal element stored under the
		/// same getKey value in obj.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.EntityIndexesDict obj) {
			genrap.odl_xml.types.EntityIndexesDict this_ = this;
			if (obj == null)
				return false;
			else
				if ((object) this== (object) obj)
				return true;
				else if (map.size() != obj.map.size())
				return false;
				else {
					java.util.Iterator it = map.iterator();
					while (it.hasNext())
					{
						object el = it.next();
						genrap.odl_xml.types.EntityIndex myEl = genrap.odl_xml.types.EntityIndexesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value);
						genrap.odl_xml.types.EntityIndex itsEl = obj.tryGet(this_.getKey(myEl));
						if (itsEl == null)
							return false;
						else
							if (!genrap.odl_xml.types.EntityIndexesDict.eqElem(myEl, itsEl))
							return false;
					}
					return true;
				}
		}

		/// <summary>
		/// Compares elements with null handled. Two nulls are equal, and otherwise EntityIndex.eq
		/// decides.
		/// </summary>
		private static bool eqElem(genrap.odl_xml.types.EntityIndex o1, genrap.odl_xml.types.EntityIndex o2) {
			bool ret;
			if (o1 == null) {
				if (o2 != null)
					ret = false;
				else
					ret = true;
			} else
				if (o2 == null || !o1.eq(o2))
				ret = false;
			else
				ret = true;
			return ret;
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.EntityIndexesDict) || !this.eq((genrap.odl_xml.types.EntityIndexesDict) obj)))
				return false;
			else
				return true;
		}

		public virtual bool hasKey(string key) {
			return this.map.hasField(key);
		}

		private static genrap.odl_xml.types.EntityIndex castElem(object obj) {
			return (genrap.odl_xml.types.EntityIndex) obj;
		}

		/// <summary>
		/// Returns NULL if no key is present.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndex tryGet(string key) {
			return (genrap.odl_xml.types.EntityIndex) this.map.get(key);
		}

		public virtual genrap.odl_xml.types.EntityIndex[] getAll() {
			genrap.odl_xml.types.EntityIndex[] arr;
			int ind;
			java.util.Iterator it;
			int n0 = this.map.size();
			object el;
			arr = new genrap.odl_xml.types.EntityIndex[n0];
			ind = 0;
			it = this.map.iterator();
			while (it.hasNext())
			{
				el = it.next();
				arr[ind++] = (genrap.odl_xml.types.EntityIndexesDict.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)el).@value));
			}
			return arr;
		}

		public virtual int size() {
			return this.map.size();
		}

		/// <summary>
		/// Rejects a null element or a null key. Returns a new dictionary and leaves this one
		/// unchanged.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityIndexesDict put(genrap.odl_xml.types.EntityIndex elem) {
			genrap.odl_xml.types.EntityIndexesDict this_ = this;
			schema.runtime.err.SchemaException.ensure(((elem != null) && this_.getKey(elem) != null));
			return new genrap.odl_xml.types.EntityIndexesDict(this.@map.put(this_.getKey(elem), elem));
		}

		/// <summary>
		/// Unlike the other two collections, the key is the element's own getKey result.
		/// </summary>
		private string getKey(genrap.odl_xml.types.EntityIndex elem) {
			return elem.getKey();
		}

		public virtual genrap.odl_xml.types.EntityIndexesDict @remove(string key) {
			schema.runtime.err.SchemaException.ensure((key != null));
			return new genrap.odl_xml.types.EntityIndexesDict(this.@map.removeKey(key));
		}

		public override string ToString() {
			java.lang.StringBuffer sb;
			genrap.odl_xml.types.EntityIndex[] arr = this.getAll();
			sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < arr.Length;i++)
			{
				sb.append(arr[i]);
				if (i < this.size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// XORs the value hashes in any order. An empty dictionary gets TYPE_HASH instead of 0.
		/// </summary>
		public override int GetHashCode() {
			int h;
			if (this.hash == 0)
			{
				h = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).@value;
					int h1 = h;
					object o2 = o;
					h = h1 ^ ((!(o is string))?com.ms.vjsharp.lang.ObjectImpl.hashCode(o2):com.ms.vjsharp.lang.StringImpl.hashCode((string) o2));
				}
				this.hash = ((h != 0)?h:genrap.odl_xml.types.EntityIndexesDict.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}


	// Bean for a sumtype
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EnvElemType : schema.runtime.datatypes.ImmObject {
		// Type Hash
		private const int TYPE_HASH = 1947305814;

		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// 0 marks an EntityEnvElem payload and 1 marks a StringOrNull payload. Only the two
		/// factories set it.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// The payload, whose type is fixed by the variant. The constructor rejects null.
		/// </summary>
		private readonly object value;

		private EnvElemType(int variant, object value) {
			this.hash = 0;
			// ensure makes a null payload fail at construction instead of later in an accessor.
			schema.runtime.err.SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}

		public static genrap.odl_xml.types.EnvElemType createEntity(genrap.odl_xml.types.EntityEnvElem value) {
			return new genrap.odl_xml.types.EnvElemType(0, value);
		}

		public static genrap.odl_xml.types.EnvElemType createScalar(genrap.odl_common.types.StringOrNull value) {
			return new genrap.odl_xml.types.EnvElemType(1, value);
		}

		/// <summary>
		/// Builds the EntityEnvElem from key and entity first, then wraps it as the entity variant.
		/// </summary>
		public static genrap.odl_xml.types.EnvElemType mkEntity(string key, string entity) {
			return genrap.odl_xml.types.EnvElemType.createEntity(genrap.odl_xml.types.EntityEnvElem.create(key, entity));
		}

		public virtual bool isEntity() {
			return (variant == 0?1:0) != 0;
		}

		/// <summary>
		/// ensure fails on a scalar value, so check isEntity or use match before calling this.
		/// </summary>
		public virtual genrap.odl_xml.types.EntityEnvElem asEntity() {
			schema.runtime.err.SchemaException.ensure(this.isEntity());
			return (genrap.odl_xml.types.EntityEnvElem) this.value;
	    }

		public virtual bool isScalar() {
			return (1 == this.variant?1:0) != 0;
		}

		/// <summary>
		/// ensure fails on an entity value, so check isScalar before calling this.
		/// </summary>
		public virtual genrap.odl_common.types.StringOrNull asScalar() {
			schema.runtime.err.SchemaException.ensure(this.isScalar());
			return (genrap.odl_common.types.StringOrNull) this.value;
	    }

		/// <summary>
		/// Returns normally for either known variant. For any other variant it throws the error
		/// built by errM.
		/// </summary>
		public virtual void match() {
			if (this.isEntity())
				return ;
			if (this.isScalar())
				return ;
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Same dispatch as match, but it calls the matching accessor, so that accessor's ensure
		/// check also runs. The accessor's result is discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isEntity())
				this.asEntity();
			else 
				if (this.isScalar())
				this.asScalar();
			else 
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Prints the variant name with the payload in parentheses, for example "scalar(...)". It
		/// throws SchemaException.err for an unrecognised variant.
		/// </summary>
		public override string ToString() {
			if (this.isEntity())
				return new java.lang.StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
			if (this.isScalar())
				return new java.lang.StringBuffer().append("scalar(").append(this.asScalar()).append(")").ToString();
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Equal only when the variants match and the payloads are equal under Equals. Different
		/// variants are never equal.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.EnvElemType obj) {
			if (obj == null)
				return false;
			else
				if ((object) this== (object) obj)
				return true;
				else if (this.variant == obj.variant)
				if ((this.value == null) ? (obj.value != null) : ((obj.value == null) || !this.value.Equals(obj.value)))
					return false;
				else
					return true;
			else
				return false;
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.EnvElemType) || !this.eq((genrap.odl_xml.types.EnvElemType) obj)))
				return false;
			else
				return true;
		}

		public override int GetHashCode() {
			int h;
			if (this.hash == 0)
			{
				// Seeds h from the variant. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
				// gives 1*(1-79)+1601 = 1523, then the payload hash is XORed in.
				h = this.variant * (this.variant - 79) + 1601;
				if ((this.value != null))
				{
					object o = this.value;
					int h1 = h;
					object o2 = o;
					h = h1 ^ ((!(o is string))?com.ms.vjsharp.lang.ObjectImpl.hashCode(o2):com.ms.vjsharp.lang.StringImpl.hashCode((string) o2));
				}
				else 
					h = h ^ genrap.odl_xml.types.EnvElemType.TYPE_HASH;
				// A zero result is replaced by TYPE_HASH so the cached value never looks
				// uncomputed.
				this.hash = ((h != 0)?h:genrap.odl_xml.types.EnvElemType.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}


	// Bean for a list of fathers
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Fathers : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list. The public constructor builds an equivalent empty list over
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.odl_xml.types.Fathers EMPTY = new genrap.odl_xml.types.Fathers();

		/// <summary>
		/// Holds the NamedTreeData elements in order. Every change wraps the new array that
		/// ObjectArray returns.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Delegates to ObjectArray.Equals on the two arrays. obj is dereferenced directly, so
		/// Equals(object) is the entry point that screens out null.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.Fathers obj) {
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.Fathers) || !this.eq((genrap.odl_xml.types.Fathers) obj)))
				return false;
			else
				return true;
		}

		public virtual int size() {
			return this.arr.size();
		}

		/// <summary>
		/// Rejects null and returns a new list with elem appended. The original list is unchanged.
		/// </summary>
		public virtual genrap.odl_xml.types.Fathers @add(genrap.odl_xml.types.NamedTreeData elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.Fathers(this.arr.add(elem));
		}

		/// <summary>
		/// Replaces the element at index i in a new list. A null elem fails ensure.
		/// </summary>
		public virtual genrap.odl_xml.types.Fathers put(int i, genrap.odl_xml.types.NamedTreeData elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.Fathers(this.arr.put(i, elem));
		}

		/// <summary>
		/// Inserts elem at pos in a new list, shifting later elements. A null elem fails ensure.
		/// </summary>
		public virtual genrap.odl_xml.types.Fathers insert(int pos, genrap.odl_xml.types.NamedTreeData elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.Fathers(this.arr.insert(pos, elem));
		}

		public virtual genrap.odl_xml.types.Fathers @remove(int index) {
			return new genrap.odl_xml.types.Fathers(this.arr.remove(index));
		}

		/// <summary>
		/// Returns a new list with the element at oldpos moved to newpos.
		/// </summary>
		public virtual genrap.odl_xml.types.Fathers move(int oldpos, int newpos) {
			return new genrap.odl_xml.types.Fathers(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each step creates a new Fathers.
		/// Example: [A] concat [B, C] becomes [A, B], then [A, B, C]. An empty obj returns this
		/// same instance.
		/// </summary>
		public virtual genrap.odl_xml.types.Fathers concat(genrap.odl_xml.types.Fathers obj) {
			genrap.odl_xml.types.Fathers ret;
			int i;
			ret = this;
			for (i = 0; i < obj.size(); i++)
				ret = ret.add(obj.get(i));
			return ret;
		}

		public virtual genrap.odl_xml.types.NamedTreeData get(int ix) {
			return (genrap.odl_xml.types.NamedTreeData) this.arr.get(ix);
		}

		/// <summary>
		/// Searches for elem by delegating to ObjectArray.find.
		/// </summary>
		public virtual int find(genrap.odl_xml.types.NamedTreeData elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Prints "[a, b]" for two elements and "[]" when empty, with ", " only between elements.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb;
			sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size();i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Delegates to the array's hash, which keeps it in line with eq.
		/// </summary>
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public Fathers() :
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

		/// <summary>
		/// Shared by the public constructor and every modifying method. It only stores the given
		/// array.
		/// </summary>
		private Fathers(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
	}


	/// <summary>
	/// A tagged union with three cases: first string (variant 0), second string (1), or neither
	/// (2). Only the third case has no payload, and all its uses share one instance.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FirstSecondOrBothNull : schema.runtime.datatypes.ImmObject {
		// Type Hash
		private const int TYPE_HASH = -1585065489;

		private int hash;
		/// <summary>
		/// Built with the one-argument constructor, so its value is null. createBothNull always
		/// returns this object.
		/// </summary>
		private static readonly genrap.odl_xml.types.FirstSecondOrBothNull CONST_BOTHNULL = new genrap.odl_xml.types.FirstSecondOrBothNull(2);
		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Used only for the payload-free case. It skips the null check that the two-argument
		/// constructor applies.
		/// </summary>
		private FirstSecondOrBothNull(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// ensure rejects null, so createString1(null) and createString2(null) fail here.
		/// </summary>
		private FirstSecondOrBothNull(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}

		public static genrap.odl_xml.types.FirstSecondOrBothNull createString1(string value) {
			return new genrap.odl_xml.types.FirstSecondOrBothNull(0, value);
		}

		public static genrap.odl_xml.types.FirstSecondOrBothNull createString2(string value) {
			return new genrap.odl_xml.types.FirstSecondOrBothNull(1, value);
		}

		public static genrap.odl_xml.types.FirstSecondOrBothNull createBothNull() {
			return genrap.odl_xml.types.FirstSecondOrBothNull.CONST_BOTHNULL;
		}

		public virtual bool isString1() {
			return (variant == 0?1:0) != 0;
		}

		/// <summary>
		/// ensure fails unless this holds the first-string variant.
		/// </summary>
		public virtual string asString1() {
			schema.runtime.err.SchemaException.ensure(this.isString1());
			return ((string) this.value);
	    }

		public virtual bool isString2() {
			return (1 == this.variant?1:0) != 0;
		}

		/// <summary>
		/// ensure fails unless this holds the second-string variant.
		/// </summary>
		public virtual string asString2() {
			schema.runtime.err.SchemaException.ensure(this.isString2());
			return ((string) this.value);
	    }

		public virtual bool isBothNull() {
			return (2 == this.variant?1:0) != 0;
		}

		public virtual void match() {
			if (this.isString1())
				return ;
			if (this.isString2())
				return ;
			if (this.isBothNull())
				return ;
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// bothNull has no accessor, so that case only passes the check. Any other unknown variant
		/// throws.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isString1())
				this.asString1();
			else 
				if (this.isString2())
				this.asString2();
			else 
				if (!this.isBothNull())
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Prints "string1(x)", "string2(x)" or "bothNull". An unknown variant throws.
		/// </summary>
		public override string ToString() {
			if (this.isString1())
				return new java.lang.StringBuffer().append("string1(").append(this.asString1()).append(")").ToString();
			if (this.isString2())
				return new java.lang.StringBuffer().append("string2(").append(this.asString2()).append(")").ToString();
			if (this.isBothNull())
				return "bothNull";
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// For bothNull both values are null, so the null branch reports equal. In practice the
		/// shared instance already matches by reference.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.FirstSecondOrBothNull obj) {
			if (obj == null)
				return false;
			else
				if ((object) this== (object) obj)
				return true;
				else if (this.variant == obj.variant)
				if ((this.value == null) ? (obj.value != null) : ((obj.value == null) || !this.value.Equals(obj.value)))
					return false;
				else
					return true;
			else
				return false;
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.FirstSecondOrBothNull) || !this.eq((genrap.odl_xml.types.FirstSecondOrBothNull) obj)))
				return false;
			else
				return true;
		}

		public override int GetHashCode() {
			int h;
			if (this.hash == 0)
			{
				// Variant 0 seeds 1601, variant 1 seeds 1523, and variant 2 seeds 2*(2-79)+1601 =
				// 1447.
				h = this.variant * (this.variant - 79) + 1601;
				if ((this.value != null))
				{
					object o = this.value;
					int h1 = h;
					object o2 = o;
					h = h1 ^ ((!(o is string))?com.ms.vjsharp.lang.ObjectImpl.hashCode(o2):com.ms.vjsharp.lang.StringImpl.hashCode((string) o2));
				}
				else 
					h = h ^ genrap.odl_xml.types.FirstSecondOrBothNull.TYPE_HASH;
				// A zero result is swapped for TYPE_HASH to keep the uncomputed marker
				// unambiguous.
				this.hash = ((h != 0)?h:genrap.odl_xml.types.FirstSecondOrBothNull.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}


	// Bean for a list of indexed columns specification
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IndexedColumns : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list of strings. The public constructor produces an equivalent empty list.
		/// </summary>
		public static readonly genrap.odl_xml.types.IndexedColumns EMPTY = new genrap.odl_xml.types.IndexedColumns();

		/// <summary>
		/// Holds the string elements in order. Each change wraps a new ObjectArray.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Delegates to ObjectArray.Equals. obj must be non-null here, and Equals(object) screens
		/// out null.
		/// </summary>
		public virtual bool eq(genrap.odl_xml.types.IndexedColumns obj) {
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			if ((!(obj is genrap.odl_xml.types.IndexedColumns) || !this.eq((genrap.odl_xml.types.IndexedColumns) obj)))
				return false;
			else
				return true;
		}

		public virtual int size() {
			return this.arr.size();
		}

		/// <summary>
		/// A null string fails ensure. The result is a new list with elem appended.
		/// </summary>
		public virtual genrap.odl_xml.types.IndexedColumns @add(string elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.IndexedColumns(this.arr.add(elem));
		}

		public virtual genrap.odl_xml.types.IndexedColumns put(int i, string elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.IndexedColumns(this.arr.put(i, elem));
		}

		public virtual genrap.odl_xml.types.IndexedColumns insert(int pos, string elem) {
			schema.runtime.err.SchemaException.ensure((elem != null));
			return new genrap.odl_xml.types.IndexedColumns(this.arr.insert(pos, elem));
		}

		public virtual genrap.odl_xml.types.IndexedColumns @remove(int index) {
			return new genrap.odl_xml.types.IndexedColumns(this.arr.remove(index));
		}

		public virtual genrap.odl_xml.types.IndexedColumns move(int oldpos, int newpos) {
			return new genrap.odl_xml.types.IndexedColumns(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's strings one by one, so [x] concat [y] gives [x, y]. If obj is empty, this
		/// same instance is returned.
		/// </summary>
		public virtual genrap.odl_xml.types.IndexedColumns concat(genrap.odl_xml.types.IndexedColumns obj) {
			genrap.odl_xml.types.IndexedColumns ret;
			int i;
			ret = this;
			for (i = 0; i < obj.size(); i++)
				ret = ret.add(obj.get(i));
			return ret;
		}

		public virtual string get(int ix) {
			return (string) this.arr.get(ix);
		}

		/// <summary>
		/// Looks elem up by delegating to ObjectArray.find.
		/// </summary>
		public virtual int find(string elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Formats the list as "[x, y]", or as "[]" when it is empty.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb;
			sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size();i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Delegates to the array's hash, in step with the array-based eq.
		/// </summary>
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public IndexedColumns() :
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

		/// <summary>
		/// Private wrapper constructor used by every modifying method.
		/// </summary>
		private IndexedColumns(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
	}
}
