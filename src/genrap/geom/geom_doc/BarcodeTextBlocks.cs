/*
 * Holds an ordered list of BarcodeTextBlock values as an immutable value. Every edit (add, put,
 * insert, remove, move, concat) returns a new wrapper around the ObjectArray that the matching
 * array call returns, and the field is never reassigned. Equality and the hash code come from the
 * wrapped array, so lists with equal elements in the same order compare equal.
 */
namespace genrap.geom.geom_doc {

using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

public class BarcodeTextBlocks: ImmObject {

    public static readonly BarcodeTextBlocks EMPTY = new BarcodeTextBlocks(
            ObjectArray.ZERO);

	private readonly ObjectArray arr;

	private BarcodeTextBlocks(ObjectArray arr) {
		this.arr = arr;
	}

	public BarcodeTextBlocks(): this(ObjectArray.ZERO) {
	}

    /// <summary>
    /// Expects a non-null argument, since obj.arr is read without a check.
    /// </summary>
    public virtual bool eq(BarcodeTextBlocks obj) {
    	return arr.Equals(obj.arr);
    }

    public override bool Equals (object obj) {
    	return obj is BarcodeTextBlocks && eq((BarcodeTextBlocks)obj);
	}

    public virtual int size() {
    	return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here, in put and in insert, so get can cast what it reads back to
    /// BarcodeTextBlock.
    /// </summary>
    public virtual BarcodeTextBlocks add(BarcodeTextBlock elem) {
		SchemaException.ensure(elem != null);
    	return new BarcodeTextBlocks(arr.add(elem));
    }

    public virtual BarcodeTextBlocks put(int i, BarcodeTextBlock elem) {
		SchemaException.ensure(elem != null);
    	return new BarcodeTextBlocks(arr.put(i, elem));
    }

    public virtual BarcodeTextBlocks insert(int pos, BarcodeTextBlock elem) {
		SchemaException.ensure(elem != null);
    	return new BarcodeTextBlocks(arr.insert(pos, elem));
    }

    public virtual BarcodeTextBlocks remove(int index) {
    	return new BarcodeTextBlocks(arr.remove(index));
    }

    public virtual BarcodeTextBlocks move(int oldpos, int newpos) {
    	return new BarcodeTextBlocks(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the elements of obj in order, one add per element, and each add creates an
    /// intermediate instance; an empty obj returns this unchanged.
    /// </summary>
    public virtual BarcodeTextBlocks concat(BarcodeTextBlocks obj) {
    	BarcodeTextBlocks result = this;
    	for (int i = 0; i < obj.size(); i++) {
    		result = result.add(obj.get(i));
    	}
    	return result;
    }

    public virtual BarcodeTextBlock get(int ix) {
    	return (BarcodeTextBlock)arr.get(ix);
    }

    public virtual int find(BarcodeTextBlock elem) {
    	return arr.find(elem);
    }

    /// <summary>
    /// Produces "[e0, e1]" for two elements and "[]" when empty; no separator is written after the
    /// last element.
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

} // by-value array class BarcodeTextBlocks

}
