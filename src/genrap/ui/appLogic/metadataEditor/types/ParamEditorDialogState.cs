/*
 * An immutable record of the parameter editor's contents: the parameter-name input and the
 * FunctionParam being edited. Both are required and null-checked in create and in each setter. It
 * is the payload carried by ParamEditorDialogInput's edit case and ParamEditorDialogResult's OK
 * case, whose equality and hashing call into eq and GetHashCode here.
 */
#pragma warning disable 108,162,219,693,1591
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;

namespace genrap.ui.appLogic.metadataEditor.types{
/// <summary>
/// TYPES
/// </summary>
public class ParamEditorDialogState : ImmObject {
	const int TYPE_HASH = -539716721; int hash;


	///<summary>
	/// STRUKTURA TYPU:
	/// RECORD
	/// FIELD   paramName : StringInput
	/// FIELD   param : FunctionParam
	/// </summary>
	readonly StringInput paramName;
	readonly FunctionParam param;

	/// <summary>
	/// Performs no checks; callers validate both arguments first.
	/// </summary>
	ParamEditorDialogState(StringInput paramName, FunctionParam param) {
		this.paramName = paramName;
		this.param = param;
	}

	public static ParamEditorDialogState create(StringInput paramName, FunctionParam param) {
		SchemaException.ensure(paramName != null);
		SchemaException.ensure(param != null);
		return new ParamEditorDialogState(paramName, param);
	}

	public virtual StringInput getParamName() { return this.paramName; }
	public virtual FunctionParam getParam() { return this.param; }

	/// <summary>
	/// Returns a new state with only the name replaced, keeping the same param reference.
	/// </summary>
	public virtual ParamEditorDialogState setParamName(StringInput paramName) {
		SchemaException.ensure(paramName != null);
		return new ParamEditorDialogState(paramName, this.param);
	}

	public virtual ParamEditorDialogState setParam(FunctionParam param) {
		SchemaException.ensure(param != null);
		return new ParamEditorDialogState(this.paramName, param);
	}


	public override bool Equals(object obj) {
		return obj is ParamEditorDialogState && eq((ParamEditorDialogState)obj);
	}
	/// <summary>
	/// Null gives false and the same reference gives true. Otherwise paramName is compared with
	/// StringInput.eq, then param with FunctionParam.eq.
	/// </summary>
	public virtual bool eq(ParamEditorDialogState obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return eqParamName(this, obj) && eqParam(this, obj);
	}
	static bool eqParamName(ParamEditorDialogState o1, ParamEditorDialogState o2) {
			StringInput x1 = o1.getParamName();
			StringInput x2 = o2.getParamName();
		// Treats two nulls as equal, although create guarantees neither field is null.
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	static bool eqParam(ParamEditorDialogState o1, ParamEditorDialogState o2) {
			FunctionParam x1 = o1.getParam();
			FunctionParam x2 = o2.getParam();
		return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
	}
	/// <summary>
	/// Produces "{paramName=..., param=...}" using each field's own ToString.
	/// </summary>
	public override string ToString() {
		StringBuilder sb = new StringBuilder();

		sb.Append("{");
		// FIELD paramName : StringInput
		sb.Append("paramName="); sb.Append(getParamName()); sb.Append(", ");
		// FIELD param : FunctionParam
		sb.Append("param="); sb.Append(getParam());
		sb.Append("}");

		return sb.ToString();
	}
	/// <summary>
	/// Mixes TYPE_HASH with each field hash plus a per-field offset. The result is cached, which is
	/// valid because both fields are readonly.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// FIELD paramName : StringInput
			h ^= paramName.GetHashCode()+-1577489048;
			// FIELD param : FunctionParam
			h ^= param.GetHashCode()+-1598855875;
			// A zero mix is stored as TYPE_HASH, since 0 marks an uncomputed cache.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	public virtual object MemberwiseClone() {
		// Shares both field references with the original, and the copy recomputes its hash lazily.
		object clone; clone = new ParamEditorDialogState(this.paramName, this.param);
		return clone;
	}
} // class
} // package
