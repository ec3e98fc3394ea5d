/*
 * Bundles display settings as an immutable value: five boolean switches and two Zoom values, one
 * for the normal view and one for print preview. create checks that both Zoom references are
 * non-null. Each set method returns a new instance with one property replaced and leaves the
 * receiver unchanged. Equality compares all seven properties in declaration order and hands the
 * Zoom ones to Zoom.eq, and GetHashCode combines the same seven into a value cached on first use.
 */
namespace genrap.config;
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
///<summary>
/// Class VisualFlags<br>
///<br>
/// DTO-Object with properties:
/// showSpecialSigns :Type bool Returns O *
/// showTableLines :Type bool Returns O *
/// showAllVariables :Type bool Returns O *
/// showFormulas :Type bool Returns O *
/// zoom :Type <{genrap.config.Zoom}> Returns O *
/// showToolbox :Type bool Returns O *
/// printPreviewZoom :Type <{genrap.config.Zoom}> Returns O *
/// 
/// 
/// </summary>
public class VisualFlags : ImmObject {
    /** Creates context with all properties initialized (if possible).
    * @param showSpecialSigns
    * @param showTableLines
    * @param showAllVariables
    * @param showFormulas
    * @param zoom
    * @param showToolbox
    * @param printPreviewZoom
    */
    public static VisualFlags create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, Zoom zoom, bool showToolbox, Zoom printPreviewZoom){
        // The bool arguments need no check, so only the two Zoom arguments carry a real condition.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(zoom != null);
        SchemaException.ensure(true);
        SchemaException.ensure(printPreviewZoom != null);
        // The argument order matches the constructor's parameter order; zoom and printPreviewZoom
        // share a type, so the compiler would not notice if the two were swapped.
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }

    /** Creates context.
    */
    VisualFlags(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, Zoom zoom, bool showToolbox, Zoom printPreviewZoom){
        // The private constructor assigns fields as given with no checks, so create and the set
        // methods must run the ensure checks first.
        this.showSpecialSigns = showSpecialSigns;
        this.showTableLines = showTableLines;
        this.showAllVariables = showAllVariables;
        this.showFormulas = showFormulas;
        this.zoom = zoom;
        this.showToolbox = showToolbox;
        this.printPreviewZoom = printPreviewZoom;
    }

    /**
    * showSpecialSigns :Type bool Returns O *
        
    */
    public virtual bool getShowSpecialSigns() {
        return showSpecialSigns;
    }
        
    /**
    * showTableLines :Type bool Returns O *
        
    */
    public virtual bool getShowTableLines() {
        return showTableLines;
    }
        
    /**
    * showAllVariables :Type bool Returns O *
        
    */
    public virtual bool getShowAllVariables() {
        return showAllVariables;
    }
        
    /**
    * showFormulas :Type bool Returns O *
        
    */
    public virtual bool getShowFormulas() {
        return showFormulas;
    }
        
    /**
    * zoom :Type <{genrap.config.Zoom}> Returns O *
        
    */
    public virtual Zoom getZoom() {
        return zoom;
    }
        
    /**
    * showToolbox :Type bool Returns O *
        
    */
    public virtual bool getShowToolbox() {
        return showToolbox;
    }
        
    /**
    * printPreviewZoom :Type <{genrap.config.Zoom}> Returns O *
        
    */
    public virtual Zoom getPrintPreviewZoom() {
        return printPreviewZoom;
    }
        
    /// <summary>
    /// Copy-on-write setter: e.g. flags.setShowToolbox(false) returns a new VisualFlags that
    /// matches flags in the other six properties, including the same Zoom references.
    /// </summary>
    public virtual VisualFlags setShowSpecialSigns(bool showSpecialSigns){
        SchemaException.ensure(true);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setShowTableLines(bool showTableLines){
        SchemaException.ensure(true);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setShowAllVariables(bool showAllVariables){
        SchemaException.ensure(true);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setShowFormulas(bool showFormulas){
        SchemaException.ensure(true);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setZoom(Zoom zoom){
        // Keeps create's non-null rule for the replacement zoom, because GetHashCode later calls
        // zoom.GetHashCode without a null test.
        SchemaException.ensure(zoom != null);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setShowToolbox(bool showToolbox){
        SchemaException.ensure(true);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public virtual VisualFlags setPrintPreviewZoom(Zoom printPreviewZoom){
        // Same non-null rule for the print-preview zoom, which GetHashCode also hashes directly.
        SchemaException.ensure(printPreviewZoom != null);
        return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoom);
    }
    public override bool Equals(Object obj){
        // Anything that is not a VisualFlags, including null, gives false; otherwise eq decides.
        if (obj is VisualFlags && eq((VisualFlags) obj))
            return true;
        return false; 
    }
    public virtual bool eq(VisualFlags obj){
        if (obj == null)
            return false;
        if (object.ReferenceEquals(this, obj))
            return true;
        // Each helper compares one property through its getter, and || stops at the first
        // mismatch, so later bool comparisons and Zoom.eq calls run only while everything so far
        // has matched.
        if (!eqShowSpecialSigns(this, obj) ||
            !eqShowTableLines(this, obj) ||
            !eqShowAllVariables(this, obj) ||
            !eqShowFormulas(this, obj) ||
            !eqZoom(this, obj) ||
            !eqShowToolbox(this, obj) ||
            !eqPrintPreviewZoom(this, obj))
            return false;
        return true;
    }
    static bool eqShowSpecialSigns(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getShowSpecialSigns();
        var p2 = o2.getShowSpecialSigns();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqShowTableLines(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getShowTableLines();
        var p2 = o2.getShowTableLines();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqShowAllVariables(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getShowAllVariables();
        var p2 = o2.getShowAllVariables();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqShowFormulas(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getShowFormulas();
        var p2 = o2.getShowFormulas();
        if (p1 != p2)
            return false;
        return true;
    }
    /// <summary>
    /// Two null Zooms count as equal and one null as unequal, so only non-null pairs reach Zoom.eq.
    /// </summary>
    static bool eqZoom(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getZoom();
        var p2 = o2.getZoom();
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }
    static bool eqShowToolbox(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getShowToolbox();
        var p2 = o2.getShowToolbox();
        if (p1 != p2)
            return false;
        return true;
    }
    /// <summary>
    /// Uses the same pattern as eqZoom; the two Zoom properties are compared separately, so equal
    /// main zooms with different preview zooms make the objects unequal.
    /// </summary>
    static bool eqPrintPreviewZoom(VisualFlags o1, VisualFlags o2){
        var p1 = o1.getPrintPreviewZoom();
        var p2 = o2.getPrintPreviewZoom();
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }

    /// <summary>
    /// Debugging string - lists all properties with values<br>
    /// </summary>
    public override string ToString(){
        // Output follows declaration order, e.g. {showSpecialSigns=true, showTableLines=false,
        // ..., zoom=..., showToolbox=true, printPreviewZoom=...}.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("showSpecialSigns=");
        sb.append(getShowSpecialSigns());
        sb.append(", ");
        sb.append("showTableLines=");
        sb.append(getShowTableLines());
        sb.append(", ");
        sb.append("showAllVariables=");
        sb.append(getShowAllVariables());
        sb.append(", ");
        sb.append("showFormulas=");
        sb.append(getShowFormulas());
        sb.append(", ");
        sb.append("zoom=");
        // The cast selects the object overload of append for the Zoom value.
        sb.append((object)getZoom());
        sb.append(", ");
        sb.append("showToolbox=");
        sb.append(getShowToolbox());
        sb.append(", ");
        sb.append("printPreviewZoom=");
        sb.append((object)getPrintPreviewZoom());
        sb.append("}");
        return sb.ToString();
    }
    const int TYPE_HASH = 321890055/*genrap.config.VisualFlags*/;
    /// <summary>
    /// Cache for GetHashCode; 0 marks the hash as not computed yet.
    /// </summary>
    int hash;
    public override int GetHashCode(){
        int h = hash;
        // Computed once; the fields are readonly, so the cached value cannot go stale.
        if (h == 0) {
            h = TYPE_HASH;
            // Each bool contributes one of two distinct constants, so flipping that single flag
            // changes the intermediate XOR.
            h ^= showSpecialSigns ? 1467528714/*true*/ : -1467528715/*false*/;
            h ^= showTableLines ? -1604375554/*true*/ : 1604375553/*false*/;
            h ^= showAllVariables ? -539694653/*true*/ : 539694652/*false*/;
            h ^= showFormulas ? 1189665594/*true*/ : -1189665595/*false*/;
            // Adding a different constant to each Zoom hash before the XOR keeps equal zoom and
            // printPreviewZoom values from cancelling each other, which a plain XOR of the same
            // hash twice would do.
            h ^= zoom.GetHashCode() + -605454045;
            h ^= showToolbox ? -1255576538/*true*/ : 1255576537/*false*/;
            h ^= printPreviewZoom.GetHashCode() + 1556001822;
            // A result of 0 is replaced by TYPE_HASH so the cache is never left at its
            // not-computed value.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Readonly fields back the getters; none of them changes after construction.
    /// </summary>
    readonly bool showSpecialSigns;
    readonly bool showTableLines;
    readonly bool showAllVariables;
    readonly bool showFormulas;
    readonly Zoom zoom;
    readonly bool showToolbox;
    readonly Zoom printPreviewZoom;

}
