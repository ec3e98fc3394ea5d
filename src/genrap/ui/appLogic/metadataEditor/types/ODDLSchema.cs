/*
 * An immutable record pairing an ER schema with its SQL mapping, both required. create and both
 * setters reject null. Setters return a new instance with the other field carried over. eq
 * compares both fields, and GetHashCode caches a mix of their hashes in the hash field.
 */
#pragma warning disable 108,162,219,693,1591
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.metadataEditor.types{
/// <summary>
/// TYPES
/// </summary>
public class ODDLSchema : ImmObject {
	const int TYPE_HASH = -1538848482; int hash;


	///<summary>
	/// STRUKTURA TYPU:
	/// RECORD
	/// FIELD   er : ERSchema
	/// FIELD   mapping : SQLMapping
	/// </summary>
	readonly ERSchema er;
	readonly SQLMapping mapping;

	/// <summary>
	/// Unchecked; create and the setters do the non-null checks before calling it.
	/// </summary>
	ODDLSchema(ERSchema er, SQLMapping mapping) {
		this.er = er;
		this.mapping = mapping;
	}

	public static ODDLSchema create(ERSchema er, SQLMapping mapping) {
		SchemaException.ensure(er != null);
		SchemaException.ensure(mapping != null);
		return new ODDLSchema(er, mapping);
	}

	public virtual ERSchema getEr() { return this.er; }
	public virtual SQLMapping getMapping() { return this.mapping; }

	public virtual ODDLSchema setEr(ERSchema er) {
		SchemaException.ensure(er != null);
		return new ODDLSchema(er, this.mapping);
	}

	public virtual ODDLSchema setMapping(SQLMapping mapping) {
		SchemaException.ensure(mapping != null);
		return new ODDLSchema(this.er, mapping);
	}


	public override bool Equals(object obj) {
		return obj is ODDLSchema && eq((ODDLSchema)obj);
	}
	/// <summary>
	/// Same reference short-circuits to true. Otherwise er is compared, then mapping only if er
	/// matched.
	/// </summary>
	public virtual bool eq(ODDLSchema obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return eqEr(this, obj) && eqMapping(this, obj);
	}
	static bool eqEr(ODDLSchema o1, ODDLSchema o2) {
			ERSchema x1 = o1.getEr();
			ERSchema x2 = o2.getEr();
		// Both null counts as equal; otherwise ERSchema.eq decides.
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	static bool eqMapping(ODDLSchema o1, ODDLSchema o2) {
			SQLMapping x1 = o1.getMapping();
			SQLMapping x2 = o2.getMapping();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	public override string ToString() {
		StringBuilder sb = new StringBuilder();

		sb.Append("{");
		// FIELD er : ERSchema
		sb.Append("er="); sb.Append(getEr()); sb.Append(", ");
		// FIELD mapping : SQLMapping
		sb.Append("mapping="); sb.Append(getMapping());
		sb.Append("}");

		return sb.ToString();
	}
	/// <summary>
	/// XORs TYPE_HASH with each field hash plus its offset, computed once because both fields are
	/// readonly.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// FIELD er : ERSchema
			h ^= er.GetHashCode()+-1345880579;
			// FIELD mapping : SQLMapping
			h ^= mapping.GetHashCode()+-1566115458;
			// A zero result becomes TYPE_HASH so the 0 "not computed" marker is never stored.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	/// <summary>
	/// Shares er and mapping with the original; hash starts at 0 in the copy.
	/// </summary>
	public virtual object MemberwiseClone() {
		object clone; clone = new ODDLSchema(this.er, this.mapping);
		return clone;
	}
} // class
} // package
