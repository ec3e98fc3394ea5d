/*
 * Maps string keys to ColsWithTypeDict values in an ObjectRecord and returns a new UsedCols from
 * every put and remove, keeping the receiver's record reference. put rejects a null key or value,
 * and remove rejects a null key. Reads come as a bare value from tryGet, as a key/value Entry from
 * tryGetEntry (null for an absent key), or as arrays in record order from getAll and getAllValues.
 * Equality and hashing treat the map as an unordered set of pairs, comparing values with
 * ColsWithTypeDict.eq and caching the hash once computed.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UsedCols : schema.runtime.datatypes.ImmObject {
/// <summary>
/// Returns false early for null or a size mismatch, and true for the same reference. Otherwise each
/// key of this must be found in obj through tryGetEntry, with a value equal under eqElem.
/// </summary>
public virtual  bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols obj) {
if (obj == null)
return (false);
if ((this) == obj)
return (true);
if ((this.map.size()) != (obj.map.size()))
return (false);
for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next());
genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry objitem = obj.tryGetEntry (item.key);
if (objitem == null)
return (false);
if (!(eqElem (castElem (item.value), objitem.value)))
return (false);
}
return (true);
}
/// <summary>
/// Both null counts as equal and a single null does not; otherwise ColsWithTypeDict.eq decides.
/// </summary>
private static   bool eqElem(genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict o1, genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict o2) {
return ((o1 == null) ? (o2 == null) : ((o2 != null) && (o1.eq (o2))));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols)obj)));
}
public virtual   bool hasKey(System.String key) {
return (map.hasField (key));
}
static private   genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict castElem(System.Object obj) {
genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict ret = ((genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict)obj);
return (ret);
}
/// <summary>
/// Casts whatever map.get returns; unlike tryGetEntry, it does not consult hasKey first.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict tryGet(System.String key) {
return (((genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict)map.get (key)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry tryGetEntry(System.String key) {
if (hasKey (key))
return (new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry(key, (castElem (map.get (key)))));
return (null);
}
/// <summary>
/// The array is sized from map.size() and filled in iterator order, so the record's order carries
/// into the result.
/// </summary>
public virtual    genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry[] getAll() {
genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry[] res = new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry[map.size()];
int resIndex = 0;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next());
res[resIndex++] = new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry(item.key, (castElem (item.value)));
}
return (res);
}
public virtual    genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict[] getAllValues() {
genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict[] res = new genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict[map.size()];
int resIndex = 0;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
System.Object item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
res[resIndex++] = castElem (item);
}
return (res);
}
/// <summary>
/// The caller chooses the key here, unlike TablesNames, which derives its key from the value.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols put(System.String key, genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict elem) {
schema.runtime.err.SchemaException.ensure((elem != null) && (key != null));
return (new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols(map.put (key, elem)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols remove(System.String key) {
schema.runtime.err.SchemaException.ensure(key != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols(map.removeKey (key)));
}
public virtual   int size() {
return ((map.size ()));
}
public override  System.String ToString() {
genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols.Entry[] all = getAll ();
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append ("[");
for (int i = 0; i < (all.Length); i++) {
// Entries print as "key = value" using the value's own ToString, with ", " between pairs and none
// after the last.
sb.append (""+(all[i].key)+" = "+(all[i].value)+"");
if (i < ((size() - 1)))
sb.append (", ");
}
sb.append ("]");
return (sb).ToString();
}
public  static readonly genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols();
readonly  schema.runtime.@internal.datatypes.ObjectRecord map;
private const  int TYPE_HASH = unchecked((int) 0xf32b4c70);
/// <summary>
/// Cached hash, which stays zero until it is computed.
/// </summary>
private int hash;
private UsedCols(schema.runtime.@internal.datatypes.ObjectRecord map) {
hash = 0;
this.map = map;
}
public UsedCols(): this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
}
/// <summary>
/// Starts from 1 and XORs in one term for each entry, so a map with no entries hashes to 1. A total
/// of exactly zero is swapped for TYPE_HASH so the cache can tell a computed value from a pending
/// one.
/// </summary>
public override   int GetHashCode() {
int ret = hash;
if (ret == 0) {
int accum = 0x1;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next());
int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode (item.key);
int valueHash;
System.Object ___obj = item.value;
if (___obj is System.String)
valueHash = (com.ms.vjsharp.lang.StringImpl.hashCode ((System.String)___obj));
else
valueHash = (com.ms.vjsharp.lang.ObjectImpl.hashCode (___obj));
// OR-ing with the inverted key hash ties the key into each term, and XOR across the terms keeps
// the total independent of iteration order.
accum ^= valueHash | ~keyHash;
}
hash = accum;
if (hash == 0) {
hash = TYPE_HASH;
}
}
return (hash);
}
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new virtual  System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}

/// <summary>
/// An immutable key/value pair created by tryGetEntry and getAll. It holds the references read at
/// call time and is not a view of the map.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(57)]
public sealed class Entry {
public readonly System.String key;
public readonly genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict value;
public Entry(System.String key, genrap.odl_sql.engine.impl.virtualdriver.types.ColsWithTypeDict value) {
this.key = key;
this.value = value;
}
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}
/// <summary>
/// Delegates to ObjectImpl.jloToString. UsedCols.ToString formats pairs itself and does not call
/// it.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227073)]
public override  System.String ToString() {
return (com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
}
}
}
}
