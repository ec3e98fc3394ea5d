/*
 * Keeps an immutable, ordered list of StringOrNull values in a wrapped ObjectArray. add, put,
 * insert, remove, move and concat never change this instance: each returns a new wrapper around
 * the array that the matching ObjectArray call produces. Equality and hashing come from the
 * wrapped array, so two instances holding equal arrays compare equal. A null element is rejected
 * by SchemaException.ensure before it reaches the array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_common.types;
using genrap.odl.intf.types;

namespace genrap.odl_common.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StringOrNullArray : ImmObject {

    /// <summary>
    /// The wrapped array is readonly and set only by the private constructor, so an instance never
    /// changes after it is built.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    public StringOrNullArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(StringOrNullArray obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj) {
        return obj is StringOrNullArray && eq((StringOrNullArray)obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual StringOrNullArray add(StringOrNull elem) {
        // Rejects a null element before it reaches the array; put and insert make the same check.
        SchemaException.ensure(elem != null);
        return new StringOrNullArray(arr.add(elem));
    }

    public virtual StringOrNullArray put(int i, StringOrNull elem) {
        SchemaException.ensure(elem != null);
        return new StringOrNullArray(arr.put(i, elem));
    }

    public virtual StringOrNullArray insert(int pos, StringOrNull elem) {
        SchemaException.ensure(elem != null);
        return new StringOrNullArray(arr.insert(pos, elem));
    }

    public virtual StringOrNullArray remove(int index) {
        return new StringOrNullArray(arr.remove(index));
    }

    public virtual StringOrNullArray move(int oldpos, int newpos) {
        return new StringOrNullArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so every step builds a new intermediate
    /// instance. Example: [a] concat [b, c] becomes [a, b] and then [a, b, c]. If obj is empty the
    /// loop does not run and this same instance is returned.
    /// </summary>
    public virtual StringOrNullArray concat(StringOrNullArray obj) {
        StringOrNullArray x = this;
        for (int i = 0; i < obj.size(); ++i) {
            x = x.add(obj.get(i));
        }
        return x;
    }

    public virtual StringOrNull get(int ix) {
        return (StringOrNull)arr.get(ix);
    }
    public virtual int find(StringOrNull elem) {
        return arr.find(elem);
    }
    /// <summary>
    /// The shared empty list, built by the public constructor from ObjectArray.ZERO.
    /// </summary>
    public readonly static StringOrNullArray EMPTY = new StringOrNullArray();

    private StringOrNullArray(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
        this.arr = arr;
    }

    /// <summary>
    /// Formats the list as "[a, b]". The separator is written after every element except the last,
    /// so an empty list gives "[]".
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
