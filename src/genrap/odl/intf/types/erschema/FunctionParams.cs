namespace genrap.odl.intf.types.erschema;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using java.util;
using java.lang;
using schema.runtime.err;
using ocean.common;

/// <summary>
/// Immutable ordered list of FunctionParam. Equality and hash come from the backing ObjectArray, so
/// order matters.
/// </summary>
public class FunctionParams : ImmObject {
    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly FunctionParams EMPTY = new FunctionParams();
    
    private readonly ObjectArray arr;
    
    private FunctionParams(ObjectArray arr) {
        this.arr = arr;
    }
    
    public FunctionParams() : 
            this(ObjectArray.ZERO) {
    }
    
    /// <summary>
    /// Unlike Equals, this dereferences obj without a null check, so a null argument throws.
    /// </summary>
    public virtual bool eq(FunctionParams obj) {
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
        if ((!(obj is FunctionParams) 
                    || !this.eq(((FunctionParams)(obj))))) {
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
    /// a new FunctionParams with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The added element.
    /// </param>
    public virtual FunctionParams add(FunctionParam elem) {
        // Null elements are rejected on add, put and insert. Only non-null parameters enter the
        // list through these methods.
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionParams(this.arr.add(elem));
    }
    
    /// <summary>
    /// put (replace) a new element at the specified index of this immutable
    /// collection
    /// </summary>
    /// <returns>
    /// a new FunctionParams with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The added element.
    /// </param>
    /// <param name="i">
    ///            index of put element.
    /// </param>
    public virtual FunctionParams put(int i, FunctionParam elem) {
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionParams(this.arr.put(i, elem));
    }
    
    /// <summary>
    /// insert a new element at the specified position of this immutable
    /// collection
    /// </summary>
    /// <returns>
    /// a new FunctionParams with updated collection
    /// </returns>
    /// <param name="elem">
    ///            The inserted element.
    /// </param>
    /// <param name="pos">
    ///            position of put element.
    /// </param>
    public virtual FunctionParams insert(int pos, FunctionParam elem) {
        SchemaException.ensure(((elem != null) 
                    == true));
        return new FunctionParams(this.arr.insert(pos, elem));
    }
    
    /// <summary>
    /// Index bounds are left to ObjectArray. This method does no checks of its own.
    /// </summary>
    public virtual FunctionParams remove(int index) {
        return new FunctionParams(this.arr.remove(index));
    }
    
    public virtual FunctionParams move(int oldpos, int newpos) {
        return new FunctionParams(this.arr.move(oldpos, newpos));
    }
    
    /// <summary>
    /// Appends obj's elements one at a time, creating a new instance per element. Concatenating
    /// with an empty list returns this same instance.
    /// </summary>
    public virtual FunctionParams concat(FunctionParams obj) {
        FunctionParams res = this;
        for (int i = 0; (i < obj.size()); i++) {
            res = res.add(obj.get(i));
        }
        return res;
    }
    
    public virtual FunctionParam get(int ix) {
        return ((FunctionParam)(this.arr.get(ix)));
    }
    
    public virtual int find(FunctionParam elem) {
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
    /// Not cached here. It depends on ObjectArray's own hash.
    /// </summary>
    public override int GetHashCode() {
        return this.arr.GetHashCode();
    }
}
