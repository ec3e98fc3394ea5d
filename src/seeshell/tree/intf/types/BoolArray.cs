/*
 * List of booleans stored as java.lang.Boolean boxes in an ObjectArray. Each change method passes
 * the boxed value to the matching ObjectArray operation and wraps the returned array in a new
 * BoolArray. Reads unbox through get, and equality and hashing defer entirely to the wrapped
 * array.
 */
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace seeshell.tree.intf.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BoolArray : ImmObject {

	/// <summary>
	/// Shared empty instance built over ObjectArray.ZERO.
	/// </summary>
	public static readonly BoolArray EMPTY = new BoolArray();

	readonly ObjectArray arr;

	BoolArray( ObjectArray arr ) {
		this.arr = arr;
	}

	public BoolArray() : this( ObjectArray.ZERO ) { }

	public virtual bool eq( BoolArray obj ) {
		return this.arr.Equals(obj.arr);
	}

	public override bool Equals(System.Object obj) {
		return (obj is BoolArray) && eq((BoolArray)obj);
	}

	public virtual int size () {
		return this.arr.size();
	}

	public virtual BoolArray add( bool elem ) {
		SchemaException.ensure( true );
		return new BoolArray(this.arr.add((object)new java.lang.Boolean(elem)));
	}

	public virtual BoolArray put ( int i, bool elem ) {
		SchemaException.ensure( true );
		return new BoolArray(this.arr.put(i, (object)new java.lang.Boolean(elem)));
	}

	public virtual BoolArray insert ( int pos, bool elem ) {
		SchemaException.ensure( true );
		return new BoolArray(this.arr.insert(pos, (object)new java.lang.Boolean(elem)));
	}

	public virtual BoolArray remove ( int index ) {
		return new BoolArray(this.arr.remove(index));
	}

	public virtual BoolArray move ( int oldpos, int newpos ) {
		return new BoolArray(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements one at a time, creating a new BoolArray for each element. An empty
	/// obj returns this unchanged.
	/// </summary>
	public virtual BoolArray concat( BoolArray obj ) {
		BoolArray result = this;
		{ { int tcc0 = 0; int cc0 = obj.size(); while (tcc0 < cc0) { 
		{
			result = result.add(obj.get(tcc0));
		}
		tcc0++; 
		}}};
		return result;
	}

	public virtual bool get( int ix ) {
		// The cast assumes the element was stored as a java.lang.Boolean, as add, put and insert
		// do.
		java.lang.Boolean ret = (java.lang.Boolean)this.arr.get(ix);
		return ret.booleanValue();
	}

	public virtual int find ( bool elem ) {
		return this.arr.find((object)new java.lang.Boolean(elem));
	}

	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");
		{ { int tcc0 = 0; int cc0 = this.size(); while (tcc0 < cc0) { 
		{
			int i = tcc0;
			sb.append(this.get(i));
			// The separator goes only between elements, so two elements give [true, false] and an
			// empty array gives [].
			if (tcc0 < this.size()-1) {
				sb.append(", ");
			}
		}
		tcc0++; 
		}}};
		sb.append("]");
		return sb.ToString();
	}

	public override int GetHashCode() {
		// Recomputed on every call, unlike the classes here that cache their hash in a field.
		return this.arr.GetHashCode();
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public new virtual System.Object MemberwiseClone(){
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
