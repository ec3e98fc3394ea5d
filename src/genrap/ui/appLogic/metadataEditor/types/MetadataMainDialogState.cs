/*
 * An immutable record of the metadata editor's main dialog state: four required values (ER schema,
 * SQL mapping, UF schema, new-entity kind) and three optional selection strings. Instances are
 * made by create, which null-checks the required four. Each setter returns a fresh instance with
 * one field replaced and the rest carried over. eq compares all seven fields in order. GetHashCode
 * mixes them into a value cached in the mutable hash field, which is valid only because every
 * field is readonly.
 */
#pragma warning disable 108,162,219,693,1591
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.metadataEditor.types{
/// <summary>
/// TYPES
/// </summary>
public class MetadataMainDialogState : ImmObject {
	/// <summary>
	/// TYPE_HASH seeds the hash mix. hash stays 0 until GetHashCode first runs, so 0 means "not yet
	/// computed".
	/// </summary>
	const int TYPE_HASH = -693675679; int hash;


	///<summary>
	/// STRUKTURA TYPU:
	/// RECORD
	/// FIELD   er : ERSchema
	/// FIELD   mapping : SQLMapping
	/// FIELD   ufs : UFSchema
	/// FIELD   selectedNewEntityKind : SQLTableKind
	/// FIELD   selectedEntityName : string OPT
	/// FIELD   selectedRelRef : string OPT
	/// FIELD   selectedFunRef : string OPT
	/// </summary>
	readonly ERSchema er;
	readonly SQLMapping mapping;
	readonly genrap.ufn.intf.types.UFSchema ufs;
	readonly SQLTableKind selectedNewEntityKind;
	/// <summary>
	/// These three may be null, meaning nothing is selected. ToString prints them as "null", and
	/// the hash uses only their offset constant.
	/// </summary>
	readonly /* optional */ string selectedEntityName;
	readonly /* optional */ string selectedRelRef;
	readonly /* optional */ string selectedFunRef;

	/// <summary>
	/// Does no checks itself. Every public path (create and the required-field setters) must run
	/// the non-null checks first.
	/// </summary>
	MetadataMainDialogState(ERSchema er, SQLMapping mapping, genrap.ufn.intf.types.UFSchema ufs, SQLTableKind selectedNewEntityKind, string selectedEntityName, string selectedRelRef, string selectedFunRef) {
		this.er = er;
		this.mapping = mapping;
		this.ufs = ufs;
		this.selectedNewEntityKind = selectedNewEntityKind;
		this.selectedEntityName = selectedEntityName;
		this.selectedRelRef = selectedRelRef;
		this.selectedFunRef = selectedFunRef;
	}

	/// <summary>
	/// The OrNull parameters may be null; only the first four arguments are checked.
	/// </summary>
	public static MetadataMainDialogState create(ERSchema er, SQLMapping mapping, genrap.ufn.intf.types.UFSchema ufs, SQLTableKind selectedNewEntityKind, /* optional */ string selectedEntityNameOrNull, /* optional */ string selectedRelRefOrNull, /* optional */ string selectedFunRefOrNull) {
		SchemaException.ensure(er != null);
		SchemaException.ensure(mapping != null);
		SchemaException.ensure(ufs != null);
		SchemaException.ensure(selectedNewEntityKind != null);
		return new MetadataMainDialogState(er, mapping, ufs, selectedNewEntityKind, selectedEntityNameOrNull, selectedRelRefOrNull, selectedFunRefOrNull);
	}

	public virtual ERSchema getEr() { return this.er; }
	public virtual SQLMapping getMapping() { return this.mapping; }
	public virtual genrap.ufn.intf.types.UFSchema getUfs() { return this.ufs; }
	public virtual SQLTableKind getSelectedNewEntityKind() { return this.selectedNewEntityKind; }
	/// <summary>
	/// May return null when no entity is selected.
	/// </summary>
	public virtual string tryGetSelectedEntityName() { return this.selectedEntityName; }
	public virtual string tryGetSelectedRelRef() { return this.selectedRelRef; }
	public virtual string tryGetSelectedFunRef() { return this.selectedFunRef; }

	public virtual MetadataMainDialogState setEr(ERSchema er) {
		SchemaException.ensure(er != null);
		return new MetadataMainDialogState(er, this.mapping, this.ufs, this.selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, this.selectedFunRef);
	}

	public virtual MetadataMainDialogState setMapping(SQLMapping mapping) {
		SchemaException.ensure(mapping != null);
		return new MetadataMainDialogState(this.er, mapping, this.ufs, this.selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, this.selectedFunRef);
	}

	public virtual MetadataMainDialogState setUfs(genrap.ufn.intf.types.UFSchema ufs) {
		SchemaException.ensure(ufs != null);
		return new MetadataMainDialogState(this.er, this.mapping, ufs, this.selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, this.selectedFunRef);
	}

	public virtual MetadataMainDialogState setSelectedNewEntityKind(SQLTableKind selectedNewEntityKind) {
		SchemaException.ensure(selectedNewEntityKind != null);
		return new MetadataMainDialogState(this.er, this.mapping, this.ufs, selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, this.selectedFunRef);
	}

	/// <summary>
	/// Passing null clears the selection, so there is no null check here, unlike the four required
	/// setters.
	/// </summary>
	public virtual MetadataMainDialogState setSelectedEntityName(/* optional */ string selectedEntityNameOrNull) {
		return new MetadataMainDialogState(this.er, this.mapping, this.ufs, this.selectedNewEntityKind, selectedEntityNameOrNull, this.selectedRelRef, this.selectedFunRef);
	}

	public virtual MetadataMainDialogState setSelectedRelRef(/* optional */ string selectedRelRefOrNull) {
		return new MetadataMainDialogState(this.er, this.mapping, this.ufs, this.selectedNewEntityKind, this.selectedEntityName, selectedRelRefOrNull, this.selectedFunRef);
	}

	public virtual MetadataMainDialogState setSelectedFunRef(/* optional */ string selectedFunRefOrNull) {
		return new MetadataMainDialogState(this.er, this.mapping, this.ufs, this.selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, selectedFunRefOrNull);
	}


	public override bool Equals(object obj) {
		return obj is MetadataMainDialogState && eq((MetadataMainDialogState)obj);
	}
	/// <summary>
	/// Returns early on null or the same reference. Otherwise it combines the field comparisons
	/// with &amp;&amp;, so it stops at the first field that differs.
	/// </summary>
	public virtual bool eq(MetadataMainDialogState obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return eqEr(this, obj) && eqMapping(this, obj) && eqUfs(this, obj) && eqSelectedNewEntityKind(this, obj) && eqSelectedEntityName(this, obj) && eqSelectedRelRef(this, obj) && eqSelectedFunRef(this, obj);
	}
	/// <summary>
	/// Null-aware comparison: two nulls are equal, exactly one null is unequal, otherwise
	/// ERSchema.eq decides. The required fields are never null after create, but the helper
	/// tolerates it.
	/// </summary>
	static bool eqEr(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			ERSchema x1 = o1.getEr();
			ERSchema x2 = o2.getEr();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	static bool eqMapping(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			SQLMapping x1 = o1.getMapping();
			SQLMapping x2 = o2.getMapping();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	static bool eqUfs(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			genrap.ufn.intf.types.UFSchema x1 = o1.getUfs();
			genrap.ufn.intf.types.UFSchema x2 = o2.getUfs();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	static bool eqSelectedNewEntityKind(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			SQLTableKind x1 = o1.getSelectedNewEntityKind();
			SQLTableKind x2 = o2.getSelectedNewEntityKind();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	/// <summary>
	/// Strings are compared by content with string.Equals, not by reference.
	/// </summary>
	static bool eqSelectedEntityName(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			string x1 = o1.tryGetSelectedEntityName();
			string x2 = o2.tryGetSelectedEntityName();
		return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
	}
	static bool eqSelectedRelRef(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			string x1 = o1.tryGetSelectedRelRef();
			string x2 = o2.tryGetSelectedRelRef();
		return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
	}
	static bool eqSelectedFunRef(MetadataMainDialogState o1, MetadataMainDialogState o2) {
			string x1 = o1.tryGetSelectedFunRef();
			string x2 = o2.tryGetSelectedFunRef();
		return x1 == null ? x2 == null : x2 != null && x1.Equals(x2);
	}
	/// <summary>
	/// Produces "{er=..., mapping=..., ufs=..., selectedNewEntityKind=..., selectedEntityName=...,
	/// selectedRelRef=..., selectedFunRef=...}".
	/// </summary>
	public override string ToString() {
		StringBuilder sb = new StringBuilder();

		sb.Append("{");
		// FIELD er : ERSchema
		sb.Append("er="); sb.Append(getEr()); sb.Append(", ");
		// FIELD mapping : SQLMapping
		sb.Append("mapping="); sb.Append(getMapping()); sb.Append(", ");
		// FIELD ufs : UFSchema
		sb.Append("ufs="); sb.Append(getUfs()); sb.Append(", ");
		// FIELD selectedNewEntityKind : SQLTableKind
		sb.Append("selectedNewEntityKind="); sb.Append(getSelectedNewEntityKind()); sb.Append(", ");
		// FIELD selectedEntityName : string OPT
		sb.Append("selectedEntityName="); sb.Append(tryGetSelectedEntityName() ?? "null"); sb.Append(", ");
		// FIELD selectedRelRef : string OPT
		sb.Append("selectedRelRef="); sb.Append(tryGetSelectedRelRef() ?? "null"); sb.Append(", ");
		// FIELD selectedFunRef : string OPT
		sb.Append("selectedFunRef="); sb.Append(tryGetSelectedFunRef() ?? "null");
		sb.Append("}");

		return sb.ToString();
	}
	/// <summary>
	/// Each field's hash plus a fixed per-field offset is XORed into h. A null optional string
	/// contributes only its offset, so a null selection and a string whose hash is 0 mix in the
	/// same value.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// FIELD er : ERSchema
			h ^= er.GetHashCode()+-1345880579;
			// FIELD mapping : SQLMapping
			h ^= mapping.GetHashCode()+-1566115458;
			// FIELD ufs : UFSchema
			h ^= ufs.GetHashCode()+1227390130;
			// FIELD selectedNewEntityKind : SQLTableKind
			h ^= selectedNewEntityKind.GetHashCode()+-473799252;
			// FIELD selectedEntityName : string OPT
			h ^= (object)selectedEntityName != null ? selectedEntityName.GetHashCode()+-327384231 : -327384231;
			// FIELD selectedRelRef : string OPT
			h ^= (object)selectedRelRef != null ? selectedRelRef.GetHashCode()+141905157 : 141905157;
			// FIELD selectedFunRef : string OPT
			h ^= (object)selectedFunRef != null ? selectedFunRef.GetHashCode()+-186808737 : -186808737;
			// If the mix is exactly 0, TYPE_HASH is stored instead; otherwise the cache would look
			// empty and the hash would be recomputed on every call.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	public virtual object MemberwiseClone() {
		// The copy shares the field references, and its hash field starts at 0, so it recomputes
		// on first use.
		object clone; clone = new MetadataMainDialogState(this.er, this.mapping, this.ufs, this.selectedNewEntityKind, this.selectedEntityName, this.selectedRelRef, this.selectedFunRef);
		return clone;
	}
} // class
} // package
