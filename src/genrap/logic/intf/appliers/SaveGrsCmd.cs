/*
 * Wraps a single FSPath as an immutable value. create and setPath both test the path for null
 * before calling the private constructor, and setPath returns a new object instead of changing
 * this one. Equality is delegated to FSPath.eq, and the hash is built once from the path's own
 * hash and then cached.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class SaveGrsCmd: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = -1576949969;
	/// <summary>
	/// 0 means not yet computed. A computed 0 is swapped for TYPE_HASH, so the cache is filled
	/// after one call.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     FSPath     path;
	
	private SaveGrsCmd(FSPath path) {
		this.hash = 0;
		this.path = path;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static SaveGrsCmd create(FSPath path) {
		// Only null is rejected, and any non-null FSPath is accepted. Because the constructor is
		// private, this and setPath are the only ways in, and GetHashCode relies on that when it
		// dereferences path without a check.
		SchemaException.ensure(path != null);
		return new SaveGrsCmd(path);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual FSPath getPath() {
		return this.path;
	}
	
	public virtual SaveGrsCmd setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new SaveGrsCmd(path);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is SaveGrsCmd &&
			eq((SaveGrsCmd)obj)
		);
	}
	public virtual bool eq(SaveGrsCmd obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqPath(this, obj)
		);
	}
	private static bool eqPath(SaveGrsCmd o1, SaveGrsCmd o2) {
		FSPath v1 = o1.getPath();
		FSPath v2 = o2.getPath();
		// The null branches treat two null paths as equal and one null path as unequal. Otherwise
		// the result comes from FSPath.eq, not from reference identity.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("path=");
		sb.append(getPath());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int val = TYPE_HASH;
			// Adds a fixed offset to the path's hash and XORs the sum into TYPE_HASH. The addition
			// wraps on overflow in C#'s default unchecked context.
			val = val ^ (this.path.GetHashCode() + -605765259);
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
