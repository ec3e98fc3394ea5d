/*
 * Two-valued immutable tag for a function parameter, "supported" or "other", held as an int
 * variant. The constructor is private and only the two shared instances are built, so
 * createSupported and createOther always return the same objects and eq reduces to comparing
 * variants.
 */
using schema.runtime.err;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {
public class SQLFuncParamType : schema.runtime.datatypes.ImmObject{
// ###### private members
private readonly int variant;
// ###### private constructors
private SQLFuncParamType(int variant) {
this.variant = variant;
}
//  ###### public members
private static readonly genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType CONST_SUPPORTED = new SQLFuncParamType(0);
private static readonly genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType CONST_OTHER = new SQLFuncParamType(1);
// ###### public methods
public static genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType createSupported() {
return CONST_SUPPORTED;
}

public static genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType createOther() {
return CONST_OTHER;
}

/// <summary>
/// Returns normally for both variants; the throw is reached only for a variant other than 0 or 1,
/// which the two shared instances never hold.
/// </summary>
public virtual void match() {
if (isSupported()) {
return;
}
if (isOther()) {
return;
}
throw ocean.common.Err.errM(this);

}

public virtual bool isSupported() {
return variant == 0;
}

public virtual bool isOther() {
return variant == 1;
}

public override string ToString() {
if (isSupported()) {
return "supported";
} else if (isOther()) {
return "other";
} else {
throw SchemaException.err();
}
}


public virtual bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType obj) {
if(obj == null){ return false; }
return variant == obj.variant;
}
public override bool Equals(object obj_) {
return (obj_ is genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType) && eq((genrap.odl_sql.engine.impl.virtualdriver.types.SQLFuncParamType)obj_);
}

public override int GetHashCode() {
// Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523, each XORed with TYPE_HASH. The
// value is cheap to compute, so it is not cached.
return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
}


private const int TYPE_HASH = -1188528139;
}
}
