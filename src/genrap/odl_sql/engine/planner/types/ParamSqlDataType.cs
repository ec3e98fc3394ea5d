/*
 * Describes a parameter type as an immutable value made of a non-null name, a non-null SqlDataType
 * and a boolean list flag. create and the setters check their arguments with
 * SchemaException.ensure and return new instances. Equality compares the name by string Equals,
 * the type by SqlDataType.eq and the flag directly. The hash mixes all three fields once and
 * caches the result.
 */
using genrap.odl.intf.types.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParamSqlDataType : ImmObject {
    private const int TYPE_HASH = -625841339;
    /// <summary>
    /// Cached hash. 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    private readonly string name;
    private readonly SqlDataType simpleType;
    private readonly bool list;
    private ParamSqlDataType(string name, SqlDataType simpleType, bool list) {
        hash = 0;
        this.name = name;
        this.simpleType = simpleType;
        this.list = list;
    }
    public static ParamSqlDataType create(string name, SqlDataType simpleType, bool list) {
        
        // The name and simpleType must be non-null here and in their setters, which lets
        // GetHashCode hash both fields without null checks.
        SchemaException.ensure(((name) != null));
        
        SchemaException.ensure(((simpleType) != null));
        
        SchemaException.ensure(true);
        
        return new ParamSqlDataType(name, simpleType, list);
        
    }
    public virtual string getName() {
        return name;
    }
    
    public virtual SqlDataType getSimpleType() {
        return simpleType;
    }
    
    public virtual bool getList() {
        return list;
    }
    
    /// <summary>
    /// Copies the other two fields into a new instance; the receiver keeps its old name and its
    /// cached hash.
    /// </summary>
    public virtual ParamSqlDataType setName(string name) {
        
        SchemaException.ensure(((name) != null));
        
        return new ParamSqlDataType(name, simpleType, list);
        
    }
    
    public virtual ParamSqlDataType setSimpleType(SqlDataType simpleType) {
        
        SchemaException.ensure(((simpleType) != null));
        
        return new ParamSqlDataType(name, simpleType, list);
        
    }
    
    public virtual ParamSqlDataType setList(bool list) {
        
        SchemaException.ensure(true);
        
        return new ParamSqlDataType(name, simpleType, list);
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is ParamSqlDataType) && eq(((ParamSqlDataType)(obj))));
        
    }
    
    public virtual bool eq(ParamSqlDataType obj) {
        
        if ((obj == null)) {
            return false;
        }
        
        if ((this == obj)) {
            return true;
        }
        
        // Fields are compared in the order name, type, flag, and the comparison stops at the first
        // mismatch.
        return (((eqName(this, obj) && eqSimpleType(this, obj)) 
                    && eqList(this, obj)));
        
    }
    
    private static bool eqName(ParamSqlDataType o1, ParamSqlDataType o2) {

        string name1 = o1.getName();
        string name2 = o2.getName();
        
        // Two null names count as equal and one null as unequal; instances made by create and
        // setName never hold a null name.
        if ((name1 == null)) {
            if (!((name2 == null))) {
                return false;
            }
        }
        else {
            if (((name2 == null) || !name1.Equals(name2))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    private static bool eqSimpleType(ParamSqlDataType o1, ParamSqlDataType o2) {
        
        SqlDataType type1 = o1.getSimpleType();
        SqlDataType type2 = o2.getSimpleType();
        if ((type1 == null)) {
            if (!((type2 == null))) {
                return false;
            }
        }
        else {
            // Types are compared with SqlDataType.eq, not Equals.
            if (((type2 == null) || !type1.eq(type2))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    private static bool eqList(ParamSqlDataType o1, ParamSqlDataType o2) {
        
        bool list1 = o1.getList();
        bool list2 = o2.getList();
        
        return ((list1 == list2));
        
    }
    
    public override string ToString() {
        
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("{");
        stringbuffer.append("name=");
        stringbuffer.append(getName());
        stringbuffer.append(", ");
        stringbuffer.append("simpleType=");
        stringbuffer.append(getSimpleType());
        stringbuffer.append(", ");
        stringbuffer.append("list=");
        stringbuffer.append(getList());
        stringbuffer.append("}");
        
        return stringbuffer.ToString();
        
    }
    
    public override int GetHashCode() {
        
        if ((hash == 0)) {
            
            int i = TYPE_HASH;
            // The name is hashed with StringImpl.hashCode. Each field adds its own fixed offset
            // before being XORed into the mix.
            i ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
            i ^= (simpleType.GetHashCode() + 768945500);
            i ^= (list ? -605876754 : 605876753);
            // A result of exactly 0 falls back to TYPE_HASH, so the cache field keeps its meaning
            // of not yet computed.
            hash = ((i != 0) ? i : TYPE_HASH);
            
        }
        
        return hash;
        
    }
    
}
}
