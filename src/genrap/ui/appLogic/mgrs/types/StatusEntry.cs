/*
 * Represents one status record, made of an id, a non-null status text and an error flag, as an
 * immutable value. create and the set methods each build a new instance and leave the old one
 * unchanged. eq compares all three fields, and Equals adds the type test in front of it.
 * GetHashCode mixes the same three fields, so equal entries hash alike.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StatusEntry : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = 752490368;
	/// <summary>
	/// Cached hash code; 0 means it has not been computed yet, and the first GetHashCode call fills
	/// it in.
	/// </summary>
	private int hash;
	private readonly int id;
	private readonly String status;
	private readonly bool error;

	private StatusEntry(int id, String status, bool error) {
		this.hash = 0;
		this.id = id;
		this.status = status;
		this.error = error;
	}

	public static StatusEntry create(int id, String status
	, bool error) {

		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(status != null);

		schema.runtime.err.SchemaException.ensure(true);
		return new StatusEntry(id, status, error);
	}

	public virtual int getId() {

		return this.id;
	}

	public virtual String getStatus() {

		return this.status;
	}

	public virtual bool getError() {

		return this.error;
	}

	public virtual StatusEntry setId(int id) {

		schema.runtime.err.SchemaException.ensure(true);
		return new StatusEntry(id, this.status, this.error);
	}

	public virtual StatusEntry setStatus(String status) {
		schema.runtime.err.SchemaException.ensure(status != null);
		return new StatusEntry(this.id, status, this.error);
	}

	public virtual StatusEntry setError(bool error) {

		schema.runtime.err.SchemaException.ensure(true);
		return new StatusEntry(this.id, this.status, error);
	}

	public override bool Equals(Object obj) {
		return (((obj is StatusEntry))
			&& eq(((StatusEntry)obj)));
	}

	public virtual bool eq(StatusEntry obj) {

		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}

		return eqId(this, obj)
			&& eqStatus(this, obj)
			&& eqError(this, obj);
	}

	private static bool eqId(StatusEntry o1, StatusEntry o2) {
		int id1 = o1.getId();
		int id2 = o2.getId();

		return id1 == id2;
	}

	private static bool eqStatus(StatusEntry o1, StatusEntry o2) {
		String status1 = o1.getStatus();
		String status2 = o2.getStatus();

		return (status1 == null)
			? (status2 == null)
			: ((status2 != null)
				&& com.ms.vjsharp.lang.StringImpl.equals(status1, status2));
	}

	private static bool eqError(StatusEntry o1, StatusEntry o2) {
		bool error1 = o1.getError();
		bool error2 = o2.getError();

		return error1 == error2;
	}

	public override String ToString() {
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("id=");
		buf.append(getId());
		buf.append(", ");
		buf.append("status=");
		buf.append(getStatus());
		buf.append(", ");
		buf.append("error=");
		buf.append(getError());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// Computes the hash once and caches it. It starts from the type constant, XORs in the id and
	/// the status text hash, each with a fixed offset added, then XORs in one of two values for the
	/// flag; those two values are bitwise complements of each other. If the result is exactly 0,
	/// the start constant is stored instead. This keeps the cache from holding the 0 that means not
	/// computed, so later calls don't recompute it.
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = 752490368;
			h ^= this.id + -1345880469;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.status) + 2078021954;
			h ^= !this.error ? 1608507719 : -1608507720;
			this.hash = h != 0 ? h : 752490368;
		}
		return this.hash;
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
