/*
 * Pairs an ODDLState with a PromptSetState as one immutable value. create and the two setters
 * check that their argument is non-null and build a new instance, so a value built through them
 * holds both parts, and the setters leave the receiver unchanged. Equality compares both parts
 * with their own eq methods, and the hash is computed once and then cached.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
	using System;
	using com.ms.vjsharp.lang;
	using genrap.logic.intf.appliers;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary>[generated from PromptingSettingsDialogState]</summary>
	public class PromptingSettingsDialogState : ImmObject
	{
		/// <summary>
		/// The only public way to build an instance; the private constructor does no null checks,
		/// so the ensures here carry the non-null rule.
		/// </summary>
		public static PromptingSettingsDialogState create(ODDLState oddlState, PromptSetState dialogLogicState) {
			SchemaException.ensure(oddlState != null);
			SchemaException.ensure(dialogLogicState != null);
			return new PromptingSettingsDialogState(oddlState, dialogLogicState);
		}

		/// <summary>[generated from getOddlState]</summary>
		public virtual ODDLState getOddlState() {
			return oddlState;
		}

		/// <summary>[generated from getDialogLogicState]</summary>
		public virtual PromptSetState getDialogLogicState() {
			return dialogLogicState;
		}

		/// <summary>[generated from setOddlState]</summary>
		public virtual PromptingSettingsDialogState setOddlState(ODDLState oddlState) {
			// Keeps the current dialogLogicState and replaces only oddlState in the new instance.
			SchemaException.ensure(oddlState != null);
			return new PromptingSettingsDialogState(oddlState, dialogLogicState);
		}

		/// <summary>[generated from setDialogLogicState]</summary>
		public virtual PromptingSettingsDialogState setDialogLogicState(PromptSetState dialogLogicState) {
			SchemaException.ensure(dialogLogicState != null);
			return new PromptingSettingsDialogState(oddlState, dialogLogicState);
		}

		public override bool Equals(Object obj) {
			if (!(obj is PromptingSettingsDialogState) || !eq((PromptingSettingsDialogState)obj)) return false;
			else return true;
		}

		public virtual bool eq(PromptingSettingsDialogState obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			if (!eqOddlState(this, obj) || !eqDialogLogicState(this, obj)) return false;
			return true;
		}

		private static bool eqOddlState(PromptingSettingsDialogState o1, PromptingSettingsDialogState o2) {
			ODDLState a1 = o1.getOddlState();
			ODDLState a2 = o2.getOddlState();
			// A null counts as equal only to another null; otherwise the comparison goes through
			// ODDLState.eq rather than Equals.
			if (a1 == null ? a2 != null : (a2 == null ? true : !a1.eq(a2))) return false;
			return true;
		}

		private static bool eqDialogLogicState(PromptingSettingsDialogState o1, PromptingSettingsDialogState o2) {
			PromptSetState a1 = o1.getDialogLogicState();
			PromptSetState a2 = o2.getDialogLogicState();
			if (a1 == null ? a2 != null : (a2 == null ? true : !a1.eq(a2))) return false;
			return true;
		}

		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("oddlState=");
			sb.append(getOddlState());
			sb.append(", ");
			sb.append("dialogLogicState=");
			sb.append(getDialogLogicState());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// A hash of zero marks the cache as empty; if the mixed value h itself comes out as zero,
		/// TYPE_HASH is stored instead, so later calls reuse the cached result rather than
		/// recomputing it. Both fields are read directly, which relies on their being non-null.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= oddlState.GetHashCode() + 1915320868;
				h ^= dialogLogicState.GetHashCode() + 1535874187;
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		private const  int TYPE_HASH = 1005029192;

		private PromptingSettingsDialogState(ODDLState oddlState, PromptSetState dialogLogicState) {
			hash = 0;
			this.oddlState = oddlState;
			this.dialogLogicState = dialogLogicState;
		}

		private int hash;
		private readonly ODDLState oddlState;
		private readonly PromptSetState dialogLogicState;
	}
}
