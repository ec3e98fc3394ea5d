/*
 * Represents one data-source validation error as an immutable tagged value. An integer variant
 * from 0 to 12 picks the kind, and only the dataSourceNotSupported (7) and existingDSName (12)
 * kinds carry a String payload. The create methods return shared singletons for the payload-free
 * kinds but build a fresh instance per call for the two payload kinds. Callers test the kind with
 * the is methods and read a payload only through the matching as method, which fails via
 * SchemaException.ensure when the kind differs. Equality and the cached hash both combine the
 * variant with the payload, so two separately created existingDSName values with equal strings
 * compare equal.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using java.math;
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types
{
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 067
#pragma warning disable 028
#pragma warning disable 109

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceErrorHeader : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Mixed into the hash of payload-free variants, and substituted when a computed hash comes out
    /// as zero, so the stored hash is never zero.
    /// </summary>
    private const int TYPE_HASH = -1256041232;

    /// <summary>
    /// Filled lazily by GetHashCode; zero means not yet computed, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash = 0;

    /// <summary>
    /// Kind tag, 0 to 12 from the factories below; each is method compares it against one fixed
    /// number.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload string for variants 7 and 12 and null for the rest; the as methods read it back with
    /// a cast to String.
    /// </summary>
    private readonly System.Object value;

    /// <summary>
    /// Used only for the payload-free singletons below, so their value stays null.
    /// </summary>
    private DataSourceErrorHeader(int variant)
    {
        this.variant = variant;
        this.value = null;
    }

    /// <summary>
    /// Rejects a null payload through SchemaException.ensure, so asDataSourceNotSupported and
    /// asExistingDSName never return null.
    /// </summary>
    private DataSourceErrorHeader(int variant, System.Object value)
    {
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // Static section
    private static readonly DataSourceErrorHeader CONST_EMPTYSERVER = new DataSourceErrorHeader(0);

    private static readonly DataSourceErrorHeader CONST_EMPTYDB = new DataSourceErrorHeader(1);

    private static readonly DataSourceErrorHeader CONST_EMPTYUSER = new DataSourceErrorHeader(2);

    private static readonly DataSourceErrorHeader CONST_EMPTYPASSWORD = new DataSourceErrorHeader(3);

    private static readonly DataSourceErrorHeader CONST_EMPTYXMLFILE = new DataSourceErrorHeader(4);

    private static readonly DataSourceErrorHeader CONST_EMPTYTNSNAME = new DataSourceErrorHeader(5);

    private static readonly DataSourceErrorHeader CONST_EMPTYXSDFILE = new DataSourceErrorHeader(6);

    /// <summary>
    /// Variant 7 has no shared constant because it carries a payload, so the numbering jumps from 6
    /// to 8.
    /// </summary>
    private static readonly DataSourceErrorHeader CONST_DRIVERNOTSUPPORTED = new DataSourceErrorHeader(8);

    private static readonly DataSourceErrorHeader CONST_AUTHENTICATIONNOTSUPPORTED = new DataSourceErrorHeader(9);

    private static readonly DataSourceErrorHeader CONST_EMPTYDSNAME = new DataSourceErrorHeader(10);

    private static readonly DataSourceErrorHeader CONST_EMPTYODBCNAME = new DataSourceErrorHeader(11);

    public static DataSourceErrorHeader createEmptyServer()
    {
        return CONST_EMPTYSERVER;
    }

    public static DataSourceErrorHeader createEmptyDb()
    {
        return CONST_EMPTYDB;
    }

    public static DataSourceErrorHeader createEmptyUser()
    {
        return CONST_EMPTYUSER;
    }

    public static DataSourceErrorHeader createEmptyPassword()
    {
        return CONST_EMPTYPASSWORD;
    }

    public static DataSourceErrorHeader createEmptyXmlFile()
    {
        return CONST_EMPTYXMLFILE;
    }

    public static DataSourceErrorHeader createEmptyTnsName()
    {
        return CONST_EMPTYTNSNAME;
    }

    public static DataSourceErrorHeader createEmptyXsdFile()
    {
        return CONST_EMPTYXSDFILE;
    }

    /// <summary>
    /// Allocates a new instance on each call, so reference comparison is not enough and eq or
    /// Equals must be used; a null argument fails the constructor's ensure check.
    /// </summary>
    public static DataSourceErrorHeader createDataSourceNotSupported(String value)
    {
        return new DataSourceErrorHeader(7, value);
    }

    public static DataSourceErrorHeader createDriverNotSupported()
    {
        return CONST_DRIVERNOTSUPPORTED;
    }

    public static DataSourceErrorHeader createAuthenticationNotSupported()
    {
        return CONST_AUTHENTICATIONNOTSUPPORTED;
    }

    public static DataSourceErrorHeader createEmptyDSName()
    {
        return CONST_EMPTYDSNAME;
    }

    public static DataSourceErrorHeader createEmptyODBCName()
    {
        return CONST_EMPTYODBCNAME;
    }

    /// <summary>
    /// Same pattern as createDataSourceNotSupported, using variant 12 for the payload.
    /// </summary>
    public static DataSourceErrorHeader createExistingDSName(String value)
    {
        return new DataSourceErrorHeader(12, value);
    }

    // End static section

    public virtual bool isEmptyServer()
    {
        // Each is method tests a single variant number, so exactly one of them is true for any
        // instance built by the factories above.
        return (int)(variant == 0 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyDb()
    {
        return (int)(variant == 1 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyUser()
    {
        return (int)(variant == 2 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyPassword()
    {
        return (int)(variant == 3 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyXmlFile()
    {
        return (int)(variant == 4 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyTnsName()
    {
        return (int)(variant == 5 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyXsdFile()
    {
        return (int)(variant == 6 ? 1 : 0) != 0;
    }

    public virtual bool isDataSourceNotSupported()
    {
        return (int)(variant == 7 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Fails through SchemaException.ensure unless the variant is 7, so callers check
    /// isDataSourceNotSupported first.
    /// </summary>
    public virtual String asDataSourceNotSupported()
    {
        SchemaException.ensure(isDataSourceNotSupported());
        return ((String)(value));
    }

    public virtual bool isDriverNotSupported()
    {
        return (int)(variant == 8 ? 1 : 0) != 0;
    }

    public virtual bool isAuthenticationNotSupported()
    {
        return (int)(variant == 9 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyDSName()
    {
        return (int)(variant == 10 ? 1 : 0) != 0;
    }

    public virtual bool isEmptyODBCName()
    {
        return (int)(variant == 11 ? 1 : 0) != 0;
    }

    public virtual bool isExistingDSName()
    {
        return (int)(variant == 12 ? 1 : 0) != 0;
    }

    public virtual String asExistingDSName()
    {
        SchemaException.ensure(isExistingDSName());
        return ((String)(value));
    }

    /// <summary>
    /// Walks the is tests in variant order and does nothing on a hit; the final throw from
    /// ocean.common.Err.errM is reached only when no test matches.
    /// </summary>
    public virtual void match()
    {
        if (isEmptyServer())
            {}
        else
            if (isEmptyDb())
                {}
            else
                if (isEmptyUser())
                    {}
                else
                    if (isEmptyPassword())
                        {}
                    else
                        if (isEmptyXmlFile())
                            {}
                        else
                            if (isEmptyTnsName())
                                {}
                            else
                                if (isEmptyXsdFile())
                                    {}
                                else
                                    if (isDataSourceNotSupported())
                                        {}
                                    else
                                        if (isDriverNotSupported())
                                            {}
                                        else
                                            if (isAuthenticationNotSupported())
                                                {}
                                            else
                                                if (isEmptyDSName())
                                                    {}
                                                else
                                                    if (isEmptyODBCName())
                                                        {}
                                                    else
                                                        if (isExistingDSName())
                                                            {}
                                                        else
                                                            throw ocean.common.Err.errM(this);
    }

    /// <summary>
    /// Makes the same walk as match, but for the two payload variants it also calls the as
    /// accessor, which repeats the variant check before reading value.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isEmptyServer())
            {}
        else
            if (isEmptyDb())
                {}
            else
                if (isEmptyUser())
                    {}
                else
                    if (isEmptyPassword())
                        {}
                    else
                        if (isEmptyXmlFile())
                            {}
                        else
                            if (isEmptyTnsName())
                                {}
                            else
                                if (isEmptyXsdFile())
                                    {}
                                else
                                    if (isDataSourceNotSupported())
                                        asDataSourceNotSupported();
                                    else
                                        if (isDriverNotSupported())
                                            {}
                                        else
                                            if (isAuthenticationNotSupported())
                                                {}
                                            else
                                                if (isEmptyDSName())
                                                    {}
                                                else
                                                    if (isEmptyODBCName())
                                                        {}
                                                    else
                                                        if (isExistingDSName())
                                                            asExistingDSName();
                                                        else
                                                            throw ocean.common.Err.errM(this);
    }

    /// <summary>
    /// Produces the kind name, with the payload in parentheses for variants 7 and 12; for example
    /// createExistingDSName("sales") prints existingDSName(sales). A variant outside the tested set
    /// ends in SchemaException.err.
    /// </summary>
    public override String ToString()
    {
        if (isEmptyServer())
            return "emptyServer";
        if (isEmptyDb())
            return "emptyDb";
        if (isEmptyUser())
            return "emptyUser";
        if (isEmptyPassword())
            return "emptyPassword";
        if (isEmptyXmlFile())
            return "emptyXmlFile";
        if (isEmptyTnsName())
            return "emptyTnsName";
        if (isEmptyXsdFile())
            return "emptyXsdFile";
        if (isDataSourceNotSupported())
            return "dataSourceNotSupported(" + asDataSourceNotSupported() + ")";
        if (isDriverNotSupported())
            return "driverNotSupported";
        if (isAuthenticationNotSupported())
            return "authenticationNotSupported";
        if (isEmptyDSName())
            return "emptyDSName";
        if (isEmptyODBCName())
            return "emptyODBCName";
        if (isExistingDSName())
            return "existingDSName(" + asExistingDSName() + ")";
        throw SchemaException.err();
    }

    public virtual bool eq(DataSourceErrorHeader obj)
    {
        // A null argument gives false rather than an exception.
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // Equal when the variants match and the payloads are both null or equal by Equals; two
        // results of createExistingDSName("a") compare equal even though they are different
        // objects.
        return (int)((int)(variant == obj.variant ? 1 : 0) != 0 && (int)((value == null ? obj.value == null : value.Equals(obj.value)) ? 1 : 0) != 0 ? 1 : 0) != 0;
    }

    public  override bool Equals(System.Object obj)
    {
        // Any argument that is not a DataSourceErrorHeader, including null, yields false before eq
        // is reached.
        return obj is DataSourceErrorHeader && eq((DataSourceErrorHeader)obj);
    }

    public  override int GetHashCode()
    {
        if (hash == 0)
        {
            // The seed depends on the variant alone: variant 0 gives 1601, variant 1 gives
            // 1*(1-79)+1601 = 1523, and variant 12 gives 12*(12-79)+1601 = 797.
            int n = variant * (variant - 79) + 1601;
            // Payload variants mix in the string hash from StringImpl, so equal strings give equal
            // hashes and stay consistent with eq; payload-free variants mix in TYPE_HASH instead.
            if (value != null)
                n ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
            else
                n ^= TYPE_HASH;
            // Zero is reserved as the not-computed marker, so a zero result is replaced by
            // TYPE_HASH.
            hash = n != 0 ? n : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
