/*
 * Represents one command out of a closed set of six. Each command is tagged by an integer variant
 * from 0 to 5 and carries at most one payload object. Callers build commands only through the
 * static create methods, which fix both the variant and the payload type. Consumers test with isX
 * and then read with asX, which checks the tag before casting the payload. The payload-free close
 * command is a shared singleton, and createCreateResult wraps a DataSourcePasswdDialogResult.
 * Apart from the lazily cached hash, instances never change, so equality and hashing depend only
 * on variant and payload.
 */
namespace genrap.ui.appLogic.mgrs.types {
using System;
using ocean;
using java = java;
using schema = schema;
using ocean = ocean;

using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourcePasswdDialogExtCmd : schema.runtime.datatypes.ImmObject{
    
    private const int TYPE_HASH = 770103780;
    
    /// <summary>
    /// Cached hash code. Zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash = 0;
    
    /// <summary>
    /// Single shared instance for variant 5. createCloseDialogExtCmd returns this same object each
    /// time, so eq matches it through its this == obj shortcut.
    /// </summary>
    private static readonly DataSourcePasswdDialogExtCmd CONST_CLOSEDIALOGEXTCMD = new DataSourcePasswdDialogExtCmd(5);
    
    /// <summary>
    /// Tag that selects the case: 0 user, 1 password, 2 header, 3 connect-enabled, 4 result, 5
    /// close. Each isX test compares against one of these values.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// Payload for variants 0 to 4, and null only for variant 5. Its runtime type follows the
    /// variant, and the casts in the asX methods rely on that.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Called only to build the payload-free close variant.
    /// </summary>
    private DataSourcePasswdDialogExtCmd(int variant) : base() {
        this.variant = variant;
        this.value = null;
    }

    private DataSourcePasswdDialogExtCmd(int variant, object value) : base() {
        // Payload-carrying variants reject null, so only the close command has a null value.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static DataSourcePasswdDialogExtCmd createSetUserExtCmd(string value) {
        return new DataSourcePasswdDialogExtCmd(0, value);
    }

    public static DataSourcePasswdDialogExtCmd createSetPasswdExtCmd(string value) {
        return new DataSourcePasswdDialogExtCmd(1, value);
    }

    public static DataSourcePasswdDialogExtCmd createSetHeaderExtCmd(DSPasswdHeader value) {
        return new DataSourcePasswdDialogExtCmd(2, value);
    }

    public static DataSourcePasswdDialogExtCmd createSetConnectEnabledExtCmd(bool value) {
        // The bool is boxed so it fits the object slot and takes part in Equals and GetHashCode
        // like the other payloads. asSetConnectEnabledExtCmd unboxes it again.
        return new DataSourcePasswdDialogExtCmd(3, new java.lang.Boolean(value));
    }

    public static DataSourcePasswdDialogExtCmd createCreateResult(DataSourcePasswdDialogResult value) {
        return new DataSourcePasswdDialogExtCmd(4, value);
    }

    public static DataSourcePasswdDialogExtCmd createCloseDialogExtCmd() {
        return CONST_CLOSEDIALOGEXTCMD;
    }

    public virtual bool isSetUserExtCmd() {
        return variant == 0;
    }

    public virtual string asSetUserExtCmd() {
        // Raises SchemaException when called on another variant, before the cast is attempted.
        schema.runtime.err.SchemaException.ensure(isSetUserExtCmd());
        return (string)value;
    }

    public virtual bool isSetPasswdExtCmd() {
        return variant == 1;
    }

    public virtual string asSetPasswdExtCmd() {
        schema.runtime.err.SchemaException.ensure(isSetPasswdExtCmd());
        return (string)value;
    }

    public virtual bool isSetHeaderExtCmd() {
        return variant == 2;
    }

    public virtual DSPasswdHeader asSetHeaderExtCmd() {
        schema.runtime.err.SchemaException.ensure(isSetHeaderExtCmd());
        return (DSPasswdHeader)value;
    }

    public virtual bool isSetConnectEnabledExtCmd() {
        return variant == 3;
    }

    public virtual bool asSetConnectEnabledExtCmd() {
        schema.runtime.err.SchemaException.ensure(isSetConnectEnabledExtCmd());
        return ((java.lang.Boolean)value).booleanValue();
    }

    public virtual bool isCreateResult() {
        return variant == 4;
    }

    public virtual DataSourcePasswdDialogResult asCreateResult() {
        schema.runtime.err.SchemaException.ensure(isCreateResult());
        return (DataSourcePasswdDialogResult)value;
    }

    public virtual bool isCloseDialogExtCmd() {
        return variant == 5;
    }

    /// <summary>
    /// Walks the variants in tag order and raises Err.errM for any tag outside 0 to 5. The branches
    /// for known tags do nothing.
    /// </summary>
    public virtual void match() {
        if (isSetUserExtCmd()) {
        }
        else if (isSetPasswdExtCmd()) {
        }
        else if (isSetHeaderExtCmd()) {
        }
        else if (isSetConnectEnabledExtCmd()) {
        }
        else if (isCreateResult()) {
        }
        else if (isCloseDialogExtCmd()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }

    /// <summary>
    /// Like match, but also calls the payload accessor for the matching case, which runs that
    /// accessor's variant check and cast.
    /// </summary>
    public virtual void matchUnpack() {
        if (isSetUserExtCmd()) {
            asSetUserExtCmd();
        }
        else if (isSetPasswdExtCmd()) {
            asSetPasswdExtCmd();
        }
        else if (isSetHeaderExtCmd()) {
            asSetHeaderExtCmd();
        }
        else if (isSetConnectEnabledExtCmd()) {
            asSetConnectEnabledExtCmd();
        }
        else if (isCreateResult()) {
            asCreateResult();
        }
        else if (isCloseDialogExtCmd()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }

    public override string ToString() {
        if (isSetUserExtCmd()) {
            return new java.lang.StringBuffer().append("setUserExtCmd(").append(asSetUserExtCmd()).append(")").ToString();
        }
        if (isSetPasswdExtCmd()) {
            return new java.lang.StringBuffer().append("setPasswdExtCmd(").append(asSetPasswdExtCmd()).append(")").ToString();
        }
        if (isSetHeaderExtCmd()) {
            return new java.lang.StringBuffer().append("setHeaderExtCmd(").append(asSetHeaderExtCmd()).append(")").ToString();
        }
        if (isSetConnectEnabledExtCmd()) {
            return new java.lang.StringBuffer().append("setConnectEnabledExtCmd(").append(asSetConnectEnabledExtCmd()).append(")").ToString();
        }
        if (isCreateResult()) {
            return new java.lang.StringBuffer().append("createResult(").append(asCreateResult()).append(")").ToString();
        }
        if (isCloseDialogExtCmd()) {
            return "closeDialogExtCmd";
        }
        // Reached only by a variant outside 0 to 5, which none of the factories in this class
        // produce.
        throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(DataSourcePasswdDialogExtCmd obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Two commands match when their tags agree and their payloads are either both null or
        // Equals each other. The null test keeps the close variant from dereferencing its null
        // value.
        if (variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) {
            return true;
        }
        return false;
    }

    public override bool Equals(object obj) {
        // Returns false for null and for objects of other types before delegating to eq.
        if (obj as DataSourcePasswdDialogExtCmd == null || !eq((DataSourcePasswdDialogExtCmd)obj)) {
            return false;
        }
        else {
            return true;
        }
    }

    public override int GetHashCode() {
        if (hash == 0) {
            // Seeds the hash from the variant. For example, variant 3 gives 3 * (3 - 79) + 1601 =
            // 1373, and variant 5 gives 5 * (-74) + 1601 = 1231.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
                // Strings are hashed through StringImpl and other payloads through ObjectImpl, and
                // the result is mixed in with XOR.
                result ^= value as string == null ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)value);
            }
            else {
                // Only the close variant reaches this branch, since it alone has no payload.
                result ^= TYPE_HASH;
            }
            // A computed zero is replaced by TYPE_HASH. Otherwise the cache field, which uses zero
            // as unset, would be recomputed on every call.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /** @attribute com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") */
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
