/*
 * Keeps three strings, named as a chart title and two series labels, as one immutable value. All
 * three are required: create and each setter pass the null test to SchemaException.ensure before
 * building a new instance. The strings are compared with StringImpl.equals and hashed with
 * StringImpl.hashCode, so eq and GetHashCode agree. The hash is cached after first use.
 */
namespace genrap.logic.intf.types {

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BenfordTexts : schema.runtime.datatypes.ImmObject
{
    
    /// <summary>
    /// Fields are stored as given; the null checks happen in create and the setters before this
    /// runs.
    /// </summary>
    private BenfordTexts(String _chartTitle, String _benfordSerieLabel, String _realSerieLabel) {
        hash = 0;
        chartTitle = _chartTitle;
        benfordSerieLabel = _benfordSerieLabel;
        realSerieLabel = _realSerieLabel;
    }
    
    /// <summary>
    /// Only null is tested, so an empty string passes and is kept as is.
    /// </summary>
    public static BenfordTexts create(String chartTitle, String benfordSerieLabel, String realSerieLabel) {
        schema.runtime.err.SchemaException.ensure((chartTitle != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((benfordSerieLabel != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((realSerieLabel != null ? 1 : 0) != 0);
        return new BenfordTexts(chartTitle, benfordSerieLabel, realSerieLabel);
    }
    
    public virtual String getChartTitle() {
        return this.chartTitle;
    }
    
    public virtual String getBenfordSerieLabel() {
        return this.benfordSerieLabel;
    }
    
    public virtual String getRealSerieLabel() {
        return this.realSerieLabel;
    }
    
    /// <summary>
    /// Returns a copy with only the title replaced after the same null check; the other two setters
    /// mirror this for their labels.
    /// </summary>
    public virtual BenfordTexts setChartTitle(String chartTitle) {
        schema.runtime.err.SchemaException.ensure((chartTitle != null ? 1 : 0) != 0);
        return new BenfordTexts(chartTitle, benfordSerieLabel, realSerieLabel);
    }
    
    public virtual BenfordTexts setBenfordSerieLabel(String benfordSerieLabel) {
        schema.runtime.err.SchemaException.ensure((benfordSerieLabel != null ? 1 : 0) != 0);
        return new BenfordTexts(chartTitle, benfordSerieLabel, realSerieLabel);
    }
    
    public virtual BenfordTexts setRealSerieLabel(String realSerieLabel) {
        schema.runtime.err.SchemaException.ensure((realSerieLabel != null ? 1 : 0) != 0);
        return new BenfordTexts(chartTitle, benfordSerieLabel, realSerieLabel);
    }
    
    public override bool Equals(Object obj) {
        return (obj is BenfordTexts && eq((BenfordTexts)obj) ? 1 : 0) != 0;
    }
    
    public virtual bool eq(BenfordTexts obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // After the null and same-reference shortcuts, the three strings are compared in order,
        // stopping at the first that differs.
        return (eqChartTitle(this, obj) && eqBenfordSerieLabel(this, obj) && eqRealSerieLabel(this, obj) ? 1 : 0) != 0;
    }
    
    private static bool eqChartTitle(BenfordTexts o1, BenfordTexts o2) {
        String e1 = o1.getChartTitle();
        String e2 = o2.getChartTitle();
        // The null branches mirror the other value types; non-null strings are compared with
        // StringImpl.equals rather than by reference.
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && com.ms.vjsharp.lang.StringImpl.equals(e1, e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqBenfordSerieLabel(BenfordTexts o1, BenfordTexts o2) {
        String e1 = o1.getBenfordSerieLabel();
        String e2 = o2.getBenfordSerieLabel();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && com.ms.vjsharp.lang.StringImpl.equals(e1, e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqRealSerieLabel(BenfordTexts o1, BenfordTexts o2) {
        String e1 = o1.getRealSerieLabel();
        String e2 = o2.getRealSerieLabel();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && com.ms.vjsharp.lang.StringImpl.equals(e1, e2) ? 1 : 0)) != 0;
    }
    
    /// <summary>
    /// Produces {chartTitle=..., benfordSerieLabel=..., realSerieLabel=...} from the getters.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("chartTitle=");
        buf.append(getChartTitle());
        buf.append(", ");
        buf.append("benfordSerieLabel=");
        buf.append(getBenfordSerieLabel());
        buf.append(", ");
        buf.append("realSerieLabel=");
        buf.append(getRealSerieLabel());
        buf.append("}");
        return buf.ToString();
    }
    
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            // Each string hash gets its own offset before the XOR, so two equal labels in
            // different slots do not cancel each other out.
            h ^= (int)((com.ms.vjsharp.lang.StringImpl.hashCode(chartTitle) + -319244694) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(benfordSerieLabel) + -1651353618) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(realSerieLabel) + 1569860710));
            // A mix of 0 is replaced by TYPE_HASH, so the stored hash is never 0 and is reused on
            // later calls.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    /// <summary>
    /// Returns a shallow copy that shares the same three strings and the cached hash.
    /// </summary>
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    private const int TYPE_HASH = 225895648;

    /// <summary>
    /// Zero until the first GetHashCode call stores a non-zero value.
    /// </summary>
    private int hash;

	private readonly String chartTitle;

	private readonly String benfordSerieLabel;

	private readonly String realSerieLabel;
    
} // end BenfordTexts

} // end of namespace genrap.logic.intf.types
