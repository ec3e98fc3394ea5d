/*
 * Immutable pair of an integer item index and a UFTCtxElemKind. Instances come from create, and
 * the set methods return new instances rather than changing this one. Equality compares the index
 * first, then the kind. The hash is computed once from both fields and cached; create and setKind
 * reject a null kind, so GetHashCode can call kind.GetHashCode directly.
 */
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime;
using ocean.common;
using java;
using java.lang;


namespace genrap.ufscomp.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtxElem : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = 1642811635;

	/// <summary>
	/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
	/// </summary>
	private int hash;

	private readonly int itemIx;

	private readonly UFTCtxElemKind kind;

	private UFTCtxElem(int itemIx, UFTCtxElemKind kind) {
		this.hash = 0;
		this.itemIx = itemIx;
		this.kind = kind;
	}

	/// <summary>
	/// Fails through SchemaException.ensure when kind is null, so instances built here or by the
	/// setters always hold a kind.
	/// </summary>
	public static UFTCtxElem create(int itemIx, UFTCtxElemKind kind) {
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(kind != null);
		return new genrap.ufscomp.types.UFTCtxElem(itemIx, kind);
	}

	public virtual int getItemIx() {
		return this.itemIx;
	}

	public virtual UFTCtxElemKind getKind() {
		return this.kind;
	}

	public virtual UFTCtxElem setItemIx(int itemIx) {
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ufscomp.types.UFTCtxElem(itemIx, this.kind);
	}

	public virtual UFTCtxElem setKind(UFTCtxElemKind kind) {
		schema.runtime.err.SchemaException.ensure(kind != null);
		return new genrap.ufscomp.types.UFTCtxElem(this.itemIx, kind);
	}

	public override bool Equals(object obj) {
		return obj is genrap.ufscomp.types.UFTCtxElem && this.eq((genrap.ufscomp.types.UFTCtxElem)(object) obj);
	}

	public virtual bool eq(UFTCtxElem obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else {
			if (this == obj) {
				result = true;
			}
			else {
				result = genrap.ufscomp.types.UFTCtxElem.eqItemIx(this, obj) && genrap.ufscomp.types.UFTCtxElem.eqKind(this, obj);
			}
		}
		return result;
	}

	private static bool eqItemIx(UFTCtxElem o1, UFTCtxElem o2) {
		int v1 = o1.getItemIx();
		int v2 = o2.getItemIx();
		return v1 == v2;
	}

	private static bool eqKind(UFTCtxElem o1, UFTCtxElem o2) {
		UFTCtxElemKind v1 = o1.getKind();
		UFTCtxElemKind v2 = o2.getKind();
		// Two null kinds count as equal; otherwise UFTCtxElemKind.eq decides, so distinct kind
		// objects with the same variant and equal payload match.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	public override string ToString() {
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		s.append("{");
		s.append("itemIx=");
		s.append(this.getItemIx());
		s.append(", ");
		s.append("kind=");
		s.append(getKind());
		s.append("}");
		return s.ToString();
	}

	public override int GetHashCode() {
		// XORs the seed with each field plus its own offset; a zero result is stored as the seed
		// instead, so the cache is not recomputed on every call.
		if (this.hash == 0) {
			int res = 1642811635;
			res ^= this.itemIx + 1791841522;
			res ^= this.kind.GetHashCode() + -605906716;
			this.hash = res != 0 ? res : 1642811635;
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
