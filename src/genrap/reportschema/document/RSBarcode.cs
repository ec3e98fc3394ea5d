/*
 * Describes a barcode as an immutable value made of an Expr, an RSBarcodeType, a width, a height
 * and a foreground color. All five parts are required: create and every set method reject null
 * before calling the private constructor, and each setter returns a new object that differs from
 * this one in a single field. eq compares the five parts in declaration order through their own eq
 * methods and stops at the first difference. GetHashCode folds the five part hashes together on
 * first use and caches the result.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {

public class RSBarcode : ImmObject {
  private const int TYPE_HASH = 2068028159;
  /// <summary>
  /// Cached hash; it stays 0 until GetHashCode first runs.
  /// </summary>
  private int hash;
  private readonly Expr expr;
  private readonly RSBarcodeType type;
  private readonly genrap.reportschema.@base.Length width;
  private readonly genrap.reportschema.@base.Length height;
  private readonly genrap.reportschema.@base.Color fgcolor;
  /// <summary>
  /// Private, so every instance passes through the null checks in create or in a setter.
  /// </summary>
  private RSBarcode(
        Expr expr,
      RSBarcodeType type,
      genrap.reportschema.@base.Length width,
      genrap.reportschema.@base.Length height,
      genrap.reportschema.@base.Color fgcolor) {
    hash = 0;
    this.expr = expr;
    this.type = type;
    this.width = width;
    this.height = height;
    this.fgcolor = fgcolor;
  }
  /// <summary>
  /// Each argument is checked for null in parameter order before any object is built.
  /// </summary>
  public static RSBarcode create(
        Expr expr,
      RSBarcodeType type,
      genrap.reportschema.@base.Length width,
      genrap.reportschema.@base.Length height,
      genrap.reportschema.@base.Color fgcolor) {
    SchemaException.ensure(expr != null);
    SchemaException.ensure(type != null);
    SchemaException.ensure(width != null);
    SchemaException.ensure(height != null);
    SchemaException.ensure(fgcolor != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public virtual Expr getExpr() {
    return expr;
  }
  public virtual RSBarcodeType getType() {
    return type;
  }
  public virtual genrap.reportschema.@base.Length getWidth() {
    return width;
  }
  public virtual genrap.reportschema.@base.Length getHeight() {
    return height;
  }
  public virtual genrap.reportschema.@base.Color getFgcolor() {
    return fgcolor;
  }
  /// <summary>
  /// Setters rebuild the whole object from the current fields plus the one new value. For example,
  /// setWidth leaves expr, type, height and fgcolor as they were and returns a separate instance.
  /// </summary>
  public virtual RSBarcode setExpr(Expr expr) {
    SchemaException.ensure(expr != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public virtual RSBarcode setType(RSBarcodeType type) {
    SchemaException.ensure(type != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public virtual RSBarcode setWidth(genrap.reportschema.@base.Length width) {
    SchemaException.ensure(width != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public virtual RSBarcode setHeight(genrap.reportschema.@base.Length height) {
    SchemaException.ensure(height != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public virtual RSBarcode setFgcolor(genrap.reportschema.@base.Color fgcolor) {
    SchemaException.ensure(fgcolor != null);
    return new RSBarcode(expr, type, width, height, fgcolor);
  }
  public override bool Equals(object obj) {
    if (!(obj is RSBarcode) || !eq((RSBarcode)obj)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// The same reference short-circuits to true. Otherwise expr, type, width, height and fgcolor are
  /// compared in that order, and the first mismatch returns false.
  /// </summary>
  public virtual bool eq(RSBarcode obj) {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    if (!eqExpr(this, obj) || !eqType(this, obj) || !eqWidth(this, obj) || !eqHeight(this, obj) || !eqFgcolor(this, obj)) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// The null branches treat two nulls as equal, though instances built through create never hold a
  /// null expr.
  /// </summary>
  private static bool eqExpr(RSBarcode o1, RSBarcode o2) {
    Expr a = o1.getExpr();
    Expr b = o2.getExpr();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqType(RSBarcode o1, RSBarcode o2) {
    RSBarcodeType a = o1.getType();
    RSBarcodeType b = o2.getType();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqWidth(RSBarcode o1, RSBarcode o2) {
    genrap.reportschema.@base.Length a = o1.getWidth();
    genrap.reportschema.@base.Length b = o2.getWidth();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqHeight(RSBarcode o1, RSBarcode o2) {
    genrap.reportschema.@base.Length a = o1.getHeight();
    genrap.reportschema.@base.Length b = o2.getHeight();
    if (a == null) {
      if (b != null) {
        return false;
      }
    } else if (b == null || !a.eq(b)) {
      return false;
    }
    return true;
  }
  private static bool eqFgcolor(RSBarcode o1, RSBarcode o2) {
    genrap.reportschema.@base.Color a = o1.getFgcolor();
    genrap.reportschema.@base.Color b = o2.getFgcolor();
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
  /// Renders as {expr=..., type=..., width=..., height=..., fgcolor=...}; type shows as ean8 or
  /// ean13 through RSBarcodeType.ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder a = new StringBuilder();
    a.Append("{");
    a.Append("expr=");
    a.Append((expr!=null)?(expr):((Object)"null"));
    a.Append(", ");
    a.Append("type=");
    a.Append((type!=null)?(type):((Object)"null"));
    a.Append(", ");
    a.Append("width=");
    a.Append((width!=null)?(width):((Object)"null"));
    a.Append(", ");
    a.Append("height=");
    a.Append((height!=null)?(height):((Object)"null"));
    a.Append(", ");
    a.Append("fgcolor=");
    a.Append((fgcolor!=null)?(fgcolor):((Object)"null"));
    a.Append("}");
    return a.ToString();
  }
  /// <summary>
  /// Each part's hash is offset by its own constant and XORed into TYPE_HASH. Barcodes that are
  /// equal under eq get the same hash only while each part type's GetHashCode matches its eq.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int a = TYPE_HASH;
      a ^= expr.GetHashCode() + -606070971;
      a ^= type.GetHashCode() + -605623158;
      a ^= width.GetHashCode() + -1592165770;
      a ^= height.GetHashCode() + 1749473911;
      a ^= fgcolor.GetHashCode() + 971035634;
      // Zero would look like an unset cache, so TYPE_HASH is stored instead.
      hash = a != 0 ? a : TYPE_HASH;
    }
    return hash;
  }
}

}
