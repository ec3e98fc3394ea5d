namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;

	using schema.runtime.err;
	using schema.runtime.datatypes;
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.query;
	
	/// <summary>
	/// Immutable state of the default-value input; all reference fields are non-null when built
	/// through create or the setters.
	/// </summary>
	public class PromptSetDefaultValState : ImmObject
	{
		/// <summary>
		/// Seed for the hash so values of different types with equal fields tend to hash apart.
		/// </summary>
		private const int TYPE_HASH = -1377806541; // typeName.hashCode()
		
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Enabling/disabling of input control.
		/// </summary>
		private readonly bool enabled;
		
		/// <summary>
		/// Input kind.
		/// </summary>
		private readonly PromptSetDefaultInputKind inputKind;
		
		/// <summary>
		/// The value of &lt;i&gt;input&lt;/i&gt; element.
		/// </summary>
		private readonly System.String inputValue;
		
		/// <summary>
		/// The value of &lt;i&gt;expression&lt;/i&gt; element.
		/// </summary>
		private readonly System.String expressionValue;
		
		private readonly ExtendedEnv env;
		
		private PromptSetDefaultValState(bool enabled, PromptSetDefaultInputKind inputKind, System.String inputValue, System.String expressionValue, ExtendedEnv env)
		{
			hash = 0;
			this.enabled = enabled;
			this.inputKind = inputKind;
			this.inputValue = inputValue;
			this.expressionValue = expressionValue;
			this.env = env;
		}
		
		/// <summary>
		/// Creates a new instance of {@link PromptSetDefaultValState}.
		/// </summary>
		/// <param name="enabled">Enabling/disabling of input control.</param>
		/// <param name="inputKind">Input kind.</param>
		/// <param name="inputValue">The value of &lt;i&gt;input&lt;/i&gt; element.</param>
		/// <param name="expressionValue">The value of &lt;i&gt;expression&lt;/i&gt; element.</param>
		public static PromptSetDefaultValState create(bool enabled, PromptSetDefaultInputKind inputKind, System.String inputValue, System.String expressionValue, ExtendedEnv env)
		{
			// No-op check kept so every field has a matching ensure line; enabled has no
			// constraint.
			SchemaException.ensure(true);
			SchemaException.ensure(inputKind != null);
			SchemaException.ensure(inputValue != null);
			SchemaException.ensure(expressionValue != null);
			SchemaException.ensure(env != null);
			return new PromptSetDefaultValState(enabled, inputKind, inputValue, expressionValue, env);
		}
		
		/// <returns> Enabling/disabling of input control. </returns>
		public virtual bool getEnabled()
		{
			return enabled;
		}
		
		/// <returns> Input kind. </returns>
		public virtual PromptSetDefaultInputKind getInputKind()
		{
			return inputKind;
		}
		
		/// <returns> The value of &lt;i&gt;input&lt;/i&gt; element. </returns>
		public virtual System.String getInputValue()
		{
			return inputValue;
		}
		
		/// <returns> The value of &lt;i&gt;expression&lt;/i&gt; element. </returns>
		public virtual System.String getExpressionValue()
		{
			return expressionValue;
		}
		
		public virtual ExtendedEnv getEnv()
		{
			return env;
		}

		/// <summary>Returns a copy of this value with <c>enabled</c> replaced by the provided <c>enabled</c>.</summary>
		public virtual PromptSetDefaultValState setEnabled(bool enabled)
		{
			SchemaException.ensure(true);
			return new PromptSetDefaultValState(enabled, this.inputKind, this.inputValue, this.expressionValue, this.env);
		}
		
		/// <summary>Returns a copy of this value with <c>inputKind</c> replaced by the provided <c>inputKind</c>.</summary>
		public virtual PromptSetDefaultValState setInputKind(PromptSetDefaultInputKind inputKind)
		{
			SchemaException.ensure(inputKind != null);
			return new PromptSetDefaultValState(this.enabled, inputKind, this.inputValue, this.expressionValue, this.env);
		}
		
		/// <summary>Returns a copy of this value with <c>inputValue</c> replaced by the provided <c>inputValue</c>.</summary>
		public virtual PromptSetDefaultValState setInputValue(System.String inputValue)
		{
			SchemaException.ensure(inputValue != null);
			return new PromptSetDefaultValState(this.enabled, this.inputKind, inputValue, this.expressionValue, this.env);
		}
		
		/// <summary>Returns a copy of this value with <c>expressionValue</c> replaced by the provided <c>expressionValue</c>.</summary>
		public virtual PromptSetDefaultValState setExpressionValue(System.String expressionValue)
		{
			SchemaException.ensure(expressionValue != null);
			return new PromptSetDefaultValState(this.enabled, this.inputKind, this.inputValue, expressionValue, this.env);
		}
		
		/// <summary>Returns a copy of this value with <c>env</c> replaced by the provided <c>env</c>.</summary>
		public virtual PromptSetDefaultValState setEnv(ExtendedEnv env)
		{
			SchemaException.ensure(env != null);
			return new PromptSetDefaultValState(this.enabled, this.inputKind, this.inputValue, this.expressionValue, env);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is PromptSetDefaultValState) && eq((PromptSetDefaultValState) obj));
		}
		
		public virtual bool eq(PromptSetDefaultValState obj)
		{
			// The null branches in the field comparers below cannot trigger for values built
			// through create or the setters, but they keep eq total.
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqEnabled(this, obj) && eqInputKind(this, obj) && eqInputValue(this, obj) && eqExpressionValue(this, obj) && eqEnv(this, obj));
		}

		private static bool eqEnabled(PromptSetDefaultValState o1, PromptSetDefaultValState o2)
		{
			bool v1 = o1.getEnabled();
			bool v2 = o2.getEnabled();
			return v1 == v2;
		}

		private static bool eqInputKind(PromptSetDefaultValState o1, PromptSetDefaultValState o2)
		{
			PromptSetDefaultInputKind v1 = o1.getInputKind();
			PromptSetDefaultInputKind v2 = o2.getInputKind();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && v1.eq(v2);
			}
		}

		private static bool eqInputValue(PromptSetDefaultValState o1, PromptSetDefaultValState o2)
		{
			System.String v1 = o1.getInputValue();
			System.String v2 = o2.getInputValue();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && StringImpl.equals(v1, v2);
			}
		}

		private static bool eqExpressionValue(PromptSetDefaultValState o1, PromptSetDefaultValState o2)
		{
			System.String v1 = o1.getExpressionValue();
			System.String v2 = o2.getExpressionValue();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && StringImpl.equals(v1, v2);
			}
		}

		private static bool eqEnv(PromptSetDefaultValState o1, PromptSetDefaultValState o2)
		{
			ExtendedEnv v1 = o1.getEnv();
			ExtendedEnv v2 = o2.getEnv();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && v1.eq(v2);
			}
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("enabled=");
			buf.append(getEnabled());
			buf.append(", ");
			buf.append("inputKind=");
			buf.append((System.Object) getInputKind());
			buf.append(", ");
			buf.append("inputValue=");
			buf.append(getInputValue());
			buf.append(", ");
			buf.append("expressionValue=");
			buf.append(getExpressionValue());
			buf.append(", ");
			buf.append("env=");
			buf.append((System.Object) getEnv());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Lazy and not synchronized: racing threads compute the same value, so a duplicate
		/// computation is harmless.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is mixed with its own constant so that equal values in different
				// fields do not cancel under XOR.
				h = h ^ ((!enabled)?- 281701362:281701361);
				// Relies on inputKind being non-null, which create and setInputKind enforce; the
				// same holds for env below.
				h = h ^ (inputKind.GetHashCode() + - 1824553170);
				h = h ^ (StringImpl.hashCode(inputValue) + - 716654313);
				h = h ^ (StringImpl.hashCode(expressionValue) + 1654726249);
				h = h ^ (env.GetHashCode() + 1227375005);
				// A computed zero is replaced by TYPE_HASH, so the cache test above does not
				// recompute on every call.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
	}
}
