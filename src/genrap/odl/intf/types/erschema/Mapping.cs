/*
 * Holds either an SQL mapping (variant 0) or an XML mapping (variant 1), always with a non-null
 * value. The create methods wrap an existing mapping record, and the mk methods first build that
 * record from its parts. Readers test isSql or isXml and then call the matching as-method, which
 * fails on the other variant. Equality, the text form and the cached hash all combine the variant
 * with the wrapped value.
 */
namespace genrap.odl.intf.types.erschema;

using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

public class Mapping : ImmObject {
    private const int TYPE_HASH = -1792757586;
    
    private int hash = 0;
    
    /// <summary>
    /// 0 marks an SQLMapping value and 1 an XMLMapping value; every variant check in this class
    /// compares against these two codes.
    /// </summary>
    private readonly int variant;
    
    private readonly object value;
    
    /// <summary>
    /// nested arguments must be non-null
    /// </summary>
    private Mapping(int variant, object value) {
        // Both factory paths go through this constructor, so no Mapping can hold a null value.
        SchemaException.ensure(((value != null) 
                    == true));
        this.variant = variant;
        this.value = value;
    }
    
    /// <summary>
    /// Creates a Mapping value
    ///      <param name="value">
    ///                a SQLMapping
    ///      </param>
    ///
    /// </summary>
    public static Mapping createSql(SQLMapping value) {
        return new Mapping(0, value);
    }
    
    public static Mapping createXml(XMLMapping value) {
        return new Mapping(1, value);
    }
    
    /// <summary>
    /// Builds the SQLMapping from entity, relationship and function mappings and wraps it as the
    /// sql variant in one call.
    /// </summary>
    public static Mapping mkSql(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions) {
        return Mapping.createSql(SQLMapping.create(entities, rels, functions));
    }
    
    /// <summary>
    /// Same as mkSql for the xml variant. The parameter name xmlSchemaOrNull signals that the
    /// schema may be null, and it is passed unchanged to XMLMapping.create.
    /// </summary>
    public static Mapping mkXml(EntitiesAsRels entitiesAsRels, ChangedEntities changedAttributeNames, EntitiesXMLMapping entities, XMLSchema xmlSchemaOrNull) {
        return Mapping.createXml(XMLMapping.create(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull));
    }
    
    /// <summary>
    /// checks if the mapping union has variant Sql</summary>
    public virtual bool isSql() {
        return ((this.variant == 0) 
                    == true);
    }
    
    public virtual SQLMapping asSql() {
        // Reading the SQL side of an xml mapping fails here instead of producing a bad cast.
        SchemaException.ensure(this.isSql());
        return ((SQLMapping)(this.value));
    }
    
    public virtual bool isXml() {
        return ((this.variant == 1) 
                    == true);
    }
    
    public virtual XMLMapping asXml() {
        SchemaException.ensure(this.isXml());
        return ((XMLMapping)(this.value));
    }
    
    /// <summary>
    /// matcher for this union
    /// </summary>
    public virtual void match() {
        if (this.isSql()) {
        }
        else {
            if (this.isXml()) {
            }
            else {
                throw Err.errM(this);
            }
        }
    }
    
    /// <summary>
    /// matcher for this union
    /// </summary>
    public virtual void matchUnpack() {
        // Each branch calls the as-method only for its check and discards the result; a value in
        // neither variant throws through Err.errM.
        if (this.isSql()) {
            this.asSql();
        }
        else {
            if (this.isXml()) {
                this.asXml();
            }
            else {
                throw Err.errM(this);
            }
        }
    }
    
    /// <summary>
    /// The text form wraps the value's own text, for example sql(...) or xml(...), so it follows
    /// the ToString of SQLMapping or XMLMapping.
    /// </summary>
    public override string ToString() {
        if (this.isSql()) {
            return ("sql(" + (this.asSql() + ")"));
        }
        if (this.isXml()) {
            return ("xml(" + (this.asXml() + ")"));
        }
        throw SchemaException.err();
    }
    
    public virtual bool eq(Mapping obj) {
        if ((obj == null)) {
            return false;
        }
        if ((this == obj)) {
            return true;
        }
        // A sql mapping never equals an xml one. For the same variant, the wrapped values' Equals
        // decides.
        if ((this.variant != obj.variant)) {
            return false;
        }
        if ((this.value == null)) {
            return (obj.value == null);
        }
        return ((obj.value != null) 
                    && this.value.Equals(obj.value));
    }
    
    public override bool Equals(object obj) {
        if ((!(obj is Mapping) 
                    || !this.eq(((Mapping)(obj))))) {
            return false;
        }
        return true;
    }
    
    public override int GetHashCode() {
        // Zero means not yet computed. The result is stored once, and a computed zero is replaced
        // with TYPE_HASH so the check above does not repeat the work.
        if ((this.hash == 0)) {
            // The variant part is 0*(-79)+1601 = 1601 for sql and 1*(-78)+1601 = 1523 for xml. It
            // is then XORed with the wrapped mapping's hash, so two mappings with equal values but
            // different variants still start from different bases.
            int code1 = ((this.variant * (this.variant - 79)) 
                        + 1601);
            if ((this.value != null)) {
                int code1_1 = code1;
                object o = this.value;
                code1 = (code1_1 ^ ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode()));
            }
            else {
                code1 = (code1 ^ TYPE_HASH);
            }
            this.hash = ((code1 != 0) ? code1 : TYPE_HASH);
        }
        return this.hash;
    }
}
