/*
 * Ordered list of RelLink steps kept in a readonly ObjectArray, used as the path half of a
 * LinkExpr. Every edit returns a new LinkPath wrapping the result of the array operation, while
 * the receiver keeps its own array reference. Equality and hashing come straight from the array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkPath : ImmObject {
    /// <summary>
    /// Shared empty path, equal to new LinkPath() because both use ObjectArray.ZERO.
    /// </summary>
    public static readonly LinkPath EMPTY = new LinkPath();

    private readonly ObjectArray arr;

    private LinkPath(ObjectArray arr) {
        this.arr = arr;
    }

    public LinkPath() : this(ObjectArray.ZERO) {}

    /// <summary>
    /// Reads obj.arr without a check, so obj must not be null; Equals does the type and null test
    /// first.
    /// </summary>
    public virtual bool eq(LinkPath obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
        return (obj is LinkPath) && eq((LinkPath) obj);
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual LinkPath add(RelLink elem) {
        SchemaException.ensure(elem != null);
        return new LinkPath(arr.add(elem));
    }

    public virtual LinkPath put(int i, RelLink elem) {
        SchemaException.ensure(elem != null);
        return new LinkPath(arr.put(i, elem));
    }

    public virtual LinkPath insert(int pos, RelLink elem) {
        SchemaException.ensure(elem != null);
        return new LinkPath(arr.insert(pos, elem));
    }

    public virtual LinkPath remove(int index) {
        return new LinkPath(arr.remove(index));
    }

    public virtual LinkPath move(int oldpos, int newpos) {
        return new LinkPath(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds obj's links after this path's links, in order, one add per link, and returns this same
    /// instance when obj is empty. Example: [a] concat [b, c] goes [a] -&gt; [a, b] -&gt; [a, b,
    /// c].
    /// </summary>
    public virtual LinkPath concat(LinkPath obj) {
        LinkPath result = this;
        for (int i = 0; i < obj.size(); ++i) {
            result = result.add(obj.get(i));
        }
        return result;
    }

    /// <summary>
    /// The cast relies on elements entering only through add, put and insert, which take RelLink
    /// values and reject null.
    /// </summary>
    public virtual RelLink get(int ix) {
        return (RelLink) arr.get(ix);
    }

    public virtual int find(RelLink elem) {
        return arr.find(elem);
    }

    public override string ToString() {
        StringBuffer sb = new StringBuffer();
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

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} //class LinkPath
} //namespace genrap.odl.intf.types.expr
