/*
 * Keeps an immutable list of AggrElem values in a wrapped ListObjectArray and offers only add, get
 * and size. add checks its element and returns a new AggregationSig, leaving this one unchanged.
 * Equality returns early on a null argument or the same reference before it compares the wrapped
 * arrays, and the hash code is the array's.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AggregationSig : ImmObject {

    /// <summary>
    /// The wrapped list is readonly, so adding always goes through a new AggregationSig.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

    public AggregationSig() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true without comparing the arrays.
    /// </summary>
    public virtual bool eq(AggregationSig obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        return arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj) {
        return obj is AggregationSig && eq((AggregationSig)obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual AggregationSig add(AggrElem elem) {
        // Refuses a null element before it is appended, so get only returns elements that were
        // passed in as non-null.
        SchemaException.ensure(elem != null);
        return new AggregationSig(arr.add(elem));
    }

    public virtual AggrElem get(int ix) {
        return (AggrElem)arr.get(ix);
    }
    public readonly static AggregationSig EMPTY = new AggregationSig();

    private AggregationSig(schema.runtime.@internal.datatypes.ListObjectArray arr) : base() {
        this.arr = arr;
    }

    /// <summary>
    /// Formats each AggrElem with its own ToString, for example "[x, y]"; an empty signature gives
    /// "[]".
    /// </summary>
    public override System.String ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); ++i) {
            sb.append((object)get(i));
            if (i < size() - 1) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }

    public override int GetHashCode() {
        return arr.GetHashCode();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
