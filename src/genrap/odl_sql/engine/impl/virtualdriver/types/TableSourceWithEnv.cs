/*
 * Pairs a TableSource with a StmtEnv as one immutable value. create and both setters require
 * non-null arguments, and each setter copies the other field into a new instance, so neither field
 * is null on any instance built here. eq compares the two parts with their own eq methods, and
 * GetHashCode combines their hashes into a cached value. ToString shows both parts using their own
 * ToString.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TableSourceWithEnv : schema.runtime.datatypes.ImmObject {
/// <summary>
/// The hex literal exceeds int.MaxValue, so unchecked is needed to reinterpret its bits as a
/// negative int.
/// </summary>
private const  int TYPE_HASH = unchecked((int) 0xf52b1c9e);
private int hash;
readonly  genrap.odl_sql.sql.types.TableSource tableSource;
readonly  genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv env;
private TableSourceWithEnv(genrap.odl_sql.sql.types.TableSource tableSource, genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
hash = 0;
this.tableSource = tableSource;
this.env = env;
}
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv create(genrap.odl_sql.sql.types.TableSource tableSource, genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
schema.runtime.err.SchemaException.ensure(tableSource != null);
schema.runtime.err.SchemaException.ensure(env != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv(tableSource, env));
}
public virtual   genrap.odl_sql.sql.types.TableSource getTableSource() {
return (tableSource);
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv getEnv() {
return (env);
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv setTableSource(genrap.odl_sql.sql.types.TableSource tableSource) {
schema.runtime.err.SchemaException.ensure(tableSource != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv(tableSource, env));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv setEnv(genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
schema.runtime.err.SchemaException.ensure(env != null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv(tableSource, env));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv)obj)));
}
public virtual   bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv obj) {
if (obj == null)
return (false);
if ((this) == obj)
return (true);
// The table source is compared first, and && skips the StmtEnv comparison whenever the sources
// differ.
return (eqTableSource (this, obj) && eqEnv (this, obj));
}
private static   bool eqTableSource(genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv o1, genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv o2) {
genrap.odl_sql.sql.types.TableSource a = o1.getTableSource ();
genrap.odl_sql.sql.types.TableSource b = o2.getTableSource ();
return ((a == null) ? (b == null) : ((b != null) && (a.eq (b))));
}
private static   bool eqEnv(genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv o1, genrap.odl_sql.engine.impl.virtualdriver.types.TableSourceWithEnv o2) {
genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv a = o1.getEnv ();
genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv b = o2.getEnv ();
return ((a == null) ? (b == null) : ((b != null) && (a.eq (b))));
}
/// <summary>
/// Produces "{tableSource=S, env=[...]}", where S is the table source's own text and env uses
/// StmtEnv's bracketed list.
/// </summary>
public override  System.String ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append ("{");
sb.append ("tableSource=");
sb.append (getTableSource());
sb.append (", ");
sb.append ("env=");
sb.append (getEnv());
sb.append ("}");
return (sb).ToString();
}
/// <summary>
/// XORs TYPE_HASH with each part's hash, each offset by its own constant. Calling GetHashCode on
/// both fields relies on create and the setters having rejected null. A zero result becomes
/// TYPE_HASH before it is cached, because zero marks an empty cache.
/// </summary>
public override   int GetHashCode() {
int ret = hash;
if (ret == 0) {
int accum = TYPE_HASH;
accum ^= tableSource.GetHashCode () + unchecked((int) 0xf16c0639);
accum ^= env.GetHashCode () + 0x4928419d;
ret = accum;
if (ret == 0) {
ret = TYPE_HASH;
}
hash = ret;
}
return (ret);
}
/// <summary>
/// The shallow copy shares both fields and the cached hash.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new virtual  System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}
}
}
