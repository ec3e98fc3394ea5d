/*
 * Pairs a border kind with a border line as an immutable value, and both parts are required.
 * create and the two set methods check for null, and each setter returns a new instance. eq
 * compares both parts through their own eq methods. GetHashCode folds in the parts' hashes and
 * caches the result in hash.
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
public class BorderModifier:ImmObject

{
 private  const int TYPE_HASH = -2096317629;
 private  int hash;

 private readonly  ManipBorderKind border;
 private readonly  RSBorderLine line;

 /// <summary>
 /// Private, so only create and the setters build instances, and hash starts at zero, meaning not
 /// yet computed.
 /// </summary>
 private BorderModifier(ManipBorderKind border,RSBorderLine line) {
  hash = 0;
  this.border = border;
  this.line = line;
 }


 /// <summary>
 /// The null checks here and in the setters are what let GetHashCode call border.GetHashCode and
 /// line.GetHashCode directly.
 /// </summary>
 public static BorderModifier create(ManipBorderKind border,RSBorderLine line) {
  SchemaException.ensure((border != null ? 1 : 0) != 0);
  SchemaException.ensure((line != null ? 1 : 0) != 0);
  return new BorderModifier(border,line);
 }



 public virtual ManipBorderKind getBorder() {
  return border;
 }

 public virtual RSBorderLine getLine() {
  return line;
 }



 /// <summary>
 /// Keeps the current line and returns a new instance, so the receiver is never changed.
 /// </summary>
 public virtual BorderModifier setBorder(ManipBorderKind border) {
  SchemaException.ensure((border != null ? 1 : 0) != 0);
  return new BorderModifier(border,line);
 }

 public virtual BorderModifier setLine(RSBorderLine line) {
  SchemaException.ensure((line != null ? 1 : 0) != 0);
  return new BorderModifier(border,line);
 }



 public override bool Equals(Object obj) {
  return ((obj is BorderModifier) && eq((BorderModifier)obj) ? 1 : 0) != 0;
 }

 public virtual bool eq(BorderModifier obj) {
  if (obj == null) { return false; }
  if (this == obj) { return true; }
  // Both parts must match by their own eq. The border is compared first, and a mismatch skips the
  // line comparison.
  return ((eqBorder(this,obj) && eqLine(this,obj)) ? 1 : 0) != 0;
 }

 private static bool eqBorder(BorderModifier o1,BorderModifier o2) {
  ManipBorderKind v1 = o1.getBorder();
  ManipBorderKind v2 = o2.getBorder();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }

 private static bool eqLine(BorderModifier o1,BorderModifier o2) {
  RSBorderLine v1 = o1.getLine();
  RSBorderLine v2 = o2.getLine();
  return ((v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) ? 1 : 0) != 0;
 }



 /// <summary>
 /// Output has the form {border=X, line=Y}, where X and Y are the parts' own string forms.
 /// </summary>
 public override String ToString() {
  StringBuffer sb = new StringBuffer();
  sb.append("{");
  sb.append("border=");
  sb.append(getBorder());
  sb.append(", ");
  sb.append("line=");
  sb.append(getLine());
  sb.append("}");
  return sb.ToString();
 }

 public override int GetHashCode() {
  if (hash == 0) {
   int h = TYPE_HASH;
   h = h ^ (border.GetHashCode() + 1587199356);
   h = h ^ (line.GetHashCode() + -605876924);
   // Zero is the not-yet-computed marker for hash, so a zero result is stored as TYPE_HASH
   // instead.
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
