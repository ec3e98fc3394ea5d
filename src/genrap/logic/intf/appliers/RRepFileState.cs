/*
 * Holds an immutable pair of a repository file path, which may be null, and a flag for unsaved
 * changes. Instances come from create and are never altered. setFilePath and setIsChanged each
 * return a new instance that keeps the other field as it is. Equality compares the path through
 * its own eq and the flag by value. The hash code is computed on first request and then cached in
 * Hash.
 */
using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.reportschema.repository;

namespace genrap.logic.intf.appliers {
/** Primitive showing the state of repository file:
    * file path/name and information whether it has unsaved changes. */
//@ Immutable
public class RRepFileState : schema.runtime.datatypes.ImmObject {

    private readonly FSPath _filePath;
    private readonly bool _isChanged;

    /// <summary>
    /// Package-private, so outside code goes through create. Neither argument is checked, so a null
    /// path is accepted and means no file.
    /// </summary>
    RRepFileState(FSPath filePath, bool isChanged) {
      Hash = 0;
      this._filePath = filePath;
      this._isChanged = isChanged;
    }

    static public RRepFileState create(FSPath filePathOrNull, bool isChanged) {
      return new RRepFileState(filePathOrNull, isChanged);
    }

    /** Ścieżka pliku lub null. */
    /*@pure@*/ /*@Nullable@*/ public virtual FSPath tryGetFilePath() {
      return this._filePath;
    }

    /** Prawda kiedy był modyfikowany i nie zapisany. */
    /*@pure@*/ public virtual bool getIsChanged() {
      return this._isChanged;
    }

    /** Pole filePath */
    /*@pure@*/ public virtual RRepFileState setFilePath(FSPath filePathOrNull) {
      // Copies _isChanged as it is, so changing the path never resets the unsaved flag on its own.
      return new RRepFileState(filePathOrNull, this._isChanged);
    }

    /** Pole isChanged */
    /*@pure@*/ public virtual RRepFileState setIsChanged(bool isChanged) {
      return new RRepFileState(this._filePath, isChanged);
    }

    // ===== Equality =====

    public override bool Equals(Object obj) {
      return ((obj is RRepFileState) && (this.eq((RRepFileState)obj)));
    }

    /** Równość obiektu RRepFileState z podanym. */
    /*@pure@*/ public virtual bool eq(RRepFileState obj) {
      return ((obj != null) && ((this == obj) || ((eqFilePath(this, obj)) && (eqIsChanged(this, obj)))));
    }

    /*@pure@*/ private static bool eqFilePath(RRepFileState o1, RRepFileState o2) {
      FSPath f1 = o1.tryGetFilePath();
      FSPath f2 = o2.tryGetFilePath();
      // Two null paths are equal, and a null path never equals a present one. When f1 is present,
      // FSPath.eq decides, including the case where f2 is null.
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    /*@pure@*/ private static bool eqIsChanged(RRepFileState o1, RRepFileState o2) {
      bool f1 = o1.getIsChanged();
      bool f2 = o2.getIsChanged();
      return (f1 == f2);
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      result.Append("{");
      result.Append("filePath=");
      // The cast to Object lets ?? fall back to the literal text "null" when no path is set.
      result.Append((Object)tryGetFilePath() ?? "null");
      result.Append(", ");
      result.Append("isChanged=");
      result.Append(getIsChanged() ? "true" : "false");
      result.Append("}");
      return result.ToString();
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = -1550901814;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      // Zero means not yet computed. A computed zero is replaced by TYPE_HASH below, so the cached
      // value is never zero and the work is done only once.
      if (Hash == 0) {
        int hash = TYPE_HASH;
        // Each field is XORed in with its own fixed offset. A null path contributes the offset
        // alone.
        hash ^= (this._filePath != null ? this._filePath.GetHashCode() + 2059920657 : 2059920657);
        hash ^= (this._isChanged) ? 922885850 : -922885851;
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
