/*
 * Holds an immutable string-keyed map of ExtSqlRowsetElem values on top of an ObjectRecord. It
 * offers lookup, listing and put and remove operations, and each of put and remove wraps the
 * record returned by the underlying call in a new RowsetDict. getAll, getAllValues and ToString
 * all read entries through the record's iterator, so they share its order, while eq and
 * GetHashCode give results that do not depend on that order. The hash is computed on first use and
 * cached in a field.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class RowsetDict : schema.runtime.datatypes.ImmObject{
// ###### private members
private schema.runtime.@internal.datatypes.ObjectRecord map;
/// <summary>
/// Cached hash value; 0 means it has not been computed yet, and GetHashCode relies on that marker.
/// </summary>
private int hash;
// ###### private constructors
private RowsetDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
hash = 0;
this.map = map;
}
//  ###### public members
public static readonly genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict();
// ###### public constructors
public RowsetDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO){
}
// ###### public methods
public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict obj) {
if(obj == null){ return false; }
if(this == obj){ return true; }
// Equal sizes, plus every key of this being found in obj with an equal element, mean both maps
// hold exactly the same keys, so no reverse pass over obj is needed.
if((map.size()) != (obj.map.size())){ return false; } 
{
schema.runtime.@internal.datatypes.ObjectRecord.Entry o1 = null;
for(java.util.Iterator elementT = map.iterator(); elementT.hasNext();){
o1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)elementT.next();
// tryGetEntry returns null when obj lacks the key, which ends the comparison as unequal.
genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry o2 = obj.tryGetEntry(o1.key);
if(o2 == null){ return false; }
if(!(genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.eqElem(genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.castElem(o1.value),o2.value))){ return false; }
} // for
} // block
return true;
}

private static bool eqElem(genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem o1, genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem o2) {
// Two nulls count as equal and a single null does not; otherwise the element's own eq decides.
return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
}


public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict)obj_);
}

public virtual bool hasKey(string key) {
return map.hasField(key);
}

/// <summary>
/// Plain cast, so a stored value of another type throws InvalidCastException.
/// </summary>
private static genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem castElem(object obj) {
return (genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem)obj;
}

/// <summary>
/// Unlike tryGetEntry, this does not check hasKey first; it returns whatever map.get gives for the
/// key, cast to the element type.
/// </summary>
public virtual genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem tryGet(string key) {
return (genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem)(map.get(key));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry tryGetEntry(string key) {
// hasKey is checked first, so a missing key yields null instead of an Entry.
return hasKey(key) ? new Entry(key,castElem(map.get(key))) : null;
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] getAll() {
int idx = 0;
// The array is sized from map.size() and filled in iterator order, so its length always equals
// size().
genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] res = new Entry[map.size()];
for(java.util.Iterator iterT = map.iterator(); iterT.hasNext();){
schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterT.next();
res[idx++] = new Entry(entry.key,castElem(entry.value));
} // for

return res;
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem[] getAllValues() {
int idx = 0;
genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem[] res = new ExtSqlRowsetElem[map.size()];
for(java.util.Iterator iterT = map.iterator(); iterT.hasNext();){
object entry = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterT.next()).value;
res[idx++] = castElem(entry);
} // for

return res;
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict put(string key, genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem elem) {
// Null keys and null elements are rejected before the record is touched.
schema.runtime.err.SchemaException.ensure((elem != null) && (key != null));
return new RowsetDict(map.put(key,elem));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict remove(string key) {
schema.runtime.err.SchemaException.ensure(key != null);
// Only the key is checked; the record returned by removeKey is wrapped in a fresh RowsetDict.
return new RowsetDict(map.removeKey(key));
}

public virtual int size() {
return map.size();
}

public override string ToString() {
genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.Entry[] entries = getAll();
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("[");
for(int i = 0; i < entries.Length; i++) {
sb.append(entries[i].key + " = " + entries[i].value);
// The separator goes after every entry but the last, so keys a and b print as "[a = x, b = y]",
// where x and y are the elements' ToString.
if(i < (size() - 1) ) { sb.append(", ");  }
}
sb.append("]");
return sb.ToString();
}



public override int GetHashCode() {

// Runs only while the cache holds 0; once a value is stored it is returned on every later call.
if(hash == 0) {
int h = 1;
for(java.util.Iterator iterT = map.iterator(); iterT.hasNext();) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterT.next();
int h1= com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
object val = entry.value;
// Strings use the Java-style string hash, and any other value uses the Java-style object hash.
int h2 = (val is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
// (h1 ^ -1) is the bitwise NOT of the key hash. Each term depends only on its own entry and XOR is
// commutative, so the result is the same in any iteration order.
h = h ^ (h2 | (h1 ^ -1));
} // for
// A computed 0 is replaced by TYPE_HASH, so the field never keeps the "not computed" marker after
// a run.
hash = (h != 0) ? h : TYPE_HASH;
}
return hash;
}


private const int TYPE_HASH = 1227322430;
// ###### public nested types
public sealed class Entry{
/// <summary>
/// Immutable key and element pair, handed out by tryGetEntry and getAll.
/// </summary>
public readonly string key;
public readonly genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem value;
public Entry(string key_, genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem value_) {
this.key = key_;
this.value = value_;
}
}
}
}
