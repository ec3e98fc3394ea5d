/*
 * Holds an immutable value made of an input kind, a static combo value and an expression string.
 * create checks that all three are non-null, and each setter returns a new instance with one field
 * replaced. Equality goes through eq, which runs one static helper per field in a fixed order. The
 * hash is built from the same three fields with per-field offsets, then cached in the hash field
 * on first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Like PromptSetCondState but without the environment: it holds only what the condition editor
    /// shows.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetCondUI : ImmObject
	{
		private const int TYPE_HASH = -1357144300;
		/// <summary>
		/// Cached hash with the same rules as in PromptSetCondState; zero means it has not been
		/// computed yet.
		/// </summary>
		private int hash;
		private readonly PromptSetCondInputKind inputKind;
		private readonly PromptSetStaticCondKind comboboxValue;
		private readonly string expresionValue;

		private PromptSetCondUI(PromptSetCondInputKind inputKind, PromptSetStaticCondKind comboboxValue, string expresionValue)
		{
			// Every instance starts uncached, including copies made by the setters, so a copy
			// recomputes its own hash instead of inheriting the hash of the instance it came from.
			hash = 0;
			this.inputKind = inputKind;
			this.comboboxValue = comboboxValue;
			this.expresionValue = expresionValue;
		}

		/// <summary>
		/// All three parts must be non-null, and GetHashCode relies on that.
		/// </summary>
		public static PromptSetCondUI create(PromptSetCondInputKind inputKind, PromptSetStaticCondKind comboboxValue, string expresionValue)
		{
			SchemaException.ensure((inputKind != null));
			SchemaException.ensure((comboboxValue != null));
			SchemaException.ensure((expresionValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI(inputKind, comboboxValue, expresionValue));
		}

		public virtual PromptSetCondInputKind getInputKind()
		{
			return (inputKind);
		}

		public virtual PromptSetStaticCondKind getComboboxValue()
		{
			return (comboboxValue);
		}

		public virtual string getExpresionValue()
		{
			return (expresionValue);
		}

		/// <summary>
		/// The original instance is left untouched. The null check repeats the rule in create, so
		/// no setter can produce an instance whose GetHashCode would dereference null.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI setInputKind(PromptSetCondInputKind inputKind)
		{
			SchemaException.ensure((inputKind != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI(inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI setComboboxValue(PromptSetStaticCondKind comboboxValue)
		{
			SchemaException.ensure((comboboxValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI(inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI setExpresionValue(string expresionValue)
		{
			SchemaException.ensure((expresionValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI(inputKind, comboboxValue, expresionValue));
		}

		public override bool Equals(object obj)
		{
			// A null argument or an object of another type fails the is test, so either one gives
			// false without calling eq.
			if (!((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI)obj)))
				return (false);
			return (true);
		}

		/// <summary>
		/// Identity shortcut first, then field-by-field comparison that stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The helpers run in the order input kind, combo value, expression. The || chain stops
			// at the first helper that reports a difference.
			if (!eqInputKind(this, obj) || !eqComboboxValue(this, obj) || !eqExpresionValue(this, obj))
			{
				return false;
			}
			return (true);
		}

		/// <summary>
		/// Both values being null counts as equal. Otherwise both must be non-null and v1.eq(v2)
		/// must hold.
		/// </summary>
		private static bool eqInputKind(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o2)
		{
			var v1 = o1.getInputKind();
			var v2 = o2.getInputKind();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if ((v2 == null) || !v1.eq(v2))
			{
				return false;
			}
			return (true);
		}

		private static bool eqComboboxValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o2)
		{
			var v1 = o1.getComboboxValue();
			var v2 = o2.getComboboxValue();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if ((v2 == null) || !v1.eq(v2))
			{
				return false;
			}
			return (true);
		}

		/// <summary>
		/// The expression text is compared with string Equals, which matches content exactly and is
		/// case-sensitive. So "X &gt; 1" and "x &gt; 1" make two instances unequal.
		/// </summary>
		private static bool eqExpresionValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondUI o2)
		{
			var v1 = o1.getExpresionValue();
			var v2 = o2.getExpresionValue();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if ((v2 == null) || !v1.Equals(v2))
			{
				return false;
			}
			return (true);
		}

		public override string ToString()
		{
			// The output has the form {inputKind=static, comboboxValue=..., expresionValue=...}.
			// The inputKind part is whatever PromptSetCondInputKind.ToString returns, which is
			// "static" or "expresionEditor".
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("inputKind=");
			sb.append(getInputKind());
			sb.append(", ");
			sb.append("comboboxValue=");
			sb.append(getComboboxValue());
			sb.append(", ");
			sb.append("expresionValue=");
			sb.append(getExpresionValue());
			sb.append("}");
			return (sb.ToString());
		}

		/// <summary>
		/// Uses the same field offsets as PromptSetCondState, but a different TYPE_HASH, so the two
		/// types hash apart even when their shared fields match.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashcode = TYPE_HASH;
				// The hash of PromptSetCondInputKind depends only on its variant. As a result,
				// this term takes one of just two fixed values.
				hashcode ^= (inputKind.GetHashCode()+(-1824553170));
				hashcode ^= (comboboxValue.GetHashCode()+(-1695716700));
				hashcode ^= (StringImpl.hashCode(expresionValue)+2031669756);
				// A computed zero is replaced by TYPE_HASH so that zero can keep meaning "not
				// cached".
				hash = (hashcode == 0) ? (TYPE_HASH) : (hashcode);
			}
			return (hash);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public new virtual object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy that also carries over the cached hash.
			// This is consistent because the copy's readonly fields are the same references.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
