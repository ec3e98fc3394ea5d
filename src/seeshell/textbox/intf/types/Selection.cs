/*
 * Immutable pair of int indexes, first and last, with no constraint on their range or on how they
 * relate. create and the two set methods build new instances, and both equality and the cached
 * hash use both fields.
 */
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace seeshell.textbox.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Selection : ImmObject {

	const int TYPE_HASH = 288002412;
	int hash;

	readonly int first;
	readonly int last;

	Selection( int first, int last ) {
		this.first = first;
		this.last = last;
	}

	/// <summary>
	/// Any ints are accepted, including negative values or first greater than last.
	/// </summary>
	public static Selection create( int first, int last ) {
		SchemaException.ensure( true );
		SchemaException.ensure( true );
		return new Selection( first, last );
	}


	public virtual int getFirst () {
		return first;
	}

	public virtual int getLast () {
		return last;
	}

	public virtual Selection setFirst ( int first ) {
		SchemaException.ensure( true );
		return new Selection( first, last );
	}

	public virtual Selection setLast ( int last ) {
		SchemaException.ensure( true );
		return new Selection( first, last );
	}

	public override bool Equals(object obj) {
		return ( obj is Selection ) &&
				eq( (Selection) obj );
	}

	public virtual bool eq( Selection obj ) {
		if ( obj == null ) return false;
		if ( this == obj ) return true;
		return true &&
				eqFirst( this, obj ) &&
				eqLast( this, obj );
	}

	/// <summary>
	/// Exact int equality, so Selection(2,5) and Selection(5,2) are unequal.
	/// </summary>
	static bool eqFirst( Selection o1, Selection o2 ) {
		int v1 = o1.getFirst();
		int v2 = o2.getFirst();
		return v1 == v2;
	}

	static bool eqLast( Selection o1, Selection o2 ) {
		int v1 = o1.getLast();
		int v2 = o2.getLast();
		return v1 == v2;
	}

	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("first=");
		sb.append(getFirst());
		sb.append(", ");
		sb.append("last=");
		sb.append(getLast());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// Each index is added to its own offset and XORed in. The additions wrap in an
			// unchecked context instead of throwing, and a result of 0 becomes TYPE_HASH.
			h ^= first + -1607852192;
			h ^= last + -605884442;
			hash = ( h != 0 ? h : TYPE_HASH );
		}
		return hash;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public new virtual object MemberwiseClone(){
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
