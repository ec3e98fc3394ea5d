/*
 * Holds an ordered list of GroupItem values in a readonly ObjectArray and never edits it in place.
 * add, put, insert, remove and move each wrap whatever the array operation returns in a new
 * GroupItems, so callers must keep the returned value. Equality and hashing are delegated to the
 * array, so two lists match exactly when their arrays do.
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
public class GroupItems : ImmObject {
    /// <summary>
    /// Shared empty list with the same content as new GroupItems(), since both are built on
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly GroupItems EMPTY = new GroupItems();

    private readonly ObjectArray arr;

    private GroupItems(ObjectArray arr) {
        this.arr = arr;
    }

    public GroupItems() : this(ObjectArray.ZERO) {}

    /// <summary>
    /// Unlike Equals, this reads obj.arr directly, so callers must pass a non-null list.
    /// </summary>
    public virtual bool eq(GroupItems obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
        return (obj is GroupItems) && eq((GroupItems) obj);
    }

    public virtual int size() {
        return arr.size();
    }

    /// <summary>
    /// Elements enter only through add, put and insert, and each of them rejects null, so get never
    /// yields a null item.
    /// </summary>
    public virtual GroupItems add(GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(arr.add(elem));
    }

    public virtual GroupItems put(int i, GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(arr.put(i, elem));
    }

    public virtual GroupItems insert(int pos, GroupItem elem) {
        SchemaException.ensure(elem != null);
        return new GroupItems(arr.insert(pos, elem));
    }

    public virtual GroupItems remove(int index) {
        return new GroupItems(arr.remove(index));
    }

    public virtual GroupItems move(int oldpos, int newpos) {
        return new GroupItems(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj onto this list one element at a time through add, creating one intermediate list
    /// per element. When obj is empty, the receiver itself is returned, and obj is left as it was.
    /// </summary>
    public virtual GroupItems concat(GroupItems obj) {
        GroupItems result = this;
        for (int i = 0; i < obj.size(); ++i) {
            result = result.add(obj.get(i));
        }
        return result;
    }

    public virtual GroupItem get(int ix) {
        return (GroupItem) arr.get(ix);
    }

    public virtual int find(GroupItem elem) {
        return arr.find(elem);
    }

    /// <summary>
    /// Puts a comma between elements: two items give "[a, b]" and an empty list gives "[]".
    /// </summary>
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
} //class GroupItems
} //namespace genrap.odl.intf.types.expr
