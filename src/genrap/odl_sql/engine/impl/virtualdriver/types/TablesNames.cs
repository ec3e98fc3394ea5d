/*
 * Keeps TableAlias values in an ObjectRecord keyed by their alias string; put derives that key
 * from the value through getKey instead of taking it as an argument. The constructors are private,
 * so callers start from create, which returns the shared EMPTY. They grow or shrink it with put
 * and remove, each of which returns a new TablesNames. eq matches each alias of this against obj
 * by its derived key. GetHashCode XORs the value hashes alone, so neither result depends on
 * iteration order.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TablesNames : schema.runtime.datatypes.ImmObject {
[com.ms.vjsharp.cor.JavaFlags(25)]
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames create() {
return (EMPTY);
}
/// <summary>
/// After the size check, each alias in this is looked up in obj under its own name and compared
/// with TableAlias.eq. A name missing from obj means the two differ.
/// </summary>
public virtual   bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames obj) {
genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames @this = this;
if (obj == null)
return (false);
if ((this) == obj)
return (true);
if ((this.map.size()) != (obj.map.size()))
return (false);
for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
System.Object item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias val = castElem (item);
genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias objitem = obj.tryGet (@this.getKey (val));
if (objitem == null)
return (false);
if (!(eqElem (val, objitem)))
return (false);
}
return (true);
}
private static   bool eqElem(genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias o1, genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias o2) {
return ((o1 == null) ? (o2 == null) : ((o2 != null) && (o1.eq (o2))));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames)obj)));
}
public virtual   bool hasKey(System.String key) {
return (map.hasField (key));
}
static private   genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias castElem(System.Object obj) {
genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias ret = ((genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias)obj);
return (ret);
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias tryGet(System.String key) {
return (((genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias)map.get (key)));
}
public virtual    genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias[] getAll() {
genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias[] res = new genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias[map.size()];
int resIndex = 0;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
System.Object item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
res[resIndex++] = castElem (item);
}
return (res);
}
public virtual   int size() {
return ((map.size ()));
}
/// <summary>
/// Requires a non-null alias with a non-null name and stores it under that name. For example, a set
/// holding x, given put of an alias named y, yields a record keyed by both x and y.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames put(genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias elem) {
genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames @this = this;
schema.runtime.err.SchemaException.ensure((elem != null) && ((@this.getKey (elem)) != null));
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames(map.put (@this.getKey (elem), elem)));
}
private   System.String getKey(genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias elem) {
return (elem.getTableAlias ());
}
/// <summary>
/// Takes the alias name, not a TableAlias, as the key to drop.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames remove(System.String key) {
schema.runtime.err.SchemaException.ensure(key != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames(map.removeKey (key)));
}
public override  System.String ToString() {
genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias[] all = getAll ();
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append ("[");
// Elements print with TableAlias.ToString, so aliases a and b give "[{tableAlias=a},
// {tableAlias=b}]".
for (int i = 0; i < (all.Length); i++) {
sb.append (all[i]);
if (i < ((size() - 1)))
sb.append (", ");
}
sb.append ("]");
return (sb).ToString();
}
/// <summary>
/// The shared empty instance that create returns. Every other instance comes from put or remove
/// applied to it or to their results.
/// </summary>
public  static readonly genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames();
readonly  schema.runtime.@internal.datatypes.ObjectRecord map;
private const  int TYPE_HASH = unchecked((int) 0xa79b87c3);
private int hash;
private TablesNames(schema.runtime.@internal.datatypes.ObjectRecord map) {
hash = 0;
this.map = map;
}
private TablesNames(): this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
}
/// <summary>
/// accum starts from hash, which is zero on this path, and XORs in each value's hash. Keys are left
/// out because each key is the value's own alias. EMPTY therefore computes 0 and caches TYPE_HASH.
/// </summary>
public override   int GetHashCode() {
int ret = hash;
if (ret == 0) {
int accum = hash;
for (java.util.Iterator it = map.iterator(); it.hasNext(); ) {
System.Object item = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
System.Object ___obj = item;
if (___obj is System.String)
accum ^= (com.ms.vjsharp.lang.StringImpl.hashCode ((System.String)___obj));
else
accum ^= (com.ms.vjsharp.lang.ObjectImpl.hashCode (___obj));
}
ret = accum;
if (ret == 0) {
ret = TYPE_HASH;
}
hash = ret;
}
return (ret);
}
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new virtual  System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}
}
}
