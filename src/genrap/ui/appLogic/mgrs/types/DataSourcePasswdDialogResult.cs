/*
 * Models the outcome of the password dialog as one of three tagged cases. Connect and offline each
 * carry a DataSourcePasswdConnectResult, while cancel carries nothing and is a shared singleton.
 * It follows the same tag-and-payload pattern as DataSourcePasswdDialogExtCmd, which can wrap one
 * of these as its createResult payload. mkConnect and mkOffline build the payload from a user and
 * password before tagging it.
 */
namespace genrap.ui.appLogic.mgrs.types {
using System;
using ocean;
using java = java;
using schema = schema;
using ocean = ocean;

using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourcePasswdDialogResult : schema.runtime.datatypes.ImmObject{
    
    private const int TYPE_HASH = 1124754088;
    
    /// <summary>
    /// Lazily cached hash. Zero means not yet computed.
    /// </summary>
    private int hash = 0;
    
    /// <summary>
    /// Shared instance for variant 2, returned by createCancel.
    /// </summary>
    private static readonly DataSourcePasswdDialogResult CONST_CANCEL = new DataSourcePasswdDialogResult(2);
    
    private readonly int variant;
    
    /// <summary>
    /// Null only for cancel. For variants 0 and 1 it holds the DataSourcePasswdConnectResult that
    /// the asX methods cast back.
    /// </summary>
    private readonly object value;

    private DataSourcePasswdDialogResult(int variant) : base() {
        this.variant = variant;
        this.value = null;
    }

    private DataSourcePasswdDialogResult(int variant, object value) : base() {
        // Connect and offline must carry a payload.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static DataSourcePasswdDialogResult createConnect(DataSourcePasswdConnectResult value) {
        return new DataSourcePasswdDialogResult(0, value);
    }

    public static DataSourcePasswdDialogResult createOffline(DataSourcePasswdConnectResult value) {
        return new DataSourcePasswdDialogResult(1, value);
    }

    public static DataSourcePasswdDialogResult createCancel() {
        return CONST_CANCEL;
    }

    /// <summary>
    /// Builds the payload with DataSourcePasswdConnectResult.create, then tags it with variant 0
    /// through createConnect.
    /// </summary>
    public static DataSourcePasswdDialogResult mkConnect(string user, string password) {
        return createConnect(DataSourcePasswdConnectResult.create(user, password));
    }

    public static DataSourcePasswdDialogResult mkOffline(string user, string password) {
        return createOffline(DataSourcePasswdConnectResult.create(user, password));
    }

    public virtual bool isConnect() {
        return variant == 0;
    }

    public virtual DataSourcePasswdConnectResult asConnect() {
        // Raises SchemaException if this result is not a connect.
        schema.runtime.err.SchemaException.ensure(isConnect());
        return (DataSourcePasswdConnectResult)value;
    }

    public virtual bool isOffline() {
        return variant == 1;
    }

    public virtual DataSourcePasswdConnectResult asOffline() {
        schema.runtime.err.SchemaException.ensure(isOffline());
        return (DataSourcePasswdConnectResult)value;
    }

    public virtual bool isCancel() {
        return variant == 2;
    }

    public virtual void match() {
        if (isConnect()) {
        }
        else if (isOffline()) {
        }
        else if (isCancel()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }

    /// <summary>
    /// Calls the accessor for whichever case holds, which runs its variant check and cast. Cancel
    /// has nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
        if (isConnect()) {
            asConnect();
        }
        else if (isOffline()) {
            asOffline();
        }
        else if (isCancel()) {
        }
        else {
            throw ocean.common.Err.errM(this);
        }
    }

    public override string ToString() {
        if (isConnect()) {
            return new java.lang.StringBuffer().append("connect(").append(asConnect()).append(")").ToString();
        }
        if (isOffline()) {
            return new java.lang.StringBuffer().append("offline(").append(asOffline()).append(")").ToString();
        }
        if (isCancel()) {
            return "cancel";
        }
        // Reached only by a variant outside 0 to 2.
        throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(DataSourcePasswdDialogResult obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Requires the same tag and either two null payloads or payloads that are Equals. Cancel
        // always comes from the singleton, so it matches by identity above.
        if (variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) {
            return true;
        }
        return false;
    }

    public override bool Equals(object obj) {
        if (obj as DataSourcePasswdDialogResult == null || !eq((DataSourcePasswdDialogResult)obj)) {
            return false;
        }
        else {
            return true;
        }
    }

    /** @attribute com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") */
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    public override int GetHashCode() {
        if (hash == 0) {
            // Variant seeds: connect gives 1601, offline gives 1 * (-78) + 1601 = 1523, and cancel
            // gives 2 * (-77) + 1601 = 1447. Cancel then XORs in TYPE_HASH.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
                result ^= value as string == null ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)value);
            }
            else {
                result ^= TYPE_HASH;
            }
            // Zero is swapped for TYPE_HASH so that the cache marker stays unambiguous.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
