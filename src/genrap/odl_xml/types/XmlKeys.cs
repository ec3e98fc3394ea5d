/*
 * Defines immutable value types for XML data: ordered string lists (XmlKeys, XmlValues), an
 * ordered list of XmlEnvElem records (XmlRecords), a key paired with a key list (XmlRecordKeys), a
 * set of XmlEntity items keyed by each item's own key (XmlRecordPositions), a typed value with a
 * sort direction (XmlTypedValue), and an ok-or-error result (XmlRecordsOrError). After
 * construction no type changes any field except a cached hash. Each edit method returns another
 * instance, so callers must keep what it returns. Null arguments are stopped by
 * SchemaException.ensure before any object is built. Equals checks the runtime type and then
 * delegates to a typed eq method. GetHashCode either forwards to the wrapped ObjectArray or is
 * computed once and cached as a non-zero value.
 */
namespace genrap.odl_xml.types {

using System;
using schema.runtime.@internal.datatypes;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using genrap.odl_common.types;
using com.ms.vjsharp.lang;

/// <summary>
/// Ordered list of strings over an ObjectArray. The constructor that takes an array is private, and
/// add, put and insert refuse null, so every stored element is a non-null string.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlKeys : ImmObject {
	public XmlKeys() {
		// Starts from the shared ObjectArray.ZERO, so a new instance has size 0.
		this.arr = ObjectArray.ZERO;
	}

