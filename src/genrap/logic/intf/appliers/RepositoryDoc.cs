/*
 * Bundles everything one repository window shows into a single immutable record: the report
 * repository, the state of the running operation, the highlighted report path, the file state and
 * the set of enabled actions. create checks that all five are non-null. Each setter checks only
 * the field it replaces and copies the rest into a new instance. eq and GetHashCode combine the
 * five fields through each field's own eq and hash, and ToString prints the fields in declaration
 * order.
 */
using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.logic.intf.types;
using genrap.reportschema.repository;

namespace genrap.logic.intf.appliers {
/** Pełny opis tego, co w okienku ma być pokazane. */
//@ Immutable
public class RepositoryDoc : schema.runtime.datatypes.ImmObject {

    private readonly ReportRepository _rep;
    private readonly OperationInfo _state;
    private readonly ReposedReportPath _selected;
    private readonly RRepFileState _fileState;
    private readonly RepositoryActionsEnabled _enabled;

    /// <summary>
    /// Does no null checks. create and the setters perform them before calling here.
    /// </summary>
    RepositoryDoc(ReportRepository rep, OperationInfo state, ReposedReportPath selected, 
          RRepFileState fileState, RepositoryActionsEnabled enabled) {
      Hash = 0;
      this._rep = rep;
      this._state = state;
      this._selected = selected;
      this._fileState = fileState;
      this._enabled = enabled;
    }

    static public RepositoryDoc create(ReportRepository rep, OperationInfo state, 
          ReposedReportPath selected, RRepFileState fileState, RepositoryActionsEnabled enabled) {
      // Fails with a schema error at the first null argument, checked in parameter order.
      SchemaException.ensure(rep != null);
      SchemaException.ensure(state != null);
      SchemaException.ensure(selected != null);
      SchemaException.ensure(fileState != null);
      SchemaException.ensure(enabled != null);
      return new RepositoryDoc(rep, state, selected, fileState, enabled);
    }

    /** Wszystkie raporty: zarówno w repozytorium, jak i poza nim. Przynajmniej jeden element. */
    /*@pure@*/ public virtual ReportRepository getRep() {
      return this._rep;
    }

    /** Stan wykonywanej operacji */
    /*@pure@*/ public virtual OperationInfo getState() {
      return this._state;
    }

    /** Aktualnie podświetlony raport */
    /*@pure@*/ public virtual ReposedReportPath getSelected() {
      return this._selected;
    }

    /**
     * Stan pliku z raportami (plik w repozytorium XML, lub pusty raport w programie). Nie-null.
     */
    /*@pure@*/ public virtual RRepFileState getFileState() {
      return this._fileState;
    }

    /** Zestaw możliwych akcji. */
    /*@pure@*/ public virtual RepositoryActionsEnabled getEnabled() {
      return this._enabled;
    }

    /** Pole rep */
    /*@pure@*/ public virtual RepositoryDoc setRep(ReportRepository rep) {
      // Only the replaced field is checked. The other four are copied from this instance as they
      // are.
      SchemaException.ensure(rep != null);
      return new RepositoryDoc(rep, this._state, this._selected, this._fileState, this._enabled);
    }

    /** Pole state */
    /*@pure@*/ public virtual RepositoryDoc setState(OperationInfo state) {
      SchemaException.ensure(state != null);
      return new RepositoryDoc(this._rep, state, this._selected, this._fileState, this._enabled);
    }

    /** Pole selected */
    /*@pure@*/ public virtual RepositoryDoc setSelected(ReposedReportPath selected) {
      SchemaException.ensure(selected != null);
      return new RepositoryDoc(this._rep, this._state, selected, this._fileState, this._enabled);
    }

    /** Pole fileState */
    /*@pure@*/ public virtual RepositoryDoc setFileState(RRepFileState fileState) {
      SchemaException.ensure(fileState != null);
      return new RepositoryDoc(this._rep, this._state, this._selected, fileState, this._enabled);
    }

