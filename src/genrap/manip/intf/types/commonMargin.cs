/*
 * Holds four optional lengths, one for each side, as an immutable value in which any side may be
 * null, meaning not given. create and the set methods accept null freely. Each setter returns a
 * new instance with one side replaced. eq compares the sides pairwise and treats two nulls as
 * equal. GetHashCode folds in every side, null or not, and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.@base;

namespace genrap.manip.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CommonMargin:ImmObject

{
 private  const int TYPE_HASH = 93426585;
 private  int hash;

 private readonly  Length left;
 private readonly  Length right;
 private readonly  Length top;
 private readonly  Length bottom;

 /// <summary>
 /// Private, so only create and the setters build instances, and hash starts at zero, meaning not
 /// yet computed.
 /// </summary>
 private CommonMargin(Length left,Length right,Length top,Length bottom) {
  hash = 0;
  this.left = left;
  this.right = right;
  this.top = top;
  this.bottom = bottom;
 }


 /// <summary>
 /// No null checks: any argument may be null to leave that side unset. For example, create(null,
 /// null, x, null) sets only the top.
 /// </summary>
 public static CommonMargin create(Length leftOrNull,Length rightOrNull,Length topOrNull,Length bottomOrNull) {
  return new CommonMargin(leftOrNull,rightOrNull,topOrNull,bottomOrNull);
 }



 /// <summary>
 /// May return null. The tryGet getters return whatever create or a setter stored.
 /// </summary>
 public virtual Length tryGetLeft() {
  return left;
 }

 public virtual Length tryGetRight() {
  return right;
 }

 public virtual Length tryGetTop() {
  return top;
 }

 public virtual Length tryGetBottom() {
  return bottom;
 }



 /// <summary>
 /// Copies the other three sides unchanged, nulls included, into a new instance. The receiver and
 /// its cached hash are left unchanged.
 /// </summary>
 public virtual CommonMargin setLeft(Length leftOrNull) {
  return new CommonMargin(leftOrNull,right,top,bottom);
 }

 public virtual CommonMargin setRight(Length rightOrNull) {
  return new CommonMargin(left,rightOrNull,top,bottom);
 }

 public virtual CommonMargin setTop(Length topOrNull) {
  return new CommonMargin(left,right,topOrNull,bottom);
 }

 public virtual CommonMargin setBottom(Length bottomOrNull) {
  return new CommonMargin(left,right,top,bottomOrNull);
 }



 public override bool Equals(Object obj) {
  return ((obj is CommonMargin) && eq((CommonMargin)obj) ? 1 : 0) != 0;
 }

 public virtual bool eq(CommonMargin obj) {
  if (obj == null) { return false; }
  if (this == obj) { return true; }
  // Sides are compared in left, right, top, bottom order, and the comparison stops at the first
  // mismatch.
  return ((eqLeft(this,obj) && eqRight(this,obj) && eqTop(this,obj) && eqBottom(this,obj)) ? 1 : 0) != 0;
 }

 private static bool eqLeft(CommonMargin o1,CommonMargin o2) {
  Length v1 = o1.tryGetLeft();
  Length v2 = o2.tryGetLeft();
  // Two absent sides count as equal, and an absent side never equals a present one. Present sides
  // compare by Length.eq.
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }

 private static bool eqRight(CommonMargin o1,CommonMargin o2) {
  Length v1 = o1.tryGetRight();
  Length v2 = o2.tryGetRight();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }

 private static bool eqTop(CommonMargin o1,CommonMargin o2) {
  Length v1 = o1.tryGetTop();
  Length v2 = o2.tryGetTop();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }

 private static bool eqBottom(CommonMargin o1,CommonMargin o2) {
  Length v1 = o1.tryGetBottom();
  Length v2 = o2.tryGetBottom();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }



 /// <summary>
 /// Every side is printed, including absent ones, in the form {left=..., right=..., top=...,
 /// bottom=...}.
 /// </summary>
 public override String ToString() {
  StringBuffer sb = new StringBuffer();
  sb.append("{");
  sb.append("left=");
  sb.append(tryGetLeft());
  sb.append(", ");
  sb.append("right=");
  sb.append(tryGetRight());
  sb.append(", ");
  sb.append("top=");
  sb.append(tryGetTop());
  sb.append(", ");
  sb.append("bottom=");
  sb.append(tryGetBottom());
  sb.append("}");
  return sb.ToString();
 }

 public override int GetHashCode() {
  if (hash == 0) {
   int h = TYPE_HASH;
   // A null side contributes only its constant, so it still changes the hash. An all-null margin
   // hashes as TYPE_HASH XOR the four constants.
   h = h ^ ((left != null ? left.GetHashCode() + -605881001 : -605881001));
   h = h ^ ((right != null ? right.GetHashCode() + -1596780852 : -1596780852));
   h = h ^ ((top != null ? top.GetHashCode() + 1227389445 : 1227389445));
   h = h ^ ((bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619));
   // A zero result would read as uncomputed on the next call, so TYPE_HASH is stored instead.
   hash = ((h != 0 ? 1 : 0) != 0 ? h : TYPE_HASH);
  }
  return hash;
 }

 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
 [com.ms.vjsharp.cor.JavaFlags(4227077)]
 public virtual Object MemberwiseClone() {
  // The attribute above declares that this may throw CloneNotSupportedException. ObjectImpl.clone
  // runs before the shallow copy is returned.
  ObjectImpl.clone(this);
  return base.MemberwiseClone();
 }
}
}
