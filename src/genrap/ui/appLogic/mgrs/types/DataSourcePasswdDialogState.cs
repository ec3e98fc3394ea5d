/*
 * Holds, as an immutable record, the five fields the password dialog works with: an allow-empty
 * flag, user, password, a connect-enabled flag and a header. create and each setX check that the
 * strings and header are non-null, then build a fresh instance with one field changed and the
 * others carried over. Callers therefore replace their reference instead of mutating. Equality is
 * decided field by field through the eqX helpers, and the hash is a cached XOR of one term per
 * field.
 */
namespace genrap.ui.appLogic.mgrs.types {
using ocean;
using java = java;
using schema = schema;
using ocean = ocean;

using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourcePasswdDialogState : schema.runtime.datatypes.ImmObject{
    
    private const int TYPE_HASH = 1977298086;
    
    /// <summary>
    /// Cache for GetHashCode. Zero means not computed.
    /// </summary>
    private int hash = 0;

    /// <summary>
    /// Plain flag that is stored, compared and hashed here; nothing in this type acts on it.
    /// </summary>
    private readonly bool allowEmpty;

    private readonly string user;

    private readonly string password;

    private readonly bool connectEnabled;

    private readonly DSPasswdHeader header;

    /// <summary>
    /// Private, so every instance goes through create or a setter and their null checks.
    /// </summary>
    private DataSourcePasswdDialogState(bool allowEmpty, string user, string password, bool connectEnabled, DSPasswdHeader header) : base() {
        this.allowEmpty = allowEmpty;
        this.user = user;
        this.password = password;
        this.connectEnabled = connectEnabled;
        this.header = header;
    }

    public static DataSourcePasswdDialogState create(bool allowEmpty, string user, string password, bool connectEnabled, DSPasswdHeader header) {
        // The ensure(true) calls stand for the two bool fields, which cannot be null and have
        // nothing to check.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(user != null);
        schema.runtime.err.SchemaException.ensure(password != null);
        schema.runtime.err.SchemaException.ensure(true);
        // The header must be present, because GetHashCode calls header.GetHashCode without a null
        // check.
        schema.runtime.err.SchemaException.ensure(header != null);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    public virtual bool getAllowEmpty() {
        return allowEmpty;
    }

    public virtual string getUser() {
        return user;
    }

    public virtual string getPassword() {
        return password;
    }

    public virtual bool getConnectEnabled() {
        return connectEnabled;
    }

    public virtual DSPasswdHeader getHeader() {
        return header;
    }

    public virtual DataSourcePasswdDialogState setAllowEmpty(bool allowEmpty) {
        schema.runtime.err.SchemaException.ensure(true);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    /// <summary>
    /// Returns a copy with only user replaced. The receiver keeps its old value.
    /// </summary>
    public virtual DataSourcePasswdDialogState setUser(string user) {
        schema.runtime.err.SchemaException.ensure(user != null);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    public virtual DataSourcePasswdDialogState setPassword(string password) {
        schema.runtime.err.SchemaException.ensure(password != null);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    public virtual DataSourcePasswdDialogState setConnectEnabled(bool connectEnabled) {
        schema.runtime.err.SchemaException.ensure(true);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    public virtual DataSourcePasswdDialogState setHeader(DSPasswdHeader header) {
        schema.runtime.err.SchemaException.ensure(header != null);
        return new DataSourcePasswdDialogState(allowEmpty, user, password, connectEnabled, header);
    }

    public override bool Equals(object obj) {
        if (obj as DataSourcePasswdDialogState == null || !eq((DataSourcePasswdDialogState)obj)) {
            return false;
        }
        else {
            return true;
        }
    }

    /// <summary>
    /// Checks identity first as a fast path, then stops at the first differing field in declaration
    /// order.
    /// </summary>
    public virtual bool eq(DataSourcePasswdDialogState obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (eqAllowEmpty(this, obj) && eqUser(this, obj) && eqPassword(this, obj) && eqConnectEnabled(this, obj) && eqHeader(this, obj)) {
            return true;
        }
        return false;
    }

    private static bool eqAllowEmpty(DataSourcePasswdDialogState o1, DataSourcePasswdDialogState o2) {
        bool v1 = o1.getAllowEmpty();
        bool v2 = o2.getAllowEmpty();
        if (v1 == v2) {
            return true;
        }
        else {
            return false;
        }
    }

    private static bool eqUser(DataSourcePasswdDialogState o1, DataSourcePasswdDialogState o2) {
        string v1 = o1.getUser();
        string v2 = o2.getUser();
        // Strings compare by content through StringImpl.equals. The null branches remain even
        // though create and setUser reject null.
        if (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))) {
            return true;
        }
        else {
            return false;
        }
    }

    private static bool eqPassword(DataSourcePasswdDialogState o1, DataSourcePasswdDialogState o2) {
        string v1 = o1.getPassword();
        string v2 = o2.getPassword();
        if (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))) {
            return true;
        }
        else {
            return false;
        }
    }

    private static bool eqConnectEnabled(DataSourcePasswdDialogState o1, DataSourcePasswdDialogState o2) {
        bool v1 = o1.getConnectEnabled();
        bool v2 = o2.getConnectEnabled();
        if (v1 == v2) {
            return true;
        }
        else {
            return false;
        }
    }

    private static bool eqHeader(DataSourcePasswdDialogState o1, DataSourcePasswdDialogState o2) {
        DSPasswdHeader v1 = o1.getHeader();
        DSPasswdHeader v2 = o2.getHeader();
        // Compares headers with DSPasswdHeader.eq, so header equality follows that type's rules.
        if (v1 == null ? v2 == null : (v2 != null && v1.eq(v2))) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// Lists every field as name=value inside braces, for example {allowEmpty=false, user=u,
    /// password=p, connectEnabled=true, header=h}.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer result = new java.lang.StringBuffer();
        result.append("{");
        result.append("allowEmpty").append("=").append(getAllowEmpty());
        result.append(", ");
        result.append("user").append("=").append(getUser());
        result.append(", ");
        result.append("password").append("=").append(getPassword());
        result.append(", ");
        result.append("connectEnabled").append("=").append(getConnectEnabled());
        result.append(", ");
        result.append("header").append("=").append(getHeader());
        result.append("}");
        return result.ToString();
    }

    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Each bool maps to one of two distinct constants, so true and false move the hash
            // differently.
            result ^= allowEmpty ? 834582740 : -834582741;
            // Each field's hash is offset by its own constant before the XOR. Without the offsets,
            // a user and password holding the same string would cancel each other out.
            result ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
            result ^= com.ms.vjsharp.lang.StringImpl.hashCode(password) + -282398741;
            result ^= connectEnabled ? 1963436103 : -1963436104;
            result ^= header.GetHashCode() + 1749232605;
            // A zero result becomes TYPE_HASH so that it is not mistaken for an unset cache.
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
