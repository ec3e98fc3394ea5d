/*
 * Defines immutable value types for rows and a nested row index: a string-keyed row of SqlScalar
 * values, lists of integer row ids and rowset elements, and a tree index of value-keyed entries.
 * RowIndex holds a RowIndexValues map plus an optional body for null keys. Each RowIndexEntry
 * pairs a string value with a RowIndexBody, which is either a leaf of RowIds or a further
 * RowIndex, so indexes nest level by level. Every mutator returns a new instance and leaves the
 * receiver as it was. Most types cache their hash in a field where zero means "not computed yet".
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

using ImmObject = schema.runtime.datatypes.ImmObject;

using CloneNotSupportedException = java.lang.CloneNotSupportedException;

using Err = ocean.common.Err;

using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;
using SchemaException = schema.runtime.err.SchemaException;

using SqlScalar = genrap.odl_sql.sql.types.SqlScalar;

/// <summary>
/// Immutable row as a string-keyed map of SqlScalar values backed by an ObjectRecord; put and
/// remove build a new RowDict around whatever the record operation returns.
/// </summary>
public class RowDict : ImmObject {
    /// <summary>
    /// Key/value pair handed out by tryGetEntry and getAll; it is built on demand and is not what
    /// the backing record stores.
    /// </summary>
    public sealed class Entry {
        public readonly string key;
        public readonly SqlScalar value;
        public Entry(string key, SqlScalar value) {
            this.key = key;
            this.value = value;
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone and always throws, so an entry cannot be copied
        /// through this method.
        /// </summary>
        public new object MemberwiseClone() {
            throw new CloneNotSupportedException();
        }
        public override string ToString() {
            return base.ToString();
        }
    }
    /// <summary>
    /// Shared empty row; because instances never change, one empty value can be reused.
    /// </summary>
    public static readonly RowDict EMPTY = new RowDict();
    public RowDict() : this(ObjectRecord.ZERO) { }
    /// <summary>
    /// Used in place of a computed hash that comes out as zero, since zero in the hash field means
    /// "not cached yet".
    /// </summary>
    private const int TYPE_HASH = -1244244848;
    private readonly ObjectRecord map;
    /// <summary>
    /// Lazily filled hash cache; it stays 0 until GetHashCode first runs.
    /// </summary>
    private int hash;
    private RowDict(ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    }
    /// <summary>
    /// Equal when both rows have the same size and every key of this row is present in the other
    /// with an equal value; key order plays no part. Equal sizes plus "every key of this is in obj"
    /// is enough, so the other row is never walked separately.
    /// </summary>
    public virtual bool eq(RowDict obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        java.util.Iterator it = this.map.iterator();
        while (it.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
            RowDict.Entry entryOther = obj.tryGetEntry(entry.key);
            if (entryOther == null) {
                return false;
            }
            if (!eqElem(castElem((object) entry.value), entryOther.value)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Null-aware scalar comparison: two nulls are equal, a single null is not, and otherwise
    /// SqlScalar.eq decides.
    /// </summary>
    private static bool eqElem(SqlScalar o1, SqlScalar o2) {
        return (o1) == null ? (o2) == null : (o2) != null && (o1).eq(o2);
    }
    public override bool Equals(object obj) {
        return obj is RowDict && this.eq((RowDict) obj);
    }
    public virtual bool hasKey(string key) {
        return this.map.hasField(key);
    }
    private static SqlScalar castElem(object obj) {
        return (SqlScalar) obj;
    }
    /// <summary>
    /// Returns whatever the record gives for the key, cast to SqlScalar; a row that lacks the key
    /// cannot be told apart from a null value here, whereas tryGetEntry checks hasKey first.
    /// </summary>
    public virtual SqlScalar tryGet(string key) {
        return (SqlScalar) this.map.get(key);
    }
    /// <summary>
    /// Builds a fresh Entry only when the key exists; otherwise returns null, which eq relies on to
    /// detect a missing key.
    /// </summary>
    public virtual RowDict.Entry tryGetEntry(string key) {
        if (this.hasKey(key)) {
            return new RowDict.Entry(key, castElem(this.map.get(key)));
        }
        return null;
    }
    /// <summary>
    /// Copies the entries into an array sized from map.size(), in the backing record's iteration
    /// order.
    /// </summary>
    public virtual RowDict.Entry[] getAll() {
        int size = map.size();
        RowDict.Entry[] result = new RowDict.Entry[size];
        int i = 0;
        java.util.Iterator it = map.iterator();
        while (it.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
            result[i++] = new RowDict.Entry(entry.key, castElem(entry.value));
        }
        return result;
    }
    /// <summary>
    /// Same walk as getAll, keeping only the values in that order.
    /// </summary>
    public virtual SqlScalar[] getAllValues() {
        int size = map.size();
        SqlScalar[] result = new SqlScalar[size];
        int i = 0;
        java.util.Iterator it = map.iterator();
        while (it.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
            result[i++] = castElem(entry.value);
        }
        return result;
    }
    /// <summary>
    /// Rejects a null key or value up front, so every stored value is non-null; GetHashCode depends
    /// on this when it calls value.GetHashCode().
    /// </summary>
    public virtual RowDict put(string key, SqlScalar elem) {
        SchemaException.ensure((elem) != null && (key) != null);
        return new RowDict(this.map.put(key, (object) elem));
    }
    /// <summary>
    /// A null key is rejected; the result depends on how the backing record's removeKey handles a
    /// key that is absent.
    /// </summary>
    public virtual RowDict remove(string key) {
        SchemaException.ensure((key) != null);
        return new RowDict(this.map.removeKey(key));
    }
    public virtual int size() {
        return map.size();
    }
    /// <summary>
    /// Renders as "[k1 = v1, k2 = v2]"; the comma is left out after the last entry because i
    /// reaches size() - 1 there. An empty row prints "[]".
    /// </summary>
    public override string ToString() {
        RowDict.Entry[] ents = getAll();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for (int i = 0; i < ents.Length; i++) {
            sb.Append(ents [i].key + " = " + ents [i].value);
            if (i < size() - 1) {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
    }
    /// <summary>
    /// Combines entries with XOR, so the result does not depend on iteration order. Because ^ binds
    /// tighter than |, each entry adds (hashValue | ~hashKey). Example: hashKey 5 gives ~5 = -6,
    /// hashValue 1 gives 1 | -6 = -5, and starting from 1 this yields 1 ^ -5 = -6.
    /// </summary>
    public override int GetHashCode() {
        if (0 == this.hash) {
            {
                int hashCode = 1;
                java.util.Iterator it = map.iterator();
                while (it.hasNext()) {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
                    int hashKey = ("" + entry.key).GetHashCode();
                    object value = entry.value;
                    int hashValue = (value is string) ? ((string) value).GetHashCode() : value.GetHashCode();
                    hashCode = hashCode ^ (hashValue | hashKey ^ -1);
                }
                // A zero result is swapped for TYPE_HASH so the cache does not look empty and get
                // recomputed on every call.
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
        }
        return this.hash;
    }
    /// <summary>
    /// Always throws, so RowDict values cannot be copied through this method.
    /// </summary>
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// Immutable list of integer row ids over a ListObjectArray; add returns a new RowIds and leaves
/// this one as it was.
/// </summary>
public class RowIds : ImmObject {
    public static readonly RowIds EMPTY = new RowIds();
    public RowIds() : this(ListObjectArray.ZERO) { }
    private readonly ListObjectArray arr;
    private RowIds(ListObjectArray arr) {
        this.arr = arr;
    }
    /// <summary>
    /// After the null and identity checks, equality is whatever the backing array's Equals reports.
    /// </summary>
    public virtual bool eq(RowIds obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is RowIds && this.eq((RowIds) obj);
    }
    public virtual int size() {
        return this.arr.size();
    }
    public virtual RowIds add(int elem) {
        SchemaException.ensure(true);
        // Each id is stored boxed as int? in the object array, and get unboxes it again.
        return new RowIds(this.arr.add(new int?(elem)));
    }
    /// <summary>
    /// Reads the boxed id back; a null slot yields default(int), which is 0. The index is passed
    /// straight to the backing array.
    /// </summary>
    public virtual int get(int ix) {
        int? value = ((int?) this.arr.get(ix));
        return (value) == null ? default(int) : (value).Value;
    }
    /// <summary>
    /// Prints the ids as "[1, 2, 3]", with a separator between neighbours only.
    /// </summary>
    public override string ToString() {
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for (int i = 0; i < size(); i++) {
            sb.Append(this.get(i));
            if (i < size() - 1) {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
	}
    /// <summary>
    /// Delegates to the backing array, keeping the hash consistent with eq, which also delegates.
    /// </summary>
    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// One level of the row index: a map from string values to entries, plus an optional body for rows
/// whose key is null. Setters return new instances.
/// </summary>
public class RowIndex : ImmObject {
    private const int TYPE_HASH = 87882552;
    public virtual RowIndexValues getValues() {
        return this.values;
    }
    public virtual RowIndexBody tryGetNullValue() {
        return this.nullValue;
    }
    /// <summary>
    /// Cached hash, where 0 means not computed yet; setters build new instances that start again at
    /// 0.
    /// </summary>
    private int hash;
    private readonly RowIndexValues values;
    private readonly RowIndexBody nullValue;
    /// <summary>
    /// values must be non-null, but the null-key body may be null to mean there are no null-key
    /// rows at this level.
    /// </summary>
    public static RowIndex create(RowIndexValues values, RowIndexBody nullValueOrNull) {
        SchemaException.ensure((values) != null);
        return new RowIndex(values, nullValue: nullValueOrNull);
    }
    private RowIndex(RowIndexValues values, RowIndexBody nullValue) {
        this.hash = 0;
        this.values = values;
        this.nullValue = nullValue;
    }
    /// <summary>
    /// Replaces the value map and keeps the current null-key body.
    /// </summary>
    public virtual RowIndex setValues(RowIndexValues values) {
        SchemaException.ensure((values) != null);
        return new RowIndex(values, nullValue: this.nullValue);
    }
    /// <summary>
    /// Replaces or clears the null-key body and keeps the value map.
    /// </summary>
    public virtual RowIndex setNullValue(RowIndexBody nullValueOrNull) {
        return new RowIndex(this.values, nullValue: nullValueOrNull);
    }
    public override bool Equals(object obj) {
        if (!(obj is RowIndex) || !this.eq((RowIndex) obj)) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// Equal when both the value maps and the null-key bodies match, each compared with the
    /// null-aware helpers below.
    /// </summary>
    public virtual bool eq(RowIndex obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (!eqValues(this, obj) || !eqNullValue(this, obj)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// True when both references are the same, including both null; otherwise RowIndexValues.eq on
    /// the left value decides.
    /// </summary>
    private static bool eqValues(RowIndex o1, RowIndex o2) {
        return o1.getValues() == (o2.getValues()) || (o1.getValues()) != null && (o1.getValues()).eq((RowIndexValues) o2.getValues());
    }
    /// <summary>
    /// Same rule for the optional null-key body: both null counts as equal, a single null does not.
    /// </summary>
    private static bool eqNullValue(RowIndex o1, RowIndex o2) {
        return o1.tryGetNullValue() == (o2.tryGetNullValue()) || (o1.tryGetNullValue()) != null && (o1.tryGetNullValue()).eq((RowIndexBody) o2.tryGetNullValue());
    }
    /// <summary>
    /// Renders as "{values=..., nullValue=...}", printing the literal null when there is no
    /// null-key body.
    /// </summary>
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("values=");
        sb.Append(getValues());
        sb.Append(", ");
        sb.Append("nullValue=");
        sb.Append((object) tryGetNullValue() ?? "null");
        sb.Append("}");
        return sb.ToString();
    }
    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field hash shifted by a fixed constant; an absent
    /// nullValue adds just the constant, so it still changes the result.
    /// </summary>
    public override int GetHashCode() {
        if (0 == this.hash) {
            {
                int hashCode = TYPE_HASH;
                hashCode = hashCode ^ (this.values.GetHashCode() + 2146690674);
                hashCode = hashCode ^ ((this.nullValue != null ? this.nullValue.GetHashCode() + 1798089946 : 1798089946));
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
        }
        return this.hash;
    }
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// Tagged union with two cases: variant 0 is a leaf holding the matching RowIds, and variant 1 is a
/// nested RowIndex for the next level. The static factories set the tag and the matching payload
/// type together.
/// </summary>
public class RowIndexBody : ImmObject {
    private const int TYPE_HASH = -612610822;
    public virtual bool isLeaf() {
        return this.variant == 0;
    }
    /// <summary>
    /// Checks the tag before the cast, so calling this on an index body fails the ensure instead of
    /// the cast.
    /// </summary>
    public virtual RowIds asLeaf() {
        SchemaException.ensure(this.isLeaf());
        return (RowIds) this.value;
    }
    public virtual bool isIndex() {
        return this.variant == 1;
    }
    public virtual RowIndex asIndex() {
        SchemaException.ensure(this.isIndex());
        return (RowIndex) this.value;
    }
    /// <summary>
    /// Checks only that the tag is one of the two known variants and throws through Err.errM
    /// otherwise; nothing is extracted.
    /// </summary>
    public virtual void match() {
        if (this.isLeaf()) {
            return;
        }
        if (this.isIndex()) {
            return;
        }
        throw Err.errM(this);
    }
    /// <summary>
    /// Like match, but also runs the checked accessor for the variant it finds, which validates
    /// that the payload casts to that variant's type.
    /// </summary>
    public virtual void matchUnpack() {
        if (this.isLeaf()) {
            this.asLeaf();
            return;
        }
        if (this.isIndex()) {
            this.asIndex();
            return;
        }
        throw Err.errM(this);
    }
    /// <summary>
    /// Prints "leaf(...)" or "index(...)" around the payload's own text; an unknown tag throws.
    /// </summary>
    public override string ToString() {
        if (this.isLeaf()) {
            return "leaf(" + this.asLeaf() + ")";
        }
        if (this.isIndex()) {
            return "index(" + this.asIndex() + ")";
        }
        throw SchemaException.err();
    }
    private int hash;
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// The payload must be non-null; pairing the tag with the right payload type is left to
    /// createLeaf and createIndex.
    /// </summary>
    private RowIndexBody(int variant, object value) {
        this.hash = 0;
        SchemaException.ensure((value) != null);
        this.variant = variant;
        this.value = value;
    }
    public static RowIndexBody createLeaf(RowIds value) {
        return new RowIndexBody(0, value);
    }
    public static RowIndexBody createIndex(RowIndex value) {
        return new RowIndexBody(1, value);
    }
    
    /// <summary>
    /// Shortcut that wraps a new RowIndex in an index body; it gets the same non-null check on
    /// values as RowIndex.create.
    /// </summary>
    public static RowIndexBody mkIndex(RowIndexValues values, RowIndexBody nullValueOrNull) {
        return createIndex(RowIndex.create(values, nullValueOrNull));
    }
    /// <summary>
    /// Equal when the tags match and the payloads are Equal; since RowIds and RowIndex route Equals
    /// to eq, nested indexes are compared structurally.
    /// </summary>
    public virtual bool eq(RowIndexBody obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (this.variant != obj.variant || ((this.value) == null ? (obj.value) != null : !(this.value).Equals(obj.value))) {
            return false;
        }
        return true;
    }
    public override bool Equals(object obj) {
        if (!(obj is RowIndexBody) || !this.eq((RowIndexBody) obj)) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// The seed depends on the tag: variant 0 gives 0 * -79 + 1601 = 1601, and variant 1 gives 1 *
    /// -78 + 1601 = 1523. The payload hash is then XORed in, so a leaf and an index with equal
    /// payload hashes still differ.
    /// </summary>
    public override int GetHashCode() {
        if (0 == this.hash) {
            {
                int hashCode = (variant * (variant - 79)) + 1601;
                if ((this.value) != null) {
                    object value = this.value;
                    hashCode = hashCode ^ ((value is string) ? ((string) value).GetHashCode() : value.GetHashCode());
                } else {
                    hashCode = (hashCode ^ TYPE_HASH);
                }
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
        }
        return this.hash;
    }
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// One slot of a RowIndexValues map: the string value it is keyed under and the body reached
/// through it. The factory and setters keep both fields non-null.
/// </summary>
public class RowIndexEntry : ImmObject {
    private const int TYPE_HASH = -1808310246;
    public virtual string getVal() {
        return this.val;
    }
    public virtual RowIndexBody getBody() {
        return this.body;
    }
    private int hash;
    private readonly string val;
    private readonly RowIndexBody body;
    private RowIndexEntry(string val, RowIndexBody body) {
        this.hash = 0;
        this.val = val;
        this.body = body;
    }
    public static RowIndexEntry create(string val, RowIndexBody body) {
        SchemaException.ensure(val != null);
        SchemaException.ensure(body != null);
        return new RowIndexEntry(val, body);
    }
    /// <summary>
    /// Returns a copy with a new key value; the owning RowIndexValues is not updated, so a changed
    /// entry has to be put again.
    /// </summary>
    public virtual RowIndexEntry setVal(string val) {
        SchemaException.ensure(val != null);
        return new RowIndexEntry(val, body: this.body);
    }
    public virtual RowIndexEntry setBody(RowIndexBody body) {
        SchemaException.ensure(body != null);
        return new RowIndexEntry(val: this.val, body: body);
    }
    public override bool Equals(object obj) {
        if (!(obj is RowIndexEntry) || !this.eq((RowIndexEntry) obj)) {
            return false;
        } else {
            return true;
        }
    }
    /// <summary>
    /// Equal when both the key strings and the bodies match, with the bodies compared through
    /// RowIndexBody.eq.
    /// </summary>
    public virtual bool eq(RowIndexEntry obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (!eqVal(this, obj) || !eqBody(this, obj)) {
            return false;
        }
        return true;
    }
    private static bool eqVal(RowIndexEntry o1, RowIndexEntry o2) {
        return o1.getVal() == (o2.getVal()) || (o1.getVal()) != null && (o1.getVal()).Equals((string) o2.getVal());
    }
    private static bool eqBody(RowIndexEntry o1, RowIndexEntry o2) {
        return o1.getBody() == (o2.getBody()) || (o1.getBody()) != null && (o1.getBody()).eq((RowIndexBody) o2.getBody());
    }
    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("val=");
        sb.Append(getVal());
        sb.Append(", ");
        sb.Append("body=");
        sb.Append(getBody());
        sb.Append("}");
        return sb.ToString();
    }
    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field hash plus a fixed offset; a null field counts
    /// as 0 plus its offset.
    /// </summary>
    public override int GetHashCode() {
        if (0 == this.hash) {
            {
                int hashCode = TYPE_HASH;
                hashCode = hashCode ^ ((((this.val) != null) ? this.val.GetHashCode() : 0) + 1227390929);
                hashCode = hashCode ^ (((this.body != null) ? this.body.GetHashCode() : 0) + -606169358);
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
        }
        return this.hash;
    }
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// Map from an entry's val to the RowIndexEntry itself; the key is always taken from the entry, so
/// callers put whole entries and not key/value pairs.
/// </summary>
public class RowIndexValues : ImmObject {
    public static readonly RowIndexValues EMPTY = new RowIndexValues();
    private const int TYPE_HASH = 251411066;
    private readonly ObjectRecord map;
    private int hash;
    private RowIndexValues(ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    }
    /// <summary>
    /// Backs the shared EMPTY instance; create() hands out that same object instead of building a
    /// new one.
    /// </summary>
    private RowIndexValues() : this(map: ObjectRecord.ZERO) { }
    public static RowIndexValues create() {
        return RowIndexValues.EMPTY;
    }
    /// <summary>
    /// Sizes must match, then each entry here is looked up in obj by its own val and compared with
    /// RowIndexEntry.eq.
    /// </summary>
    public virtual bool eq(RowIndexValues obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        java.util.Iterator it = this.map.iterator();
        while (it.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
            RowIndexEntry elem = castElem(entry.value);
            RowIndexEntry elemOther = obj.tryGet(this.getKey(elem));
            if (elemOther == null) {
                return false;
            }
            if (!eqElem(elem, elemOther)) {
                return false;
            }
        }
        return true;
    }
    private static bool eqElem(RowIndexEntry o1, RowIndexEntry o2) {
        return o1 == (o2) || (o1) != null && (o1).eq((RowIndexEntry) o2);
    }
    public override bool Equals(object obj) {
        return obj is RowIndexValues && this.eq((RowIndexValues) obj);
    }
    public virtual bool hasKey(string key) {
        return this.map.hasField(key);
    }
    private static RowIndexEntry castElem(object obj) {
        return (RowIndexEntry) obj;
    }
    /// <summary>
    /// Returns null when the value is absent, which eq treats as a mismatch.
    /// </summary>
    public virtual RowIndexEntry tryGet(string key) {
        return (RowIndexEntry) this.map.get(key);
    }
    public virtual RowIndexEntry[] getAll() {
        int size = map.size();
        RowIndexEntry[] result = new RowIndexEntry[size];
        int i = 0;
        java.util.Iterator it = map.iterator();
        while (it.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
            result[i++] = castElem(entry.value);
        }
        return result;
    }
    public virtual int size() {
        return map.size();
    }
    /// <summary>
    /// Both the entry and its val must be non-null; the entry goes under its val, so two entries
    /// with the same val land on the same key.
    /// </summary>
    public virtual RowIndexValues put(RowIndexEntry elem) {
        SchemaException.ensure(elem != null && this.getKey(elem) != null);
        return new RowIndexValues(this.map.put(this.getKey(elem), (object) elem));
    }
    private string getKey(RowIndexEntry elem) {
        return elem.getVal();
    }
    /// <summary>
    /// A null key is rejected; the new map is whatever removeKey returns.
    /// </summary>
    public virtual RowIndexValues remove(string key) {
        SchemaException.ensure((key) != null);
        return new RowIndexValues(this.map.removeKey(key));
    }
    /// <summary>
    /// Lists each entry's own text inside brackets, separated by commas.
    /// </summary>
    public override string ToString() {
        RowIndexEntry[] ents = getAll();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for (int i = 0; i < ents.Length; i++) {
            sb.Append(ents [i]);
            if (i < size() - 1) {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
    }
    /// <summary>
    /// The seed is taken from this.hash, which is always 0 inside this branch, so the result is the
    /// plain XOR of the entry hashes. That makes it independent of order, and zero is again
    /// replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        if (0 == this.hash) {
            {
                int hashCode = this.hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext()) {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
                    object value = entry.value;
                    int hashValue = (value is string) ? ((string) value).GetHashCode() : value.GetHashCode();
                    hashCode = hashCode ^ hashValue;
                }
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
        }
        return this.hash;
    }
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
/// <summary>
/// Immutable list of ExtSqlRowsetElem items over a ListObjectArray; add rejects null and returns a
/// new list.
/// </summary>
public class RowsetArray : ImmObject {
    public static readonly RowsetArray EMPTY = new RowsetArray();
    public RowsetArray() : this(ListObjectArray.ZERO) { }
    private readonly ListObjectArray arr;
    private RowsetArray(ListObjectArray arr) {
        this.arr = arr;
    }
    public virtual bool eq(RowsetArray obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Equality and hashing both defer to the backing array, so the two stay consistent.
        return this.arr.Equals(obj.arr);
    }
    public override bool Equals(object obj) {
        return obj is RowsetArray && this.eq((RowsetArray) obj);
    }
    public virtual int size() {
        return this.arr.size();
    }
    public virtual RowsetArray add(ExtSqlRowsetElem elem) {
        SchemaException.ensure((elem) != null);
        return new RowsetArray(this.arr.add((object) elem));
    }
    /// <summary>
    /// Casts the stored object back to ExtSqlRowsetElem; the bounds check is left to the backing
    /// array.
    /// </summary>
    public virtual ExtSqlRowsetElem get(int ix) {
        return (ExtSqlRowsetElem) this.arr.get(ix);
    }
    /// <summary>
    /// Prints the elements as "[a, b]", using each element's own ToString.
    /// </summary>
    public override string ToString() {
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        for (int i = 0; i < size(); i++) {
            sb.Append(this.get(i));
            if (i < size() - 1) {
                sb.Append(", ");
            }
        }
        sb.Append("]");
        return sb.ToString();
	}
    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }
    /// <summary>
    /// Always throws, matching the other types, so rowset arrays cannot be copied through this
    /// method.
    /// </summary>
    public new virtual object MemberwiseClone() {
        throw new CloneNotSupportedException();
    }
}
}
