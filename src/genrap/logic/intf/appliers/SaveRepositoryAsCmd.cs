/*
 * Holds one FSPath as an immutable value. Construction goes only through create or setPath, and
 * both refuse a null path, so every instance carries a path. setPath builds a new object and
 * leaves the original unchanged. Equals delegates to FSPath.eq, and GetHashCode caches a value
 * derived from the path's hash.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class SaveRepositoryAsCmd: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = -1714823391;
	/// <summary>
	/// Cache for GetHashCode, where 0 stands for "not yet computed". It is written after
	/// construction, so it cannot be readonly.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     FSPath     path;
	
	private SaveRepositoryAsCmd(FSPath path) {
		this.hash = 0;
		this.path = path;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static SaveRepositoryAsCmd create(FSPath path) {
		// Null is the only value refused. The non-null guarantee set here is what lets GetHashCode
		// call path.GetHashCode without a check.
		SchemaException.ensure(path != null);
		return new SaveRepositoryAsCmd(path);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual FSPath getPath() {
		return this.path;
	}
	
	public virtual SaveRepositoryAsCmd setPath(FSPath path) {
		SchemaException.ensure(path != null);
		return new SaveRepositoryAsCmd(path);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is SaveRepositoryAsCmd &&
			eq((SaveRepositoryAsCmd)obj)
		);
	}
	public virtual bool eq(SaveRepositoryAsCmd obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqPath(this, obj)
		);
	}
	private static bool eqPath(SaveRepositoryAsCmd o1, SaveRepositoryAsCmd o2) {
		FSPath v1 = o1.getPath();
		FSPath v2 = o2.getPath();
		// Two nulls compare equal and a single null compares unequal. Non-null paths are compared
		// with FSPath.eq.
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
			// Because Equals also requires the same class, sharing this offset with the other path
			// commands cannot make objects of different classes equal. Only TYPE_HASH separates
			// their hashes.
			val = val ^ (this.path.GetHashCode() + -605765259);
			// Storing TYPE_HASH instead of 0 keeps a zero result from looking uncached and being
			// recomputed each time.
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
