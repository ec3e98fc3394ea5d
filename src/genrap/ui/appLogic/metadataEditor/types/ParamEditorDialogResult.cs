/*
 * A two-case tagged outcome of the parameter editor. Tag 0 is OK and carries the edited
 * ParamEditorDialogState. Tag 1 is cancel and carries nothing. Callers check isOK/isCancel before
 * calling asOK, which throws unless the tag is OK. eq compares tag then payload, and GetHashCode
 * caches its result.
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
public class ParamEditorDialogResult : ImmObject {
	const int TYPE_HASH = 406706399; int hash;


	///<summary>
	/// STRUKTURA TYPU:
	/// -- clean sum type to c#
	/// SUM
	/// ARG   OK : ParamEditorDialogState
	/// CONST cancel
	/// </summary>

	static readonly ParamEditorDialogResult CONST_CANCEL = new ParamEditorDialogResult(1);
	/// <summary>
	/// 0 for OK, 1 for cancel, the reverse order from ParamEditorDialogInput's tags.
	/// </summary>
	readonly int variant;
	readonly object value;

	private ParamEditorDialogResult(int variant) { this.variant = variant; this.value = null; }
	/// <summary>
	/// Null payloads are rejected, so an OK result always has a state.
	/// </summary>
	private ParamEditorDialogResult(int variant, object value) { SchemaException.ensure(value != null); this.variant = variant; this.value = value; }

	public static ParamEditorDialogResult createOK(ParamEditorDialogState value) {
		return new ParamEditorDialogResult(0, value);
	}
	public static ParamEditorDialogResult createCancel() {
		// Every cancel shares the single CONST_CANCEL instance.
		return CONST_CANCEL;
	}
	/// <summary>
	/// Builds the state through ParamEditorDialogState.create, which rejects a null name or param.
	/// </summary>
	public static ParamEditorDialogResult mkOK(StringInput paramName, FunctionParam param) {
		return createOK(ParamEditorDialogState.create(paramName, param));
	}


	public virtual bool isOK() { return variant == 0; }

	///<summary>
	///throws SchemaException when not isOK
	///</summary>
	public virtual ParamEditorDialogState asOK() {
		SchemaException.ensure(isOK());
		return (ParamEditorDialogState)value;
	}
	public virtual bool isCancel() { return variant == 1; }

	/// <summary>
	/// Throws through Err.errM if the tag is neither 0 nor 1.
	/// </summary>
	public virtual void match() {
		if (isOK()) {
		} else if (isCancel()) { }
		else { throw Err.errM(this); }
	}
	public virtual void matchUnpack() {
		if (isOK()) { ParamEditorDialogState x_OK = asOK();
		} else if (isCancel()) { }
		else { throw Err.errM(this); }
	}

	public override string ToString() {
		if (isOK()) {
			return new StringBuilder().Append("OK(").Append(asOK()).Append(")").ToString();
		} else if (isCancel()) {
			return "cancel";
		} else {
			throw SchemaException.err();
		}
	}

	public virtual bool eq(ParamEditorDialogResult obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Mismatched tags are unequal. Two cancels both have a null value and match; two OKs
		// compare states with Equals.
		if (variant != obj.variant) return false;
		if (value == null) return obj.value == null;
		return obj.value != null && value.Equals(obj.value);
	}

	public override bool Equals(object obj) {
		return obj is ParamEditorDialogResult && eq((ParamEditorDialogResult)obj);
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// Seeds 1601 for OK and 1523 for cancel. OK then XORs in its state's hash; cancel XORs
			// in TYPE_HASH.
			int h = variant * (variant - 79) + 1601;
			if (value != null) {
				object val = value;
				h ^= val is string ? ((string)val).GetHashCode() : val.GetHashCode();
			} else {
				h ^= TYPE_HASH;
			}
			// Zero is replaced by TYPE_HASH so 0 keeps meaning "not yet computed".
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	public virtual object MemberwiseClone() {
		// Uses the one-argument constructor for cancel, avoiding the payload null check.
		return this.value == null ? new ParamEditorDialogResult(this.variant) : new ParamEditorDialogResult(this.variant, this.value);
	}
} // class
} // package
