/*
 * Holds the immutable state of the wizard that fills in a report parameter: the parameter data
 * built so far, a flag to emit NULL as the parameter's value in the generated ODDL, and the raw
 * string the user typed or picked. The wizard moves between states through the set methods, each
 * of which returns a new state with one field replaced. param and content are never null. Equality
 * and the cached hash both cover all three fields, so two states holding the same data and input
 * compare equal even if they were reached by different steps.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary>
	/// Состояние "мастера", заполняющего список параметров отчета.
	/// </summary>
	public class OddlParamsWizardState : ImmObject {
		/// <summary>
		/// Private: the null checks live in create and the set methods, and this constructor only
		/// assigns.
		/// </summary>
		private OddlParamsWizardState ( genrap.ui.appLogic.mgrs.types.OddlParamData param, bool paramNullValue, genrap.ui.appLogic.dialog.types.StringInput content ) {
			this.param = param;
			this.paramNullValue = paramNullValue;
			this.content = content;
		}

		/// <summary>
		/// Текущие данные параметра.
		/// </summary>
		private readonly genrap.ui.appLogic.mgrs.types.OddlParamData param;

		/// <summary>
		/// Признак: использовать значение NULL при генерации ODDL-описания параметра.
		/// </summary>
		private readonly bool paramNullValue;

		/// <summary>
		/// Строка, введенная (или выбранная) в мастере; необработанный контент параметра.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.types.StringInput content;

		private const int TYPE_HASH = -101765949;

		/// <summary>
		/// Rejects a null param or null content through SchemaException.ensure; the bool flag needs
		/// no check.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.OddlParamsWizardState create ( genrap.ui.appLogic.mgrs.types.OddlParamData param, bool paramNullValue, genrap.ui.appLogic.dialog.types.StringInput content ) {
			SchemaException.ensure(param != null);
			SchemaException.ensure(true);
			SchemaException.ensure(content != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamsWizardState(param, paramNullValue, content);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamData getParam () {
			return this.param;
		}

		public virtual bool getParamNullValue () {
			return this.paramNullValue;
		}

		public virtual genrap.ui.appLogic.dialog.types.StringInput getContent () {
			return this.content;
		}

		/// <summary>
		/// Replaces only the parameter data and carries the flag and raw content over unchanged, so
		/// a caller that wants the content to follow the new data must also call setContent.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlParamsWizardState setParam (genrap.ui.appLogic.mgrs.types.OddlParamData param) {
			SchemaException.ensure(param != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamsWizardState(param, this.paramNullValue, this.content);
		}

		/// <summary>
		/// Returns a new state with only the flag changed; param and content are carried over.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.OddlParamsWizardState setParamNullValue (bool paramNullValue) {
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.OddlParamsWizardState(this.param, paramNullValue, this.content);
		}

		public virtual genrap.ui.appLogic.mgrs.types.OddlParamsWizardState setContent (genrap.ui.appLogic.dialog.types.StringInput content) {
			SchemaException.ensure(content != null);
			return new genrap.ui.appLogic.mgrs.types.OddlParamsWizardState(this.param, this.paramNullValue, content);
		}

		public override bool Equals (System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.types.OddlParamsWizardState && this.eq((genrap.ui.appLogic.mgrs.types.OddlParamsWizardState)obj);
		}

		public virtual bool eq (genrap.ui.appLogic.mgrs.types.OddlParamsWizardState obj) {
			if (obj == null) {
				return false;
			}
			if ((System.Object)this == (System.Object)obj) {
				return true;
			}
			// param is compared first, which compares the whole OddlParamData field by field, then
			// the flag, then content; && stops at the first mismatch.
			return genrap.ui.appLogic.mgrs.types.OddlParamsWizardState.eqParam(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamsWizardState.eqParamNullValue(this, obj) && genrap.ui.appLogic.mgrs.types.OddlParamsWizardState.eqContent(this, obj);
		}

		private static bool eqParam (genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o1, genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o2) {
			genrap.ui.appLogic.mgrs.types.OddlParamData _ai_l = o1.getParam();
			genrap.ui.appLogic.mgrs.types.OddlParamData _ai_r = o2.getParam();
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
		/// Plain bool comparison; a value type has no null case.
		/// </summary>
		private static bool eqParamNullValue (genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o1, genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o2) {
			bool _ai_l = o1.getParamNullValue();
			bool _ai_r = o2.getParamNullValue();
			return _ai_l == _ai_r;
		}

		private static bool eqContent (genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o1, genrap.ui.appLogic.mgrs.types.OddlParamsWizardState o2) {
			genrap.ui.appLogic.dialog.types.StringInput _ai_l = o1.getContent();
			genrap.ui.appLogic.dialog.types.StringInput _ai_r = o2.getContent();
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
			sb.Append("param");
			sb.Append("=");
			sb.Append(this.getParam());
			sb.Append(", ");
			sb.Append("paramNullValue");
			sb.Append("=");
			// Writes lowercase true or false explicitly, whereas appending the bool itself would
			// give True or False.
			sb.Append(this.getParamNullValue() ? "true" : "false");
			sb.Append(", ");
			sb.Append("content");
			sb.Append("=");
			sb.Append(this.getContent());
			sb.Append("}");
			return sb.ToString();
		}

		private int hash = 0;

		public override int GetHashCode () {
			if (this.hash == 0) {
				// Computed once: TYPE_HASH is mixed with param's hash plus an offset, the flag and
				// content's hash plus another offset.
				int h = TYPE_HASH;
				h ^= this.param.GetHashCode() + -1598855875;
				// The two flag constants are bitwise complements of each other, so changing only
				// paramNullValue flips every bit of the hash.
				h ^= this.paramNullValue ? 1558677357 : -1558677358;
				h ^= this.content.GetHashCode() + -1452141271;
				// Zero is stored as TYPE_HASH so that zero stays free as the "not computed"
				// marker.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Returns the shallow copy from Object.MemberwiseClone, so the copy shares param and
		/// content and keeps any cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone () {
			System.Object c;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			c = base.MemberwiseClone();
			return c;
		}
	}
}
