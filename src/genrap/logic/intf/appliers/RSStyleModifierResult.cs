/*
 * Holds either an RSStyleModifier (variant 0) or no value (variant 1) as an immutable tagged
 * value. createStyleModifier wraps a non-null modifier, createNone hands back a single shared
 * empty instance, and asStyleModifier unwraps only after checking the tag. eq requires equal tags
 * and then compares the wrapped values with Equals. GetHashCode derives a seed from the tag, mixes
 * in the value's hash or TYPE_HASH, and caches the result.
 */
using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.reportschema.repository;

namespace genrap.logic.intf.appliers {
/** Jeden z dwóch wariantów podanych niżej */
//@ Immutable
public class RSStyleModifierResult : schema.runtime.datatypes.ImmObject {

    private readonly int _variant;
    private readonly Object _value;

    /// <summary>
    /// Tag-only constructor, used solely for the shared none instance, so _value stays null.
    /// </summary>
    RSStyleModifierResult(int variant) {
      Hash = 0;
      this._variant = variant;
      this._value = null;
    }
    RSStyleModifierResult(int variant, Object value) {
      Hash = 0;
      // A present modifier is never null. Passing null to createStyleModifier fails here.
      SchemaException.ensure(value != null);
      this._variant = variant;
      this._value = value;
    }
    static public RSStyleModifierResult createStyleModifier(genrap.reportschema.document.RSStyleModifier value) {
      return new RSStyleModifierResult(0, value);
    }
    static readonly RSStyleModifierResult CONST_NONE = new RSStyleModifierResult(1);

    static public RSStyleModifierResult createNone() {
      return CONST_NONE;
    }

    /*@pure@*/ public virtual bool isStyleModifier() {
      return (this._variant == 0);
    }

    /** Jeżeli (isStyleModifier()), to odpakuj poniżej. */
    /*@pure@*/ public virtual genrap.reportschema.document.RSStyleModifier asStyleModifier() {
      // Throws on the none variant, so callers must check isStyleModifier first.
      SchemaException.ensure(this.isStyleModifier());
      return ((genrap.reportschema.document.RSStyleModifier)this._value);
    }

    /*@pure@*/ public virtual bool isNone() {
      return (this._variant == 1);
    }

    /*@pure@*/ public virtual void match() {
      if (isStyleModifier()) {}
      else if (isNone()) {}
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    /*@pure@*/ public virtual void matchUnpack() {
      if (isStyleModifier()) {
        // Called only for its tag check. The returned modifier is unused.
        this.asStyleModifier();
      }
      else if (isNone()) {}
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      // Prints styleModifier(...) using the modifier's own ToString, or prints none. An unknown
      // tag throws.
      if (isStyleModifier()) return ("styleModifier(" + asStyleModifier() + ")");
      else if (isNone()) return "none";
      else throw SchemaException.err();
    }

    // --- Compare to another instance ---

    /*@pure@*/ public virtual bool eq(RSStyleModifierResult obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      if (this._variant == obj._variant) {
        if (this._value == null) {
          return (obj._value == null);
        }
        return (obj._value != null && this._value.Equals(obj._value));
      }
      return false;
    }

    public override bool Equals(Object obj) {
      return ((obj is RSStyleModifierResult) && (this.eq((RSStyleModifierResult)obj)));
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = 1330611684;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      if (Hash == 0) {
        // Tag 0 seeds 1601 and tag 1 seeds 1523. The none case then XORs in TYPE_HASH, so its
        // cached hash is 1523 ^ TYPE_HASH.
        int hash = this._variant * (this._variant - 79) + 1601;
        if (this._value != null) {
          hash ^= (this._value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this._value) : this._value.GetHashCode());
        }
        else hash ^= TYPE_HASH;
        // A computed zero is swapped for TYPE_HASH, which keeps zero free to mean not yet cached.
        Hash = (hash != 0) ? hash : TYPE_HASH;
      }
      return Hash;
    }

    public new virtual Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
