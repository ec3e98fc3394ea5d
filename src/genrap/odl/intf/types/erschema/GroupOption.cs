/*
 * Holds either no group (variant 0) or a reference to a group (variant 1, with a non-null GroupRef
 * as its value). Callers test the variant with isNone or isGroup before calling asGroup, which
 * rejects the wrong variant. Equality compares the variant and then the value. The hash is
 * computed on first use and kept in a field.
 */
namespace genrap.odl.intf.types.erschema;

using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

public class GroupOption : ImmObject {
    private const int TYPE_HASH = -1985939532;
    
    private int hash = 0;
    
    /// <summary>
    /// Every none option is this one instance, and its value is null. Only the group variant goes
    /// through the constructor that takes a value.
    /// </summary>
    private static readonly GroupOption CONST_NONE = new GroupOption(0);
    
    private readonly int variant;
    
    private readonly object value;
    
    private GroupOption(int variant) {
        this.variant = variant;
        this.value = null;
    }
    
    /// <summary>
    /// Every group option passes through here, so an option built by createGroup always has a
    /// non-null value and null is rejected at creation.
    /// </summary>
    private GroupOption(int variant, object value) {
        SchemaException.ensure(((value != null) 
                    == true));
        this.variant = variant;
        this.value = value;
    }
    
    public static GroupOption createNone() {
        return CONST_NONE;
    }
    
    public static GroupOption createGroup(GroupRef value) {
        return new GroupOption(1, value);
    }
    
    /// <summary>
    /// Wraps a bare name in one step; GroupRef.create rejects a null name before the option is
    /// built.
    /// </summary>
    public static GroupOption mkGroup(string groupName) {
        return GroupOption.createGroup(GroupRef.create(groupName));
    }

    public virtual bool isNone() {
        return ((this.variant == 0) 
                    == true);
    }
    
    public virtual bool isGroup() {
        return ((this.variant == 1) 
                    == true);
    }
    
    public virtual GroupRef asGroup() {
        // Calling this on the none variant fails the check instead of returning null.
        SchemaException.ensure(this.isGroup());
        return ((GroupRef)(this.value));
    }
    
    public virtual void match() {
        if (this.isNone()) {
        }
        else {
            if (this.isGroup()) {
            }
            else {
                throw Err.errM(this);
            }
        }
    }
    
    public virtual void matchUnpack() {
        if (this.isNone()) {
        }
        else {
            if (this.isGroup()) {
                // The result is discarded, so this branch only confirms that the value can be read
                // as a GroupRef.
                this.asGroup();
            }
            else {
                throw Err.errM(this);
            }
        }
    }
    
    public override string ToString() {
        if (this.isNone()) {
            return "none";
        }
        if (this.isGroup()) {
            return ("group(" + (this.asGroup() + ")"));
        }
        throw SchemaException.err();
    }
    
    public virtual bool eq(GroupOption obj) {
        if ((obj == null)) {
            return false;
        }
        if ((this == obj)) {
            return true;
        }
        // Options of different variants are never equal. For two group options, the GroupRef
        // values decide, and they compare by group name.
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
        if ((!(obj is GroupOption) 
                    || !this.eq(((GroupOption)(obj))))) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Zero marks the hash as not yet computed. A computed result of zero is stored as TYPE_HASH,
    /// so the calculation runs once per instance.
    /// </summary>
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            // none gives 0*(0-79)+1601 = 1601, which is then XORed with TYPE_HASH because its
            // value is null. group gives 1*(-78)+1601 = 1523, which is then XORed with the hash of
            // its GroupRef.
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
