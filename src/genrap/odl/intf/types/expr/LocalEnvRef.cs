/*
 * Immutable pair of integer indices, stackIx and itemIx, compared and hashed by value. create and
 * both setters accept any int, negatives included, and each returns a new instance rather than
 * changing this one. The hash is derived from both indices on first request and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LocalEnvRef : ImmObject {
    private const int TYPE_HASH = -1616221295;

    private int hash;

    private readonly int stackIx;

    private readonly int itemIx;

    /// <summary>
    /// hash starts at 0 so that a copy made by a setter computes its hash from its own index pair.
    /// </summary>
    private LocalEnvRef(int stackIx, int itemIx) {
        hash = 0;
        this.stackIx = stackIx;
        this.itemIx = itemIx;
    }

    public static LocalEnvRef create(int stackIx, int itemIx) {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual int getStackIx() {
        return stackIx;
    }

    public virtual int getItemIx() {
        return itemIx;
    }

    public virtual LocalEnvRef setStackIx(int stackIx) {
        SchemaException.ensure(true);
        return new LocalEnvRef(stackIx, itemIx);
    }

    public virtual LocalEnvRef setItemIx(int itemIx) {
        SchemaException.ensure(true);
        return new LocalEnvRef(stackIx, itemIx);
    }

    public override bool Equals(object obj) {
        return (obj is LocalEnvRef) && eq((LocalEnvRef) obj);
    }

    /// <summary>
    /// Equal when both indices match; a null argument gives false rather than throwing.
    /// </summary>
    public virtual bool eq(LocalEnvRef obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return eqStackIx(this, obj) && eqItemIx(this, obj);
    }

    private static bool eqStackIx(LocalEnvRef o1, LocalEnvRef o2) {
        int v1 = o1.getStackIx();
        int v2 = o2.getStackIx();
        return v1 == v2;
    }

    private static bool eqItemIx(LocalEnvRef o1, LocalEnvRef o2) {
        int v1 = o1.getItemIx();
        int v2 = o2.getItemIx();
        return v1 == v2;
    }

    /// <summary>
    /// For example, stackIx 2 and itemIx 0 print as "{stackIx=2, itemIx=0}".
    /// </summary>
    public override string ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("stackIx=");
        sb.append(getStackIx());
        sb.append(", ");
        sb.append("itemIx=");
        sb.append(getItemIx());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each index plus its own offset and caches the result. A zero result is
    /// replaced by TYPE_HASH so a stored 0 always means not yet computed.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hashTmp = TYPE_HASH;
            hashTmp ^= stackIx + -6346105;
            hashTmp ^= itemIx + 1791841522;
            hash = (hashTmp != 0) ? hashTmp : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} //class LocalEnvRef
} //namespace genrap.odl.intf.types.expr
