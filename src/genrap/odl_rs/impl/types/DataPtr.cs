/*
 * Keeps an immutable, ordered list of non-null strings in a wrapped ObjectArray. Every change
 * returns a new DataPtr around the array that the matching ObjectArray call produces, and the
 * receiver stays as it was. Equality and the hash code come from the wrapped array. Elements are
 * read back through VerifierFix.genCastToString rather than a direct cast.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_common.types;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataPtr : ImmObject {

    /// <summary>
    /// The wrapped array is never reassigned after construction; changes always produce a new
    /// DataPtr.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    public DataPtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(DataPtr obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(System.Object obj) {
        return obj is DataPtr && eq((DataPtr)obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual DataPtr add(System.String elem) {
        // Refuses a null string before it is appended; put and insert make the same check.
        SchemaException.ensure(elem != null);
        return new DataPtr(arr.add(elem));
    }

    public virtual DataPtr put(int i, System.String elem) {
        SchemaException.ensure(elem != null);
        return new DataPtr(arr.put(i, elem));
    }

    public virtual DataPtr insert(int pos, System.String elem) {
        SchemaException.ensure(elem != null);
        return new DataPtr(arr.insert(pos, elem));
    }

    public virtual DataPtr remove(int index) {
        return new DataPtr(arr.remove(index));
    }

    public virtual DataPtr move(int oldpos, int newpos) {
        return new DataPtr(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's strings in order through add, building one intermediate DataPtr per element.
    /// Example: [x] concat [y, z] gives [x, y, z]. Concatenating an empty DataPtr returns this
    /// instance itself.
    /// </summary>
    public virtual DataPtr concat(DataPtr obj) {
        DataPtr x = this;
        for (int i = 0; i < obj.size(); ++i) {
            x = x.add(obj.get(i));
        }
        return x;
    }

    public virtual System.String get(int ix) {
        return VerifierFix.genCastToString(arr.get(ix));
    }
    public virtual int find(System.String elem) {
        return arr.find(elem);
    }
    public readonly static DataPtr EMPTY = new DataPtr();

    private DataPtr(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
        this.arr = arr;
    }

    /// <summary>
    /// Formats the strings without quotes, so the elements x and y give "[x, y]" and an empty
    /// DataPtr gives "[]".
    /// </summary>
    public override System.String ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < size(); ++i) {
            sb.append(get(i));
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