	public virtual  bool eq(XmlKeys obj) {
		// Compares only the two backing arrays through ObjectArray.Equals. obj must not be null,
		// because its field is read directly.
		return this.arr.Equals(obj.arr);
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlKeys) && this.eq((XmlKeys) obj);
	}

	public virtual  int size() {
		return this.arr.size();
	}

	/// <summary>
	/// Private so the array can only be built up through the checked edit methods below.
	/// </summary>
	private  XmlKeys(ObjectArray arr) {
		this.arr = arr;
	}

	public virtual  XmlKeys add(String elem) {
		// A null element is refused before the array is touched. This keeps the non-null-string
		// rule that get and ToString rely on.
		SchemaException.ensure(elem != null);
		return new XmlKeys(this.arr.add(elem));
	}

	public virtual  XmlKeys put(int i, String elem) {
		SchemaException.ensure(elem != null);
		return new XmlKeys(this.arr.put(i, elem));
	}

	public virtual  XmlKeys insert(int pos, String elem) {
		SchemaException.ensure(elem != null);
		return new XmlKeys(this.arr.insert(pos, elem));
	}

	public virtual  XmlKeys remove(int index) {
		// Indices pass straight to ObjectArray, which decides what happens with out-of-range
		// values.
		return new XmlKeys(this.arr.remove(index));
	}

	public virtual  XmlKeys move(int oldpos, int newpos) {
		return new XmlKeys(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements one at a time, in order, through add, building a new instance per
	/// element. For example [a, b] concat [c] gives [a, b, c]. If obj is empty the loop never runs
	/// and this same instance is returned.
	/// </summary>
	public virtual  XmlKeys concat(XmlKeys obj) {
		XmlKeys res = this;
		for (int i = 0; i < obj.size(); i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}

	public virtual  String get(int ix) {
		// Elements are held as Object, so the stored value is turned back into a String before it
		// is returned.
		return VerifierFix.genCastToString(arr.get(ix));
	}

	public virtual  int find(String elem) {
		return arr.find(elem);
	}

	public override  String ToString() {
		// Writes the elements in order with ", " only between them. For example a, b gives "[a,
		// b]" and an empty list gives "[]".
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++) {
			sb.append(get(i));
			if (i < size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	public override  int GetHashCode() {
		// Uses the backing array's hash, so the hash agrees with eq, which also looks only at the
		// arrays.
		return this.arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		// Calls ObjectImpl.clone on this before returning the base shallow copy, so the copy
		// shares the same backing array.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// One shared empty list. Edits on it return new objects, so every caller can start from it.
	/// </summary>
	public static readonly XmlKeys EMPTY = new XmlKeys();

	/// <summary>
	/// Never reassigned. Each edit wraps the ObjectArray that the matching array call returns in a
	/// new XmlKeys.
	/// </summary>
	private readonly ObjectArray arr;
}

/// <summary>
/// Pairs a key string with an XmlKeys list. create and both setters refuse null, so instances built
/// through them always hold two non-null fields.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlRecordKeys : ImmObject {
	private XmlRecordKeys(String key, XmlKeys xmlKeys) {
		// A hash of 0 means not yet computed. GetHashCode fills it on first use.
		this.hash = 0;
		this.key = key;
		this.xmlKeys = xmlKeys;
	}

	public static  XmlRecordKeys create(String key, XmlKeys xmlKeys) {
		SchemaException.ensure(key != null);
		SchemaException.ensure(xmlKeys != null);
		return new XmlRecordKeys(key, xmlKeys);
	}

	public virtual  String getKey() {
		return this.key;
	}

	public virtual  XmlKeys getXmlKeys() {
		return this.xmlKeys;
	}

	/// <summary>
	/// Returns a copy with only the key replaced. This instance keeps its old key.
	/// </summary>
	public virtual  XmlRecordKeys setKey(String key) {
		SchemaException.ensure(key != null);
		return new XmlRecordKeys(key, this.xmlKeys);
	}

	public virtual  XmlRecordKeys setXmlKeys(XmlKeys xmlKeys) {
		SchemaException.ensure(xmlKeys != null);
		return new XmlRecordKeys(this.key, xmlKeys);
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlRecordKeys) && this.eq((XmlRecordKeys) obj);
	}

	public virtual  bool eq(XmlRecordKeys obj) {
		if (obj == null) {
			return false;
		}
		// The reference check skips the field comparisons when both sides are the same object.
		if (((Object) this == (Object) obj)) {
			return true;
		}
		// Two instances are equal only when the keys match as strings and the XmlKeys lists match
		// under XmlKeys.eq.
		return XmlRecordKeys.eqKey(this, obj) && XmlRecordKeys.eqXmlKeys(this, obj);
	}

	private static  bool eqKey(XmlRecordKeys o1, XmlRecordKeys o2) {
		String val1 = o1.getKey();
		String val2 = o2.getKey();
		// Two nulls count as equal here, although create and the setters never let a null key
		// through.
		return (val1 == null ? val2 == null : val2 != null && StringImpl.equals(val1, val2));
	}

	private static  bool eqXmlKeys(XmlRecordKeys o1, XmlRecordKeys o2) {
		XmlKeys val1 = o1.getXmlKeys();
		XmlKeys val2 = o2.getXmlKeys();
		return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
	}

	public override  String ToString() {
		StringBuffer sb = new StringBuffer();
		// Produces text such as "{key=id, xmlKeys=[a, b]}", using XmlKeys.ToString for the list.
		sb.append("{");
		sb.append("key=");
		sb.append(getKey());
		sb.append(", ");
		sb.append("xmlKeys=");
		sb.append(getXmlKeys());
		sb.append("}");
		return sb.ToString();
	}

	private const int TYPE_HASH = -1228641988;

	public override  int GetHashCode() {
		if (this.hash == 0) {
			// Starts from TYPE_HASH and XORs in each field's hash, each offset by a fixed
			// constant. The key uses the StringImpl string hash.
			int tmp = XmlRecordKeys.TYPE_HASH;
			tmp ^= StringImpl.hashCode(this.key) + 1227380495;
			tmp ^= this.xmlKeys.GetHashCode() + -54759589;
			// Because 0 is the not-computed marker, a result that comes out as exactly 0 is stored
			// as TYPE_HASH instead, so the value stays cached.
			this.hash = tmp == 0 ? XmlRecordKeys.TYPE_HASH: tmp;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Lazily filled cache. It is the only field that changes after construction.
	/// </summary>
	private int hash;

	private readonly String key;

	private readonly XmlKeys xmlKeys;
}

/// <summary>
/// Holds XmlEntity items in an ObjectRecord, each keyed by the item's own getKey(). Edits return
/// new instances, and equality compares by key rather than by position.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlRecordPositions : ImmObject {
	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static  XmlRecordPositions create() {
		// Always hands back the shared EMPTY instance rather than allocating a new one.
		return XmlRecordPositions.EMPTY;
	}

	public virtual  bool eq(XmlRecordPositions obj) {
		XmlRecordPositions o1 = this;
		if (obj == null) {
			return false;
		}
		if (((Object) this == (Object) obj)) {
			return true;
		}
		// A size mismatch decides inequality before any lookup. With equal sizes, finding every
		// key of this in obj is enough to show both hold the same key set.
		if (this.map.size() != obj.map.size()) {
			return false;
		}
		for (java.util.Iterator i = this.map.iterator();
			i.hasNext();
		) {
			Object val = ((ObjectRecord.Entry) i.next()).value;
			XmlEntity elem1 = XmlRecordPositions.castElem(val);
			// Looks up each element of this in obj under that element's key. eq treats a null
			// lookup result as a missing key.
			XmlEntity elem2 = obj.tryGet(o1.getKey(elem1));
			if (elem2 == null) {
				return false;
			}
			if (!XmlRecordPositions.eqElem(elem1, elem2)) {
				return false;
			}
		}
		return true;
	}

	private static  bool eqElem(XmlEntity o1, XmlEntity o2) {
		// Elements count as equal through XmlEntity.eq. Two nulls count as equal.
		return (o1 == null ? o2 == null : o2 != null && o1.eq(o2));
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlRecordPositions) && this.eq((XmlRecordPositions) obj);
	}

	public virtual  bool hasKey(String key) {
		return this.map.hasField(key);
	}

	private static  XmlEntity castElem(Object obj) {
		return (XmlEntity) obj;
	}

	public virtual  XmlEntity tryGet(String key) {
		return (XmlEntity) this.map.get(key);
	}

	public virtual  XmlEntity[] getAll() {
		// The array is sized from map.size() and filled in the order the map's iterator visits
		// entries.
		XmlEntity[] res = new XmlEntity[this.map.size()];
		int rix = 0;
		for (java.util.Iterator i = this.map.iterator();
			i.hasNext();
		) {
			Object val = ((ObjectRecord.Entry) i.next()).value;
			res[rix++] = XmlRecordPositions.castElem(val);
		}
		return res;
	}

	public virtual  int size() {
		return this.map.size();
	}

	public virtual  XmlRecordPositions put(XmlEntity elem) {
		XmlRecordPositions o1 = this;
		// Both the entity and its key must be non-null, because the key becomes the map field
		// name.
		SchemaException.ensure(elem != null && o1.getKey(elem) != null);
		// Stores elem under the key read from elem itself; the caller does not pass a key.
		return new XmlRecordPositions(this.map.put(o1.getKey(elem), elem));
	}

	private  String getKey(XmlEntity elem) {
		return elem.getKey();
	}

	public virtual  XmlRecordPositions remove(String key) {
		SchemaException.ensure(key != null);
		// A null key is refused. The removal itself is done by ObjectRecord.removeKey on a new
		// wrapper.
		return new XmlRecordPositions(this.map.removeKey(key));
	}

	public override  String ToString() {
		XmlEntity[] elems = this.getAll();
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < elems.Length; i++) {
			sb.append(elems[i]);
			// Comparing with size() works here because elems.Length equals map.size(), so ", "
			// goes only between items.
			if (i < this.size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	private const int TYPE_HASH = 590880290;

	public override  int GetHashCode() {
		if (this.hash == 0) {
			int tmp = this.hash;
			// XORs the hash of every stored value. XOR does not depend on the order of its inputs,
			// so the result is the same whatever order the iterator visits entries.
			for (java.util.Iterator i = this.map.iterator();
				i.hasNext();
			) {
				Object val = ((ObjectRecord.Entry) i.next()).value;
				int tmp1 = tmp;
				Object arg0 = val;
				// String values use StringImpl.hashCode and all other values use
				// ObjectImpl.hashCode.
				tmp = tmp1 ^ ((val is String) ? StringImpl.hashCode((String) arg0) : ObjectImpl.hashCode(arg0));
			}
			// A combined value of 0, which is what an empty map gives, is stored as TYPE_HASH so
			// the cache check at the top stays valid.
			this.hash = tmp == 0 ? XmlRecordPositions.TYPE_HASH: tmp;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	private XmlRecordPositions(ObjectRecord map) {
		this.hash = 0;
		this.map = map;
	}

	/// <summary>
	/// The parameterless constructor wraps ObjectRecord.ZERO and is used only to build EMPTY.
	/// </summary>
	private XmlRecordPositions() : this(ObjectRecord.ZERO) {
	}

	public static readonly XmlRecordPositions EMPTY = new XmlRecordPositions();

	/// <summary>
	/// Maps each entity's key to the entity. It is never reassigned after construction.
	/// </summary>
	private readonly ObjectRecord map;

	private int hash;
}

/// <summary>
/// Ordered list of XmlEnvElem records, built the same way as XmlKeys: add, put and insert refuse
/// null, and each edit returns a new wrapper.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlRecords : ImmObject {
	public XmlRecords() {
		this.arr = ObjectArray.ZERO;
	}

	public virtual  bool eq(XmlRecords obj) {
		return this.arr.Equals(obj.arr);
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlRecords) && this.eq((XmlRecords) obj);
	}

	public virtual  int size() {
		return this.arr.size();
	}

	private  XmlRecords(ObjectArray arr) {
		this.arr = arr;
	}

	public virtual  XmlRecords add(XmlEnvElem elem) {
		SchemaException.ensure(elem != null);
		return new XmlRecords(this.arr.add(elem));
	}

	public virtual  XmlRecords put(int i, XmlEnvElem elem) {
		SchemaException.ensure(elem != null);
		return new XmlRecords(this.arr.put(i, elem));
	}

	public virtual  XmlRecords insert(int pos, XmlEnvElem elem) {
		SchemaException.ensure(elem != null);
		// Position checks are left to ObjectArray.insert.
		return new XmlRecords(this.arr.insert(pos, elem));
	}

	public virtual  XmlRecords remove(int index) {
		return new XmlRecords(this.arr.remove(index));
	}

	public virtual  XmlRecords move(int oldpos, int newpos) {
		return new XmlRecords(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's records in order through add. An empty obj returns this same instance.
	/// </summary>
	public virtual  XmlRecords concat(XmlRecords obj) {
		XmlRecords res = this;
		for (int i = 0; i < obj.size(); i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}

	public virtual  XmlEnvElem get(int ix) {
		// Elements are held as Object, so they are cast back to XmlEnvElem.
		return (XmlEnvElem) arr.get(ix);
	}

	public virtual  int find(XmlEnvElem elem) {
		return arr.find(elem);
	}

	public override  String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++) {
			sb.append(get(i));
			if (i < size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	public override  int GetHashCode() {
		// Forwards to the backing array's hash, which keeps it consistent with eq.
		return this.arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	public static readonly XmlRecords EMPTY = new XmlRecords();

	private readonly ObjectArray arr;
}

/// <summary>
/// Holds exactly one of two things: variant 0 holds XmlRecords (ok) and variant 1 holds
/// DataErrorInfo (error). The variant is fixed by which factory was called.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlRecordsOrError : ImmObject {
	private XmlRecordsOrError(int variant, Object value) {
		this.hash = 0;
		// A null payload is refused for both variants, so value is never null.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static  XmlRecordsOrError createOk(XmlRecords value) {
		return new XmlRecordsOrError(0, value);
	}

	public static  XmlRecordsOrError createError(DataErrorInfo value) {
		return new XmlRecordsOrError(1, value);
	}

	public virtual  bool isOk() {
		return(this.variant == 0);
	}

	/// <summary>
	/// Calling asOk on an error result fails the ensure check instead of casting.
	/// </summary>
	public virtual  XmlRecords asOk() {
		SchemaException.ensure(this.isOk());
		return (XmlRecords) this.value;
	}

	public virtual  bool isError() {
		return(this.variant == 1);
	}

	public virtual  DataErrorInfo asError() {
		// Calling asError on an ok result fails the ensure check instead of casting.
		SchemaException.ensure(this.isError());
		return (DataErrorInfo) this.value;
	}

	public virtual  void @match() {
		if (this.isOk()) {
		}
		else {
			if (this.isError()) {
			}
			else {
				throw Err.errM(this);
			}
		}
	}

	public virtual  void matchUnpack() {
		if (this.isOk()) {
			XmlRecords val = this.asOk();
		}
		else {
			if (this.isError()) {
				DataErrorInfo val1 = this.asError();
			}
			else {
				throw Err.errM(this);
			}
		}
	}

	public override  String ToString() {
		// Produces "ok(...)" or "error(...)" around the payload's own text, for example "ok([])"
		// for an empty XmlRecords.
		if (isOk()) {
			return new StringBuffer().append("ok(").append(asOk()).append(")").ToString();
		}
		else {
			if (isError()) {
				return new StringBuffer().append("error(").append(asError()).append(")").ToString();
			}
			else {
				throw SchemaException.err();
			}
		}
	}

	public virtual  bool eq(XmlRecordsOrError obj) {
		if (obj == null) {
			return false;
		}
		if (((Object) this == (Object) obj)) {
			return true;
		}
		// Requires the same variant and then compares the payloads with their own Equals. An ok
		// result and an error result are therefore never equal.
		if (this.variant == obj.variant) {
			if ((this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))) {
				return true;
			}
		}
		return false;
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlRecordsOrError) && this.eq((XmlRecordsOrError) obj);
	}

	private const int TYPE_HASH = 550944026;

	public override  int GetHashCode() {
		if (this.hash == 0) {
			// Seeds the hash from the variant. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
			// gives 1*(1-79)+1601 = 1523.
			int tmp = this.variant * (this.variant - 79) + 1601;
			if (this.value != null) {
				int tmp1 = tmp;
				Object arg0 = this.value;
				// The payload hash is XORed into the seed. String payloads use StringImpl.hashCode
				// and all others use ObjectImpl.hashCode.
				tmp = tmp1 ^ ((this.value is String) ? StringImpl.hashCode((String) arg0) : ObjectImpl.hashCode(arg0));
			}
			else {
				tmp ^= XmlRecordsOrError.TYPE_HASH;
			}
			// A result of 0 is stored as TYPE_HASH, because 0 marks the cache as empty.
			this.hash = tmp == 0 ? XmlRecordsOrError.TYPE_HASH: tmp;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	private int hash;

	/// <summary>
	/// 0 means ok and 1 means error. isOk, isError, asOk and asError all test this value.
	/// </summary>
	private readonly int variant;

	private readonly Object value;
}

/// <summary>
/// Bundles a StringOrNull value, its DataType and an ascending flag. val and type are checked
/// non-null in create and in their setters.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlTypedValue : ImmObject {
	private XmlTypedValue(StringOrNull val, DataType type, bool ascending) {
		this.hash = 0;
		this.val = val;
		this.type = type;
		this.ascending = ascending;
	}

	public static  XmlTypedValue create(StringOrNull val, DataType type, bool ascending) {
		SchemaException.ensure(val != null);
		SchemaException.ensure(type != null);
		SchemaException.ensure(true);
		return new XmlTypedValue(val, type, ascending);
	}

	public virtual  StringOrNull getVal() {
		return this.val;
	}

	public virtual  DataType getType() {
		return this.type;
	}

	public virtual  bool getAscending() {
		return this.ascending;
	}

	/// <summary>
	/// Returns a copy with only val replaced. type and ascending carry over unchanged.
	/// </summary>
	public virtual  XmlTypedValue setVal(StringOrNull val) {
		SchemaException.ensure(val != null);
		return new XmlTypedValue(val, this.type, this.ascending);
	}

	public virtual  XmlTypedValue setType(DataType type) {
		SchemaException.ensure(type != null);
		return new XmlTypedValue(this.val, type, this.ascending);
	}

	public virtual  XmlTypedValue setAscending(bool ascending) {
		SchemaException.ensure(true);
		return new XmlTypedValue(this.val, this.type, ascending);
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlTypedValue) && this.eq((XmlTypedValue) obj);
	}

	public virtual  bool eq(XmlTypedValue obj) {
		if (obj == null) {
			return false;
		}
		if (((Object) this == (Object) obj)) {
			return true;
		}
		// All three fields must match: val by StringOrNull.eq, type by DataType.eq, and ascending
		// by plain equality.
		return XmlTypedValue.eqVal(this, obj) && XmlTypedValue.eqType(this, obj) && XmlTypedValue.eqAscending(this, obj);
	}

	private static  bool eqVal(XmlTypedValue o1, XmlTypedValue o2) {
		StringOrNull val1 = o1.getVal();
		StringOrNull val2 = o2.getVal();
		return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
	}

	private static  bool eqType(XmlTypedValue o1, XmlTypedValue o2) {
		DataType val1 = o1.getType();
		DataType val2 = o2.getType();
		return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
	}

	private static  bool eqAscending(XmlTypedValue o1, XmlTypedValue o2) {
		bool val1 = o1.getAscending();
		bool val2 = o2.getAscending();
		return val1 == val2;
	}

	public override  String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("val=");
		// Produces text such as "{val=..., type=..., ascending=true}" from each field's own string
		// form.
		sb.append(getVal());
		sb.append(", ");
		sb.append("type=");
		sb.append(getType());
		sb.append(", ");
		sb.append("ascending=");
		sb.append(getAscending());
		sb.append("}");
		return sb.ToString();
	}

	private const int TYPE_HASH = 1367467646;

	public override  int GetHashCode() {
		if (this.hash == 0) {
			int tmp = XmlTypedValue.TYPE_HASH;
			// Starts from TYPE_HASH and XORs in the hashes of val and type, each offset by a fixed
			// constant.
			tmp ^= this.val.GetHashCode() + 1227390929;
			tmp ^= this.type.GetHashCode() + -605623158;
			// The flag adds a different constant for each value: false XORs in -758789001 and true
			// XORs in 758789000. Two values that differ only in direction therefore get different
			// hashes.
			tmp ^= !this.ascending ? -758789001 : 758789000;
			// A result of 0 is stored as TYPE_HASH, so the lazy cache keeps working.
			this.hash = tmp == 0 ? XmlTypedValue.TYPE_HASH: tmp;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	private int hash;

	private readonly StringOrNull val;

	private readonly DataType type;

	private readonly bool ascending;
}

/// <summary>
/// Ordered list of non-null strings with the same structure and rules as XmlKeys, kept as a
/// separate type for values.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XmlValues : ImmObject {
	public XmlValues() {
		this.arr = ObjectArray.ZERO;
	}

	public virtual  bool eq(XmlValues obj) {
		return this.arr.Equals(obj.arr);
	}

	public override  bool Equals(Object obj) {
		return (obj is XmlValues) && this.eq((XmlValues) obj);
	}

	public virtual  int size() {
		return this.arr.size();
	}

	private  XmlValues(ObjectArray arr) {
		this.arr = arr;
	}

	public virtual  XmlValues add(String elem) {
		// A null element is refused, so get only ever converts stored strings.
		SchemaException.ensure(elem != null);
		return new XmlValues(this.arr.add(elem));
	}

	public virtual  XmlValues put(int i, String elem) {
		SchemaException.ensure(elem != null);
		return new XmlValues(this.arr.put(i, elem));
	}

	public virtual  XmlValues insert(int pos, String elem) {
		SchemaException.ensure(elem != null);
		return new XmlValues(this.arr.insert(pos, elem));
	}

	public virtual  XmlValues remove(int index) {
		return new XmlValues(this.arr.remove(index));
	}

	public virtual  XmlValues move(int oldpos, int newpos) {
		return new XmlValues(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's strings in order. For example [x] concat [y, z] gives [x, y, z], and an empty
	/// obj returns this same instance.
	/// </summary>
	public virtual  XmlValues concat(XmlValues obj) {
		XmlValues res = this;
		for (int i = 0; i < obj.size(); i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}

	public virtual  String get(int ix) {
		return VerifierFix.genCastToString(arr.get(ix));
	}

	public virtual  int find(String elem) {
		return arr.find(elem);
	}

	public override  String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++) {
			sb.append(get(i));
			if (i < size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	public override  int GetHashCode() {
		// Forwards to the backing array's hash, which matches eq's array comparison.
		return this.arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Shared empty instance. Every edit on it produces a new XmlValues.
	/// </summary>
	public static readonly XmlValues EMPTY = new XmlValues();

	private readonly ObjectArray arr;
}
}
