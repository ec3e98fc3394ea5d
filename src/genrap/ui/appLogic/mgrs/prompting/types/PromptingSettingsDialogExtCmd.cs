namespace genrap.ui.appLogic.mgrs.prompting.types {
	using System;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.reportschema.document;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary>[generated from PromptingSettingsDialogExtCmd]</summary>
	public class PromptingSettingsDialogExtCmd : ImmObject
	{
		/// <summary>[generated from Match on {setResult dialogCmd}]</summary>
		public virtual void match() {
			// Dispatches on the variant tag alone; a tag other than 0 or 1 fails through Err.errM
			// rather than falling through silently.
			if (isSetResult()) {
				// setResult
			}
			else if (isDialogCmd()) {
				// dialogCmd
			}
			else throw Err.errM(this);
		}

		/// <summary>[generated from MatchUnpack on {setResult dialogCmd}]</summary>
		public virtual void matchUnpack() {
			if (isSetResult()) {
				ParamPrompt _the_setResult = asSetResult();
			}
			else if (isDialogCmd()) {
				PromptingSettingsToDialogCmd _the_dialogCmd = asDialogCmd();
			}
			else throw Err.errM(this);
		}

		public override String ToString() {
			if (isSetResult()) {
				return "setResult" + "(" + asSetResult() + ")";
			}
			else if (isDialogCmd()) {
				return "dialogCmd" + "(" + asDialogCmd() + ")";
			}
			else throw SchemaException.err();
		}

		public virtual bool eq(PromptingSettingsDialogExtCmd obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Variants are compared first, so two commands with equal payloads but different tags
			// are never equal.
			if (variant != obj.variant || !(value == null ? obj.value == null : (obj.value == null ? false : value.Equals(obj.value)))) return false;
			return true;
		}

		public override bool Equals(Object obj) {
			if (!(obj is PromptingSettingsDialogExtCmd) || !eq((PromptingSettingsDialogExtCmd)obj)) return false;
			else return true;
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// The seed depends only on the tag: variant 0 gives 1601 and variant 1 gives 1523,
				// so the two kinds start apart even with equal payloads.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					// Strings use the J# string hash so that string payloads hash the same way as
					// on the Java side.
					h ^= value is String ? StringImpl.hashCode((String)value) : value.GetHashCode();
				}
				else {
					h ^= TYPE_HASH;
				}
				// Zero marks "not yet computed", so a computed zero is replaced by TYPE_HASH to
				// keep it from being recomputed on every call.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>[generated from MM of PromptingSettingsDialogExtCmd]</summary>
		public interface MM
		{
			/// <summary>[generated from invoke]</summary>
			void invoke(PromptingSettingsDialogExtCmd cmd);
		}

		/// <summary>[generated from MMIntf of PromptingSettingsDialogExtCmd]</summary>
		public interface MMIntf
		{
			/// <summary>[generated from setResult]</summary>
			void setResult(genrap.reportschema.document.ParamPrompt value);

			/// <summary>[generated from dialogCmd]</summary>
			void dialogCmd(PromptingSettingsToDialogCmd value);
		}

		private const  int TYPE_HASH = 694539138;

		/// <summary>[generated from create setResult on PromptingSettingsDialogExtCmd]</summary>
		public static PromptingSettingsDialogExtCmd createSetResult(genrap.reportschema.document.ParamPrompt value) {
			// Tag 0 means setResult and tag 1 means dialogCmd; the is/as methods and the hash seed
			// depend on these numbers.
			return new PromptingSettingsDialogExtCmd(0, value);
		}

		/// <summary>[generated from create dialogCmd on PromptingSettingsDialogExtCmd]</summary>
		public static PromptingSettingsDialogExtCmd createDialogCmd(PromptingSettingsToDialogCmd value) {
			return new PromptingSettingsDialogExtCmd(1, value);
		}

		/// <summary>[generated from setResult on PromptingSettingsDialogExtCmd]</summary>
		public virtual bool isSetResult() {
			return variant == 0;
		}

		/// <summary>[generated from getter for setResult on PromptingSettingsDialogExtCmd]</summary>
		public virtual genrap.reportschema.document.ParamPrompt asSetResult() {
			// Reading the payload as the wrong variant fails here instead of at the cast below.
			SchemaException.ensure(isSetResult());
			return (genrap.reportschema.document.ParamPrompt)value;
		}

		/// <summary>[generated from dialogCmd on PromptingSettingsDialogExtCmd]</summary>
		public virtual bool isDialogCmd() {
			return variant == 1;
		}

		/// <summary>[generated from getter for dialogCmd on PromptingSettingsDialogExtCmd]</summary>
		public virtual PromptingSettingsToDialogCmd asDialogCmd() {
			SchemaException.ensure(isDialogCmd());
			return (PromptingSettingsToDialogCmd)value;
		}

		private PromptingSettingsDialogExtCmd(int variant, Object value) {
			hash = 0;
			// Both variants carry a payload, so a null value is rejected and the null branch in
			// the hash is never taken for this type.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>[generated from MM Conv]</summary>
		public class MMConv
		{
			/// <summary>[generated from MM as Intf conversion]</summary>
			public static MMIntf asIntf(MM mm) {
				return new MyMMIntf(mm);
			}

			/// <summary>[generated from MM as Simple conversion]</summary>
			public static MM asSimple(MMIntf mm) {
				return new MyMM(mm);
			}

			/// <summary>[generated from MM]</summary>
			private class MyMM : MM
			{
				/// <summary>[generated from invoke]</summary>
				public void invoke(PromptingSettingsDialogExtCmd cmd) {
					// Adapts a single-method handler to per-variant callbacks, so that each
					// command reaches exactly one MMIntf method.
					if (cmd.isSetResult()) {
						mm.setResult(cmd.asSetResult());
					}
					else if (cmd.isDialogCmd()) {
						mm.dialogCmd(cmd.asDialogCmd());
					}
					else throw Err.err();
				}

				public MyMM(MMIntf mm) {
					this.mm = mm;
				}

				private readonly MMIntf mm;
			}

			/// <summary>[generated from MM]</summary>
			private class MyMMIntf : MMIntf
			{
				/// <summary>[generated from setResult]</summary>
				public void setResult(genrap.reportschema.document.ParamPrompt value) {
					// Turns a per-variant callback back into one command object, so
					// asSimple(asIntf(x)) dispatches the same way x does.
					mm.invoke(createSetResult(value));
				}

				/// <summary>[generated from dialogCmd]</summary>
				public void dialogCmd(PromptingSettingsToDialogCmd value) {
					mm.invoke(createDialogCmd(value));
				}

				public MyMMIntf(MM mm) {
					this.mm = mm;
				}

				private readonly MM mm;
			}
		}

		/// <summary>
		/// This is a lazy cache and is not readonly; a race only recomputes the same value.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly Object value;
	}
}
