/*
 * A tagged union with two variants. Variant 0 is a cross join with no payload. Variant 1 carries a
 * JoinInfo built from a JoinKind and a Predicate. createCross hands out one shared instance, while
 * each createOther or mkOther call allocates a new one whose payload the constructor requires to
 * be non-null. Callers test isCross or isOther before asOther, which checks the variant itself.
 * Equality needs the same variant and equal payloads, and the hash is cached after first use.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TableJoinKind : schema.runtime.datatypes.ImmObject {
private const  int TYPE_HASH = 0x6b1f09ac;
private int hash;
/// <summary>
/// Every createCross call returns this instance, so comparing two cross values usually succeeds at
/// the reference check in eq.
/// </summary>
private static readonly  genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind CONST_CROSS = new genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind(0);
readonly  int variant;
readonly  System.Object value;
private TableJoinKind(int variant) {
hash = 0;
this.variant = variant;
this.value = null;
}
private TableJoinKind(int variant, System.Object value) {
hash = 0;
schema.runtime.err.SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind createCross() {
return (CONST_CROSS);
}
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind createOther(genrap.odl_sql.engine.impl.virtualdriver.types.JoinInfo value) {
return (new genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind(1, value));
}
public static   genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind mkOther(genrap.odl_sql.sql.types.JoinKind kind, genrap.odl_sql.sql.types.Predicate condition) {
return (createOther (genrap.odl_sql.engine.impl.virtualdriver.types.JoinInfo.create(kind, condition)));
}
public virtual   bool isCross() {
return ((this.variant == 0));
}
public virtual   bool isOther() {
return ((this.variant == 1));
}
public virtual   genrap.odl_sql.engine.impl.virtualdriver.types.JoinInfo asOther() {
schema.runtime.err.SchemaException.ensure(isOther ());
return (((genrap.odl_sql.engine.impl.virtualdriver.types.JoinInfo)value));
}
/// <summary>
/// Neither branch does anything; only a variant other than 0 or 1 reaches the throw.
/// </summary>
public virtual   void match() {
if (isCross ()) {
} else 
if (isOther ()) {
} else 
throw ocean.common.Err.errM(this);
}
public virtual   void matchUnpack() {
if (isCross ()) {
} else 
if (isOther ()) {
// The result is discarded; the call only runs asOther's variant check and its cast to JoinInfo.
asOther();
} else 
throw ocean.common.Err.errM(this);
}
public override  System.String ToString() {
if (isCross ())
return ("cross");
else 
if (isOther ())
return ("other("+(asOther())+")");
else 
throw schema.runtime.err.SchemaException.err();
}
/// <summary>
/// Payloads are compared with Equals, and null equals null, so two cross values always match on
/// payload.
/// </summary>
public virtual   bool eq(genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind obj) {
if (obj == null)
return (false);
if ((this) == obj)
return (true);
if ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && (this.value.Equals (obj.value)))))
return (true);
return (false);
}
public override  bool Equals(System.Object obj) {
return (obj is genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind) && (eq(((genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind)obj)));
}
public override   int GetHashCode() {
int ret = hash;
if (ret == 0) {
// The variant term is variant * (variant - 79) + 1601, which gives 1601 for cross and 1523 for
// other. Cross then XORs in TYPE_HASH, and other XORs in the payload's hash.
int accum = this.variant * (this.variant - 79) + 1601;
if (this.value != null) {
System.Object ___obj = this.value;
if (___obj is System.String)
accum ^= (com.ms.vjsharp.lang.StringImpl.hashCode ((System.String)___obj));
else
accum ^= (com.ms.vjsharp.lang.ObjectImpl.hashCode (___obj));
} else 
accum ^= TYPE_HASH;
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
