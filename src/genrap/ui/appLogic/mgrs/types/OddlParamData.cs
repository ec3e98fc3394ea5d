/*
 * Holds one parameter of a report or view parameter list as an immutable record: its name input,
 * its type, the entity it is bound to, its value and an optional prompt key. Instances come only
 * from create or from the set methods, each of which builds a new record with one field replaced.
 * Name, type, entity and value are checked to be non-null, while the prompt may be null. eq
 * compares all five fields in declaration order through per-field helpers, and GetHashCode mixes
 * the same five fields into a hash cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;

	/// <summary>
	/// Данные одного параметра в списке параметров отчета/представления.
	/// </summary>
	public class OddlParamData : ImmObject {
		/// <summary>
		/// Private: the null checks live in create and the set methods, and this constructor only
		/// assigns.
		/// </summary>
		private OddlParamData ( genrap.ui.appLogic.dialog.types.StringInput name, genrap.ui.appLogic.mgrs.types.OddlParamType type, genrap.odl.intf.types.query.EntityRefOption entType, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.reportschema.document.ParamPrompt promptOrNull ) {
			this.name = name;
			this.type_ = type;
			this.entType = entType;
			this.value_ = value;
			this.prompt = promptOrNull;
		}

		/// <summary>
		/// Имя параметра.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.types.StringInput name;

		/// <summary>
		/// Тип параметра.
		/// </summary>
		private readonly genrap.ui.appLogic.mgrs.types.OddlParamType type_;

		/// <summary>
		/// Сущность, к которой параметр привязан.
		/// </summary>
		private readonly genrap.odl.intf.types.query.EntityRefOption entType;

		/// <summary>
		/// Значение параметра (или значение по умолчанию).
		/// Оно всегда заполнено.
		/// </summary>
		private readonly genrap.odl.intf.types.query.RSQueryArgValue value_;

		/// <summary>
		/// Ключ для поиска текста вопроса, с которым нужно заполнить значение параметра (или null).
		/// </summary>
		private readonly genrap.reportschema.document.ParamPrompt prompt;

		private const int TYPE_HASH = -1073302246;

		/// <summary>
		/// Fails through SchemaException.ensure when name, type, entType or value is null;
		/// promptOrNull is accepted as given.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamData create ( genrap.ui.appLogic.dialog.types.StringInput name, genrap.ui.appLogic.mgrs.types.OddlParamType type, genrap.odl.intf.types.query.EntityRefOption entType, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.reportschema.document.ParamPrompt promptOrNull ) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(entType != null);
			SchemaException.ensure(value != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(name, type, entType, value, promptOrNull);
		}

		public virtual genrap.ui.appLogic.dialog.types.StringInput getName () {
			return this.name;
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamType getType () {
			return this.type_;
		}

		public virtual genrap.odl.intf.types.query.EntityRefOption getEntType () {
			return this.entType;
		}

		public virtual genrap.odl.intf.types.query.RSQueryArgValue getValue () {
			return this.value_;
		}

		/// <summary>
		/// Returns null when the record has no prompt, so callers must check the result before
		/// using it.
		/// </summary>
		public virtual genrap.reportschema.document.ParamPrompt tryGetPrompt () {
			return this.prompt;
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData setName (genrap.ui.appLogic.dialog.types.StringInput name) {
			SchemaException.ensure(name != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(name, this.type_, this.entType, this.value_, this.prompt);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData setType (genrap.ui.appLogic.mgrs.types.OddlParamType type) {
			SchemaException.ensure(type != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(this.name, type, this.entType, this.value_, this.prompt);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData setEntType (genrap.odl.intf.types.query.EntityRefOption entType) {
			SchemaException.ensure(entType != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(this.name, this.type_, entType, this.value_, this.prompt);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData setValue (genrap.odl.intf.types.query.RSQueryArgValue value) {
			SchemaException.ensure(value != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(this.name, this.type_, this.entType, value, this.prompt);
		}

		/// <summary>
		/// The only set method without a null check, since a missing prompt is a valid state;
		/// passing null removes the prompt from the new record.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData setPrompt (genrap.reportschema.document.ParamPrompt promptOrNull) {
			return new genrap.ui.appLogic.mgrs.types.OddlParamData(this.name, this.type_, this.entType, this.value_, promptOrNull);
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.OddlParamData && this.eq((genrap.ui.appLogic.mgrs.types.OddlParamData)obj);
		}

		public virtual bool eq (genrap.ui.appLogic.mgrs.types.OddlParamData obj) {
			if (obj == null) {
				return false;
			}
			if ((System.Object)this == (System.Object)obj) {
				return true;
			}
			// Fields are compared in declaration order and && stops at the first mismatch, so
			// later eq calls run only when all earlier fields matched.
			return genrap.ui.appLogic.mgrs.types.OddlParamData.eqName(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamData.eqType(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamData.eqEntType(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamData.eqValue(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamData.eqPrompt(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the left value's eq decides.
		/// For name the null branches are never taken, as create and setName guarantee a value.
		/// </summary>
		private static bool eqName (genrap.ui.appLogic.mgrs.types.OddlParamData o1, genrap.ui.appLogic.mgrs.types.OddlParamData o2) {
			genrap.ui.appLogic.dialog.types.StringInput _ai_l = o1.getName();
			genrap.ui.appLogic.dialog.types.StringInput _ai_r = o2.getName();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		private static bool eqType (genrap.ui.appLogic.mgrs.types.OddlParamData o1, genrap.ui.appLogic.mgrs.types.OddlParamData o2) {
			genrap.ui.appLogic.mgrs.types.OddlParamType _ai_l = o1.getType();
			genrap.ui.appLogic.mgrs.types.OddlParamType _ai_r = o2.getType();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		private static bool eqEntType (genrap.ui.appLogic.mgrs.types.OddlParamData o1, genrap.ui.appLogic.mgrs.types.OddlParamData o2) {
			genrap.odl.intf.types.query.EntityRefOption _ai_l = o1.getEntType();
			genrap.odl.intf.types.query.EntityRefOption _ai_r = o2.getEntType();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		private static bool eqValue (genrap.ui.appLogic.mgrs.types.OddlParamData o1, genrap.ui.appLogic.mgrs.types.OddlParamData o2) {
			genrap.odl.intf.types.query.RSQueryArgValue _ai_l = o1.getValue();
			genrap.odl.intf.types.query.RSQueryArgValue _ai_r = o2.getValue();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Here the null branches do matter: two records without a prompt are equal on this field,
		/// and a record with a prompt never equals one without.
		/// </summary>
		private static bool eqPrompt (genrap.ui.appLogic.mgrs.types.OddlParamData o1, genrap.ui.appLogic.mgrs.types.OddlParamData o2) {
			genrap.reportschema.document.ParamPrompt _ai_l = o1.tryGetPrompt();
			genrap.reportschema.document.ParamPrompt _ai_r = o2.tryGetPrompt();
			if (_ai_l == null) {
				if (_ai_r != null) {
					return false;
				}
			} else if (_ai_r == null || !_ai_l.eq(_ai_r)) {
				return false;
			}
			return true;
		}

		public override System.String ToString () {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name");
			sb.Append("=");
			sb.Append(this.getName());
			sb.Append(", ");
			sb.Append("type");
			sb.Append("=");
			sb.Append(this.getType());
			sb.Append(", ");
			sb.Append("entType");
			sb.Append("=");
			sb.Append(this.getEntType());
			sb.Append(", ");
			sb.Append("value");
			sb.Append("=");
			sb.Append(this.getValue());
			sb.Append(", ");
			sb.Append("prompt");
			sb.Append("=");
			// StringBuilder.Append adds nothing for a null object, so the ?? writes the word null
			// and keeps a missing prompt visible in the text.
			sb.Append((System.Object)this.tryGetPrompt() ?? "null");
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Cached hash; zero marks it as not computed yet.
		/// </summary>
		private int hash = 0;

		public override int GetHashCode () {
			// Computed on the first call: TYPE_HASH is XORed with each field's hash plus that
			// field's own offset, so two fields with the same hash do not cancel each other.
			if (this.hash == 0) {
				int h = TYPE_HASH;
				h ^= this.name.GetHashCode() + -605825061;
				h ^= this.type_.GetHashCode() + -605623158;
				h ^= this.entType.GetHashCode() + 298844021;
				h ^= this.value_.GetHashCode() + -1593319903;
				// A missing prompt contributes only its offset, which matches eq treating two null
				// prompts as equal.
				h ^= this.prompt != null ? this.prompt.GetHashCode() + 1990697652 : 1990697652;
				// Zero is replaced by TYPE_HASH, since a stored zero would look like an empty
				// cache and cause recomputation on every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Returns the shallow copy from Object.MemberwiseClone, so the copy shares the field
		/// objects and carries over the cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone () {
			System.Object c;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			c = base.MemberwiseClone();
			return c;
		}
	}
}
