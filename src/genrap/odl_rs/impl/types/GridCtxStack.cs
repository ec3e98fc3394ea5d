/*
 * Keeps an immutable, ordered list of GridCtx values in a wrapped ObjectArray. add appends an
 * element, while put, insert, remove and move work on explicit positions. Each of them returns a
 * new GridCtxStack and leaves the receiver as it was. Equality and hashing are those of the
 * wrapped array, so two lists holding equal arrays compare equal.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GridCtxStack : ImmObject {

    /// <summary>
    /// The wrapped array, set only by the private constructor.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    public GridCtxStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(GridCtxStack obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj) {
        return obj is GridCtxStack && eq((GridCtxStack)obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual GridCtxStack add(GridCtx elem) {
        // Rejects a null GridCtx before it reaches the array; put and insert check the same way.
        SchemaException.ensure(elem != null);
        return new GridCtxStack(arr.add(elem));
    }

    public virtual GridCtxStack put(int i, GridCtx elem) {
        SchemaException.ensure(elem != null);
        return new GridCtxStack(arr.put(i, elem));
    }

    public virtual GridCtxStack insert(int pos, GridCtx elem) {
        SchemaException.ensure(elem != null);
        return new GridCtxStack(arr.insert(pos, elem));
    }

    public virtual GridCtxStack remove(int index) {
        return new GridCtxStack(arr.remove(index));
    }

    public virtual GridCtxStack move(int oldpos, int newpos) {
        return new GridCtxStack(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order through add. Example: [pageHeader] concat [other] gives
    /// [pageHeader, other]. An empty argument returns this same instance.
    /// </summary>
    public virtual GridCtxStack concat(GridCtxStack obj) {
        GridCtxStack x = this;
        for (int i = 0; i < obj.size(); ++i) {
            x = x.add(obj.get(i));
        }
        return x;
    }

    public virtual GridCtx get(int ix) {
        return (GridCtx)arr.get(ix);
    }
    public virtual int find(GridCtx elem) {
        return arr.find(elem);
    }
    /// <summary>
    /// The shared empty list, built by the public constructor from ObjectArray.ZERO.
    /// </summary>
    public readonly static GridCtxStack EMPTY = new GridCtxStack();

    private GridCtxStack(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
        this.arr = arr;
    }

    /// <summary>
    /// Uses GridCtx.ToString for each element, giving for example "[pageHeader, other]"; an empty
    /// list gives "[]".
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

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
