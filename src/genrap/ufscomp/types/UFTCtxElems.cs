/*
 * Immutable record of an identifier string, a GroupInfo and a UFTCtxElemArray. Instances come from
 * create, and each set method returns a new instance. Every entry point rejects null for the field
 * it sets, so all three fields stay non-null, which GetHashCode relies on when it calls each
 * field's hash. Equality compares ident by string content, then groupInfo and elem through their
 * eq methods, stopping at the first mismatch.
 */
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using ocean.common;
using java;
using java.lang;


namespace genrap.ufscomp.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtxElems : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = -612446752;

	/// <summary>
	/// Cached hash, where 0 marks it as not yet computed.
	/// </summary>
	private int hash;

	private readonly string ident;

	private readonly GroupInfo groupInfo;

	private readonly UFTCtxElemArray elem;

	private UFTCtxElems(string ident, GroupInfo groupInfo, UFTCtxElemArray elem) {
		this.hash = 0;
		this.ident = ident;
		this.groupInfo = groupInfo;
		this.elem = elem;
	}

	public static UFTCtxElems create(string ident, GroupInfo groupInfo, UFTCtxElemArray elem) {
		schema.runtime.err.SchemaException.ensure(ident != null);
		schema.runtime.err.SchemaException.ensure(groupInfo != null);
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufscomp.types.UFTCtxElems(ident, groupInfo, elem);
	}

	public virtual string getIdent() {
		return this.ident;
	}

	public virtual GroupInfo getGroupInfo() {
		return this.groupInfo;
	}

	public virtual UFTCtxElemArray getElem() {
		return this.elem;
	}

	/// <summary>
	/// Keeps groupInfo and elem from this instance; the other setters likewise copy the fields they
	/// do not replace.
	/// </summary>
	public virtual UFTCtxElems setIdent(string ident) {
		schema.runtime.err.SchemaException.ensure(ident != null);
		return new genrap.ufscomp.types.UFTCtxElems(ident, this.groupInfo, this.elem);
	}

	public virtual UFTCtxElems setGroupInfo(GroupInfo groupInfo) {
		schema.runtime.err.SchemaException.ensure(groupInfo != null);
		return new genrap.ufscomp.types.UFTCtxElems(this.ident, groupInfo, this.elem);
	}

	public virtual UFTCtxElems setElem(UFTCtxElemArray elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufscomp.types.UFTCtxElems(this.ident, this.groupInfo, elem);
	}

	public override bool Equals(object obj) {
		return obj is genrap.ufscomp.types.UFTCtxElems && this.eq((genrap.ufscomp.types.UFTCtxElems)(object) obj);
	}

	public virtual bool eq(UFTCtxElems obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else {
			if (this == obj) {
				result = true;
			}
			else {
				result = genrap.ufscomp.types.UFTCtxElems.eqIdent(this, obj) && genrap.ufscomp.types.UFTCtxElems.eqGroupInfo(this, obj) && genrap.ufscomp.types.UFTCtxElems.eqElem(this, obj);
			}
		}
		return result;
	}

	private static bool eqIdent(UFTCtxElems o1, UFTCtxElems o2) {
		string v1 = o1.getIdent();
		string v2 = o2.getIdent();
		// Compares string contents through StringImpl.equals, not references. The null branches
		// cannot be taken for instances built by create or the setters.
		return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object) v2);
	}

	private static bool eqGroupInfo(UFTCtxElems o1, UFTCtxElems o2) {
		GroupInfo v1 = o1.getGroupInfo();
		GroupInfo v2 = o2.getGroupInfo();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	private static bool eqElem(UFTCtxElems o1, UFTCtxElems o2) {
		UFTCtxElemArray v1 = o1.getElem();
		UFTCtxElemArray v2 = o2.getElem();
		// Delegates to UFTCtxElemArray.eq, which compares the wrapped lists.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	public override string ToString() {
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		s.append("{");
		s.append("ident=");
		s.append(this.getIdent());
		s.append(", ");
		s.append("groupInfo=");
		// Output reads like {ident=..., groupInfo=..., elem=[...]}, with elem printed by
		// UFTCtxElemArray.ToString.
		s.append(getGroupInfo());
		s.append(", ");
		s.append("elem=");
		s.append(this.getElem());
		s.append("}");
		return s.ToString();
	}

	public override int GetHashCode() {
		// Computed once as the seed XORed with each field's hash plus a per-field offset. A result
		// of 0 is stored as the seed instead, so the cache holds.
		if (this.hash == 0) {
			int res = -612446752;
			res ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.ident) + -1605243232;
			res ^= this.groupInfo.GetHashCode() + -719590275;
			res ^= this.elem.GetHashCode() + -606082849;
			this.hash = res != 0 ? res : -612446752;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}
}
