/*
 * Pairs a simplified flag with a TableSource as an immutable result value. create and setTs refuse
 * a null TableSource, and setSimplified and setTs each return a new instance with one part
 * replaced. eq compares the flag and then the TableSource, and GetHashCode caches a hash mixed
 * from both.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SimplifyRes : schema.runtime.datatypes.ImmObject{
// ###### private members
private int hash;
/// <summary>
/// Assigned only in the constructor within this class.
/// </summary>
private  bool simplified;
private  genrap.odl_sql.sql.types.TableSource ts;
// ###### private constructors
private SimplifyRes(bool simplified_, genrap.odl_sql.sql.types.TableSource ts_) {
hash = 0;
this.simplified = simplified_;
this.ts = ts_;
}
// ###### public methods
public static genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes create(bool simplified, genrap.odl_sql.sql.types.TableSource ts) {
schema.runtime.err.SchemaException.ensure(true);
// Only ts can be null; the boolean flag needs no check.
schema.runtime.err.SchemaException.ensure(ts != null);
return new SimplifyRes(simplified,ts);
}

public virtual bool getSimplified() {
return simplified;
}

public virtual genrap.odl_sql.sql.types.TableSource getTs() {
return ts;
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes setSimplified(bool simplified_) {
schema.runtime.err.SchemaException.ensure(true);
return new SimplifyRes(simplified_, getTs());
}


public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes setTs(genrap.odl_sql.sql.types.TableSource ts_) {
schema.runtime.err.SchemaException.ensure(ts_ != null);
return new SimplifyRes(getSimplified(), ts_);
}


public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes)obj_);
}

public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes obj) {
if(obj == null){ return false; }
if(this == obj){ return true; }
return genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes.eqSimplified(this,obj) && genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes.eqTs(this,obj);
}

private static bool eqSimplified(genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes o1, genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes o2) {
bool v1 = o1.getSimplified();
bool v2 = o2.getSimplified();
return v1 == v2;
}

private static bool eqTs(genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes o1, genrap.odl_sql.engine.impl.virtualdriver.types.SimplifyRes o2) {
genrap.odl_sql.sql.types.TableSource v1 = o1.getTs();
genrap.odl_sql.sql.types.TableSource v2 = o2.getTs();
// Tolerates nulls; two nulls count as equal and a single null does not.
return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
}


public override string ToString() {
java.lang.StringBuffer sb = new java.lang.StringBuffer();
sb.append("{");
// Prints like {simplified=true, ts=...}.
sb.append("simplified="); sb.append(getSimplified()); sb.append(", ");
sb.append("ts="); sb.append(((genrap.odl_sql.sql.types.TableSource)getTs())); 
sb.append("}");
return sb.ToString();
}



public override int GetHashCode() {
if(hash == 0) {
int h = TYPE_HASH;
// The two flag constants are bitwise complements (~773160104 = -773160105), so true and false add
// different terms.
h = h ^ (simplified ? 773160104 : -773160105);
// ts is non-null for every instance built through create or setTs; its hash is offset by a
// constant, and the addition wraps on overflow.
h = h ^ (ts.GetHashCode() + -1345880113);
// A zero result becomes TYPE_HASH, so the cached field never stays at the "not computed" value.
hash = (h != 0) ? h : TYPE_HASH;
}
return hash;
}


private const int TYPE_HASH = 370128567;
}
}
