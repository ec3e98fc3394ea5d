/*
 * Holds an immutable ordered list of NullInfoSelectItem values backed by an ObjectArray. Every
 * changing operation first checks any element it is given for null. It then asks the array for a
 * changed array and wraps that in a new list, leaving the receiver as it was. Equality and hashing
 * are delegated to the backing array, and EMPTY sits on ObjectArray.ZERO.
 */
using genrap.odl_sql.sql.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NullInfoSelectList : ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly NullInfoSelectList EMPTY = new NullInfoSelectList();
    private readonly ObjectArray arr;
    private NullInfoSelectList(ObjectArray arr) {
        this.arr = arr;
    }
    /// <summary>
    /// The public constructor builds an empty list over ObjectArray.ZERO, the same state as EMPTY.
    /// </summary>
    public NullInfoSelectList(  ) : this(ObjectArray.ZERO) {
    }
    
    public virtual bool eq(NullInfoSelectList obj) {
        
        return arr.Equals(obj.arr);
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is NullInfoSelectList) && eq(((NullInfoSelectList)(obj))));
        
    }
    
    public virtual int size() {
        
        return arr.size();
        
    }
    
    public virtual NullInfoSelectList add(NullInfoSelectItem elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new NullInfoSelectList(arr.add(elem));
        
    }
    
    public virtual NullInfoSelectList put(int i, NullInfoSelectItem elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new NullInfoSelectList(arr.put(i, elem));
        
    }
    
    public virtual NullInfoSelectList insert(int pos, NullInfoSelectItem elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new NullInfoSelectList(arr.insert(pos, elem));
        
    }
    
    public virtual NullInfoSelectList remove(int index) {
        
        return new NullInfoSelectList(arr.remove(index));
        
    }
    
    public virtual NullInfoSelectList move(int oldpos, int newpos) {
        
        return new NullInfoSelectList(arr.move(oldpos, newpos));
        
    }
    
    /// <summary>
    /// Appends the items of obj one at a time in order, creating one intermediate list per item.
    /// For an empty obj it returns this itself. Lists of sizes 2 and 3 yield size 5, with this
    /// list's items first.
    /// </summary>
    public virtual NullInfoSelectList concat(NullInfoSelectList obj) {
        
        NullInfoSelectList result = this;
        for (int i = 0; (i < obj.size()); (i)++) {
            result = result.add(obj.get(i));
        }
        
        return result;
        
    }
    
    public virtual NullInfoSelectItem get(int ix) {

        // The stored object is cast back to NullInfoSelectItem; add, put and insert in this class
        // only accept that type, so the cast matches what they stored.
        NullInfoSelectItem item = ((NullInfoSelectItem)(arr.get(ix)));
        
        return item;
        
    }
    
    public virtual int find(NullInfoSelectItem elem) {
        
        return arr.find(elem);
        
    }
    
    public override string ToString() {
        
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("[");
        for (int i = 0; (i < size()); (i)++) {
            stringbuffer.append(get(i));
            // A separator follows each item but the last, so two items print as [a, b] and an
            // empty list prints as [].
            if ((i < (size() - 1))) {
                stringbuffer.append(", ");
            }
        }
        stringbuffer.append("]");
        
        return stringbuffer.ToString();
        
    }
    
    public override int GetHashCode() {
        
        return arr.GetHashCode();
        
    }
    
}
}
