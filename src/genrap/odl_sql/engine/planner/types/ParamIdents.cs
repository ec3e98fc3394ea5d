/*
 * Holds an immutable ordered list of non-null strings backed by an ObjectArray. add, put and
 * insert reject null. Every changing call returns a new ParamIdents wrapping the array that the
 * backing array hands back. Equality and the hash come straight from the backing array.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParamIdents : ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly ParamIdents EMPTY = new ParamIdents();
    /// <summary>
    /// The backing array is never replaced after construction; all changes go through new
    /// instances.
    /// </summary>
    private readonly ObjectArray arr;
    private ParamIdents(ObjectArray arr) {
        this.arr = arr;
    }
    public ParamIdents(  ) : this(ObjectArray.ZERO) {
    }
    
    public virtual bool eq(ParamIdents obj) {
        
        return arr.Equals(obj.arr);
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is ParamIdents) && eq(((ParamIdents)(obj))));
        
    }
    
    public virtual int size() {
        
        return arr.size();
        
    }
    
    public virtual ParamIdents add(string elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new ParamIdents(arr.add(elem));
        
    }
    
    public virtual ParamIdents put(int i, string elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new ParamIdents(arr.put(i, elem));
        
    }
    
    public virtual ParamIdents insert(int pos, string elem) {
        
        SchemaException.ensure(((elem) != null));
        
        return new ParamIdents(arr.insert(pos, elem));
        
    }
    
    public virtual ParamIdents remove(int index) {
        
        return new ParamIdents(arr.remove(index));
        
    }
    
    public virtual ParamIdents move(int oldpos, int newpos) {
        
        return new ParamIdents(arr.move(oldpos, newpos));
        
    }
    
    /// <summary>
    /// Adds each string of obj through add, so each one passes the null check again. For an empty
    /// obj this returns this unchanged.
    /// </summary>
    public virtual ParamIdents concat(ParamIdents obj) {
        
        ParamIdents result = this;
        for (int i = 0; (i < obj.size()); (i)++) {
            result = result.add(obj.get(i));
        }
        
        return result;
        
    }
    
    public virtual string get(int ix) {
        
        string ident = ((string)(arr.get(ix)));
        
        return ident;
        
    }
    
    /// <summary>
    /// Position lookup is left entirely to ObjectArray.find, including how a missing string is
    /// reported.
    /// </summary>
    public virtual int find(string elem) {
        
        return arr.find(elem);
        
    }
    
    public override string ToString() {
        
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("[");
        for (int i = 0; (i < size()); (i)++) {
            stringbuffer.append(get(i));
            // Strings are printed without quotes, so a list holding a and b shows as [a, b], and
            // an empty list as [].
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
