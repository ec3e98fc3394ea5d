using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.reportschema.repository;

namespace genrap.logic.intf.appliers {
/** Rekord zawierający informację czy można pobrać raporty z serwera, zależny od typu restrykcji. */
//@ Immutable
public class RetrievingState : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Holds just one flag. create always builds a new instance; there is no shared true or false
    /// instance.
    /// </summary>
    private readonly bool _enabled;

    RetrievingState(bool enabled) {
      Hash = 0;
      this._enabled = enabled;
    }

    static public RetrievingState create(bool enabled) {
      return new RetrievingState(enabled);
    }

    /** Czy materiały z serwera można pobierać. */
    /*@pure@*/ public virtual bool getEnabled() {
      return this._enabled;
    }

    /** Pole enabled */
    /*@pure@*/ public virtual RetrievingState setEnabled(bool enabled) {
      // Returns a new object even when the flag is unchanged. Callers must compare with eq or
      // Equals, not by reference.
      return new RetrievingState(enabled);
    }

    // ===== Equality =====

    public override bool Equals(Object obj) {
      return ((obj is RetrievingState) && (this.eq((RetrievingState)obj)));
    }

    /** Równość obiektu RetrievingState z podanym. */
    /*@pure@*/ public virtual bool eq(RetrievingState obj) {
      return ((obj != null) && ((this == obj) || ((eqEnabled(this, obj)))));
    }

    /*@pure@*/ private static bool eqEnabled(RetrievingState o1, RetrievingState o2) {
      bool f1 = o1.getEnabled();
      bool f2 = o2.getEnabled();
      return (f1 == f2);
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      result.Append("{");
      result.Append("enabled=");
      result.Append(getEnabled() ? "true" : "false");
      result.Append("}");
      return result.ToString();
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = 979968504;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      if (Hash == 0) {
        int hash = TYPE_HASH;
        // The two constants are bitwise complements: -281701362 is ~281701361, so true and false
        // change TYPE_HASH in opposite bit patterns.
        hash ^= (this._enabled) ? 281701361 : -281701362;
        // TYPE_HASH XOR either constant cannot be zero unless the constant equals TYPE_HASH, which
        // neither does; the fallback is kept for consistency with the other types.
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
