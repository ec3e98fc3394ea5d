/*
 * Tagged result with four cases: none, a caret (RSCaret), a selection (RSSel), or
 * remove-selection. Variants 0 and 3 carry no data and are served by shared constants. Variants 1
 * and 2 are built on each call and hold their payload in value. Callers test the case with the is
 * methods and read payloads with the matching as methods, which fail on the wrong variant.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public    class CaretResult:ImmObject

{
 private  const int TYPE_HASH = 335828320;
 private  int hash;

 /// <summary>
 /// Each payload-free case uses one shared instance, so createNone and createRemoveSel each return
 /// the same object on every call.
 /// </summary>
 private  static readonly CaretResult CONST_NONE = new CaretResult(0) ;
 private  static readonly CaretResult CONST_REMOVESEL = new CaretResult(3) ;

 private readonly  int variant;
 private readonly  Object value;

 private CaretResult(int variant) {
  hash = 0;
  this.variant = variant;
  this.value = null;
 }

 /// <summary>
 /// A null payload is rejected here, so createCaret and createSel cannot produce a data case
 /// without data.
 /// </summary>
 private CaretResult(int variant,Object value) {
  hash = 0;
  SchemaException.ensure((value != null ? 1 : 0) != 0);
  this.variant = variant;
  this.value = value;
 }


 public static CaretResult createNone() {
  return CONST_NONE;
 }

 public static CaretResult createCaret(RSCaret value) {
  return new CaretResult(1,value);
 }

 public static CaretResult createSel(RSSel value) {
  return new CaretResult(2,value);
 }

 public static CaretResult createRemoveSel() {
  return CONST_REMOVESEL;
 }



 public virtual bool isNone() {
  return ((variant == 0) ? 1 : 0) != 0;
 }

 public virtual bool isCaret() {
  return ((variant == 1) ? 1 : 0) != 0;
 }
 /// <summary>
 /// Checks the tag before casting. On any other variant it fails ensure rather than returning null
 /// or an object of the wrong type.
 /// </summary>
 public virtual RSCaret asCaret() {
  SchemaException.ensure(isCaret());
  return (RSCaret)value;
 }

 public virtual bool isSel() {
  return ((variant == 2) ? 1 : 0) != 0;
 }
 public virtual RSSel asSel() {
  SchemaException.ensure(isSel());
  return (RSSel)value;
 }

 public virtual bool isRemoveSel() {
  return ((variant == 3) ? 1 : 0) != 0;
 }



 public virtual void match() {
  if (isNone()) {} else
   if (isCaret()) {} else
    if (isSel()) {} else
     if (isRemoveSel()) {} else
  {
   throw Err.errM(this);
  }
 }

 /// <summary>
 /// Walks the variants in tag order and reads the payload of the caret and sel cases. A tag outside
 /// 0 to 3 raises Err.errM.
 /// </summary>
 public virtual void matchUnpack() {
  if (isNone()) { } else
   if (isCaret()) { asCaret();} else
    if (isSel()) { asSel();} else
     if (isRemoveSel()) { } else
  {
   throw Err.errM(this);
  }
 }



 /// <summary>
 /// Gives none, caret(...), sel(...) or removeSel. The throw at the end is reached only for a tag
 /// outside 0 to 3.
 /// </summary>
 public override String ToString() {
  if (isNone()) {
   return "none";
  }
  if (isCaret()) {
   return new StringBuffer().append("caret(").append(asCaret()).append(")").ToString();
  }
  if (isSel()) {
   return new StringBuffer().append("sel(").append(asSel()).append(")").ToString();
  }
  if (isRemoveSel()) {
   return "removeSel";
  }
  throw SchemaException.err();
 }

 public virtual bool eq(CaretResult obj) {
  if (obj == null) {
   return false;
  }
  if (this == obj) {
   return true;
  }
  // Equal only with the same tag and payloads equal by Equals. The payload-free cases compare as
  // equal because their null payloads match.
  return (((variant == obj.variant) && (value == null ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)))) ? 1 : 0) != 0;
 }

 public override bool Equals(Object obj) {
  return ((obj is CaretResult) && eq((CaretResult)obj) ? 1 : 0) != 0;
 }

 public override int GetHashCode() {
  if (hash == 0) {
   // Seed per tag: 0 gives 1601, 1 gives 1523, 2 gives 2*(2-79)+1601 = 1447, and 3 gives 1373.
   // Payload cases then XOR in the payload's hash, and the others XOR in TYPE_HASH.
   int h = (variant * (variant - 79) + 1601);
   if (value != null) {
    int h2 = h;
    Object val2 = value;
    h = h2 ^ ((val2 is String) ? StringImpl.hashCode((String)val2) : ObjectImpl.hashCode(val2));
   } else {
    h = h ^ TYPE_HASH;
   }
   // Zero marks the cache as empty, so a zero result is stored as TYPE_HASH.
   hash = ((h != 0 ? 1 : 0) != 0) ? h : TYPE_HASH;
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
