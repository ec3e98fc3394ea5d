/*
 * Holds the UI state of a list prompt set as an immutable record of two parts: the default-value
 * state for new values and the from-list default value. create checks that both parts are
 * non-null. Each setter checks its new value and returns a copy with one part replaced, leaving
 * the original unchanged. Equality compares the parts with their own eq methods, and the hash
 * mixes the parts' hashes and is cached after the first call.
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;


namespace genrap.ui.appLogic.mgrs.prompting.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetListUI : ImmObject
	{
		private const int TYPE_HASH = -1104858736;

		private int hash;

		private readonly PromptSetDefaultValState newValDefault;

		private readonly PromptSetFromListUI defaultValue;

		/// <summary>
		/// Does no null checks itself, because create and the setters check before calling it.
		/// </summary>
		private PromptSetListUI(PromptSetDefaultValState newValDefault, PromptSetFromListUI defaultValue)
		{
			hash = 0;
			this.newValDefault = newValDefault;
			this.defaultValue = defaultValue;
		}

		public static PromptSetListUI create(PromptSetDefaultValState newValDefault, PromptSetFromListUI defaultValue)
		{
			SchemaException.ensure(newValDefault != null);
			SchemaException.ensure(defaultValue != null);
			return new PromptSetListUI(newValDefault, defaultValue);
		}

		public virtual PromptSetDefaultValState getNewValDefault()
		{
			return newValDefault;
		}

		public virtual PromptSetFromListUI getDefaultValue()
		{
			return defaultValue;
		}

		public virtual PromptSetListUI setNewValDefault(PromptSetDefaultValState newValDefault)
		{
			SchemaException.ensure(newValDefault != null);
			return new PromptSetListUI(newValDefault, this.defaultValue);
		}

		public virtual PromptSetListUI setDefaultValue(PromptSetFromListUI defaultValue)
		{
			SchemaException.ensure(defaultValue != null);
			return new PromptSetListUI(this.newValDefault, defaultValue);
		}

		public override bool Equals(object obj)
		{
            PromptSetListUI promptSet = obj as PromptSetListUI;
            if (promptSet != null)
            {
                return eq(promptSet);
            }           
			return false;
		}

		public virtual bool eq(PromptSetListUI obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Both parts must match under their own eq. The reference check above only shortcuts
			// the comparison of an instance with itself.
			if (PromptSetListUI.eqNewValDefault(this, obj) && PromptSetListUI.eqDefaultValue(this, obj))
			{
				return true;
			}
			return false;
		}

		private static bool eqNewValDefault(PromptSetListUI o1, PromptSetListUI o2)
		{
			PromptSetDefaultValState newValDefault = o1.getNewValDefault();
			PromptSetDefaultValState newValDefault_ = o2.getNewValDefault();
			// Null on both sides counts as equal and null on one side as unequal, though instances
			// built through create and the setters never have null parts.
			if (newValDefault == null)
			{
				return newValDefault_ == null;
			}
			return newValDefault_ != null && newValDefault.eq(newValDefault_);
		}

		private static bool eqDefaultValue(PromptSetListUI o1, PromptSetListUI o2)
		{
			PromptSetFromListUI defaultValue = o1.getDefaultValue();
			PromptSetFromListUI defaultValue_ = o2.getDefaultValue();
			if (defaultValue == null)
			{
				return defaultValue_ == null;
			}
			return defaultValue_ != null && defaultValue.eq(defaultValue_);
		}
		
		public override string ToString()
		{
			// The output has the form {newValDefault=..., defaultValue=...}, using each part's own
			// text.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("newValDefault=");
			sb.append((object)getNewValDefault());
			sb.append(", ");
			sb.append("defaultValue=");
			sb.append((object)getDefaultValue());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the same value as TYPE_HASH and XORs in each part's hash after
				// adding a separate constant offset for each part.
				int num = -1104858736;
				// Reads the fields directly and relies on both being non-null, which create and
				// the setters ensure.
				num ^= this.newValDefault.GetHashCode() + -604820912;
				num ^= this.defaultValue.GetHashCode() + 907843840;
				// Zero means not yet computed, so a computed zero is replaced by the seed to keep
				// the cache working.
				hash = ((num != 0) ? num : -1104858736);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
