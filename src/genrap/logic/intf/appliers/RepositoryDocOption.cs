/*
 * Wraps an optional RepositoryDoc as an immutable value with two variants. Here none is variant 0
 * and a present document is variant 1, the reverse of the numbering in the other option types.
 * createNone returns one shared instance, and createValue wraps an existing document. mkValue
 * builds the document from its five parts through RepositoryDoc.create before wrapping it. asValue
 * unwraps only after checking the variant, and equality and hashing compare the variant first,
 * then the wrapped document.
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
public class RepositoryDocOption : schema.runtime.datatypes.ImmObject {

    private readonly int _variant;
    private readonly Object _value;

    RepositoryDocOption(int variant) {
      Hash = 0;
      this._variant = variant;
      this._value = null;
    }
    RepositoryDocOption(int variant, Object value) {
      Hash = 0;
      SchemaException.ensure(value != null);
      this._variant = variant;
      this._value = value;
    }
    /// <summary>
    /// Shared none instance with tag 0. Because none is the first variant here, isNone tests for 0.
    /// </summary>
    static readonly RepositoryDocOption CONST_NONE = new RepositoryDocOption(0);

    static public RepositoryDocOption createNone() {
      return CONST_NONE;
    }
    static public RepositoryDocOption createValue(RepositoryDoc value) {
      return new RepositoryDocOption(1, value);
    }

    static public RepositoryDocOption mkValue(ReportRepository rep, OperationInfo state, 
          ReposedReportPath selected, RRepFileState fileState, RepositoryActionsEnabled enabled) {
      // Null parts are rejected inside RepositoryDoc.create before any option is built.
      return RepositoryDocOption.createValue(RepositoryDoc.create(rep, state, selected, fileState, enabled));
    }

    /*@pure@*/ public virtual bool isNone() {
      return (this._variant == 0);
    }

    /*@pure@*/ public virtual bool isValue() {
      return (this._variant == 1);
    }

    /** Jeżeli (isValue()), to odpakuj poniżej. */
    /*@pure@*/ public virtual RepositoryDoc asValue() {
      // Fails for none, so check isValue before unwrapping.
      SchemaException.ensure(this.isValue());
      return ((RepositoryDoc)this._value);
    }

    /*@pure@*/ public virtual void match() {
      if (isNone()) {}
      else if (isValue()) {}
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    /*@pure@*/ public virtual void matchUnpack() {
      if (isNone()) {}
      else if (isValue()) {
        // Only the tag check matters here. The unwrapped document is discarded.
        this.asValue();
      }
      else {
        throw ocean.common.Err.errM(this);
      }
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      // Prints none, or value(...) holding the document's field listing. Any other tag throws.
      if (isNone()) return "none";
      else if (isValue()) return ("value(" + asValue() + ")");
      else throw SchemaException.err();
    }

    // --- Compare to another instance ---

    /*@pure@*/ public virtual bool eq(RepositoryDocOption obj) {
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
        // Both sides carry a document here. RepositoryDoc.Equals compares the two field by field
        // through eq.
        return (obj._value != null && this._value.Equals(obj._value));
      }
      return false;
    }

    public override bool Equals(Object obj) {
      return ((obj is RepositoryDocOption) && (this.eq((RepositoryDocOption)obj)));
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = 624316291;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      if (Hash == 0) {
        // Tag 0 (none) seeds 0*(-79)+1601 = 1601 and then XORs in TYPE_HASH. Tag 1 seeds 1523 and
        // XORs in the document's hash, which RepositoryDoc caches itself.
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
