/*
 * Represents a two-case choice: no, with no payload, or yes, carrying a SplitInfo. variant tags
 * which case holds and value holds the payload. isNo and isYes test the tag, and asYes checks the
 * tag before casting the payload. Every no comes from one shared instance, so two no values are
 * also equal by identity.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using ocean.common;

namespace genrap.manip.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public    class CanSplit:ImmObject

{
 private  const int TYPE_HASH = -72978102;
 private  int hash;

 /// <summary>
 /// Shared by every createNo call, since the object is immutable and one instance serves all.
 /// </summary>
 private  static readonly CanSplit CONST_NO = new CanSplit(0) ;

 private readonly  int variant;
 private readonly  Object value;

 private CanSplit(int variant) {
  hash = 0;
  this.variant = variant;
  this.value = null;
 }

 /// <summary>
 /// Payload constructor. A null value fails the ensure check, so createYes(null) throws instead of
 /// producing a yes with no data.
 /// </summary>
 private CanSplit(int variant,Object value) {
  hash = 0;
  SchemaException.ensure((value != null ? 1 : 0) != 0);
  this.variant = variant;
  this.value = value;
 }


 public static CanSplit createNo() {
  return CONST_NO;
 }

 public static CanSplit createYes(SplitInfo value) {
  return new CanSplit(1,value);
 }

 /// <summary>
 /// Builds the SplitInfo from a row span and a column span, then wraps it as the yes case.
 /// </summary>
 public static CanSplit mkYes(int rowspan,int colspan) {
  return createYes(SplitInfo.create(rowspan,colspan));
 }



 public virtual bool isNo() {
  return ((variant == 0) ? 1 : 0) != 0;
 }

 public virtual bool isYes() {
  return ((variant == 1) ? 1 : 0) != 0;
 }


 /// <summary>
 /// Calling this on the no case fails the ensure check instead of returning null.
 /// </summary>
 public virtual SplitInfo asYes() {
  SchemaException.ensure(isYes());
  return (SplitInfo)value;
 }



 public virtual void match() {
  if (isNo()) {} else
   if (isYes()) {} else
  {
   throw Err.errM(this);
  }
 }

 /// <summary>
 /// Like match, but it also extracts the payload of the yes case. A variant other than 0 or 1
 /// raises Err.errM.
 /// </summary>
 public virtual void matchUnpack() {
  if (isNo()) { } else
   if (isYes()) { asYes();} else
  {
   throw Err.errM(this);
  }
 }



 public override String ToString() {
  if (isNo()) {
   return "no";
  }
  if (isYes()) {
   return new StringBuffer().append("yes(").append(asYes()).append(")").ToString();
  }
  throw SchemaException.err();
 }

 public virtual bool eq(CanSplit obj) {
  if (obj == null) {
   return false;
  }
  if (this == obj) {
   return true;
  }
  // Equal only with the same tag and payloads equal by Equals. Two no values have null payloads,
  // which count as equal.
  return (((variant == obj.variant) && (value == null ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)))) ? 1 : 0) != 0;
 }

 public override bool Equals(Object obj) {
  return ((obj is CanSplit) && eq((CanSplit)obj) ? 1 : 0) != 0;
 }

 public override int GetHashCode() {
  if (hash == 0) {
   // The seed depends only on the variant: no (0) gives 1601 and yes (1) gives 1*(1-79)+1601 =
   // 1523. No then XORs in TYPE_HASH, while yes XORs in its payload's hash.
   int h = (variant * (variant - 79) + 1601);
   if (value != null) {
    int h2 = h;
    Object val2 = value;
    h = h2 ^ ((val2 is String) ? StringImpl.hashCode((String)val2) : ObjectImpl.hashCode(val2));
   } else {
    h = h ^ TYPE_HASH;
   }
   hash = ((h != 0 ? 1 : 0) != 0) ? h : TYPE_HASH;
  }
  return hash;
 }

 [com.ms.vjsharp.cor.JavaFlags(4227077)]
 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
 public virtual Object MemberwiseClone() {
  ObjectImpl.clone(this);
  return base.MemberwiseClone();
 }
}
}
