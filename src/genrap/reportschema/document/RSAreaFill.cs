/*
 * Groups an RSChartBackground, an RSBorderLine and a Shade into one immutable value. create checks
 * that all three parts are non-null, and each set method copies the other two fields into a new
 * instance, so an existing object keeps its fields. Equality compares the parts pairwise through
 * their own eq methods, and GetHashCode mixes their hashes on first use and caches the result in
 * the hash field.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {

public class RSAreaFill : ImmObject {
  private const int TYPE_HASH = -231028463;
  /// <summary>
  /// Filled lazily by GetHashCode; 0 marks it as not yet computed.
  /// </summary>
  private int hash;
  private readonly RSChartBackground background;
  private readonly RSBorderLine borderLine;
  private readonly Shade shade;
  private RSAreaFill(RSChartBackground background, RSBorderLine borderLine, Shade shade) {
    hash = 0;
    this.background = background;
    this.borderLine = borderLine;
    this.shade = shade;
  }
  public static RSAreaFill create(RSChartBackground background, RSBorderLine borderLine, Shade shade) {
    SchemaException.ensure(background != null);
    SchemaException.ensure(borderLine != null);
    SchemaException.ensure(shade != null);
    return new RSAreaFill(background, borderLine, shade);
  }
  public virtual RSChartBackground getBackground() {
    return background;
  }
  public virtual RSBorderLine getBorderLine() {
    return borderLine;
  }
  public virtual Shade getShade() {
    return shade;
  }
  /// <summary>
  /// Replaces only the background; borderLine and shade are carried over from this instance.
  /// </summary>
  public virtual RSAreaFill setBackground(RSChartBackground background) {
    SchemaException.ensure(background != null);
    return new RSAreaFill(background, borderLine, shade);
  }
  public virtual RSAreaFill setBorderLine(RSBorderLine borderLine) {
    SchemaException.ensure(borderLine != null);
    return new RSAreaFill(background, borderLine, shade);
  }
  public virtual RSAreaFill setShade(Shade shade) {
    SchemaException.ensure(shade != null);
    return new RSAreaFill(background, borderLine, shade);
  }
  public override bool Equals(object obj) {
    if (!(obj is RSAreaFill) || !eq((RSAreaFill)obj)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Returns true at once for the same reference. Otherwise all three parts must match, checked in
  /// the order background, border line, shade, and the first mismatch ends the test.
  /// </summary>
  public virtual bool eq(RSAreaFill obj) {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    if (!eqBackground(this, obj) || !eqBorderLine(this, obj) || !eqShade(this, obj)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Two null backgrounds count as equal and one null counts as unequal, but instances built
  /// through create or the setters always have a non-null background.
  /// </summary>
  private static bool eqBackground(RSAreaFill o1, RSAreaFill o2) {
    RSChartBackground a = o1.getBackground();
    RSChartBackground b = o2.getBackground();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqBorderLine(RSAreaFill o1, RSAreaFill o2) {
    RSBorderLine a = o1.getBorderLine();
    RSBorderLine b = o2.getBorderLine();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqShade(RSAreaFill o1, RSAreaFill o2) {
    Shade a = o1.getShade();
    Shade b = o2.getShade();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Produces text such as {background=..., borderLine=..., shade=...}, with each part rendered by
  /// its own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder a = new StringBuilder();
    a.Append("{");
    a.Append("background=");
    a.Append((background!=null)?(background):((Object)"null"));
    a.Append(", ");
    a.Append("borderLine=");
    a.Append((borderLine!=null)?(borderLine):((Object)"null"));
    a.Append(", ");
    a.Append("shade=");
    a.Append((shade!=null)?(shade):((Object)"null"));
    a.Append("}");
    return a.ToString();
  }
  public override int GetHashCode() {
    if (hash == 0) {
      // Each part's hash is shifted by its own offset and XORed into TYPE_HASH. Fills that are
      // equal under eq hash alike only while every part's GetHashCode agrees with its eq.
      int a = TYPE_HASH;
      a ^= background.GetHashCode() + 868316798;
      a ^= borderLine.GetHashCode() + -269761648;
      a ^= shade.GetHashCode() + -1595893027;
      // A zero result is swapped for TYPE_HASH so the cached value never reads as unset.
      hash = a != 0 ? a : TYPE_HASH;
    }
    return hash;
  }
}

}