    /** Pole enabled */
    /*@pure@*/ public virtual RepositoryDoc setEnabled(RepositoryActionsEnabled enabled) {
      SchemaException.ensure(enabled != null);
      return new RepositoryDoc(this._rep, this._state, this._selected, this._fileState, enabled);
    }

    // ===== Equality =====

    public override bool Equals(Object obj) {
      return ((obj is RepositoryDoc) && (this.eq((RepositoryDoc)obj)));
    }

    /** Równość obiektu RepositoryDoc z podanym. */
    /*@pure@*/ public virtual bool eq(RepositoryDoc obj) {
      // Reference identity returns true at once. Otherwise all five field comparisons must hold;
      // they run left to right and stop at the first mismatch.
      return ((obj != null) && ((this == obj) || ((eqRep(this, obj)) && (eqState(this, obj)) && (eqSelected(this, obj)) && (eqFileState(this, obj)) && (eqEnabled(this, obj)))));
    }

    /*@pure@*/ private static bool eqRep(RepositoryDoc o1, RepositoryDoc o2) {
      ReportRepository f1 = o1.getRep();
      ReportRepository f2 = o2.getRep();
      // The null branch treats two null fields as equal. For instances built by create and the
      // setters the fields are non-null, so the field's own eq decides.
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    /*@pure@*/ private static bool eqState(RepositoryDoc o1, RepositoryDoc o2) {
      OperationInfo f1 = o1.getState();
      OperationInfo f2 = o2.getState();
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    /*@pure@*/ private static bool eqSelected(RepositoryDoc o1, RepositoryDoc o2) {
      ReposedReportPath f1 = o1.getSelected();
      ReposedReportPath f2 = o2.getSelected();
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    /*@pure@*/ private static bool eqFileState(RepositoryDoc o1, RepositoryDoc o2) {
      RRepFileState f1 = o1.getFileState();
      RRepFileState f2 = o2.getFileState();
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    /*@pure@*/ private static bool eqEnabled(RepositoryDoc o1, RepositoryDoc o2) {
      RepositoryActionsEnabled f1 = o1.getEnabled();
      RepositoryActionsEnabled f2 = o2.getEnabled();
      return ((f1 == null) ? (f2 == null) : (f1.eq(f2)));
    }

    // ===== Debug printing =====

    public override /*@pure@*/ String ToString() {
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      result.Append("{");
      result.Append("rep=");
      // StringBuilder.Append(Object) appends each field's ToString, and a null field appends
      // nothing.
      result.Append(getRep());
      result.Append(", ");
      result.Append("state=");
      result.Append(getState());
      result.Append(", ");
      result.Append("selected=");
      result.Append(getSelected());
      result.Append(", ");
      result.Append("fileState=");
      result.Append(getFileState());
      result.Append(", ");
      result.Append("enabled=");
      result.Append(getEnabled());
      result.Append("}");
      return result.ToString();
    }

    /** Stała poolowana do obliczania hashcode'ów (poczucie estetyki) */
    const int TYPE_HASH = 1900619118;
    private int Hash = 0;

    public override /*@pure@*/ int GetHashCode() {
      // The hash is computed once and cached in Hash. Each field is dereferenced directly, so this
      // depends on the non-null fields that create and the setters enforce.
      if (Hash == 0) {
        int hash = TYPE_HASH;
        // Each field's hash gets its own fixed offset before being XORed into the running value.
        hash ^= (this._rep.GetHashCode() + 1227387213);
        hash ^= (this._state.GetHashCode() + -1595535039);
        hash ^= (this._selected.GetHashCode() + -307812373);
        hash ^= (this._fileState.GetHashCode() + -563650267);
        hash ^= (this._enabled.GetHashCode() + 281701361);
        // A zero result becomes TYPE_HASH, so the Hash == 0 test above never triggers a second
        // computation.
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
