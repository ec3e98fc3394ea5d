/*
 * Holds an immutable snapshot of a chart dialog: its inputs plus four validity flags, one per
 * step. Instances come from create or from the set* methods, and each of those builds a new object
 * with one field replaced, so an existing state never changes apart from its hash cache. Equals,
 * eq and GetHashCode all read the same five fields, so states that compare equal also hash alike.
 */
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types {
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
public class ChartDialogState : ImmObject {

    
    /// <summary>
    /// Seed for the hash mix. It is also the value stored when the mix comes out to zero, because
    /// zero in hash means "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 911999371;

    /// <summary>
    /// Lazy hash cache, where 0 marks it unset. It is written on the first GetHashCode call and is
    /// the only field that changes after construction.
    /// </summary>
    private int hash = 0;
    private readonly ChartInputs inputs;
    private readonly bool mainStepValid;
    private readonly bool formattingStepValid;
    private readonly bool dataStepValid;
    private readonly bool condSelStepValid;

    /// <summary>
    /// Private, so callers go through create or a set* method, and those check that inputs is not
    /// null.
    /// </summary>
    private ChartDialogState(ChartInputs inputs, bool mainStepValid, bool formattingStepValid, bool dataStepValid, bool condSelStepValid) {
	    this.inputs = inputs;
	    this.mainStepValid = mainStepValid;
	    this.formattingStepValid = formattingStepValid;
	    this.dataStepValid = dataStepValid;
	    this.condSelStepValid = condSelStepValid;
    }

    /// <summary>
    /// Factory. inputs must be non-null because GetHashCode calls inputs.GetHashCode() with no null
    /// test.
    /// </summary>
    public static ChartDialogState create(ChartInputs inputs, bool mainStepValid, bool formattingStepValid, bool dataStepValid, bool condSelStepValid) {
	SchemaException.ensure(inputs != null);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	SchemaException.ensure(true);
	return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    public virtual ChartInputs getInputs() {
	    return inputs;
    }

    public virtual bool getMainStepValid() {
	    return mainStepValid;
    }

    public virtual bool getFormattingStepValid() {
	    return formattingStepValid;
    }

    public virtual bool getDataStepValid() {
	    return dataStepValid;
    }

    public virtual bool getCondSelStepValid() {
	    return condSelStepValid;
    }

    /// <summary>
    /// Returns a copy with new inputs and leaves this instance untouched, under the same non-null
    /// rule as create. The copy starts with hash 0 and computes its own.
    /// </summary>
    public virtual ChartDialogState setInputs(ChartInputs inputs) {
	    SchemaException.ensure(inputs != null);
	    return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    /// <summary>
    /// Like the other flag setters, this rebuilds the whole state with one flag changed, so callers
    /// must keep the returned object; ignoring it discards the change.
    /// </summary>
    public virtual ChartDialogState setMainStepValid(bool mainStepValid) {
	    SchemaException.ensure(true);
	    return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    public virtual ChartDialogState setFormattingStepValid(bool formattingStepValid) {
	    SchemaException.ensure(true);
	    return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    public virtual ChartDialogState setDataStepValid(bool dataStepValid) {
	    SchemaException.ensure(true);
	    return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    public virtual ChartDialogState setCondSelStepValid(bool condSelStepValid) {
	    SchemaException.ensure(true);
	    return new ChartDialogState(inputs, mainStepValid, formattingStepValid, dataStepValid, condSelStepValid);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Quality", "RS0061:Do not override equals method", Justification = "Generated code")]
    public override bool Equals(object obj) {
        // The type test also admits subclasses. Anything else, including null, is unequal before
        // eq is reached.
        return (obj is ChartDialogState) && eq((ChartDialogState)obj);
    }

    
    /// <summary>
    /// Compares field by field and stops at the first difference. A reference match returns true
    /// without reading any field.
    /// </summary>
    public virtual bool eq(ChartDialogState obj) {
        if (obj == null) {
            return false;
        }
        if (ReferenceEquals(this, obj)) {
            return true;
        }
        if (!eqInputs(this, obj)) {
            return false;
        }
        if (!eqMainStepValid(this, obj)) {
            return false;
        }
        if (!eqFormattingStepValid(this, obj)) {
            return false;
        }
        if (!eqDataStepValid(this, obj)) {
            return false;
        }
        if (!eqCondSelStepValid(this, obj)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Two null inputs count as equal and one null is unequal. Otherwise ChartInputs.eq decides, so
    /// equality goes by value, not identity.
    /// </summary>
    private static bool eqInputs(ChartDialogState o1, ChartDialogState o2) {
        ChartInputs l1 = o1.getInputs();
        ChartInputs l2 = o2.getInputs();
        if (l1 == null) {
            if (l2 != null) {
                return false;
            }
        } else if (l2 == null || !l1.eq(l2)) {
            return false;
        }
        return true;
    }
    private static bool eqMainStepValid(ChartDialogState o1, ChartDialogState o2) {
        bool v1 = o1.getMainStepValid();
        bool v2 = o2.getMainStepValid();
        if (!(v1 == v2)) {
            return false;
        }
        return true;
    }
    private static bool eqFormattingStepValid(ChartDialogState o1, ChartDialogState o2) {
        bool v1 = o1.getFormattingStepValid();
        bool v2 = o2.getFormattingStepValid();
        if (!(v1 == v2)) {
            return false;
        }
        return true;
    }
    private static bool eqDataStepValid(ChartDialogState o1, ChartDialogState o2) {
        bool v1 = o1.getDataStepValid();
        bool v2 = o2.getDataStepValid();
        if (!(v1 == v2)) {
            return false;
        }
        return true;
    }
    private static bool eqCondSelStepValid(ChartDialogState o1, ChartDialogState o2) {
        bool v1 = o1.getCondSelStepValid();
        bool v2 = o2.getCondSelStepValid();
        if (!(v1 == v2)) {
            return false;
        }
        return true;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "Generated code")]
    public override string ToString() {
        // Produces text such as {inputs=<inputs text>, mainStepValid=true,
        // formattingStepValid=false, dataStepValid=true, condSelStepValid=false}, with inputs
        // rendered by its own ToString.
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("inputs=");
        sb.Append(getInputs());
        sb.Append(", ");
        sb.Append("mainStepValid=");
        sb.Append(getMainStepValid() ? "true" : "false");
        sb.Append(", ");
        sb.Append("formattingStepValid=");
        sb.Append(getFormattingStepValid() ? "true" : "false");
        sb.Append(", ");
        sb.Append("dataStepValid=");
        sb.Append(getDataStepValid() ? "true" : "false");
        sb.Append(", ");
        sb.Append("condSelStepValid=");
        sb.Append(getCondSelStepValid() ? "true" : "false");
        sb.Append("}");
        return sb.ToString();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Quality", "RS0060:Do not override GetHashCode", Justification = "Generated code")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code")]
    public override int GetHashCode() {
        // The hash is computed only on the first call; later calls return the cached value.
        if (hash == 0) {
            int result = TYPE_HASH;
	    result = result ^ (inputs.GetHashCode() + 1786637113);
	    // Each flag's true constant is the bitwise complement of its false constant (~1746464888
	    // is -1746464889), so flipping one flag flips every bit of its contribution.
	    result = result ^ (mainStepValid ? -1746464889 : 1746464888);
	    result = result ^ (formattingStepValid ? -1742111909 : 1742111908);
	    result = result ^ (dataStepValid ? 862241974 : -862241975);
	    result = result ^ (condSelStepValid ? 1927997160 : -1927997161);
            // A mix of 0 would leave the cache looking unset and force a recomputation on every
            // call, so TYPE_HASH 911999371 is stored instead.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }



}
}
