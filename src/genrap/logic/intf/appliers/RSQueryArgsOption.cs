/*
 * Wraps an optional query argument set as an immutable value with two variants: variant 0 carries
 * an RSQueryArgs and variant 1 is the empty case. createArgs builds the first and rejects null
 * through the constructor check. createNone always returns one shared instance. Callers test
 * isArgs or isNone before asArgs, which throws unless the variant is 0. Equality and hashing
 * combine the variant number with the wrapped value's own Equals and hash.
 */
using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.reportschema.repository;

namespace genrap.logic.intf.appliers {
/** Stan zapytania. */
//@ Immutable
public class RSQueryArgsOption : schema.runtime.datatypes.ImmObject {

    private readonly int _variant;
    private readonly Object _value;

    RSQueryArgsOption(int variant) {
      Hash = 0;
      this._variant = variant;
      this._value = null;
    }
    /// <summary>
    /// Used for the carrying variant. SchemaException.ensure rejects a null value, so among
    /// instances from the factories only the none variant has a null _value.
    /// </summary>
    RSQueryArgsOption(int variant, Object value) {
      Hash = 0;
      SchemaException.ensure(value != null);
      this._variant = variant;
      this._value = value;
    }
    static public RSQueryArgsOption createArgs(genrap.odl.intf.types.query.RSQueryArgs value) {
      return new RSQueryArgsOption(0, value);
    }
    /// <summary>
    /// Shared empty instance. Every createNone call returns this object, so two none values are
    /// also reference-equal and eq returns early.
    /// </summary>
    static readonly RSQueryArgsOption CONST_NONE = new RSQueryArgsOption(1);

    static public RSQueryArgsOption createNone() {
      return CONST_NONE;
    }

    /*@pure@*/ public virtual bool isArgs() {
      return (this._variant == 0);
    }

    /** Jeżeli (isArgs()), to odpakuj poniżej. */
    /*@pure@*/ public virtual genrap.odl.intf.types.query.RSQueryArgs asArgs() {
      SchemaException.ensure(this.isArgs());
      return ((genrap.odl.intf.types.query.RSQueryArgs)this._value);
    }

    /*@pure@*/ public virtual bool isNone() {
      return (this._variant == 1);
    }

    /*@pure@*/ public virtual void match() {
      // Any variant other than 0 or 1 falls through to the error. match only checks that the
      // variant is a known one.
      if (isArgs()) {}
      else if (isNone()) {}
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    /*@pure@*/ public virtual void matchUnpack() {
      if (isArgs()) {
        // The result is discarded. The call exists only to run the variant check inside asArgs.
        this.asArgs();
      }
      else if (isNone()) {}
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      if (isArgs()) return ("args(" + asArgs() + ")");
      else if (isNone()) return "none";
      else throw SchemaException.err();
    }

    // --- Compare to another instance ---

    /*@pure@*/ public virtual bool eq(RSQueryArgsOption obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // For the same variant, the wrapped values are compared with Equals. For none, both values
      // are null and the result is true.
      if (this._variant == obj._variant) {
        if (this._value == null) {
          return (obj._value == null);
        }
        return (obj._value != null && this._value.Equals(obj._value));
      }
      return false;
    }

    public override bool Equals(Object obj) {
      return ((obj is RSQueryArgsOption) && (this.eq((RSQueryArgsOption)obj)));
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = -1313355239;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      if (Hash == 0) {
        // The seed comes from the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives 1*(-78)+1601 =
        // 1523. The value's hash, or TYPE_HASH for none, is then XORed in, and the result is
        // cached with zero swapped for TYPE_HASH.
        int hash = this._variant * (this._variant - 79) + 1601;
        if (this._value != null) {
          hash ^= (this._value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this._value) : this._value.GetHashCode());
        }
        else hash ^= TYPE_HASH;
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
