namespace genrap.odl.intf.types.erschema;

using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

/// <summary>
/// Immutable record that names a group by its non-null name.
/// </summary>
public class GroupRef : ImmObject {
    private const int TYPE_HASH = 570993076;
    
    private int hash = 0;
    
    private readonly string groupName;
    
    /// <summary>
    /// argument must be non-null
    /// </summary>
    private GroupRef(string groupName) {
        this.groupName = groupName;
    }
    
    /// <summary>
    /// record constructor
    ///
    /// @param groupName
    ///            string
    /// </summary>
    public static GroupRef create(string groupName) {
        // Rejects null, which makes the null branches in eqGroupName unreachable for instances
        // built by create.
        SchemaException.ensure(((groupName != null) == true));
        return new GroupRef(groupName);
    }
    
    /// <summary>
    /// record getter
    ///
    /// @return string
    /// </summary>
    public virtual string getGroupName() {
        return this.groupName;
    }
    
    /// <summary>
    /// record setter
    ///
    /// @param groupName
    ///            string
    /// @return a new GroupRef with updated groupName
    /// </summary>
    public virtual GroupRef setGroupName(string groupName) {
        // Returns a new instance. The receiver is unchanged.
        SchemaException.ensure(((groupName != null) == true));
        return new GroupRef(groupName);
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
        if ((!(obj is GroupRef) 
                    || !this.eq(((GroupRef)(obj))))) {
            return false;
        }
        return true;
    }
    
    public virtual bool eq(GroupRef obj) {
        if ((obj == null)) {
            return false;
        }
        if ((this == obj)) {
            return true;
        }
        return GroupRef.eqGroupName(this, obj);
    }
    
    private static bool eqGroupName(GroupRef o1, GroupRef o2) {
        string groupName1 = o1.getGroupName();
        string groupName2 = o2.getGroupName();
        if ((groupName1 == null)) {
            if ((groupName2 != null)) {
                return false;
            }
        }
        else if (((groupName2 == null) 
                    || !groupName1.Equals(groupName2))) {
            return false;
        }
        return true;
    }
    
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("groupName=");
        sb.append(this.getGroupName());
        sb.append("}");
        return sb.ToString();
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            int code = TYPE_HASH;
            // Hash is TYPE_HASH XOR (the Java string hash of the name plus a fixed offset). It is
            // cached, and zero is mapped to TYPE_HASH.
            code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.groupName) + -719453606);
            this.hash = ((code != 0) ? code : TYPE_HASH);
        }
        return this.hash;
    }
}
