/*
 * Bundles an RSQueryParams and an RSQueryValueParams as an immutable pair, both of which must be
 * non-null. create and the two setters check their argument and return a new QParams. Equality
 * uses each part's eq method, and the hash combines both parts once and caches the result.
 */
using genrap.odl.intf.types.query;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class QParams : ImmObject {
    private const int TYPE_HASH = 1256760631;
    /// <summary>
    /// Cached hash, 0 meaning it has not been computed yet.
    /// </summary>
    private int hash;
    private readonly RSQueryParams ents;
    private readonly RSQueryValueParams vals;
    private QParams(RSQueryParams ents, RSQueryValueParams vals) {
        hash = 0;
        this.ents = ents;
        this.vals = vals;
    }
    public static QParams create(RSQueryParams ents, RSQueryValueParams vals) {
        
        // Both parts are rejected when null, so GetHashCode can call GetHashCode on each of them
        // directly.
        SchemaException.ensure(((ents) != null));
        
        SchemaException.ensure(((vals) != null));
        
        return new QParams(ents, vals);
        
    }
    public virtual RSQueryParams getEnts() {
        return ents;
    }
    
    public virtual RSQueryValueParams getVals() {
        return vals;
    }
    
    /// <summary>
    /// Keeps vals and swaps in the new ents in a new instance, which starts with an empty hash
    /// cache.
    /// </summary>
    public virtual QParams setEnts(RSQueryParams ents) {
        
        SchemaException.ensure(((ents) != null));
        
        return new QParams(ents, vals);
        
    }
    
    public virtual QParams setVals(RSQueryValueParams vals) {
        
        SchemaException.ensure(((vals) != null));
        
        return new QParams(ents, vals);
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is QParams) && eq(((QParams)(obj))));
        
    }
    
    public virtual bool eq(QParams obj) {
        
        if ((obj == null)) {
            return false;
        }
        
        if ((this == obj)) {
            return true;
        }
        
        // Ents are compared first; vals are only compared when the ents match.
        return (eqEnts(this, obj) && eqVals(this, obj));
        
    }
    
    private static bool eqEnts(QParams o1, QParams o2) {
        
        RSQueryParams ents1 = o1.getEnts();
        RSQueryParams ents2 = o2.getEnts();
        // Two null parts count as equal and one null as unequal; create and the setters never let
        // a null in.
        if ((ents1 == null)) {
            if (!((ents2 == null))) {
                return false;
            }
        }
        else {
            if (((ents2 == null) || !ents1.eq(ents2))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    private static bool eqVals(QParams o1, QParams o2) {
        
        RSQueryValueParams vals1 = o1.getVals();
        RSQueryValueParams vals2 = o2.getVals();
        if ((vals1 == null)) {
            if (!((vals2 == null))) {
                return false;
            }
        }
        else {
            if (((vals2 == null) || !vals1.eq(vals2))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    public override string ToString() {
        
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("{");
        stringbuffer.append("ents=");
        stringbuffer.append(getEnts());
        stringbuffer.append(", ");
        stringbuffer.append("vals=");
        stringbuffer.append(getVals());
        stringbuffer.append("}");
        
        return stringbuffer.ToString();
        
    }
    
    public override int GetHashCode() {
        
        if ((hash == 0)) {
            
            int i = TYPE_HASH;
            // Each part's hash is shifted by its own fixed offset and XORed into TYPE_HASH.
            i ^= (ents.GetHashCode() + -606080456);
            i ^= (vals.GetHashCode() + -605586750);
            // If the mix is 0, TYPE_HASH is cached instead, so the value is not recomputed on
            // every call.
            hash = ((i != 0) ? i : TYPE_HASH);
            
        }
        
        return hash;
        
    }
    
}
}
