/*
 * Represents a cursor movement as a tagged value: an int variant from 0 to 6 plus, for the Index
 * variant only, an IDX payload. The six variants without a payload are shared static instances
 * returned by their create methods. createIndex and mkIndex allocate a new instance on each call.
 * The isX methods test the tag and asIndex unpacks the payload, while match, matchUnpack and
 * ToString dispatch on the tag in the same order and end in an error branch for any other variant.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using ocean.common;
namespace seeshell.textbox.intf.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MoveDirection : ImmObject {

	const int TYPE_HASH = 1407571598;
	int hash;

	/// <summary>
	/// Variant tags; Index is the only one that carries a value.
	/// </summary>
	const int Left = 0, Right = 1, Home = 2, End = 3, NextWord = 4, PrevWord = 5, Index = 6;

	readonly int variant;
	readonly object value;

	MoveDirection( int variant ) {
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Payload constructor, which checks that the value is non-null. As a result, only the tag-only
	/// constructor leaves value null.
	/// </summary>
	MoveDirection( int variant, object value ) {
		SchemaException.ensure( value != null );
		this.variant = variant;
		this.value = value;
	}

	public static MoveDirection createLeft () {
		return CONST_LEFT;
	}

	public static MoveDirection createRight () {
		return CONST_RIGHT;
	}

	public static MoveDirection createHome () {
		return CONST_HOME;
	}

	public static MoveDirection createEnd () {
		return CONST_END;
	}

	public static MoveDirection createNextWord () {
		return CONST_NEXTWORD;
	}

	public static MoveDirection createPrevWord () {
		return CONST_PREVWORD;
	}

	public static MoveDirection createIndex ( IDX value ) {
		return new MoveDirection( Index, (object) value );
	}

	/// <summary>
	/// Convenience factory that wraps IDX.create(index, relative) as an Index direction.
	/// </summary>
	public static MoveDirection mkIndex (int index, bool relative) {
		return createIndex(IDX.create(index, relative));
	}

	public virtual bool isLeft () {
		return variant == Left;
	}

	public virtual bool isRight () {
		return variant == Right;
	}

	public virtual bool isHome () {
		return variant == Home;
	}

	public virtual bool isEnd () {
		return variant == End;
	}

	public virtual bool isNextWord () {
		return variant == NextWord;
	}

	public virtual bool isPrevWord () {
		return variant == PrevWord;
	}

	public virtual bool isIndex () {
		return variant == Index;
	}

	/// <summary>
	/// Checks via ensure that this is an Index direction before casting the payload.
	/// </summary>
	public virtual IDX asIndex () {
		SchemaException.ensure( isIndex() );
		return (IDX) value;
	}

	public virtual void match () {
		if (isLeft()) {
		} else if (isRight()) {
		} else if (isHome()) {
		} else if (isEnd()) {
		} else if (isNextWord()) {
		} else if (isPrevWord()) {
		} else if (isIndex()) {
		} else {
			throw Err.errM(this);
		}
	}

	public virtual void matchUnpack () {
		if (isLeft()) {
		} else if (isRight()) {
		} else if (isHome()) {
		} else if (isEnd()) {
		} else if (isNextWord()) {
		} else if (isPrevWord()) {
		} else if (isIndex()) {
			asIndex();
		} else {
			throw Err.errM(this);
		}
	}

	public override string ToString() {
		if (isLeft()) {
			return "left";
		} else if (isRight()) {
			return "right";
		} else if (isHome()) {
			return "home";
		} else if (isEnd()) {
			return "end";
		} else if (isNextWord()) {
			return "nextWord";
		} else if (isPrevWord()) {
			return "prevWord";
		} else if (isIndex()) {
			return "index("+asIndex()+")";
		} else {
			throw SchemaException.err();
		}
	}

	public virtual bool eq( MoveDirection obj ) {
		if ( obj == null ) return false;
		if ( this == obj ) return true;
		// Variants must match, and payloads must be both null or equal by Equals.
		return true && variant == obj.variant &&
			( value == null && obj.value == null ||
				value != null && obj.value != null && value.Equals(obj.value) );
	}

	public override bool Equals(object obj) {
		return ( obj is MoveDirection ) &&
				eq( (MoveDirection) obj );
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// The seed depends only on the variant ('O' is 79). Left gives 0*(0-79)+1601 = 1601
			// and Index gives 6*(6-79)+1601 = 1163. With a payload, the seed is XORed with the
			// payload's hash, using StringImpl.hashCode for string payloads; without one, it is
			// XORed with TYPE_HASH.
			int h = variant*(variant-'O')+1601;
			if (value != null) {
				object v = value; h ^= !(v is string) ?  com.ms.vjsharp.lang.ObjectImpl.hashCode(v) : com.ms.vjsharp.lang.StringImpl.hashCode((string)v);
			} else {
				h ^= TYPE_HASH;
			}
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}

	/// <summary>
	/// Created once during static initialization and returned by the parameterless factories, so
	/// createLeft() == createLeft() holds by reference.
	/// </summary>
	static readonly MoveDirection CONST_LEFT = new MoveDirection( Left );
	static readonly MoveDirection CONST_RIGHT = new MoveDirection( Right );
	static readonly MoveDirection CONST_HOME = new MoveDirection( Home );
	static readonly MoveDirection CONST_END = new MoveDirection( End );
	static readonly MoveDirection CONST_NEXTWORD = new MoveDirection( NextWord );
	static readonly MoveDirection CONST_PREVWORD = new MoveDirection( PrevWord );

	[JavaFlags(4227077)] [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual object MemberwiseClone(){
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
