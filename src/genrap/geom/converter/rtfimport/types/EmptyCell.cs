/*
 * Wraps one non-null RtfCellDef style in an immutable object, and setStyle returns a new instance
 * instead of changing this one. Equality defers to RtfCellDef.eq. The hash offsets the style's
 * hash, XORs it with TYPE_HASH and caches the result, with 0 meaning not yet computed.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.err;

namespace genrap.geom.converter.rtfimport.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EmptyCell : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (583480367);
    private int hash;
    private EmptyCell(genrap.convertschema.rtf.RtfCellDef style)
      : base() {
      hash = 0;
      this.style = style;
    }

    public static EmptyCell create(genrap.convertschema.rtf.RtfCellDef style) {
      // A null style is refused, so GetHashCode can call style.GetHashCode without a null test.
      SchemaException.ensure(style != null);
      return new EmptyCell(style);
    }


    private readonly genrap.convertschema.rtf.RtfCellDef style;

    public virtual genrap.convertschema.rtf.RtfCellDef getStyle() {
      return this.style;
    }

    public virtual EmptyCell setStyle(genrap.convertschema.rtf.RtfCellDef style) {
      SchemaException.ensure(style != null);
      return new EmptyCell(style);
    }

    public override bool Equals(object obj) {
      return obj is EmptyCell && eq((EmptyCell)obj);
    }

    public virtual bool eq(EmptyCell obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      if (!eqStyle(this, obj)) return false;
      return true;
    }

    private static bool eqStyle(EmptyCell o1, EmptyCell o2) {
      genrap.convertschema.rtf.RtfCellDef v1 = o1.getStyle();
      genrap.convertschema.rtf.RtfCellDef v2 = o2.getStyle();
      if (v1 == null) {
        if (v2 != null) return false;
      }
      else {
        // Styles are compared through RtfCellDef.eq, so two cells holding distinct but equal style
        // objects are equal.
        if (v2 == null || !v1.eq(v2)) return false;
      }
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("style=");
      buf.append(getStyle());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int _hash = TYPE_HASH;
        _hash ^= (-1595512223) + style.GetHashCode();
        // If the XOR gives 0, TYPE_HASH is stored instead, so later calls find the cache filled.
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
