/*
 * Maps string keys to string values over an ObjectRecord. put and remove return a new StringMap
 * around the record that the map call returns and leave the receiver's field untouched. put
 * requires both key and value to be non-null, and remove requires a non-null key. Lookups come as
 * the raw value (tryGet), as an Entry pair (tryGetEntry, null when the key is absent) or as arrays
 * in the record's iteration order (getAll, getAllValues). eq compares contents, and GetHashCode
 * uses an order-independent XOR so the two agree; the hash is computed once and then cached.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringMap : schema.runtime.datatypes.ImmObject {
/// <summary>
/// Equal sizes, plus every key of this being present in obj with an equal value, count as equality.
/// The size test comes first so that a mismatch returns false without iterating.
/// </summary>
public virtual  bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.StringMap obj) {
if (obj == null)
return (false);
if ((this) == obj)
return (true);
if ((this.map.size()) != (obj.map.size()))
return (false);
for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next());
genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry objitem = obj.tryGetEntry (item.key);
if (objitem == null)
return (false);
if (!(eqElem (castElem (item.value), objitem.value)))
return (false);
}
return (true);
}
/// <summary>
/// Two nulls count as equal and a single null does not; otherwise StringImpl.equals compares the
/// string contents.
/// </summary>
private static   bool eqElem(System.String o1, System.String o2) {
return ((o1 == null) ? (o2 == null) : ((o2 != null) && (com.ms.vjsharp.lang.StringImpl.equals (o1, (System.Object)o2))));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.StringMap) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.StringMap)obj)));
}
public virtual   bool hasKey(System.String key) {
return (map.hasField (key));
}
static private   System.String castElem(System.Object obj) {
System.String ret = ((System.String)(obj));
return (ret);
}
public virtual   System.String tryGet(System.String key) {
return ((System.String)(map.get (key)));
}
/// <summary>
/// hasKey is checked before the read, so an absent key yields null rather than an Entry whose value
/// is null.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry tryGetEntry(System.String key) {
if (hasKey (key))
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry(key, (castElem (map.get (key)))));
return (null);
}
public virtual    genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry[] getAll() {
genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry[] res = new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry[map.size()];
int resIndex = 0;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
schema.runtime.@internal.datatypes.ObjectRecord.Entry item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next());
res[resIndex++] = new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry(item.key, (castElem (item.value)));
}
return (res);
}
public virtual    System.String[] getAllValues() {
System.String[] res = new System.String[map.size()];
int resIndex = 0;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
System.Object item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
res[resIndex++] = castElem (item);
}
return (res);
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StringMap put(System.String key, System.String elem) {
schema.runtime.err.SchemaException.ensure((elem != null) && (key != null));
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap(map.put (key, elem)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StringMap remove(System.String key) {
schema.runtime.err.SchemaException.ensure(key != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap(map.removeKey (key)));
}
public virtual   int size() {
return ((map.size ()));
}
public override  System.String ToString() {
genrap.odl_sql.engine.impl.virtualdriver.types.StringMap.Entry[] all = getAll ();
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append ("[");
for (int i = 0; i < (all.Length); i++) {
// Each pair prints as "key = value", so keys a and b holding 1 and 2 render as "[a = 1, b = 2]" in
// iteration order.
sb.append (""+(all[i].key)+" = "+(all[i].value)+"");
if (i < ((size() - 1)))
sb.append (", ");
}
sb.append ("]");
return (sb).ToString();
}
public  static readonly genrap.odl_sql.engine.impl.virtualdriver.types.StringMap EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.StringMap();
readonly  schema.runtime.@internal.datatypes.ObjectRecord map;
private const  int TYPE_HASH = 0x6c29a76b;
/// <summary>
/// Cached hash. Zero means not yet computed, which is why a computed zero is replaced with
/// TYPE_HASH.
/// </summary>
private int hash;
private StringMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
hash = 0;
this.map = map;
}
public StringMap(): this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
}
/// <summary>
/// Starts from 1 and XORs in valueHash | ~keyHash for each entry. Because XOR does not depend on
/// order, the result does not depend on the record's iteration order. An empty map hashes to 1.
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
accum ^= valueHash | ~keyHash;
}
hash = accum;
if (hash == 0) {
hash = TYPE_HASH;
}
}
return (hash);
}
/// <summary>
/// The copy shares the map record and carries over the cached hash.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new virtual  System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}

/// <summary>
/// A key/value pair built by tryGetEntry and getAll. It holds the strings read at call time and has
/// no link back to the map.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(57)]
public sealed class Entry {
public readonly System.String key;
public readonly System.String value;
public Entry(System.String key, System.String value) {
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
/// Delegates to ObjectImpl.jloToString. StringMap.ToString does not call it and formats key and
/// value itself.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227073)]
public override  System.String ToString() {
return (com.ms.vjsharp.lang.ObjectImpl.jloToString(this));
}
}
}
}
