/*
 * Carries two int values, ix and ixx, as an immutable pair. The set… methods return a new pair
 * with one value replaced. Equality compares both ints directly, and the hash mixes them with
 * separate offsets, computed once and cached in the only field that is not readonly.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class SelectCondSelCmd: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = -2090124674;
	/// <summary>
	/// 0 means the hash has not been computed. GetHashCode never stores 0.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     int     ix;

	private readonly     int     ixx;
	
	private SelectCondSelCmd(int ix, int ixx) {
		this.hash = 0;
		this.ix = ix;
		this.ixx = ixx;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static SelectCondSelCmd create(int ix, int ixx) {
		// Both checks are on the constant true, so any int, negative values included, is accepted
		// for ix and ixx.
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new SelectCondSelCmd(ix, ixx);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual int getIx() {
		return this.ix;
	}

	public virtual int getIxx() {
		return this.ixx;
	}
	
	/// <summary>
	/// Copies ixx into a new object and leaves this one unchanged, and the same goes for setIxx
	/// with ix.
	/// </summary>
	public virtual SelectCondSelCmd setIx(int ix) {
		SchemaException.ensure(true);
		return new SelectCondSelCmd(ix, this.ixx);
	}
	
	public virtual SelectCondSelCmd setIxx(int ixx) {
		SchemaException.ensure(true);
		return new SelectCondSelCmd(this.ix, ixx);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is SelectCondSelCmd &&
			eq((SelectCondSelCmd)obj)
		);
	}
	/// <summary>
	/// Null gives false and the same reference gives true. Otherwise ix is compared first and ixx
	/// only if ix matched.
	/// </summary>
	public virtual bool eq(SelectCondSelCmd obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqIx(this, obj) &&
			eqIxx(this, obj)
		);
	}
	private static bool eqIx(SelectCondSelCmd o1, SelectCondSelCmd o2) {
		int v1 = o1.getIx();
		int v2 = o2.getIx();
		return v1 == v2;
	}
	private static bool eqIxx(SelectCondSelCmd o1, SelectCondSelCmd o2) {
		int v1 = o1.getIxx();
		int v2 = o2.getIxx();
		return v1 == v2;
	}
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("ix=");
		// For ix=3 and ixx=-1 the result is {ix=3, ixx=-1}.
		sb.append(getIx());
		sb.append(", ");
		sb.append("ixx=");
		sb.append(getIxx());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int val = TYPE_HASH;
			// Each value gets a different offset before the XOR, so swapping ix and ixx generally
			// changes the hash. The addition wraps on overflow in C#'s default unchecked context,
			// so int.MaxValue still yields a value.
			val = val ^ (this.ix + -1345880449);
			val = val ^ (this.ixx + 1227379161);
			// A zero result is replaced by TYPE_HASH so that a computed hash is never mistaken for
			// an empty cache.
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}
	[JavaFlags(4227077)]
	[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
