/*
 * Holds an ordered list of long values as an immutable value, storing each one as a boxed
 * java.lang.Long inside an ObjectArray. Every edit returns a new instance wrapping the array that
 * the matching ObjectArray call returns. get unboxes its result, and find boxes its argument so
 * the array can compare it. Equality and the hash code come from the wrapped array.
 */
namespace genrap.geom.geom_doc {

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

public class ColsWidths: ImmObject {

    public static readonly ColsWidths EMPTY = new ColsWidths(
            ObjectArray.ZERO);

	private readonly ObjectArray arr;

	private ColsWidths(ObjectArray arr) {
		this.arr = arr;
	}

	public ColsWidths(): this(ObjectArray.ZERO) {
	}

    /// <summary>
    /// Expects a non-null argument, since obj.arr is read without a check.
    /// </summary>
    public virtual bool eq(ColsWidths obj) {
    	return arr.Equals(obj.arr);
    }

    public override bool Equals (object obj) {
    	return obj is ColsWidths && eq((ColsWidths)obj);
	}

    public virtual int size() {
    	return arr.size();
    }

    /// <summary>
    /// Boxes the value before storing it; no null check is needed because a long cannot be null.
    /// </summary>
    public virtual ColsWidths add(long elem) {
    	return new ColsWidths(arr.add(new Long(elem)));
    }

    public virtual ColsWidths put(int i, long elem) {
    	return new ColsWidths(arr.put(i, new Long(elem)));
    }

    public virtual ColsWidths insert(int pos, long elem) {
    	return new ColsWidths(arr.insert(pos, new Long(elem)));
    }

    public virtual ColsWidths remove(int index) {
    	return new ColsWidths(arr.remove(index));
    }

    public virtual ColsWidths move(int oldpos, int newpos) {
    	return new ColsWidths(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends each of obj's values in order through add; an empty obj returns this unchanged.
    /// </summary>
    public virtual ColsWidths concat(ColsWidths obj) {
    	ColsWidths result = this;
    	for (int i = 0; i < obj.size(); i++) {
    		result = result.add(obj.get(i));
    	}
    	return result;
    }

    public virtual long get(int ix) {
    	return ((Long)arr.get(ix)).longValue();
    }

    public virtual int find(long elem) {
    	return arr.find(new Long(elem));
    }

    /// <summary>
    /// Gives "[120, 80]" for the values 120 and 80, and "[]" when the list is empty.
    /// </summary>
    public override string ToString() {
       StringBuffer sb = new StringBuffer();
       sb.append("[");
       for (int i = 0;i < size();i++) {
           sb.append(get(i));
           if (i < size() - 1) {
		      sb.append(", ");
		   }
       }
       sb.append("]");
       return sb.ToString();
    }

    public override int GetHashCode() {
       return @arr.GetHashCode();
    }

    public new virtual object MemberwiseClone() {
	   com.ms.vjsharp.lang.ObjectImpl.clone(this);
       return base.MemberwiseClone();
    }

} // by-value array class ColsWidths

}
