/*
 * Holds two flags, sql and where, in an immutable value object. create builds an instance, while
 * setSql and setWhere each return a new one with one flag changed, leaving the receiver as it was.
 * eq compares both flags and Equals delegates to it. GetHashCode caches a hash in a field where
 * zero means not computed, so a computed zero is stored as TYPE_HASH.
 */
namespace genrap.odl.intf.types.erschema {
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DangerousFuncs : ImmObject {
    private const int TYPE_HASH = -58380763;
    private int hash;
    private readonly bool sql;
    private readonly bool where;
    private DangerousFuncs(bool sql, bool where) {
        this.hash = 0;
        this.sql = sql;
        this.where = where;
    }
    /// <summary>
    /// Both arguments are plain bools, so every combination of flags is accepted.
    /// </summary>
    public static DangerousFuncs create(bool sql, bool where) {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new DangerousFuncs(sql, where);
    }
    public virtual bool getSql() {
        return this.sql;
    }
    public virtual bool getWhere() {
        return this.where;
    }
    /// <summary>
    /// Builds a new instance that keeps the current where flag; setWhere likewise keeps the current
    /// sql flag.
    /// </summary>
    public virtual DangerousFuncs setSql(bool sql) {
        SchemaException.ensure(true);
        return new DangerousFuncs(sql, this.where);
    }
    public virtual DangerousFuncs setWhere(bool where) {
        SchemaException.ensure(true);
        return new DangerousFuncs(this.sql, where);
    }
    public override bool Equals(Object obj) {
        if (!(obj is DangerousFuncs) || !this.eq((DangerousFuncs)obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    public virtual bool eq(DangerousFuncs obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Checks sql first and compares where only if sql matches.
        if (!eqSql(this, obj) || !eqWhere(this, obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    private static bool eqSql(DangerousFuncs o1, DangerousFuncs o2) {
        bool v1;
        bool v2;
        v1 = ((DangerousFuncs)o1).getSql();
        v2 = ((DangerousFuncs)o2).getSql();
        return v1 == v2;
    }
    private static bool eqWhere(DangerousFuncs o1, DangerousFuncs o2) {
        bool v1;
        bool v2;
        v1 = ((DangerousFuncs)o1).getWhere();
        v2 = ((DangerousFuncs)o2).getWhere();
        return v1 == v2;
    }
    /// <summary>
    /// Output looks like "{sql=true, where=false}".
    /// </summary>
    public override String ToString() {
        StringBuffer buf;
        buf = new StringBuffer();
        buf.append("{");
        buf.append("sql" + "=");
        buf.append(this.getSql());
        buf.append(", ");
        buf.append("where" + "=");
        buf.append(this.getWhere());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// Each flag selects one of two constants, and both are XORed into TYPE_HASH. A result of 0 is
    /// stored as TYPE_HASH so that hash == 0 keeps meaning not computed.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int vh;
            vh = TYPE_HASH;
            vh ^= ((this.sql) ? 1227388542 : -1227388543);
            vh ^= ((this.where) ? -1592194665 : 1592194664);
            this.hash = ((vh != 0) ? vh : TYPE_HASH);
        }
        return this.hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    }
}
