/*
 * Holds a single non-null string label as an immutable value. create and setLabel both check the
 * argument and build a fresh instance, equality compares labels with string Equals, and the hash
 * is computed once and then cached.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {

public class RSAnchorData : ImmObject {
  private const int TYPE_HASH = -427324128;
  /// <summary>
  /// Cached hash; 0 means not yet computed, so GetHashCode never stores 0.
  /// </summary>
  private int hash;
  private readonly string label;
  private RSAnchorData(string label) {
    hash = 0;
    this.label = label;
  }
  public static RSAnchorData create(string label) {
    SchemaException.ensure(label != null);
    return new RSAnchorData(label);
  }
  public virtual string getLabel() {
    return label;
  }
  /// <summary>
  /// Returns a new instance with the given label; this instance keeps its own label.
  /// </summary>
  public virtual RSAnchorData setLabel(string label) {
    SchemaException.ensure(label != null);
    return new RSAnchorData(label);
  }
  public override bool Equals(object obj) {
    if (!(obj is RSAnchorData) || !eq((RSAnchorData)obj)) {
      return false;
    }
    return true;
  }
  public virtual bool eq(RSAnchorData obj) {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    return eqLabel(this, obj);
  }
  private static bool eqLabel(RSAnchorData o1, RSAnchorData o2) {
    String a = o1.getLabel();
    String b = o2.getLabel();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.Equals(b)) {
      return false;
    }
    return true;
  }
  public override string ToString() {
    StringBuilder a = new StringBuilder();
    a.Append("{");
    a.Append("label=");
    a.Append((label!=null)?(label):((Object)"null"));
    a.Append("}");
    return a.ToString();
  }
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a ^= label.GetHashCode() + -1602565212;
      // A result of exactly 0 is replaced by TYPE_HASH; otherwise the check above would treat it
      // as unset and recompute on every call.
      hash = a != 0 ? a : TYPE_HASH;
    }
    return hash;
  }
}

}
