/*
 * Pairs an SqlRowset with a limited flag as an immutable value. create and setRowset refuse a null
 * rowset, and both set methods return new instances with one part swapped. eq compares the rowset
 * and then the flag, and GetHashCode caches a hash mixed from both parts.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SqlRowsetWithInfo : schema.runtime.datatypes.ImmObject{
// ###### private members
private int hash;
private  genrap.odl_sql.sql.types.SqlRowset rowset;
private  bool limited;
// ###### private constructors
private SqlRowsetWithInfo(genrap.odl_sql.sql.types.SqlRowset rowset_, bool limited_) {
hash = 0;
this.rowset = rowset_;
this.limited = limited_;
}
// ###### public methods
public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo create(genrap.odl_sql.sql.types.SqlRowset rowset, bool limited) {
schema.runtime.err.SchemaException.ensure(rowset != null);
// The flag has no null case; only rowset is checked above.
schema.runtime.err.SchemaException.ensure(true);
return new SqlRowsetWithInfo(rowset,limited);
}

public virtual genrap.odl_sql.sql.types.SqlRowset getRowset() {
return rowset;
}

public virtual bool getLimited() {
return limited;
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo setRowset(genrap.odl_sql.sql.types.SqlRowset rowset_) {
schema.runtime.err.SchemaException.ensure(rowset_ != null);
return new SqlRowsetWithInfo(rowset_, getLimited());
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo setLimited(bool limited_) {
schema.runtime.err.SchemaException.ensure(true);
return new SqlRowsetWithInfo(getRowset(), limited_);
}


public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo)obj_);
}

public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo obj) {
if(obj == null){ return false; }
if(this == obj){ return true; }
// Reference-equal objects short-circuit. Otherwise the rowset comparison runs first, and the flag
// is checked only if it succeeds.
return genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.eqRowset(this,obj) && genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.eqLimited(this,obj);
}

private static bool eqRowset(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo o1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo o2) {
genrap.odl_sql.sql.types.SqlRowset v1 = o1.getRowset();
genrap.odl_sql.sql.types.SqlRowset v2 = o2.getRowset();
// Tolerates nulls; two nulls count as equal and a single null does not.
return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
}

private static bool eqLimited(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo o1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo o2) {
bool v1 = o1.getLimited();
bool v2 = o2.getLimited();
return v1 == v2;
}


public override string ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("{");
sb.append("rowset="); sb.append(((genrap.odl_sql.sql.types.SqlRowset)getRowset())); sb.append(", ");
// Prints like {rowset=..., limited=false}.
sb.append("limited="); sb.append(getLimited()); 
sb.append("}");
return sb.ToString();
}



public override int GetHashCode() {
if(hash == 0) {
int h = TYPE_HASH;
// rowset is non-null for instances built via create or setRowset; its hash is offset by a
// constant, and the addition wraps on overflow.
h = h ^ (rowset.GetHashCode() + 2045429144);
// The true and false constants are bitwise complements (~2067412554 = -2067412555), so the flag
// always changes the term.
h = h ^ (limited ? 2067412554 : -2067412555);
// A zero result becomes TYPE_HASH, so the cached field never keeps the "not computed" marker.
hash = (h != 0) ? h : TYPE_HASH;
}
return hash;
}


private const int TYPE_HASH = 921720906;
}
}
