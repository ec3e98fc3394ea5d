/*
 * Pairs a DataSourceKind with a selected flag as an immutable value. create and both setters
 * require a non-null kind and return new instances instead of changing the receiver. eq compares
 * the kind through DataSourceKind.eq and the flag directly. GetHashCode caches an XOR of a seed
 * and one term per field.
 */
namespace genrap.ui.appLogic.mgrs.types {
using ocean;
using java = java;
using schema = schema;
using ocean = ocean;

using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceRBSelection : schema.runtime.datatypes.ImmObject{
    
    private const int TYPE_HASH = 1743302551;
    
    /// <summary>
    /// Zero means not yet computed.
    /// </summary>
    private int hash = 0;

    private readonly DataSourceKind kind;

    private readonly bool selected;

    /// <summary>
    /// Private, so the non-null kind rule in create and setKind holds for every instance.
    /// </summary>
    private DataSourceRBSelection(DataSourceKind kind, bool selected) : base() {
        this.kind = kind;
        this.selected = selected;
    }

    public static DataSourceRBSelection create(DataSourceKind kind, bool selected) {
        schema.runtime.err.SchemaException.ensure(kind != null);
        // The bool field cannot be null, so there is nothing to check for it.
        schema.runtime.err.SchemaException.ensure(true);
        return new DataSourceRBSelection(kind, selected);
    }

    public virtual DataSourceKind getKind() {
        return kind;
    }

    public virtual bool getSelected() {
        return selected;
    }

    /// <summary>
    /// Returns a copy with the kind replaced and selected carried over.
    /// </summary>
    public virtual DataSourceRBSelection setKind(DataSourceKind kind) {
        schema.runtime.err.SchemaException.ensure(kind != null);
        return new DataSourceRBSelection(kind, selected);
    }

    public virtual DataSourceRBSelection setSelected(bool selected) {
        schema.runtime.err.SchemaException.ensure(true);
        return new DataSourceRBSelection(kind, selected);
    }

    public override bool Equals(object obj) {
        if (obj as DataSourceRBSelection == null || !eq((DataSourceRBSelection)obj)) {
            return false;
        }
        else {
            return true;
        }
    }

    public virtual bool eq(DataSourceRBSelection obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Both fields must match, and kind is compared first.
        if (eqKind(this, obj) && eqSelected(this, obj)) {
            return true;
        }
        return false;
    }

    private static bool eqKind(DataSourceRBSelection o1, DataSourceRBSelection o2) {
        DataSourceKind v1 = o1.getKind();
        DataSourceKind v2 = o2.getKind();
        // Delegates to DataSourceKind.eq. The null handling is symmetric even though kind is
        // non-null by construction.
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        }
        else {
            return false;
        }
    }

    private static bool eqSelected(DataSourceRBSelection o1, DataSourceRBSelection o2) {
        bool v1 = o1.getSelected();
        bool v2 = o2.getSelected();
        if (v1 == v2) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Renders as {kind=K, selected=true}, using the kind's own ToString.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer result = new java.lang.StringBuffer();
        result.append("{");
        result.append("kind").append("=").append(getKind());
        result.append(", ");
        result.append("selected").append("=").append(getSelected());
        result.append("}");
        return result.ToString();
    }

    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Dereferences kind without a check, relying on the non-null rule enforced at
            // construction.
            result ^= kind.GetHashCode() + -605906716;
            // True and false give different constants, so flipping the flag changes the hash.
            result ^= selected ? -307812373 : 307812372;
            // Zero is replaced by TYPE_HASH to keep the cache marker meaningful.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /** @attribute com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") */
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
