namespace genrap.odl.intf.types.erschema;

using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using java.lang;
using java.util;
using schema.runtime.err;

/// <summary>
/// Immutable record of a parameter's name, data type and mode. The setters return new instances.
/// </summary>
public class FunctionParam : ImmObject {
    private const int TYPE_HASH = -1456764043;
    
    /// <summary>
    /// Cached hash, where zero means not computed yet. Computed hashes of zero are stored as
    /// TYPE_HASH.
    /// </summary>
    private int hash = 0;
    
    private readonly string name;
    
    private readonly DataType type;
    
    private readonly Mode mode;
    
    /// <summary>
    /// argument must be non-null
    /// </summary>
    private FunctionParam(string name, DataType type, Mode mode) {
        this.name = name;
        this.type = type;
        this.mode = mode;
    }
    
    /// <summary>
    /// record constructor
    ///
    /// @param name
    ///            string
    /// @param type
    ///            DataType
    /// @param mode
    ///            Mode
    /// </summary>
    public static FunctionParam create(string name, DataType type, Mode mode) {
        // All three fields must be non-null. This is what lets GetHashCode dereference type and
        // mode without null checks.
        SchemaException.ensure((((name != null) 
                        && ((type != null) 
                        && ((mode != null) == true))) 
                    == true));
        return new FunctionParam(name, type, mode);
    }
    
    /// <summary>
    /// record getter
    ///
    /// @return string
    /// </summary>
    public virtual string getName() {
        return this.name;
    }
    
    /// <summary>
    /// record getter
    ///
    /// @return DataType
    /// </summary>
    public virtual DataType getType() {
        return this.type;
    }
    
    /// <summary>
    /// record getter
    ///
    /// @return Mode
    /// </summary>
    public virtual Mode getMode() {
        return this.mode;
    }
    
    /// <summary>
    /// record setter
    ///
    /// @param name
    ///            string
    /// @return a new FunctionParam with updated name
    /// </summary>
    public virtual FunctionParam setName(string name) {
        // Each setter checks the new value for null and copies the other two fields unchanged.
        SchemaException.ensure(((name != null) 
                    == true));
        return new FunctionParam(name, this.type, this.mode);
    }
    
    /// <summary>
    /// record setter
    ///
    /// @param type
    ///            DataType
    /// @return a new FunctionParam with updated type
    /// </summary>
    public virtual FunctionParam setType(DataType type) {
        SchemaException.ensure(((type != null) 
                    == true));
        return new FunctionParam(this.name, type, this.mode);
    }
    
    /// <summary>
    /// record setter
    ///
    /// @param mode
    ///            Mode
    /// @return a new FunctionParam with updated mode
    /// </summary>
    public virtual FunctionParam setMode(Mode mode) {
        SchemaException.ensure(((mode != null) 
                    == true));
        return new FunctionParam(this.name, this.type, mode);
    }
    
    /// <summary>
    /// Compares a specified object with this object.
    ///         <para>
    ///
    ///         Two objects of the same class are considered equal
    ///         whenever they have equal sub-objects (checked with the
    ///         {@code equals()} method defined for them). Two objects
    ///         of a different class are always considered unequal.
    ///         </para>
    ///
    /// </summary>
    /// <param name="obj">
    ///            The object to be compared for equality.
    /// </param>
    public override bool Equals(object obj) {
        if ((!(obj is FunctionParam) 
                    || !this.eq(((FunctionParam)(obj))))) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// equals that works on this immutable type of collections.
    ///      <para>
    ///
    ///      @param obj
    ///                The object to be compared for equality.
    ///      </para>
    ///      <para>
    ///
    ///      <pre>
    ///       alt
    ///         eq: {@code true} whenever this object is considered equal to the specified object <code>obj</code>
    ///      <para>
    ///         _ else : Otherwise
    ///         </para>
    ///
    ///          </pre>
    ///      </para>
    ///      <para>
    ///
    ///      Two objects of the same class are considered equal whenever they contain
    ///      equal elements (checked with the {@link #equals} method defined for
    ///      elements) in the same order. Two objects of a different class are always
    ///      considered unequal.
    ///      </para>
    ///
    /// </summary>
    public virtual bool eq(FunctionParam obj) {
        if ((obj == null)) {
            return false;
        }
        if ((this == obj)) {
            return true;
        }
        // Short-circuits in order: name first, then type, then mode.
        if (!FunctionParam.eqName(this, obj) || !FunctionParam.eqType(this, obj) || !FunctionParam.eqMode(this, obj)) {
            return false;
        }
        return true;
    }
    
    private static bool eqName(FunctionParam o1, FunctionParam o2) {
        string name1 = o1.getName();
        string name2 = o2.getName();
        // The null branches here can only be reached if a FunctionParam was built without create,
        // because create rejects null fields.
        if ((name1 == null)) {
            if ((name2 != null)) {
                return false;
            }
        }
        else if (((name2 == null) 
                    || !name1.Equals(name2))) {
            return false;
        }
        return true;
    }
    
    private static bool eqType(FunctionParam o1, FunctionParam o2) {
        DataType type1 = o1.getType();
        DataType type2 = o2.getType();
        if ((type1 == null)) {
            if ((type2 != null)) {
                return false;
            }
        }
        else if (((type2 == null) 
                    || !type1.eq(type2))) {
            return false;
        }
        return true;
    }
    
    private static bool eqMode(FunctionParam o1, FunctionParam o2) {
        Mode mode1 = o1.getMode();
        Mode mode2 = o2.getMode();
        if ((mode1 == null)) {
            if ((mode2 != null)) {
                return false;
            }
        }
        else if (((mode2 == null) 
                    || !mode1.eq(mode2))) {
            return false;
        }
        return true;
    }
    
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("name=");
        sb.append(this.getName());
        sb.append(", ");
        sb.append("type=");
        sb.append(this.getType());
        sb.append(", ");
        sb.append("mode=");
        sb.append(this.getMode());
        sb.append("}");
        return sb.ToString();
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            // Each field hash is offset by its own constant before the XOR. Without the offsets,
            // fields with the same hash would cancel each other out.
            int code = TYPE_HASH;
            // Uses the Java string hash for the name so the result does not depend on .NET string
            // hashing.
            code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
            code ^= (this.type.GetHashCode() + -605623158);
            code ^= (this.mode.GetHashCode() + -605841677);
            // Zero is reserved as the "not computed yet" marker for the cache.
            this.hash = ((code != 0) ? code : TYPE_HASH);
        }
        return this.hash;
    }
}
