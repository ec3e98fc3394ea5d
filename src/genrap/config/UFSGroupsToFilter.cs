/*
 * Holds four independent boolean switches as an immutable value. create and each set method build
 * a new instance through the private constructor, so a change yields a copy and the original stays
 * as it was. eq compares the four flags one by one, Equals routes any object through it, and
 * GetHashCode folds every flag into a cached hash.
 */
namespace genrap.config;
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
///<summary>
/// Class UFSGroupsToFilter<br>
///<br>
/// DTO-Object with properties:
/// filterEnts :Type bool Returns O *
/// filterAttrs :Type bool Returns O *
/// filterRels :Type bool Returns O *
/// filterFuncs :Type bool Returns O *
/// 
/// 
/// </summary>
public class UFSGroupsToFilter : ImmObject {
    /** Creates context with all properties initialized (if possible).
    * @param filterEnts
    * @param filterAttrs
    * @param filterRels
    * @param filterFuncs
    */
    public static UFSGroupsToFilter create(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs){
        // All four arguments are plain bools, so every check here is a constant true and any
        // combination of flags is accepted.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
    }

    /** Creates context.
    */
    UFSGroupsToFilter(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs){
        // The constructor is private, so instances are made only by create and the set methods.
        this.filterEnts = filterEnts;
        this.filterAttrs = filterAttrs;
        this.filterRels = filterRels;
        this.filterFuncs = filterFuncs;
    }

    /**
    * filterEnts :Type bool Returns O *
        
    */
    public virtual bool getFilterEnts() {
        return filterEnts;
    }
        
    /**
    * filterAttrs :Type bool Returns O *
        
    */
    public virtual bool getFilterAttrs() {
        return filterAttrs;
    }
        
    /**
    * filterRels :Type bool Returns O *
        
    */
    public virtual bool getFilterRels() {
        return filterRels;
    }
        
    /**
    * filterFuncs :Type bool Returns O *
        
    */
    public virtual bool getFilterFuncs() {
        return filterFuncs;
    }
        
    /// <summary>
    /// Returns a copy with filterEnts replaced; e.g.
    /// create(false,false,false,false).setFilterEnts(true) gives filterEnts=true with the other
    /// three false, while the receiver keeps all four false.
    /// </summary>
    public virtual UFSGroupsToFilter setFilterEnts(bool filterEnts){
        SchemaException.ensure(true);
        return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
    }
    public virtual UFSGroupsToFilter setFilterAttrs(bool filterAttrs){
        SchemaException.ensure(true);
        return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
    }
    public virtual UFSGroupsToFilter setFilterRels(bool filterRels){
        SchemaException.ensure(true);
        return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
    }
    public virtual UFSGroupsToFilter setFilterFuncs(bool filterFuncs){
        SchemaException.ensure(true);
        return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
    }
    public override bool Equals(Object obj){
        // The type test also rejects null, so Equals(null) is false without reaching eq.
        if (obj is UFSGroupsToFilter && eq((UFSGroupsToFilter) obj))
            return true;
        return false; 
    }
    public virtual bool eq(UFSGroupsToFilter obj){
        if (obj == null)
            return false;
        if (object.ReferenceEquals(this, obj))
            return true;
        // The helpers run in declaration order, and the first differing flag ends the comparison.
        if (!eqFilterEnts(this, obj) ||
            !eqFilterAttrs(this, obj) ||
            !eqFilterRels(this, obj) ||
            !eqFilterFuncs(this, obj))
            return false;
        return true;
    }
    /// <summary>
    /// Each helper reads both objects through the virtual getters rather than the fields, so an
    /// overriding getter takes part in equality.
    /// </summary>
    static bool eqFilterEnts(UFSGroupsToFilter o1, UFSGroupsToFilter o2){
        var p1 = o1.getFilterEnts();
        var p2 = o2.getFilterEnts();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqFilterAttrs(UFSGroupsToFilter o1, UFSGroupsToFilter o2){
        var p1 = o1.getFilterAttrs();
        var p2 = o2.getFilterAttrs();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqFilterRels(UFSGroupsToFilter o1, UFSGroupsToFilter o2){
        var p1 = o1.getFilterRels();
        var p2 = o2.getFilterRels();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqFilterFuncs(UFSGroupsToFilter o1, UFSGroupsToFilter o2){
        var p1 = o1.getFilterFuncs();
        var p2 = o2.getFilterFuncs();
        if (p1 != p2)
            return false;
        return true;
    }

    /// <summary>
    /// Debugging string - lists all properties with values<br>
    /// </summary>
    public override string ToString(){
        // Renders all four flags in a fixed order, e.g. {filterEnts=true, filterAttrs=false,
        // filterRels=false, filterFuncs=true}.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("filterEnts=");
        sb.append(getFilterEnts());
        sb.append(", ");
        sb.append("filterAttrs=");
        sb.append(getFilterAttrs());
        sb.append(", ");
        sb.append("filterRels=");
        sb.append(getFilterRels());
        sb.append(", ");
        sb.append("filterFuncs=");
        sb.append(getFilterFuncs());
        sb.append("}");
        return sb.ToString();
    }
    const int TYPE_HASH = -740784055/*genrap.config.UFSGroupsToFilter*/;
    /// <summary>
    /// Cache for GetHashCode; 0 marks the hash as not computed yet.
    /// </summary>
    int hash;
    public override int GetHashCode(){
        int h = hash;
        if (h == 0) {
            h = TYPE_HASH;
            // For each flag the true and false constants differ, so flipping any single flag
            // changes the XOR result; with no object fields, no null handling is needed.
            h ^= filterEnts ? 647002576/*true*/ : -647002577/*false*/;
            h ^= filterAttrs ? -1421271878/*true*/ : 1421271877/*false*/;
            h ^= filterRels ? 647380962/*true*/ : -647380963/*false*/;
            h ^= filterFuncs ? -1416630713/*true*/ : 1416630712/*false*/;
            // A result of 0 is replaced by TYPE_HASH so the cache is never left at its
            // not-computed value.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    readonly bool filterEnts;
    readonly bool filterAttrs;
    readonly bool filterRels;
    readonly bool filterFuncs;

}
