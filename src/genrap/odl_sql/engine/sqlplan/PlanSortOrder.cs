/*
 * Holds an ordered, immutable list of PlanSortVar entries on top of ObjectArray. Each edit (add,
 * put, insert, remove, move, concat) leaves the receiver unchanged and returns a new PlanSortOrder
 * around the array the edit produced. add, put and insert reject null elements. Equality and
 * hashing defer entirely to the wrapped array.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class PlanSortOrder : ImmObject {
    public static readonly PlanSortOrder EMPTY = new PlanSortOrder();

    /// <summary>
    /// The array is never changed in place. Each edit instead wraps the new array that ObjectArray
    /// returns.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PlanSortOrder(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }

    public  PlanSortOrder() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {

    }
    /// <summary>
    /// obj must be non-null, because its array is read here without a null check.
    /// </summary>
    public virtual bool eq(PlanSortOrder obj) {
        return arr.Equals(obj.arr);
    }

    public  override bool Equals(Object obj) {
        return obj is PlanSortOrder && eq((PlanSortOrder) obj);
    }

    public virtual int size() {
        return arr.size();
    }
    public virtual PlanSortOrder add(PlanSortVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanSortOrder(arr.add(elem));
    }
    public virtual PlanSortOrder put(int i, PlanSortVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanSortOrder(arr.put(i, elem));
    }
    public virtual PlanSortOrder insert(int pos, PlanSortVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanSortOrder(arr.insert(pos, elem));
    }
    public virtual PlanSortOrder remove(int index) {
        return new PlanSortOrder(arr.remove(index));
    }
    public virtual PlanSortOrder move(int oldpos, int newpos) {
        return new PlanSortOrder(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's entries after this list's entries, one add at a time. For example, [a] concat
    /// [b, c] yields [a, b, c], and concat with an empty order returns this same instance.
    /// </summary>
    public virtual PlanSortOrder concat(PlanSortOrder obj) {
        PlanSortOrder acc = this;
        for (int ix = 0; ix < obj.size(); ix++) {
            acc = acc.add(obj.get(ix));
        }
        return acc;
    }
    public virtual PlanSortVar get(int ix) {
        return (PlanSortVar) arr.get(ix);
    }
    public virtual int find(PlanSortVar elem) {
        return arr.find(elem);
    }
    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("[");
        // Prints as "[a, b]": the separator is skipped after the last entry, and an empty order
        // prints "[]".
        for (int i = 0; i < size(); i++) {
            buf.Append(get(i));
            if (i < size() - 1) {
                buf.Append(", ");
            }
        }
        buf.Append("]");
        return buf.ToString();
    }

    public  override int GetHashCode() {
        return arr.GetHashCode();
    }


    #region Clone 

    public  virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    #endregion

}
}
