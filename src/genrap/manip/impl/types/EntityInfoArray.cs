/*
 * Immutable list of EntityInfo that wraps an ObjectArray. Every change returns a new wrapper
 * around the array that the ObjectArray operation returns, and add, put and insert reject null
 * elements. Equality and hashing are delegated to the wrapped array.
 */
namespace genrap.manip.impl.types{

/**
 * <pre>
 * // shallow array of EntityInfo
 * </pre>
 */
public class EntityInfoArray : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO through the public constructor.
    /// </summary>
    public static readonly EntityInfoArray EMPTY = new EntityInfoArray();



    private readonly schema.runtime.@internal.datatypes.ObjectArray arr; // (of EntityInfo, shallow)

    private EntityInfoArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Starts from ObjectArray.ZERO, so a new instance has size 0.
    /// </summary>
    public EntityInfoArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }


    public virtual bool eq(EntityInfoArray obj) {
      return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EntityInfoArray && eq((EntityInfoArray)obj);
    }

    public virtual int size() {
      return this.arr.size();
    }

    public virtual EntityInfoArray add(EntityInfo elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EntityInfoArray(this.arr.add(elem));
    }
    public virtual EntityInfoArray put(int i, EntityInfo elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EntityInfoArray(this.arr.put(i, elem));
    }
    public virtual EntityInfoArray insert(int pos, EntityInfo elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EntityInfoArray(this.arr.insert(pos, elem));
    }
    public virtual EntityInfoArray remove(int index) {
      return new EntityInfoArray(this.arr.remove(index));
    }



    public virtual EntityInfoArray move(int oldpos, int newpos) {
      return new EntityInfoArray(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add: [a] concat [b, c] gives [a, b, c]; an empty
    /// obj returns this unchanged.
    /// </summary>
    public virtual EntityInfoArray concat(EntityInfoArray obj) {
      EntityInfoArray res = this;
      for (int i = 0; i < obj.size(); i++) {
        res = res.add(obj.get(i));
      }
      return res;
    }

    /// <summary>
    /// Casts the stored element back to EntityInfo; only EntityInfo values go in through add, put
    /// and insert.
    /// </summary>
    public virtual EntityInfo get(int ix) {
      return (EntityInfo)(this.arr.get(ix));
    }


    public virtual int find(EntityInfo elem) {
      return this.arr.find(elem);
    }


    public override string ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("[");
      for (int i = 0; i < size(); i++) {
        buf.append(get(i));
        // Adds a separator only between elements, so [a, b] prints without a trailing comma.
        if (i < size() - 1) {
          buf.append(", ");
        }
      }
      buf.append("]");
      return buf.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
}
}
