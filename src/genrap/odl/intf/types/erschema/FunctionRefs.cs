namespace genrap.odl.intf.types.erschema;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using java.util;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.err;
using ocean.common;

/// <summary>
/// Immutable ordered list of FunctionRef. Equality and hash come from the backing ObjectArray, so
/// element order matters.
/// </summary>
public class FunctionRefs : ImmObject {
    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly FunctionRefs EMPTY = new FunctionRefs();
    
    private readonly ObjectArray arr;
    
    private FunctionRefs(ObjectArray arr) {
        this.arr = arr;
    }
    
    public FunctionRefs() : 
            this(ObjectArray.ZERO) {
    }
    
    /// <summary>
    /// Dereferences obj without a null check, so a null argument throws. Equals guards against this
    /// with its type test.
    /// </summary>
    public virtual bool eq(FunctionRefs obj) {
        return this.arr.Equals(obj.arr);
    }
    
    /// <summary>
    /// Compares a specified object with this object.
    ///         <para>
    ///
    ///         Two objects of the same class are considered equal
    ///         whenever they have equal sub-objects (checked with the
    ///         {@code equals()} method defined for them). Two objects
    ///         of a different class are always considered unequal.
    ///         </para>
    ///
    /// </summary>
    /// <param name="obj">
    ///            The object to be compared for equality.
    /// </param>
    public override bool Equals(object obj) {
        if ((!(obj is FunctionRefs) 
                    || !this.eq(((FunctionRefs)(obj))))) {
            return false;
        }
        return true;
    }
    
    public virtual int size() {
        return this.arr.size();
    }
    
    /// <summary>
    /// add a new element at the end of this immutable collection
    /// </summary>
    /// <returns>
    /// a new FunctionRefs with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The added element.
    /// </param>
    public virtual FunctionRefs add(genrap.odl.intf.types.expr.FunctionRef elem) {
        // Null elements are rejected on add, put and insert. Only non-null references enter the
        // list through these methods.
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionRefs(this.arr.add(elem));
    }
    
    /// <summary>
    /// put (replace) a new element at the specified index of this immutable
    /// collection
    /// </summary>
    /// <returns>
    /// a new FunctionRefs with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The added element.
    /// </param>
    /// <param name="i">
    ///            index of put element.
    /// </param>
    public virtual FunctionRefs put(int i, genrap.odl.intf.types.expr.FunctionRef elem) {
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionRefs(this.arr.put(i, elem));
    }
    
    /// <summary>
    /// insert a new element at the specified position of this immutable
    /// collection
    /// </summary>
    /// <returns>
    /// a new FunctionRefs with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The inserted element.
    /// </param>
    /// <param name="pos">
    ///            position of put element.
    /// </param>
    public virtual FunctionRefs insert(int pos, genrap.odl.intf.types.expr.FunctionRef elem) {
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionRefs(this.arr.insert(pos, elem));
    }
    
    /// <summary>
    /// Bounds checking for index is left to ObjectArray.
    /// </summary>
    public virtual FunctionRefs remove(int index) {
        return new FunctionRefs(this.arr.remove(index));
    }
    
    public virtual FunctionRefs move(int oldpos, int newpos) {
        return new FunctionRefs(this.arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's elements one at a time. Concatenating with an empty obj returns this same
    /// instance.
    /// </summary>
    public virtual FunctionRefs concat(FunctionRefs obj) {
        FunctionRefs res = this;
        for (int i = 0; (i < obj.size()); i++) {
            res = res.add(obj.get(i));
        }
        return res;
    }
    
    public virtual genrap.odl.intf.types.expr.FunctionRef get(int ix) {
        return ((genrap.odl.intf.types.expr.FunctionRef)(this.arr.get(ix)));
    }
    
    public virtual int find(genrap.odl.intf.types.expr.FunctionRef elem) {
        return this.arr.find(elem);
    }
    
    public override string ToString() {
        StringBuffer buff = new StringBuffer();
        buff.append("[");
        for (int pos = 0; (pos < this.size()); pos++) {
            buff.append(this.get(pos));
            if ((pos < (this.size() - 1))) {
                buff.append(", ");
            }
        }
        buff.append("]");
        return buff.ToString();
    }
    
    /// <summary>
    /// Not cached. It depends on ObjectArray's hash.
    /// </summary>
    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }
}
