/*
 * Immutable pair of a select flag and a MoveDirection. create builds it, and the two set methods
 * copy it field by field with one value replaced. It uses the same pattern as the other ImmObject
 * types here: null-checked construction, field-wise equality and a cached XOR hash.
 */
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
namespace seeshell.textbox.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MoveCmd : ImmObject {

	const int TYPE_HASH = -1386772599;
	int hash;

	readonly bool select;
	readonly MoveDirection direction;

	MoveCmd( bool select, MoveDirection direction ) {
		this.select = select;
		this.direction = direction;
	}

	public static MoveCmd create( bool select, MoveDirection direction ) {
		SchemaException.ensure( true );
		// direction is the only reference field, so it is the only argument with a real non-null
		// check.
		SchemaException.ensure( direction != null );
		return new MoveCmd( select, direction );
	}


	public virtual bool getSelect () {
		return select;
	}

	public virtual MoveDirection getDirection () {
		return direction;
	}

	public virtual MoveCmd setSelect ( bool select ) {
		SchemaException.ensure( true );
		return new MoveCmd( select, direction );
	}

	public virtual MoveCmd setDirection ( MoveDirection direction ) {
		SchemaException.ensure( direction != null );
		return new MoveCmd( select, direction );
	}

	public override bool Equals(object obj) {
		return ( obj is MoveCmd ) &&
				eq( (MoveCmd) obj );
	}

	/// <summary>
	/// Equal when select matches and the two directions are equal by MoveDirection.eq.
	/// Parameterless directions are shared instances, so their comparison usually ends at the
	/// identity test.
	/// </summary>
	public virtual bool eq( MoveCmd obj ) {
		if ( obj == null ) return false;
		if ( this == obj ) return true;
		return true &&
				eqSelect( this, obj ) &&
				eqDirection( this, obj );
	}

	static bool eqSelect( MoveCmd o1, MoveCmd o2 ) {
		bool v1 = o1.getSelect();
		bool v2 = o2.getSelect();
		return v1 == v2;
	}

	static bool eqDirection( MoveCmd o1, MoveCmd o2 ) {
		MoveDirection v1 = o1.getDirection();
		MoveDirection v2 = o2.getDirection();
		return ( v1 == null && v2 == null ||
				v1 != null && v2 != null && v1.eq( v2 ) );
	}

	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("select=");
		sb.append(getSelect());
		sb.append(", ");
		sb.append("direction=");
		sb.append(getDirection());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// select XORs one of two bitwise-complement constants, and direction adds an offset to
			// its own hash. A zero result is swapped for TYPE_HASH to keep the rule that 0 means
			// uncached.
			h ^= ( select ? 2064481868 : -2064481869 );
			h ^= direction.GetHashCode() + -198869969;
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
