/*
 * Wraps one alias string as an immutable value. create and setTableAlias are the only public ways
 * to build one, and both reject null. Equality compares the strings by content. The hash is
 * derived from the string once and cached, with zero kept as the not-yet-computed marker.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TableAlias : schema.runtime.datatypes.ImmObject {
private const  int TYPE_HASH = 0x1b7b7742;
private int hash;
private readonly System.String tableAlias;
private TableAlias(System.String tableAlias) {
hash = 0;
this.tableAlias = tableAlias;
}
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias create(System.String tableAlias) {
schema.runtime.err.SchemaException.ensure(tableAlias != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias(tableAlias));
}
public virtual   System.String getTableAlias() {
return (tableAlias);
}
/// <summary>
/// Ignores the current alias and returns a new instance; the receiver is unchanged.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias setTableAlias(System.String tableAlias) {
schema.runtime.err.SchemaException.ensure(tableAlias != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias(tableAlias));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias)obj)));
}
public virtual   bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias obj) {
if (obj == null)
return (false);
if ((this) == obj)
return (true);
return (eqTableAlias (this, obj));
}
private static   bool eqTableAlias(genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias o1, genrap.odl_sql.engine.impl.virtualdriver.types.TableAlias o2) {
System.String a = o1.getTableAlias ();
System.String b = o2.getTableAlias ();
return ((a == null) ? (b == null) : ((b != null) && (com.ms.vjsharp.lang.StringImpl.equals (a, (System.Object)b))));
}
/// <summary>
/// For the alias "o" this produces "{tableAlias=o}".
/// </summary>
public override  System.String ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append ("{");
sb.append ("tableAlias=");
sb.append (getTableAlias());
sb.append ("}");
return (sb).ToString();
}
/// <summary>
/// XORs TYPE_HASH with the string's hash plus a constant. If the result is exactly zero, TYPE_HASH
/// is stored instead, so later calls find a non-zero cache and skip the computation.
/// </summary>
public override   int GetHashCode() {
int ret = hash;
if (ret == 0) {
int accum = TYPE_HASH;
accum ^= com.ms.vjsharp.lang.StringImpl.hashCode (tableAlias) + 0x27d2bc72;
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
