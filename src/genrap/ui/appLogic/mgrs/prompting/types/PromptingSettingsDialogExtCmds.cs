/*
 * Holds an immutable ordered list of PromptingSettingsDialogExtCmd values on top of an
 * ObjectArray. Every edit method returns a new PromptingSettingsDialogExtCmds wrapping the
 * ObjectArray that the matching array call returns, and none of them reassigns this instance's
 * arr. Elements added through add, put or insert must be non-null. AccST builds a list step by
 * step: post appends one command at a time, and getResult hands the list back once.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
	using System;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.@internal.datatypes;

	/// <summary>[generated from PromptingSettingsDialogExtCmds]</summary>
	public class PromptingSettingsDialogExtCmds : ImmObject
	{
		public PromptingSettingsDialogExtCmds() : this(ObjectArray.ZERO) {}

		public virtual bool eq(PromptingSettingsDialogExtCmds obj) { return arr.Equals(obj.arr); }

		public override bool Equals(Object obj) {
			if (!(obj is PromptingSettingsDialogExtCmds) || !eq((PromptingSettingsDialogExtCmds)obj)) return false;
			else return true;
		}

		public virtual int size() { return arr.size(); }

		/// <summary>
		/// Fails through SchemaException.ensure on a null element before the array is touched; put
		/// and insert below keep the same rule.
		/// </summary>
		public virtual PromptingSettingsDialogExtCmds add(PromptingSettingsDialogExtCmd elem) {
			SchemaException.ensure(elem != null);
			return new PromptingSettingsDialogExtCmds(arr.add(elem));
		}

		public virtual PromptingSettingsDialogExtCmds put(int i, PromptingSettingsDialogExtCmd elem) { 
			SchemaException.ensure(elem != null);
			return new PromptingSettingsDialogExtCmds(arr.put(i, elem));
		}

		public virtual PromptingSettingsDialogExtCmds insert(int pos, PromptingSettingsDialogExtCmd elem) { 
			SchemaException.ensure(elem != null);
			return new PromptingSettingsDialogExtCmds(arr.insert(pos, elem));
		}

		public virtual PromptingSettingsDialogExtCmds remove(int index) { return new PromptingSettingsDialogExtCmds(arr.remove(index)); }

		public virtual PromptingSettingsDialogExtCmds move(int oldpos, int newpos) { return new PromptingSettingsDialogExtCmds(arr.move(oldpos, newpos)); }

		/// <summary>
		/// Appends obj's elements in order through add, so each one passes the null check; for an
		/// empty obj the result is this same instance.
		/// </summary>
		public virtual PromptingSettingsDialogExtCmds concat(PromptingSettingsDialogExtCmds obj) {
			PromptingSettingsDialogExtCmds t = this;
			for (int i = 0; i < obj.size(); i++) { t = t.add(obj.get(i)); }
			return t;
		}

		public virtual PromptingSettingsDialogExtCmd get(int ix) { Object o = arr.get(ix); return (PromptingSettingsDialogExtCmd)o; }

		public virtual int find(PromptingSettingsDialogExtCmd elem) { return arr.find(elem); }

		/// <summary>
		/// Writes the elements in order, separated by a comma and a space: two commands give "[a,
		/// b]" and an empty list gives "[]".
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++) {
				buf.append(get(i));
				if (i < size()-1) { buf.append(", "); }
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode() { return arr.GetHashCode(); }

		/// <summary>[generated from AccIntfFunc of PromptingSettingsDialogExtCmds]</summary>
		public interface AccIntfFunc
		{
			/// <summary>[generated from post]</summary>
			void post(PromptingSettingsDialogExtCmd cmd);
		}

		/// <summary>
		/// Shared empty list, used as the starting value of every AccST.
		/// </summary>
		public static readonly PromptingSettingsDialogExtCmds EMPTY = new PromptingSettingsDialogExtCmds();

		private PromptingSettingsDialogExtCmds(ObjectArray arr) { this.arr = arr; }

		/// <summary>[generated from AccST of PromptingSettingsDialogExtCmds]</summary>
		public class AccST: AccIntfFunc {
			/// <summary>[generated from post]</summary>
			public void post(PromptingSettingsDialogExtCmd cmd) {
				ocean.common.Err.ensure(resOrNull != null);
				resOrNull = resOrNull.add(cmd);
			}

			/// <summary>
			/// Clears resOrNull before returning, so the accumulator is single use: after
			/// getResult, a further post or getResult fails its ensure. Example: post(a), post(b),
			/// getResult() gives [a, b].
			/// </summary>
			public PromptingSettingsDialogExtCmds getResult() {
				PromptingSettingsDialogExtCmds res = resOrNull;
				resOrNull = null;
				ocean.common.Err.ensure(res != null);
				return res;
			}

			public AccST() { resOrNull = EMPTY; }

			private PromptingSettingsDialogExtCmds resOrNull;
		}

		private ObjectArray arr;
	}
}
