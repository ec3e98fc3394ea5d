/*
 * A two-case tagged value for opening the parameter editor. Tag 0 is "new" and carries nothing.
 * Tag 1 is "edit" and carries a ParamEditorDialogState in value. Callers test isNew/isEdit before
 * calling asEdit, which throws on the wrong case. Equality compares tag, then payload. The hash is
 * cached like the record types.
 */
#pragma warning disable 108,162,219,693,1591
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;

namespace genrap.ui.appLogic.metadataEditor.types{
/// <summary>
/// TYPES
/// </summary>
public class ParamEditorDialogInput : ImmObject {
	const int TYPE_HASH = -549116216; int hash;


	///<summary>
	/// STRUKTURA TYPU:
	/// -- clean sum type to c#
	/// SUM
	/// CONST new
	/// ARG   edit : ParamEditorDialogState
	/// </summary>

	static readonly ParamEditorDialogInput CONST_NEW = new ParamEditorDialogInput(0);
	/// <summary>
	/// 0 for new, 1 for edit. Any other tag makes match, matchUnpack and ToString throw.
	/// </summary>
	readonly int variant;
	readonly object value;

	private ParamEditorDialogInput(int variant) { this.variant = variant; this.value = null; }
	/// <summary>
	/// Rejects a null payload, so every edit instance carries a state.
	/// </summary>
	private ParamEditorDialogInput(int variant, object value) { SchemaException.ensure(value != null); this.variant = variant; this.value = value; }

	/// <summary>
	/// Always hands back the one shared CONST_NEW instance.
	/// </summary>
	public static ParamEditorDialogInput createNew() {
		return CONST_NEW;
	}
	public static ParamEditorDialogInput createEdit(ParamEditorDialogState value) {
		return new ParamEditorDialogInput(1, value);
	}
	/// <summary>
	/// Goes through ParamEditorDialogState.create, so a null name or param throws there.
	/// </summary>
	public static ParamEditorDialogInput mkEdit(StringInput paramName, FunctionParam param) {
		return createEdit(ParamEditorDialogState.create(paramName, param));
	}


	public virtual bool isNew() { return variant == 0; }
	public virtual bool isEdit() { return variant == 1; }

	///<summary>
	///throws SchemaException when not isEdit
	///</summary>
	public virtual ParamEditorDialogState asEdit() {
		SchemaException.ensure(isEdit());
		return (ParamEditorDialogState)value;
	}

	/// <summary>
	/// Only checks that the tag is one of the two known cases; throws through Err.errM otherwise.
	/// </summary>
	public virtual void match() {
		if (isNew()) {
		} else if (isEdit()) { }
		else { throw Err.errM(this); }
	}
	public virtual void matchUnpack() {
		if (isNew()) {
		} else if (isEdit()) { ParamEditorDialogState x_edit = asEdit();
		} else { throw Err.errM(this); }
	}

	public override string ToString() {
		if (isNew()) {
			return "new";
		} else if (isEdit()) {
			return new StringBuilder().Append("edit(").Append(asEdit()).Append(")").ToString();
		} else {
			throw SchemaException.err();
		}
	}

	public virtual bool eq(ParamEditorDialogInput obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Different tags are never equal. For the same tag, "new" has no value and matches, and
		// "edit" compares payloads with Equals.
		if (variant != obj.variant) return false;
		if (value == null) return obj.value == null;
		return obj.value != null && value.Equals(obj.value);
	}

	public override bool Equals(object obj) {
		return obj is ParamEditorDialogInput && eq((ParamEditorDialogInput)obj);
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// The tag seed is 1601 for new and 1*(1-79)+1601 = 1523 for edit. The payload's hash,
			// or TYPE_HASH when there is none, is then XORed in.
			int h = variant * (variant - 79) + 1601;
			if (value != null) {
				object val = value;
				h ^= val is string ? ((string)val).GetHashCode() : val.GetHashCode();
			} else {
				h ^= TYPE_HASH;
			}
			// A zero mix is stored as TYPE_HASH so the cache marker stays meaningful.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	public virtual object MemberwiseClone() {
		// Picks the constructor by whether a payload exists, so cloning "new" never hits the
		// non-null check.
		return this.value == null ? new ParamEditorDialogInput(this.variant) : new ParamEditorDialogInput(this.variant, this.value);
	}
} // class
} // package
