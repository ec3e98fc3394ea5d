/*
 * Pairs an array of variable references with an array of inner base references as an immutable
 * value, and both arrays are required. create and the setters reject null, and each setter returns
 * a new instance. eq compares the arrays through their own eq methods. GetHashCode combines the
 * arrays' hashes and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.manip.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ContentExprs:ImmObject

{
 private  const int TYPE_HASH = 972265541;
 private  int hash;

 private readonly  VarRefArray exprs;
 private readonly  BaseRefContentExprsArray innerBaseRefs;

 /// <summary>
 /// Private, so only create and the setters build instances. Every instance therefore passes the
 /// non-null checks.
 /// </summary>
 private ContentExprs(VarRefArray exprs,BaseRefContentExprsArray innerBaseRefs) {
  hash = 0;
  this.exprs = exprs;
  this.innerBaseRefs = innerBaseRefs;
 }


 /// <summary>
 /// Both ensure calls must pass before construction, because GetHashCode later calls methods on
 /// these arrays with no null test of its own.
 /// </summary>
 public static ContentExprs create(VarRefArray exprs,BaseRefContentExprsArray innerBaseRefs) {
  SchemaException.ensure((exprs != null ? 1 : 0) != 0);
  SchemaException.ensure((innerBaseRefs != null ? 1 : 0) != 0);
  return new ContentExprs(exprs,innerBaseRefs);
 }



 public virtual VarRefArray getExprs() {
  return exprs;
 }

 public virtual BaseRefContentExprsArray getInnerBaseRefs() {
  return innerBaseRefs;
 }



 /// <summary>
 /// Keeps innerBaseRefs and returns a new instance. The receiver is unchanged, so its cached hash
 /// stays valid.
 /// </summary>
 public virtual ContentExprs setExprs(VarRefArray exprs) {
  SchemaException.ensure((exprs != null ? 1 : 0) != 0);
  return new ContentExprs(exprs,innerBaseRefs);
 }

 public virtual ContentExprs setInnerBaseRefs(BaseRefContentExprsArray innerBaseRefs) {
  SchemaException.ensure((innerBaseRefs != null ? 1 : 0) != 0);
  return new ContentExprs(exprs,innerBaseRefs);
 }



 public override bool Equals(Object obj) {
  return ((obj is ContentExprs) && eq((ContentExprs)obj) ? 1 : 0) != 0;
 }

 public virtual bool eq(ContentExprs obj) {
  if (obj == null) { return false; }
  if (this == obj) { return true; }
  // Both arrays must match by their own eq. exprs is compared first, and a mismatch skips the
  // innerBaseRefs comparison.
  return ((eqExprs(this,obj) && eqInnerBaseRefs(this,obj)) ? 1 : 0) != 0;
 }

 private static bool eqExprs(ContentExprs o1,ContentExprs o2) {
  VarRefArray v1 = o1.getExprs();
  VarRefArray v2 = o2.getExprs();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }

 private static bool eqInnerBaseRefs(ContentExprs o1,ContentExprs o2) {
  BaseRefContentExprsArray v1 = o1.getInnerBaseRefs();
  BaseRefContentExprsArray v2 = o2.getInnerBaseRefs();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }



 /// <summary>
 /// Output has the form {exprs=X, innerBaseRefs=Y}, where X and Y are the arrays' own string forms.
 /// </summary>
 public override String ToString() {
  StringBuffer sb = new StringBuffer();
  sb.append("{");
  sb.append("exprs=");
  sb.append(getExprs());
  sb.append(", ");
  sb.append("innerBaseRefs=");
  sb.append(getInnerBaseRefs());
  sb.append("}");
  return sb.ToString();
 }

 public override int GetHashCode() {
  if (hash == 0) {
   int h = TYPE_HASH;
   // Calls GetHashCode on the arrays directly, which relies on create and the setters having
   // refused null.
   h = h ^ (exprs.GetHashCode() + -1608330802);
   h = h ^ (innerBaseRefs.GetHashCode() + 1885576663);
   // A zero result would look uncomputed on the next call, so TYPE_HASH is stored instead.
   hash = ((h != 0 ? 1 : 0) != 0 ? h : TYPE_HASH);
  }
  return hash;
 }

 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
 [com.ms.vjsharp.cor.JavaFlags(4227077)]
 public virtual Object MemberwiseClone() {
  ObjectImpl.clone(this);
  return base.MemberwiseClone();
 }
}
}
