/*
 * Holds three non-null strings, a chart title and two series labels, as an immutable value.
 * Instances are built only through create, which rejects null. Each set method returns a new
 * instance with one field replaced and leaves the receiver unchanged. Equals hands off to eq,
 * which compares the three strings field by field. GetHashCode combines the same three strings and
 * caches the result in a mutable field, so equal instances hash alike.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.manip.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BenfordText:ImmObject

{
 /// <summary>
 /// Seed for the hash. It is also stored as the cached hash when the combined value comes out as
 /// zero, because zero in hash means not yet computed.
 /// </summary>
 private  const int TYPE_HASH = -1793828365;
 private  int hash;

 private readonly  String chartTitle;
 private readonly  String benfordSerieLabel;
 private readonly  String realSerieLabel;

 /// <summary>
 /// Private, so every instance goes through the null checks in create or a setter. hash starts at
 /// zero, the not-yet-computed marker.
 /// </summary>
 private BenfordText(String chartTitle,String benfordSerieLabel,String realSerieLabel) {
  hash = 0;
  this.chartTitle = chartTitle;
  this.benfordSerieLabel = benfordSerieLabel;
  this.realSerieLabel = realSerieLabel;
 }


 /// <summary>
 /// Each ensure call rejects a null argument before construction. GetHashCode depends on this,
 /// since it hashes the fields with no null test of its own.
 /// </summary>
 public static BenfordText create(String chartTitle,String benfordSerieLabel,String realSerieLabel) {
  SchemaException.ensure((chartTitle != null ? 1 : 0) != 0);
  SchemaException.ensure((benfordSerieLabel != null ? 1 : 0) != 0);
  SchemaException.ensure((realSerieLabel != null ? 1 : 0) != 0);
  return new BenfordText(chartTitle,benfordSerieLabel,realSerieLabel);
 }



 public virtual String getChartTitle() {
  return chartTitle;
 }

 public virtual String getBenfordSerieLabel() {
  return benfordSerieLabel;
 }

 public virtual String getRealSerieLabel() {
  return realSerieLabel;
 }



 /// <summary>
 /// Returns a fresh instance rather than mutating this one. The new object computes its own hash,
 /// and the receiver keeps its cached hash valid.
 /// </summary>
 public virtual BenfordText setChartTitle(String chartTitle) {
  SchemaException.ensure((chartTitle != null ? 1 : 0) != 0);
  return new BenfordText(chartTitle,benfordSerieLabel,realSerieLabel);
 }

 public virtual BenfordText setBenfordSerieLabel(String benfordSerieLabel) {
  SchemaException.ensure((benfordSerieLabel != null ? 1 : 0) != 0);
  return new BenfordText(chartTitle,benfordSerieLabel,realSerieLabel);
 }

 public virtual BenfordText setRealSerieLabel(String realSerieLabel) {
  SchemaException.ensure((realSerieLabel != null ? 1 : 0) != 0);
  return new BenfordText(chartTitle,benfordSerieLabel,realSerieLabel);
 }



 public override bool Equals(Object obj) {
  // The type test runs first, so eq only ever receives a BenfordText.
  return ((obj is BenfordText) && eq((BenfordText)obj) ? 1 : 0) != 0;
 }

 /// <summary>
 /// The identity test short-circuits the field comparison. Otherwise all three strings must be
 /// equal, checked as title, then benford label, then real label, stopping at the first mismatch.
 /// </summary>
 public virtual bool eq(BenfordText obj) {
  if (obj == null) { return false; }
  if (this == obj) { return true; }
  return ((eqChartTitle(this,obj) && eqBenfordSerieLabel(this,obj) && eqRealSerieLabel(this,obj)) ? 1 : 0) != 0;
 }

 private static bool eqChartTitle(BenfordText o1,BenfordText o2) {
  String v1 = o1.getChartTitle();
  String v2 = o2.getChartTitle();
  // Null on both sides counts as equal and null against a value as unequal, although create and
  // the setters never store null here.
  return ((v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1,(Object)v2))) ? 1 : 0) != 0;
 }

 private static bool eqBenfordSerieLabel(BenfordText o1,BenfordText o2) {
  String v1 = o1.getBenfordSerieLabel();
  String v2 = o2.getBenfordSerieLabel();
  return ((v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1,(Object)v2))) ? 1 : 0) != 0;
 }

 private static bool eqRealSerieLabel(BenfordText o1,BenfordText o2) {
  String v1 = o1.getRealSerieLabel();
  String v2 = o2.getRealSerieLabel();
  return ((v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1,(Object)v2))) ? 1 : 0) != 0;
 }



 public override String ToString() {
  StringBuffer sb = new StringBuffer();
  sb.append("{");
  sb.append("chartTitle=");
  sb.append(getChartTitle());
  sb.append(", ");
  sb.append("benfordSerieLabel=");
  sb.append(getBenfordSerieLabel());
  sb.append(", ");
  sb.append("realSerieLabel=");
  sb.append(getRealSerieLabel());
  sb.append("}");
  return sb.ToString();
 }

 public override int GetHashCode() {
  if (hash == 0) {
   int h = TYPE_HASH;
   // Each field's string hash is offset by its own constant before being folded in with XOR.
   h = h ^ (StringImpl.hashCode(chartTitle) + -319244694);
   h = h ^ (StringImpl.hashCode(benfordSerieLabel) + -1651353618);
   h = h ^ (StringImpl.hashCode(realSerieLabel) + 1569860710);
   // A zero result would look uncomputed on the next call, so it is replaced by TYPE_HASH.
   hash = ((h != 0 ? 1 : 0) != 0 ? h : TYPE_HASH);
  }
  return hash;
 }

 [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
 [com.ms.vjsharp.cor.JavaFlags(4227077)]
 public virtual Object MemberwiseClone() {
  // The attribute above declares that this may throw CloneNotSupportedException. ObjectImpl.clone
  // runs before the shallow copy from base.MemberwiseClone is returned.
  ObjectImpl.clone(this);
  return base.MemberwiseClone();
 }
}
}
