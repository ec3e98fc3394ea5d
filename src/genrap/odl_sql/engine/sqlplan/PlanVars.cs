/*
 * Holds an immutable, ordered list of PlanVar entries backed by ObjectArray. add, put, insert,
 * remove, move and concat each return a new PlanVars wrapping the array the edit produced, and the
 * receiver stays intact. add, put and insert refuse null entries. Equality and hashing are those
 * of the wrapped array.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class PlanVars : ImmObject {
    /// <summary>
    /// Shared empty list. The public constructor builds an equal one around ObjectArray.ZERO.
    /// </summary>
    public static readonly PlanVars EMPTY = new PlanVars();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PlanVars(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }

    public  PlanVars() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {

    }
    /// <summary>
    /// obj must be non-null, because its array is read without a check.
    /// </summary>
    public virtual bool eq(PlanVars obj) {
        return arr.Equals(obj.arr);
    }

    public  override bool Equals(Object obj) {
        return obj is PlanVars && eq((PlanVars) obj);
    }

    public virtual int size() {
        return arr.size();
    }
    public virtual PlanVars add(PlanVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanVars(arr.add(elem));
    }
    public virtual PlanVars put(int i, PlanVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanVars(arr.put(i, elem));
    }
    public virtual PlanVars insert(int pos, PlanVar elem) {
        SchemaException.ensure(elem != null);
        return new PlanVars(arr.insert(pos, elem));
    }
    public virtual PlanVars remove(int index) {
        return new PlanVars(arr.remove(index));
    }
    public virtual PlanVars move(int oldpos, int newpos) {
        return new PlanVars(arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Folds obj's entries onto this list in order through add. For example, [x] concat [y] gives
    /// [x, y], and an empty obj returns this instance unchanged.
    /// </summary>
    public virtual PlanVars concat(PlanVars obj) {
        PlanVars acc = this;
        for (int ix = 0; ix < obj.size(); ix++) {
            acc = acc.add(obj.get(ix));
        }
        return acc;
    }
    /// <summary>
    /// The cast relies on elements entering only through the typed add, put and insert.
    /// </summary>
    public virtual PlanVar get(int ix) {
        return (PlanVar) arr.get(ix);
    }
    public virtual int find(PlanVar elem) {
        return arr.find(elem);
    }
    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("[");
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
