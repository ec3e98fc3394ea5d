/*
 * Holds an ordered list of TablesNames values in an ObjectArray and returns a new StmtEnv from
 * every change, leaving the receiver's array reference as it was. add, put and insert check that
 * the element is non-null before delegating to the array, while remove and move delegate with no
 * check. Equality and hashing both delegate to the array, so the two stay consistent with each
 * other. concat is built on add, and ToString on size and get.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StmtEnv : schema.runtime.datatypes.ImmObject {
public virtual  bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv obj) {
return (arr.Equals((System.Object)(obj.arr)));
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv)obj)));
}
public virtual   int size() {
return (arr.size());
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv add(genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
schema.runtime.err.SchemaException.ensure(elem!= null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv(arr.add (elem)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv put(int i, genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
schema.runtime.err.SchemaException.ensure(elem!= null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv(arr.put (i, elem)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv insert(int pos, genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
schema.runtime.err.SchemaException.ensure(elem!= null);
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv(arr.insert (pos, elem)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv remove(int index) {
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv(arr.remove (index)));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv move(int oldpos, int newpos) {
return (new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv(arr.move (oldpos, newpos)));
}
/// <summary>
/// Folds obj's elements onto this list one at a time through add, so each one passes the non-null
/// check. For [a, b].concat([c]) the steps are [a, b] and then [a, b, c]. An empty obj returns this
/// same instance.
/// </summary>
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv concat(genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv obj) {
genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv @this = this;
for (int i = 0; i < (obj.size()); i++) {
@this = @this.add(obj.get(i));
}
return (@this);
}
public  static readonly genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv();
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames get(int ix) {
genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames ret = ((genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames)(arr.get(ix)));
return (ret);
}
public virtual   int find(genrap.odl_sql.engine.impl.virtualdriver.types.TablesNames elem) {
return (arr.find (elem));
}
/// <summary>
/// Elements are joined with ", " inside brackets, and the test against size() - 1 leaves the
/// separator off after the last one. Two elements give "[x, y]" and an empty list gives "[]".
/// </summary>
public override  System.String ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("[");
for (int i = 0; i < (size()); i++) {
sb.append (get(i));
if (i < ((size() - 1)))
sb.append (", ");
}
sb.append ("]");
return (sb).ToString();
}
/// <summary>
/// This field is readonly, so every update path wraps the array returned by the ObjectArray call in
/// a fresh StmtEnv.
/// </summary>
readonly  schema.runtime.@internal.datatypes.ObjectArray arr;
private StmtEnv(schema.runtime.@internal.datatypes.ObjectArray arr) {
this.arr = arr;
}
public StmtEnv(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
}
public override   int GetHashCode() {
return (arr.GetHashCode());
}
/// <summary>
/// Calls ObjectImpl.clone on this first, then returns a shallow copy that shares this instance's
/// arr reference.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public new virtual  System.Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return (base.MemberwiseClone ());
}
}
}
