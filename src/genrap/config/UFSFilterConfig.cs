/*
 * Holds an immutable set of four filter settings: two flags, a UFSGroupsToFilter and a
 * SearchNames. Instances come only from create or from the set methods. create and the two object
 * setters check that groups and searchNames are non-null, and every setter returns a new object
 * instead of changing this one. Equality compares all four properties, and the hash is computed
 * once and cached in a field.
 */
namespace genrap.config;
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
///<summary>
/// Class UFSFilterConfig<br>
///<br>
/// DTO-Object with properties:
/// caseSensitive :Type bool Returns O *
/// groups :Type <{genrap.config.UFSGroupsToFilter}> Returns O *
/// searchNames :Type <{genrap.config.SearchNames}> Returns O *
/// prefixMode :Type bool Returns O *
/// 
/// 
/// </summary>
public class UFSFilterConfig : ImmObject {
    /** Creates context with all properties initialized (if possible).
    * @param caseSensitive
    * @param groups
    * @param searchNames
    * @param prefixMode
    */
    public static UFSFilterConfig create(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode){
        // Only groups and searchNames get a real condition; the two bool arguments have nothing to
        // check, so their slots pass a constant true.
        SchemaException.ensure(true);
        SchemaException.ensure(groups != null);
        SchemaException.ensure(searchNames != null);
        SchemaException.ensure(true);
        return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
    }

    /** Creates context.
    */
    UFSFilterConfig(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode){
        // The constructor has no access modifier, so it is private in C#; it stores the arguments
        // as given and relies on create and the setters to run the ensure checks first.
        this.caseSensitive = caseSensitive;
        this.groups = groups;
        this.searchNames = searchNames;
        this.prefixMode = prefixMode;
    }

    /**
    * caseSensitive :Type bool Returns O *
        
    */
    public virtual bool getCaseSensitive() {
        return caseSensitive;
    }
        
    /**
    * groups :Type <{genrap.config.UFSGroupsToFilter}> Returns O *
        
    */
    public virtual UFSGroupsToFilter getGroups() {
        return groups;
    }
        
    /**
    * searchNames :Type <{genrap.config.SearchNames}> Returns O *
        
    */
    public virtual SearchNames getSearchNames() {
        return searchNames;
    }
        
    /**
    * prefixMode :Type bool Returns O *
        
    */
    public virtual bool getPrefixMode() {
        return prefixMode;
    }
        
    /// <summary>
    /// Each setter returns a fresh copy with one property replaced and leaves this instance
    /// untouched; e.g. c.setPrefixMode(true) yields a new config whose other three properties are
    /// the same references as c's.
    /// </summary>
    public virtual UFSFilterConfig setCaseSensitive(bool caseSensitive){
        SchemaException.ensure(true);
        return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
    }
    public virtual UFSFilterConfig setGroups(UFSGroupsToFilter groups){
        // Applies the non-null rule from create to the replacement value, which GetHashCode later
        // depends on.
        SchemaException.ensure(groups != null);
        return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
    }
    public virtual UFSFilterConfig setSearchNames(SearchNames searchNames){
        SchemaException.ensure(searchNames != null);
        return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
    }
    public virtual UFSFilterConfig setPrefixMode(bool prefixMode){
        SchemaException.ensure(true);
        return new UFSFilterConfig(caseSensitive, groups, searchNames, prefixMode);
    }
    /// <summary>
    /// Accepts only UFSFilterConfig instances, subclasses included, and defers to eq; null or any
    /// other type gives false.
    /// </summary>
    public override bool Equals(Object obj){
        if (obj is UFSFilterConfig && eq((UFSFilterConfig) obj))
            return true;
        return false; 
    }
    public virtual bool eq(UFSFilterConfig obj){
        if (obj == null)
            return false;
        // A same-instance call returns at once; otherwise the property helpers run in order, and
        // the first mismatch stops the chain.
        if (object.ReferenceEquals(this, obj))
            return true;
        if (!eqCaseSensitive(this, obj) ||
            !eqGroups(this, obj) ||
            !eqSearchNames(this, obj) ||
            !eqPrefixMode(this, obj))
            return false;
        return true;
    }
    static bool eqCaseSensitive(UFSFilterConfig o1, UFSFilterConfig o2){
        var p1 = o1.getCaseSensitive();
        var p2 = o2.getCaseSensitive();
        if (p1 != p2)
            return false;
        return true;
    }
    static bool eqGroups(UFSFilterConfig o1, UFSFilterConfig o2){
        var p1 = o1.getGroups();
        var p2 = o2.getGroups();
        // Two nulls count as equal and one null as unequal, so only non-null pairs reach
        // UFSGroupsToFilter.eq.
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }
    static bool eqSearchNames(UFSFilterConfig o1, UFSFilterConfig o2){
        var p1 = o1.getSearchNames();
        var p2 = o2.getSearchNames();
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }
    static bool eqPrefixMode(UFSFilterConfig o1, UFSFilterConfig o2){
        var p1 = o1.getPrefixMode();
        var p2 = o2.getPrefixMode();
        if (p1 != p2)
            return false;
        return true;
    }

    /// <summary>
    /// Debugging string - lists all properties with values<br>
    /// </summary>
    public override string ToString(){
        // Produces text such as {caseSensitive=true, groups=..., searchNames=...,
        // prefixMode=false}, with the nested objects rendered by the object overload of append.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("caseSensitive=");
        sb.append(getCaseSensitive());
        sb.append(", ");
        sb.append("groups=");
        sb.append((object)getGroups());
        sb.append(", ");
        sb.append("searchNames=");
        sb.append((object)getSearchNames());
        sb.append(", ");
        sb.append("prefixMode=");
        sb.append(getPrefixMode());
        sb.append("}");
        return sb.ToString();
    }
    const int TYPE_HASH = 1515887068/*genrap.config.UFSFilterConfig*/;
    /// <summary>
    /// Cache for GetHashCode; 0 means the hash has not been computed yet.
    /// </summary>
    int hash;
    public override int GetHashCode(){
        int h = hash;
        // Computed on the first call only; because every field is readonly, the cached value
        // cannot go stale.
        if (h == 0) {
            h = TYPE_HASH;
            h ^= caseSensitive ? 1295787510/*true*/ : -1295787511/*false*/;
            // Calls GetHashCode on groups and searchNames without a null test, relying on the
            // non-null checks in create and the setters.
            h ^= groups.GetHashCode() + 1733042980;
            h ^= searchNames.GetHashCode() + -1059138768;
            h ^= prefixMode ? 860022949/*true*/ : -860022950/*false*/;
            // If the XOR cancels to 0, TYPE_HASH is stored instead, so the cache never holds the
            // not-computed marker and the work is not repeated on each call.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    readonly bool caseSensitive;
    readonly UFSGroupsToFilter groups;
    readonly SearchNames searchNames;
    readonly bool prefixMode;

}
