/*
 * Immutable list of SqlConstantOpt built on an ObjectArray. Each editing method wraps the array
 * returned by the matching ObjectArray call in a new SqlConstantOpts, so callers must keep the
 * returned value. add, put and insert reject null elements. Equality and hashing are delegated to
 * the array, and ToString prints the elements in index order.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SqlConstantOpts : schema.runtime.datatypes.ImmObject{
// ###### private members
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
// ###### private constructors
private SqlConstantOpts(schema.runtime.@internal.datatypes.ObjectArray arr) {
this.arr = arr;
}
//  ###### public members
public static readonly genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts EMPTY = new genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts();
// ###### public constructors
public SqlConstantOpts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO){
}
// ###### public methods
public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts obj) {
// Delegates to the arrays' Equals, so ObjectArray defines how elements are compared; obj must not
// be null because obj.arr is read directly.
return arr.Equals(obj.arr);
}

public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts)obj_);
}

public virtual int size() {
return arr.size();
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts add(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt elem) {
schema.runtime.err.SchemaException.ensure(elem != null);
return new SqlConstantOpts((ObjectArray)arr.add(elem));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts put(int i, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt elem) {
schema.runtime.err.SchemaException.ensure(elem != null);
return new SqlConstantOpts((ObjectArray)arr.put(i, elem));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts insert(int pos, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt elem) {
schema.runtime.err.SchemaException.ensure(elem != null);
return new SqlConstantOpts((ObjectArray)arr.insert(pos, elem));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts remove(int index) {
return new SqlConstantOpts((ObjectArray)arr.remove(index));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts move(int oldpos, int newpos) {
return new SqlConstantOpts((ObjectArray)arr.move(oldpos, newpos));
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts concat(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpts obj) {
// Starts from this and passes obj's elements to add one by one in index order; for example, [a]
// concat [b, c] adds b and then c. obj itself is never edited.
SqlConstantOpts res = this;
for(int i = 0; i < obj.size(); i++){
res = res.add(obj.get(i));
} // block
return res;
}

public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt get(int ix) {
return (genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt)(arr.get(ix));
}

public virtual int find(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt elem) {
return arr.find(elem);
}

public override string ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("[");
for(int i = 0; i < size(); i++) {
sb.append(((genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt)get(i)));
// The comma goes after every element but the last; an empty list prints [].
if(i < (size() - 1) ) { sb.append(", ");  }
}
sb.append("]");
return sb.ToString();
}



public override int GetHashCode() {
// Uses the array's hash, which matches eq delegating to the array's Equals.
return arr.GetHashCode();
}

}
}
