/*
 * An immutable record of a condition prompt's state: an ExtendedEnv, the input kind, a
 * PromptSetStaticCondKind chosen in a combobox, and an expression string. create and every setX
 * method reject null. Each setX returns a new record with only that field replaced and leaves the
 * original unchanged. Equality compares the four fields in order. The hash is computed on first
 * request and cached in the only non-readonly field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetCondState : ImmObject
	{
		private const int TYPE_HASH = 2135814129;
		/// <summary>
		/// Zero means not yet computed; GetHashCode never stores zero.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.query.ExtendedEnv env;
		private readonly PromptSetCondInputKind inputKind;
		private readonly PromptSetStaticCondKind comboboxValue;
		private readonly string expresionValue;

		/// <summary>
		/// Performs no null checks itself; create and the setX methods check before calling it. A
		/// new instance starts with an empty hash cache.
		/// </summary>
		private PromptSetCondState(genrap.odl.intf.types.query.ExtendedEnv env, PromptSetCondInputKind inputKind, PromptSetStaticCondKind comboboxValue, string expresionValue)
		{
			hash = 0;
			this.env = env;
			this.inputKind = inputKind;
			this.comboboxValue = comboboxValue;
			this.expresionValue = expresionValue;
		}

		public static PromptSetCondState create(genrap.odl.intf.types.query.ExtendedEnv env, PromptSetCondInputKind inputKind, PromptSetStaticCondKind comboboxValue, string expresionValue)
		{
			SchemaException.ensure((env != null));
			SchemaException.ensure((inputKind != null));
			SchemaException.ensure((comboboxValue != null));
			SchemaException.ensure((expresionValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState(env, inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.odl.intf.types.query.ExtendedEnv getEnv()
		{
			return (env);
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
		/// Each setter copies the other three fields unchanged. For example,
		/// setInputKind(createExpresionEditor()) on a static state yields a state that differs only
		/// in its input kind.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState setEnv(genrap.odl.intf.types.query.ExtendedEnv env)
		{
			SchemaException.ensure((env != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState(env, inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState setInputKind(PromptSetCondInputKind inputKind)
		{
			SchemaException.ensure((inputKind != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState(env, inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState setComboboxValue(PromptSetStaticCondKind comboboxValue)
		{
			SchemaException.ensure((comboboxValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState(env, inputKind, comboboxValue, expresionValue));
		}

		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState setExpresionValue(string expresionValue)
		{
			SchemaException.ensure((expresionValue != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState(env, inputKind, comboboxValue, expresionValue));
		}

		public override bool Equals(object obj)
		{
			if (!((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState)obj)))
				return (false);
			return (true);
		}

		/// <summary>
		/// Identity short-circuits first; otherwise the fields are compared in order env,
		/// inputKind, comboboxValue, expresionValue, and the first mismatch ends the check.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!eqEnv(this, obj) || !eqInputKind(this, obj) || !eqComboboxValue(this, obj) || !eqExpresionValue(this, obj))
			{
				return false;
			}
			return (true);
		}

		/// <summary>
		/// Two nulls count as equal and a single null as unequal; non-null values are compared with
		/// the field type's eq.
		/// </summary>
		private static bool eqEnv(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o2)
		{
			var v1 = o1.getEnv();
			var v2 = o2.getEnv();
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

		private static bool eqInputKind(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o2)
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

		private static bool eqComboboxValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o2)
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
		/// Uses string Equals, so the comparison is exact and case-sensitive.
		/// </summary>
		private static bool eqExpresionValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondState o2)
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

		/// <summary>
		/// Produces text such as "{env=…, inputKind=static, comboboxValue=…, expresionValue=abc}",
		/// with each part taken from the field's ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("env=");
			sb.append(getEnv());
			sb.append(", ");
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
		/// XORs TYPE_HASH with each field's hash plus its own constant, so the same hash in two
		/// fields does not cancel out. A result of exactly zero is stored as TYPE_HASH to keep zero
		/// as the not-computed marker. Recomputing always yields the same value, because every
		/// field is readonly.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashcode = TYPE_HASH;
				hashcode ^= (env.GetHashCode()+1227375005);
				hashcode ^= (inputKind.GetHashCode()+(-1824553170));
				hashcode ^= (comboboxValue.GetHashCode()+(-1695716700));
				// The string hash comes from StringImpl.hashCode rather than string.GetHashCode.
				hashcode ^= (StringImpl.hashCode(expresionValue)+2031669756);
				hash = (hashcode == 0) ? (TYPE_HASH) : (hashcode);
			}
			return (hash);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
