/*
 * Holds either a ParamsWithArgs or nothing, told apart by variant: 0 carries a non-null
 * ParamsWithArgs, and 1 is the empty case. Every empty result is the one shared CONST_NONE
 * instance. Callers test isValue or isNone before calling asValue, which rejects the empty case.
 */
using System;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using com.ms.vjsharp;
using schema.runtime.err;
using genrap.logic.intf.types;
using com.ms.vjsharp.lang;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.logic;
using genrap.logic.intf;
using genrap.ui;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs;
using genrap.odl.intf.types.query;
using ocean.common;


namespace genrap.ui.appLogic.mgrs.types
{	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamsWithArgsOption : ImmObject
	{
		private const int TYPE_HASH = -1963257762;
		private int hash;
		/// <summary>
		/// The single empty instance, which createNone returns on every call.
		/// </summary>
		private static readonly ParamsWithArgsOption CONST_NONE = new ParamsWithArgsOption(1);
		/// <summary>
		/// 0 means a value is present and 1 means none. No constructor call in this class passes
		/// anything else.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private ParamsWithArgsOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null value, so variant 0 always carries a value.
		/// </summary>
		private ParamsWithArgsOption(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ParamsWithArgsOption createValue(ParamsWithArgs value)
		{
			return new ParamsWithArgsOption(0, value);
		}

		public static ParamsWithArgsOption createNone()
		{
			return CONST_NONE;
		}

		/// <summary>
		/// Runs all the null checks of ParamsWithArgs.create before wrapping the result.
		/// </summary>
		public static ParamsWithArgsOption mkValue(EntityParamChangesDict qparams, RSQueryArgs args, ValueParamChangesDict vparams, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, PromptChangesDict promptToUpdate)
		{
			return createValue(ParamsWithArgs.create(qparams, args, vparams, argsToUpdate, argsNotToUpdate, promptToUpdate));
		}

		public virtual bool isValue()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails through SchemaException.ensure unless the variant is 0.
		/// </summary>
		public virtual ParamsWithArgs asValue()
		{
			SchemaException.ensure(isValue());
			return (ParamsWithArgs) this.value;
		}

		public virtual bool isNone()
		{
			return variant == 1;
		}

		public virtual void match()
		{
			if (isValue())
			{
				return;
			}
			if (isNone())
			{
				return;
			}
			throw Err.errM(this);
		}

		/// <summary>
		/// Calls asValue for its check and discards the result.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isValue())
			{
				asValue();
				return;
			}
			if (isNone())
			{
				return;
			}
			throw Err.errM(this);
		}

		/// <summary>
		/// Gives "value(...)" with the wrapped object's text, or "none".
		/// </summary>
		public override string ToString()
		{
			if (isValue())
			{
				return "value(" + asValue() + ")";
			}
			if (isNone())
			{
				return "none";
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(ParamsWithArgsOption obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			if (this.variant != obj.variant)
			{
				return false;
			}
			if (this.value == null)
			{
				return obj.value == null;
			}
			// Compares the wrapped values through Equals, which for ParamsWithArgs calls its eq.
			return obj.value != null && this.value.Equals(obj.value);
		}
		
		public override bool Equals(object obj)
		{
			return obj is ParamsWithArgsOption && this.eq((ParamsWithArgsOption) obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant 0 starts at 1601 and variant 1 at 1*(1-79)+1601 = 1523.
				int tmp = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object thisValue = this.value;
					tmp ^= (thisValue is string) ? StringImpl.hashCode((string) thisValue) : ObjectImpl.hashCode(thisValue);
				}
				else
				{
					tmp ^= TYPE_HASH;
				}
				this.hash = tmp != 0 ? tmp : TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
