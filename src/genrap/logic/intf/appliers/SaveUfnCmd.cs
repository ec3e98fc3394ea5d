/*
 * Holds one FSPath as an immutable value. create and setPath both refuse null before reaching the
 * private constructor, and setPath returns a new object rather than altering this one. Equality
 * goes through FSPath.eq, and the hash is derived from the path's hash once and then cached.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class SaveUfnCmd: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = -1187373062;
	/// <summary>
	/// 0 means the hash has not been computed yet. GetHashCode never leaves 0 here after it runs.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     FSPath     path;
	
	private SaveUfnCmd(FSPath path) {
		this.hash = 0;
		this.path = path;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static SaveUfnCmd create(FSPath path) {
		// Rejects only null, so any non-null FSPath is accepted. GetHashCode relies on this
		// invariant when it calls path.GetHashCode without a null test.
		SchemaException.ensure(path != null);
		return new SaveUfnCmd(path);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual FSPath getPath() {
		return this.path;
	}
	
	public virtual SaveUfnCmd setPath(FSPath path) {
		SchemaException.ensure(path != null);
		// Builds a fresh object with its own empty hash cache, and the current instance keeps its
		// path.
		return new SaveUfnCmd(path);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is SaveUfnCmd &&
			eq((SaveUfnCmd)obj)
		);
	}
	public virtual bool eq(SaveUfnCmd obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqPath(this, obj)
		);
	}
	private static bool eqPath(SaveUfnCmd o1, SaveUfnCmd o2) {
		FSPath v1 = o1.getPath();
		FSPath v2 = o2.getPath();
		// Both null counts as equal and one null as unequal. Otherwise equality is whatever
		// FSPath.eq decides.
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
			// The offset is added to the path's hash, wrapping on overflow, before the XOR with
			// TYPE_HASH.
			val = val ^ (this.path.GetHashCode() + -605765259);
			// A zero result becomes TYPE_HASH, so 0 keeps its meaning of "not cached".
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
