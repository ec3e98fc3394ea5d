/*
 * Immutable building blocks for schema values: four list wrappers over ObjectArray
 * (SchemaDictBody, SchemaRef, SchemaStructValue, SchemaValues), two two-part records
 * (SchemaDictBodyElem, SchemaFieldValue) and the tagged SchemaValue. Every editing method returns
 * a new wrapper and leaves the receiver's fields as they were, so callers must keep the returned
 * object. Values nest: a SchemaValue holds a string, a SchemaValues list of SchemaValue, a
 * SchemaStructValue list of SchemaFieldValue (a name plus a SchemaValue), or a SchemaVariantValue.
 * Equality and hashing are delegated down this nesting. The two records and SchemaValue cache
 * their hash lazily, with 0 meaning not yet computed.
 */
using System;
namespace schema.runtime.types
{
	/// <summary>Node. Type: Dict of Struct.
	/// SchemaDictBodyElem.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaDictBody : schema.runtime.datatypes.ImmObject
	{
		/// <summary>Node. Type: Dict of Struct.</summary>
		public static readonly schema.runtime.types.SchemaDictBody EMPTY;
		
		
		/// <summary>
		/// Backing sequence. It is assigned only in the constructor, so each editing method below
		/// wraps the ObjectArray that the matching arr call returns in a fresh SchemaDictBody
		/// rather than reassigning this field.
		/// </summary>
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		
		/// <summary>
		/// Private, so outside code gets instances only from the public no-argument constructor,
		/// EMPTY, or the editing methods, each of which passes in the array it got back.
		/// </summary>
		private SchemaDictBody(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>Node. Type: Dict of Struct.</summary>
		public SchemaDictBody() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Equality is handed wholesale to ObjectArray.Equals on the two backing arrays.
		/// </summary>
		public virtual bool eq(schema.runtime.types.SchemaDictBody obj)
		{
			return (bool)(arr.Equals((System.Object)obj.arr));
		}
		
		public override bool Equals(Object obj)
		{
			// The is test is false for null and for other types, so eq, which reads obj.arr
			// directly, is reached only with a real SchemaDictBody.
			return (obj is schema.runtime.types.SchemaDictBody && this.eq((schema.runtime.types.SchemaDictBody)obj));
		}
		
		
		public virtual int size()
		{
			int __result = arr.size();
			return __result;
		}
		
		public virtual schema.runtime.types.SchemaDictBody add(schema.runtime.types.SchemaDictBodyElem elem)
		{
			// A null element is screened by SchemaException.ensure before the array is touched;
			// put and insert apply the same check.
			schema.runtime.err.SchemaException.ensure(elem != null);
			// The result wraps whatever arr.add returns, and this instance's arr is not
			// reassigned, so write body = body.add(elem) to keep the change.
			return new schema.runtime.types.SchemaDictBody(arr.add(elem));
		}
		
		public virtual schema.runtime.types.SchemaDictBody put(int i, schema.runtime.types.SchemaDictBodyElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Replaces the entry at i. No bounds check is made here; range handling for i is left
			// to ObjectArray.put.
			return new schema.runtime.types.SchemaDictBody(arr.put(i, elem));
		}
		
		public virtual schema.runtime.types.SchemaDictBody insert(int pos, schema.runtime.types.SchemaDictBodyElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaDictBody(arr.insert(pos, elem));
		}
		
		public virtual schema.runtime.types.SchemaDictBody remove(int index)
		{
			// There is no element to check, and index validity is left to ObjectArray.remove.
			return new schema.runtime.types.SchemaDictBody(arr.remove(index));
		}
		
		public virtual schema.runtime.types.SchemaDictBody move(int oldpos, int newpos)
		{
			// Both positions go straight to ObjectArray.move, which decides what out-of-range
			// positions do.
			return new schema.runtime.types.SchemaDictBody(arr.move(oldpos, newpos));
		}
		
		/// <summary>Concatenates another array to the end of this one.</summary>
		public virtual schema.runtime.types.SchemaDictBody concat(schema.runtime.types.SchemaDictBody obj)
		{
			// Starts from this instance and appends obj's entries one at a time through add, so
			// each passes add's null check and every step builds a new wrapper. Example: [a]
			// concat [b, c] goes [a] to [a, b] to [a, b, c]. If obj is empty, the loop never runs
			// and the same instance comes back.
			schema.runtime.types.SchemaDictBody res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual schema.runtime.types.SchemaDictBodyElem get(int ix)
		{
			// Entries stored through add, put and insert are SchemaDictBodyElem, which matches
			// this cast. An index outside the list is handled by ObjectArray.get.
			return (schema.runtime.types.SchemaDictBodyElem) arr.get(ix);
		}
		
		/// <summary>Returns the index of the element or Constants. Comparison goes by Object.equals</summary>
		public virtual int find(schema.runtime.types.SchemaDictBodyElem elem)
		{
			// Passes elem straight to ObjectArray.find, so the not-found result is whatever that
			// method returns.
			int __result = arr.find(elem);
			return __result;
		}
		
		public override System.String ToString()
		{
			// Joins each element's own text with ", " inside brackets, with no separator after the
			// last. Example: two elements give "[e0, e1]" and an empty body gives "[]".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>must be overridden explicitly to be sure that proper 
		/// hashCode is used. System types cannot be changed by our post-processing, so we
		/// must do it here</summary>
		public override int GetHashCode()
		{
			// The hash comes from the backing array, the same part eq compares, so equal bodies
			// hash alike as long as ObjectArray keeps its Equals and GetHashCode in step.
			int __result = arr.GetHashCode();
			return __result;
		}
		
		/// <summary>
		/// A public member named like object's protected MemberwiseClone, so it hides that method
		/// and exposes shallow copying to outside callers.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone is called on this before base.MemberwiseClone takes the shallow
			// copy, and the copy shares the same arr reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static SchemaDictBody()
		{
			{
				// Shared empty instance, built once when the type is first used, over the
				// ObjectArray.ZERO starting array.
				EMPTY = new schema.runtime.types.SchemaDictBody();
			}
		}
	}
	
	/// <summary>Node. Type: Struct.
	/// Ref and Schema.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaDictBodyElem : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as 0, so
		/// the cache never holds the not-computed marker after a computation.
		/// </summary>
		private const int TYPE_HASH = -1130705272;
		
		/// <summary>
		/// Cached hash, where 0 means not computed yet. Only GetHashCode writes it after
		/// construction.
		/// </summary>
		private int hash;
		private global::schema.runtime.types.SchemaRef @ref;
		private Schema schema;
		
		
		/// <summary>
		/// Private, so instances come only from create, setRef and setSchema, and each of them
		/// checks its part for null first.
		/// </summary>
		private SchemaDictBodyElem(global::schema.runtime.types.SchemaRef @ref, Schema schema)
		{
			{
				hash = 0;
				this.@ref = @ref;
				this.schema = schema;
			}
		}
		
		/// <summary>
		/// Public factory. Both parts are required, and nothing else about them is checked.
		/// </summary>
		public static global::schema.runtime.types.SchemaDictBodyElem create(global::schema.runtime.types.SchemaRef @ref, Schema schema)
		{
            global::schema.runtime.err.SchemaException.ensure(@ref != null);
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            return new global::schema.runtime.types.SchemaDictBodyElem(@ref, schema);
		}
		public virtual global::schema.runtime.types.SchemaRef getRef()
		{
			return @ref;
		}
		public virtual Schema getSchema()
		{
			return schema;
		}
		
		/// <summary>
		/// Returns a copy with the new Ref and the same Schema, leaving the receiver unchanged. The
		/// copy starts with hash 0 and so computes its own hash instead of inheriting this one's.
		/// </summary>
		public virtual global::schema.runtime.types.SchemaDictBodyElem setRef(global::schema.runtime.types.SchemaRef @ref)
		{
			global::schema.runtime.err.SchemaException.ensure(@ref != null);
			return new global::schema.runtime.types.SchemaDictBodyElem(@ref, this.schema);
		}
		
		/// <summary>
		/// Same pattern as setRef: the Ref is kept, the Schema is replaced, and the copy's hash
		/// cache is reset.
		/// </summary>
		public virtual global::schema.runtime.types.SchemaDictBodyElem setSchema(Schema schema)
		{
			global::schema.runtime.err.SchemaException.ensure(schema != null);
			return new global::schema.runtime.types.SchemaDictBodyElem(@ref, schema);
		}
		public override bool Equals(Object obj)
		{
			return (obj is global::schema.runtime.types.SchemaDictBodyElem && this.eq((global::schema.runtime.types.SchemaDictBodyElem)obj));
		}
		
		public virtual bool eq(global::schema.runtime.types.SchemaDictBodyElem obj)
		{
			// Null and same-reference checks run first. After that, both parts must match, and Ref
			// is compared first so a Ref mismatch skips the Schema test.
			if (obj == null)
				return false;
			if ((Object)this == obj)
				return true;
			return global::schema.runtime.types.SchemaDictBodyElem.eqRef(this, obj) && global::schema.runtime.types.SchemaDictBodyElem.eqSchema(this, obj);
		}
		
		private static bool eqRef(global::schema.runtime.types.SchemaDictBodyElem o1, global::schema.runtime.types.SchemaDictBodyElem o2)
		{
			global::schema.runtime.types.SchemaRef obj0 = o1.getRef();
			global::schema.runtime.types.SchemaRef obj1 = o2.getRef();
			// Null-tolerant comparison: two nulls match, a single null does not, and otherwise
			// SchemaRef.eq decides.
			return obj0 == null ? obj1 == null : obj1 != null && obj0.eq(obj1);
		}
		
		private static bool eqSchema(global::schema.runtime.types.SchemaDictBodyElem o1, global::schema.runtime.types.SchemaDictBodyElem o2)
		{
			Schema obj0 = o1.getSchema();
			Schema obj1 = o2.getSchema();
			// Same null handling as eqRef, with Schema.eq deciding when both are present.
			return obj0 == null ? obj1 == null : obj1 != null && obj0.eq(obj1);
		}
		
		public override System.String ToString()
		{
			// Yields text such as "{Ref=[a, b], Schema=…}". The Ref part uses SchemaRef's
			// bracketed list format, and the Schema part is whatever Schema's ToString gives.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("Ref=");
			sb.append(this.getRef());
			sb.append(", ");
			sb.append("Schema=");
			sb.append(this.getSchema());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>must be overriden so user-defined type hash is used (on V.J..NET side only)</summary>
		public override int GetHashCode()
		{
			// Computed on the first call, then cached. It starts from TYPE_HASH and XORs in each
			// part's hash plus that part's own constant; the one-element array expressions only
			// yield those constants. The sums wrap on overflow in C#'s default unchecked context.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= (this.@ref.GetHashCode() + new System.Int32[]{1227387203}[0]);
				hash ^= (this.schema.GetHashCode() + new System.Int32[]{2062515953}[0]);
				// 0 is the not-computed marker, so a mix that lands on exactly 0 is stored as
				// TYPE_HASH; otherwise every call would recompute.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy carries the cached hash along with ref and schema, and that hash
			// still fits because both parts are the same references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	
	/// <summary>Named value of a struct field.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaFieldValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 132648248;
		
		private int hash;
		private System.String name;
		/// <summary>
		/// The field's payload. Because it is a SchemaValue, it can itself be a string, a list, a
		/// struct or a variant.
		/// </summary>
		private schema.runtime.types.SchemaValue value;
		
		
		private SchemaFieldValue(System.String name, schema.runtime.types.SchemaValue value)
		{
			{
				hash = 0;
				this.name = name;
				this.value = value;
			}
		}
		
		/// <summary>
		/// Only null is screened. Nothing here checks the name against other fields, so uniqueness
		/// inside a SchemaStructValue is not enforced by this class.
		/// </summary>
		public static schema.runtime.types.SchemaFieldValue create(System.String name, schema.runtime.types.SchemaValue value)
		{
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(value != null);
            return new schema.runtime.types.SchemaFieldValue(name, value);
		}
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual schema.runtime.types.SchemaValue getValue()
		{
			return value;
		}
		
		/// <summary>
		/// Copy with a new name and the same value. The copy's hash cache starts at 0.
		/// </summary>
		public virtual schema.runtime.types.SchemaFieldValue setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
            return new schema.runtime.types.SchemaFieldValue(name, value);
		}
		
		/// <summary>
		/// Copy with a new value and the same name, with a fresh hash cache.
		/// </summary>
		public virtual schema.runtime.types.SchemaFieldValue setValue(schema.runtime.types.SchemaValue value)
		{
            schema.runtime.err.SchemaException.ensure(value != null);
			return new schema.runtime.types.SchemaFieldValue(name, value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is schema.runtime.types.SchemaFieldValue && this.eq((schema.runtime.types.SchemaFieldValue)obj));
		}
		
		public virtual bool eq(schema.runtime.types.SchemaFieldValue obj)
		{
			if (obj == null)
				return false;
			if ((System.Object)this == obj)
				return true;
			// After the null and identity shortcuts, the names are compared first, then the
			// values.
			return schema.runtime.types.SchemaFieldValue.eqName(this, obj) && schema.runtime.types.SchemaFieldValue.eqValue(this, obj);
		}
		
		private static bool eqName(schema.runtime.types.SchemaFieldValue o1, schema.runtime.types.SchemaFieldValue o2)
		{
			System.String obj0 = o1.getName();
			System.String obj1 = o2.getName();
			// Two nulls match, one null does not, and otherwise StringImpl.equals compares the two
			// names.
			return obj0 == null ? obj1 == null : obj1 != null && com.ms.vjsharp.lang.StringImpl.equals(obj0, obj1);
		}
		
		private static bool eqValue(schema.runtime.types.SchemaFieldValue o1, schema.runtime.types.SchemaFieldValue o2)
		{
			schema.runtime.types.SchemaValue obj0 = o1.getValue();
			schema.runtime.types.SchemaValue obj1 = o2.getValue();
			// Values go through SchemaValue.eq, which compares the tag before the payload.
			return obj0 == null ? obj1 == null : obj1 != null && obj0.eq(obj1);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");
			sb.append("value=");
			sb.append(this.getValue());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>must be overriden so user-defined type hash is used (on V.J..NET side only)</summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// The name is hashed through StringImpl.hashCode and the value through
				// SchemaValue.GetHashCode, which is itself cached. Each is offset by its constant,
				// XORed into TYPE_HASH, and a zero result is replaced by TYPE_HASH.
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + new System.Int32[]{- 605825061}[0];
				hash ^= (this.value.GetHashCode() + new System.Int32[]{- 1593319903}[0]);
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares name and value and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	/// <summary>List of String.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaRef : schema.runtime.datatypes.ImmObject
	{
		/// <summary>List of String.</summary>
		public static readonly schema.runtime.types.SchemaRef EMPTY;
		
		
		/// <summary>
		/// Backing sequence of strings. It is assigned only in the constructor.
		/// </summary>
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		
		private SchemaRef(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>List of String.</summary>
		public SchemaRef() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(schema.runtime.types.SchemaRef obj)
		{
			// Equality is handed to ObjectArray.Equals on the two arrays, as in the other list
			// types.
			return (bool)(arr.Equals((System.Object)obj.arr));
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is schema.runtime.types.SchemaRef && this.eq((schema.runtime.types.SchemaRef)obj));
		}
		
		
		public virtual int size()
		{
			int __result = arr.size();
			return __result;
		}
		
		public virtual schema.runtime.types.SchemaRef add(System.String elem)
		{
			// A null string is screened before the array is touched; put and insert check the same
			// way.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaRef(arr.add(elem));
		}
		
		public virtual schema.runtime.types.SchemaRef put(int i, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaRef(arr.put(i, elem));
		}
		
		public virtual schema.runtime.types.SchemaRef insert(int pos, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaRef(arr.insert(pos, elem));
		}
		
		public virtual schema.runtime.types.SchemaRef remove(int index)
		{
			// Index validity is left to ObjectArray.remove.
			return new schema.runtime.types.SchemaRef(arr.remove(index));
		}
		
		public virtual schema.runtime.types.SchemaRef move(int oldpos, int newpos)
		{
			return new schema.runtime.types.SchemaRef(arr.move(oldpos, newpos));
		}
		
		/// <summary>Concatenates another array to the end of this one.</summary>
		public virtual schema.runtime.types.SchemaRef concat(schema.runtime.types.SchemaRef obj)
		{
			// Appends obj's strings in order through add, one new wrapper per string. Example:
			// ["a"] concat ["b", "c"] gives ["a", "b", "c"]. An empty obj returns this same
			// instance.
			schema.runtime.types.SchemaRef res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual System.String get(int ix)
		{
			// Entries stored by add, put and insert are strings, and VerifierFix.genCastToString
			// turns the stored object back into a String.
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(arr.get(ix));
		}
		
		/// <summary>Returns the index of the element or Constants. Comparison goes by Object.equals</summary>
		public virtual int find(System.String elem)
		{
			// Passes elem to ObjectArray.find unchanged, so the not-found result is ObjectArray's.
			int __result = arr.find(elem);
			return __result;
		}
		
		public override System.String ToString()
		{
			// Strings are appended without quotes. Example: "a" and "b" print as "[a, b]", and an
			// empty list prints as "[]".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>must be overridden explicitly to be sure that proper 
		/// hashCode is used. System types cannot be changed by our post-processing, so we
		/// must do it here</summary>
		public override int GetHashCode()
		{
			// Hash of the backing array, matching eq, which also compares only the arrays.
			int __result = arr.GetHashCode();
			return __result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares the same arr reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static SchemaRef()
		{
			{
				// Shared empty list over ObjectArray.ZERO, built on first use of the type.
				EMPTY = new schema.runtime.types.SchemaRef();
			}
		}
	}
	/// <summary>Container.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaStructValue : schema.runtime.datatypes.ImmObject
	{
		/// <summary>Container.</summary>
		public static readonly schema.runtime.types.SchemaStructValue EMPTY;
		
		
		/// <summary>
		/// Backing sequence of SchemaFieldValue entries. Add does not check names, so two entries
		/// may share a name.
		/// </summary>
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		
		private SchemaStructValue(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>Container.</summary>
		public SchemaStructValue() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(schema.runtime.types.SchemaStructValue obj)
		{
			// Equality is handed to ObjectArray.Equals on the two arrays.
			return (bool)(arr.Equals((System.Object)obj.arr));
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is schema.runtime.types.SchemaStructValue && this.eq((schema.runtime.types.SchemaStructValue)obj));
		}
		
		
		public virtual int size()
		{
			int __result = arr.size();
			return __result;
		}
		
		public virtual schema.runtime.types.SchemaStructValue add(schema.runtime.types.SchemaFieldValue elem)
		{
			// A null field is screened here; put and insert check the same way.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaStructValue(arr.add(elem));
		}
		
		public virtual schema.runtime.types.SchemaStructValue put(int i, schema.runtime.types.SchemaFieldValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaStructValue(arr.put(i, elem));
		}
		
		public virtual schema.runtime.types.SchemaStructValue insert(int pos, schema.runtime.types.SchemaFieldValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaStructValue(arr.insert(pos, elem));
		}
		
		public virtual schema.runtime.types.SchemaStructValue remove(int index)
		{
			// Index validity is left to ObjectArray.remove.
			return new schema.runtime.types.SchemaStructValue(arr.remove(index));
		}
		
		public virtual schema.runtime.types.SchemaStructValue move(int oldpos, int newpos)
		{
			return new schema.runtime.types.SchemaStructValue(arr.move(oldpos, newpos));
		}
		
		/// <summary>Concatenates another array to the end of this one.</summary>
		public virtual schema.runtime.types.SchemaStructValue concat(schema.runtime.types.SchemaStructValue obj)
		{
			schema.runtime.types.SchemaStructValue res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Appends obj's fields after this one's without merging by name. A name present in
				// both ends up twice, once from each side.
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual schema.runtime.types.SchemaFieldValue get(int ix)
		{
			// Entries stored through this class are SchemaFieldValue, which matches the cast.
			return (schema.runtime.types.SchemaFieldValue) arr.get(ix);
		}
		
		/// <summary>Returns the index of the element or Constants. Comparison goes by Object.equals</summary>
		public virtual int find(schema.runtime.types.SchemaFieldValue elem)
		{
			// Matches a whole SchemaFieldValue, name and value together, not a name alone. A
			// lookup by name has to loop over get.
			int __result = arr.find(elem);
			return __result;
		}
		
		public override System.String ToString()
		{
			// Example: one field named "a" holding the simple value "1" prints as "[{name=a,
			// value=simple(1)}]".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>must be overridden explicitly to be sure that proper 
		/// hashCode is used. System types cannot be changed by our post-processing, so we
		/// must do it here</summary>
		public override int GetHashCode()
		{
			// Hash of the backing array, kept in step with eq.
			int __result = arr.GetHashCode();
			return __result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares the same arr reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static SchemaStructValue()
		{
			{
				// Shared empty struct over ObjectArray.ZERO, built on first use of the type.
				EMPTY = new schema.runtime.types.SchemaStructValue();
			}
		}
	}
	
	/// <summary>One of a simple string, SchemaValues, SchemaStructValue, SchemaVariantValue.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaValue : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed in when value is null, and stored in place of a computed hash of 0.
		/// </summary>
		private const int TYPE_HASH = 648507440;
		
		/// <summary>
		/// Cached hash, where 0 means not computed yet. Only GetHashCode writes it after
		/// construction.
		/// </summary>
		private int hash;
		/// <summary>
		/// Tag set by the factory that built the value: 0 for simple string, 1 for SchemaValues, 2
		/// for SchemaStructValue, 3 for SchemaVariantValue. It is not changed after construction,
		/// and every is and as method reads it.
		/// </summary>
		private int variant;
		/// <summary>
		/// Payload typed as object. Its runtime type matches the tag because each factory pairs one
		/// tag with one parameter type.
		/// </summary>
		private System.Object value;
		/// <summary>
		/// The single construction path for all four factories. A null payload is screened here,
		/// which covers createSimple(null) and the other factories alike.
		/// </summary>
		private SchemaValue(int variant, System.Object value)
		{
			hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Each factory fixes the tag for its payload type. These numbers must stay in step with
		/// the is methods below.
		/// </summary>
		public static schema.runtime.types.SchemaValue createSimple(System.String value)
		{
			return new schema.runtime.types.SchemaValue(0, value);
		}
		public static schema.runtime.types.SchemaValue createArray(schema.runtime.types.SchemaValues value)
		{
			return new schema.runtime.types.SchemaValue(1, value);
		}
		public static schema.runtime.types.SchemaValue createStruct(schema.runtime.types.SchemaStructValue value)
		{
			return new schema.runtime.types.SchemaValue(2, value);
		}
		public static schema.runtime.types.SchemaValue createVariant(schema.runtime.types.SchemaVariantValue value)
		{
			return new schema.runtime.types.SchemaValue(3, value);
		}
		
		/// <summary>
		/// Builds the SchemaVariantValue from name and valueOrNull and wraps it with tag 3. Any
		/// rules SchemaVariantValue.create applies to those arguments apply here too.
		/// </summary>
		public static schema.runtime.types.SchemaValue mkVariant(System.String name, schema.runtime.types.SchemaValue valueOrNull)
		{
			return (schema.runtime.types.SchemaValue) schema.runtime.types.SchemaValue.createVariant(schema.runtime.types.SchemaVariantValue.create(name, valueOrNull));
		}
		
		public virtual bool isSimple()
		{
			return variant == 0;
		}
		
		/// <summary>
		/// Each as method checks its tag first, so asking for the wrong shape goes through
		/// SchemaException.ensure before any cast is tried.
		/// </summary>
		public virtual System.String asSimple()
		{
			schema.runtime.err.SchemaException.ensure(isSimple());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}
		
		public virtual bool isArray()
		{
			return variant == 1;
		}
		
		public virtual schema.runtime.types.SchemaValues asArray()
		{
			schema.runtime.err.SchemaException.ensure(isArray());
			return (schema.runtime.types.SchemaValues) value;
		}
		
		public virtual bool isStruct()
		{
			return variant == 2;
		}
		
		public virtual schema.runtime.types.SchemaStructValue asStruct()
		{
			schema.runtime.err.SchemaException.ensure(isStruct());
			return (schema.runtime.types.SchemaStructValue) value;
		}
		
		public virtual bool isVariant()
		{
			return variant == 3;
		}
		
		public virtual schema.runtime.types.SchemaVariantValue asVariant()
		{
			schema.runtime.err.SchemaException.ensure(isVariant());
			return (schema.runtime.types.SchemaVariantValue) value;
		}
		
		public virtual void  match()
		{
			// Tests the four tags in order. Only a tag outside 0 to 3 reaches the throw, which
			// passes this value to Err.errM.
			if (isSimple())
			{ }
			else if (isArray())
			{ }
			else if (isStruct())
			{ }
			else if (isVariant())
			{ } else { throw ocean.common.Err.errM(this); }
		}
		
		public virtual void  matchUnpack()
		{
			// Same dispatch as match, but each branch also calls the matching accessor and drops
			// its result, so that accessor's tag check runs again.
			if (isSimple())
			{
				asSimple();
			}
			else if (isArray())
			{
				asArray();
			}
			else if (isStruct())
			{
				asStruct();
			}
			else if (isVariant())
			{
				asVariant();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			System.String line;
			// Wraps the payload's text in the name of its shape. Example: the simple value "x"
			// prints as simple(x), and an array holding it prints as array([simple(x)]). A tag
			// outside 0 to 3 throws SchemaException.err instead of printing.
			if (isSimple())
			{
				line = "simple(" + this.asSimple() + ")";
			}
			else if (isArray())
			{
				line = "array(" + this.asArray() + ")";
			}
			else if (isStruct())
			{
				line = "struct(" + this.asStruct() + ")";
			}
			else if (isVariant())
			{
				line = "variant(" + this.asVariant() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			
			return line;
		}
		
		public virtual bool eq(schema.runtime.types.SchemaValue obj)
		{
			// Null and identity shortcuts come first. After that, the tags must match, so a string
			// and a list are never compared. Then the payloads' own Equals decides: string content
			// for simple values, the list types' array comparison for arrays and structs, and
			// SchemaVariantValue's Equals for variants.
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == obj)
			{
				return true;
			}
			
			return this.variant == obj.variant && (this.value == null?obj.value == null:obj.value != null && this.value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is schema.runtime.types.SchemaValue && this.eq((schema.runtime.types.SchemaValue) obj);
		}
		
		public override int GetHashCode()
		{
            if (this.hash == 0)
            {
                // The seed depends only on the tag through 1601 + v*(v-79), which gives 1601,
                // 1523, 1447 and 1373 for tags 0 to 3. A string payload is hashed through
                // StringImpl.hashCode, and any other payload through ObjectImpl.hashCode, before
                // being XORed into the seed.
                int hash = 1601 + this.variant * (this.variant - 79);
                if (value != null)
                {
                    hash ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                // 0 is the not-computed marker, so a zero result is replaced with TYPE_HASH to
                // keep the cache effective.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares the same payload and keeps the tag and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	/// <summary>List of schema.runtime.types.SchemaValue.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaValues : schema.runtime.datatypes.ImmObject
	{
		/// <summary>List of concrete schema values</summary>
		public static readonly schema.runtime.types.SchemaValues EMPTY;
		
		
		/// <summary>
		/// Backing sequence of SchemaValue elements. It is assigned only in the constructor.
		/// </summary>
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		
		private SchemaValues(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>List of concrete schema values</summary>
		public SchemaValues() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(schema.runtime.types.SchemaValues obj)
		{
			// Equality is handed to ObjectArray.Equals on the two arrays.
			return (bool)(arr.Equals((System.Object)obj.arr));
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is schema.runtime.types.SchemaValues && this.eq((schema.runtime.types.SchemaValues)obj));
		}
		
		
		public virtual int size()
		{
			int __result = arr.size();
			return __result;
		}
		
		public virtual schema.runtime.types.SchemaValues add(schema.runtime.types.SchemaValue elem)
		{
			// A null value is screened here; put and insert check the same way.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaValues(arr.add(elem));
		}
		
		public virtual schema.runtime.types.SchemaValues put(int i, schema.runtime.types.SchemaValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaValues(arr.put(i, elem));
		}
		
		public virtual schema.runtime.types.SchemaValues insert(int pos, schema.runtime.types.SchemaValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new schema.runtime.types.SchemaValues(arr.insert(pos, elem));
		}
		
		public virtual schema.runtime.types.SchemaValues remove(int index)
		{
			// Index validity is left to ObjectArray.remove.
			return new schema.runtime.types.SchemaValues(arr.remove(index));
		}
		
		public virtual schema.runtime.types.SchemaValues move(int oldpos, int newpos)
		{
			return new schema.runtime.types.SchemaValues(arr.move(oldpos, newpos));
		}
		
		/// <summary>Concatenates another array to the end of this one.</summary>
		public virtual schema.runtime.types.SchemaValues concat(schema.runtime.types.SchemaValues obj)
		{
			schema.runtime.types.SchemaValues res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Each of obj's elements is appended as one item. An element that is itself an
				// array value stays nested and is not flattened.
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual schema.runtime.types.SchemaValue get(int ix)
		{
			// Entries stored through this class are SchemaValue, which matches the cast.
			return (schema.runtime.types.SchemaValue) arr.get(ix);
		}
		
		/// <summary>Returns the index of the element or Constants. Comparison goes by Object.equals</summary>
		public virtual int find(schema.runtime.types.SchemaValue elem)
		{
			// Passes elem to ObjectArray.find unchanged, so the not-found result is ObjectArray's.
			int __result = arr.find(elem);
			return __result;
		}
		
		public override System.String ToString()
		{
			// Example: the simple values "a" and "b" print as "[simple(a), simple(b)]".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>must be overridden explicitly to be sure that proper 
		/// hashCode is used. System types cannot be changed by our post-processing, so we
		/// must do it here</summary>
		public override int GetHashCode()
		{
			// Hash of the backing array, kept in step with eq.
			int __result = arr.GetHashCode();
			return __result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares the same arr reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static SchemaValues()
		{
			{
				// Shared empty list over ObjectArray.ZERO, built on first use of the type.
				EMPTY = new schema.runtime.types.SchemaValues();
			}
		}
	}
}
