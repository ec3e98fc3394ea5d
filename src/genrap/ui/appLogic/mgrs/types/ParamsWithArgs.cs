/*
 * Bundles six values under one name, which never change after creation: an EntityParamChangesDict,
 * RSQueryArgs, a ValueParamChangesDict, two ArgNamesDicts (argsToUpdate and argsNotToUpdate) and a
 * PromptChangesDict. create and each set method check for null before building an object, so every
 * field is always non-null. A set method returns a new object instead of changing this one. eq
 * compares the six fields in declaration order through each field's own eq, and GetHashCode
 * combines the field hashes on first use and caches the result.
 */
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl;
using genrap.odl.intf;
using genrap.logic;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.ui;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamsWithArgs : ImmObject
	{
		/// <summary>
		/// Starting value for GetHashCode, and the value stored instead of a computed zero.
		/// </summary>
		private const int TYPE_HASH = 913991305;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is filled by GetHashCode, so it
		/// cannot be readonly.
		/// </summary>
		private int hash;
		/// <summary>
		/// These fields are readonly and never null, because the private constructor is reached
		/// only after null checks. GetHashCode calls GetHashCode on each of them directly because
		/// of that rule.
		/// </summary>
		private readonly EntityParamChangesDict qparams;
		private readonly RSQueryArgs args;
		private readonly ValueParamChangesDict vparams;
		private readonly ArgNamesDict argsToUpdate;
		private readonly ArgNamesDict argsNotToUpdate;
		private readonly PromptChangesDict promptToUpdate;

		/// <summary>
		/// Stores the arguments without checking them. Every caller in this class must have already
		/// rejected null arguments.
		/// </summary>
		private ParamsWithArgs(EntityParamChangesDict qparams, RSQueryArgs args, ValueParamChangesDict vparams, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, PromptChangesDict promptToUpdate)
		{
			this.hash = 0;
			this.qparams = qparams;
			this.args = args;
			this.vparams = vparams;
			this.argsToUpdate = argsToUpdate;
			this.argsNotToUpdate = argsNotToUpdate;
			this.promptToUpdate = promptToUpdate;
		}

		/// <summary>
		/// Checks the six arguments in parameter order with SchemaException.ensure and constructs
		/// the object only after every check has run.
		/// </summary>
		public static ParamsWithArgs create(EntityParamChangesDict qparams, RSQueryArgs args, ValueParamChangesDict vparams, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, PromptChangesDict promptToUpdate)
		{
			SchemaException.ensure(qparams != null);
			SchemaException.ensure(args != null);
			SchemaException.ensure(vparams != null);
			SchemaException.ensure(argsToUpdate != null);
			SchemaException.ensure(argsNotToUpdate != null);
			SchemaException.ensure(promptToUpdate != null);
			return new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate, promptToUpdate);
		}

		/// <summary>
		/// Getters hand back the stored references without copying.
		/// </summary>
		public virtual EntityParamChangesDict getQparams()
		{
			return this.qparams;
		}

		public virtual RSQueryArgs getArgs()
		{
			return this.args;
		}

		public virtual ValueParamChangesDict getVparams()
		{
			return this.vparams;
		}

		public virtual ArgNamesDict getArgsToUpdate()
		{
			return this.argsToUpdate;
		}

		public virtual ArgNamesDict getArgsNotToUpdate()
		{
			return this.argsNotToUpdate;
		}

		public virtual PromptChangesDict getPromptToUpdate()
		{
			return this.promptToUpdate;
		}

		/// <summary>
		/// Each set method checks the one new value for null and returns a new instance with only
		/// that field replaced. The receiver keeps its old value, so the result must be used. For
		/// example, after w2 = w.setArgs(a), w.getArgs() is unchanged and w2.getArgs() is a.
		/// </summary>
		public virtual ParamsWithArgs setQparams(EntityParamChangesDict qparams)
		{
			SchemaException.ensure(qparams != null);
			return new ParamsWithArgs(qparams, this.args, this.vparams, this.argsToUpdate, this.argsNotToUpdate, this.promptToUpdate);
		}

		public virtual ParamsWithArgs setArgs(RSQueryArgs args)
		{
			SchemaException.ensure(args != null);
			return new ParamsWithArgs(this.qparams, args, this.vparams, this.argsToUpdate, this.argsNotToUpdate, this.promptToUpdate);
		}

		public virtual ParamsWithArgs setVparams(ValueParamChangesDict vparams)
		{
			SchemaException.ensure(vparams != null);
			return new ParamsWithArgs(this.qparams, this.args, vparams, this.argsToUpdate, this.argsNotToUpdate, this.promptToUpdate);
		}

		public virtual ParamsWithArgs setArgsToUpdate(ArgNamesDict argsToUpdate)
		{
			SchemaException.ensure(argsToUpdate != null);
			return new ParamsWithArgs(this.qparams, this.args, this.vparams, argsToUpdate, this.argsNotToUpdate, this.promptToUpdate);
		}

		public virtual ParamsWithArgs setArgsNotToUpdate(ArgNamesDict argsNotToUpdate)
		{
			SchemaException.ensure(argsNotToUpdate != null);
			return new ParamsWithArgs(this.qparams, this.args, this.vparams, this.argsToUpdate, argsNotToUpdate, this.promptToUpdate);
		}

		public virtual ParamsWithArgs setPromptToUpdate(PromptChangesDict promptToUpdate)
		{
			SchemaException.ensure(promptToUpdate != null);
			return new ParamsWithArgs(this.qparams, this.args, this.vparams, this.argsToUpdate, this.argsNotToUpdate, promptToUpdate);
		}
		
		/// <summary>
		/// Gives false for null and for objects that are not ParamsWithArgs, and otherwise defers
		/// to eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ParamsWithArgs && this.eq((ParamsWithArgs) obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the six fields are
		/// compared in order, and the first mismatch ends the check.
		/// </summary>
		public virtual bool eq(ParamsWithArgs obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			return eqQparams(this, obj) && eqArgs(this, obj) && eqVparams(this, obj) && eqArgsToUpdate(this, obj) && eqArgsNotToUpdate(this, obj) && eqPromptToUpdate(this, obj);
		}

		/// <summary>
		/// Per-field helper for eq. Two nulls are equal, one null is unequal, and non-null values
		/// use the field type's eq. The helpers for the other five fields repeat this pattern.
		/// </summary>
		private static bool eqQparams(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			EntityParamChangesDict thisQparams = o1.getQparams();
			EntityParamChangesDict thatQparams = o2.getQparams();
			if (thisQparams == null)
			{
				if (thatQparams != null)
				{
					return false;
				}
			}
			else if (thatQparams == null || !thisQparams.eq(thatQparams))
			{
				return false;
			}
			return true;
		}

		private static bool eqArgs(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			RSQueryArgs thisArgs = o1.getArgs();
			RSQueryArgs thatArgs = o2.getArgs();
			if (thisArgs == null)
			{
				if (thatArgs != null)
				{
					return false;
				}
			}
			else if (thatArgs == null || !thisArgs.eq(thatArgs))
			{
				return false;
			}
			return true;
		}

		private static bool eqVparams(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			ValueParamChangesDict thisVparams = o1.getVparams();
			ValueParamChangesDict thatVparams = o2.getVparams();
			if (thisVparams == null)
			{
				if (thatVparams != null)
				{
					return false;
				}
			}
			else if (thatVparams == null || !thisVparams.eq(thatVparams))
			{
				return false;
			}
			return true;
		}

		private static bool eqArgsToUpdate(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			ArgNamesDict thisArgsToUpdate = o1.getArgsToUpdate();
			ArgNamesDict thatArgsToUpdate = o2.getArgsToUpdate();
			if (thisArgsToUpdate == null)
			{
				if (thatArgsToUpdate != null)
				{
					return false;
				}
			}
			else if (thatArgsToUpdate == null || !thisArgsToUpdate.eq(thatArgsToUpdate))
			{
				return false;
			}
			return true;
		}

		private static bool eqArgsNotToUpdate(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			ArgNamesDict thisArgsNotToUpdate = o1.getArgsNotToUpdate();
			ArgNamesDict thatArgsNotToUpdate = o2.getArgsNotToUpdate();
			if (thisArgsNotToUpdate == null)
			{
				if (thatArgsNotToUpdate != null)
				{
					return false;
				}
			}
			else if (thatArgsNotToUpdate == null || !thisArgsNotToUpdate.eq(thatArgsNotToUpdate))
			{
				return false;
			}
			return true;
		}

		private static bool eqPromptToUpdate(ParamsWithArgs o1, ParamsWithArgs o2)
		{
			PromptChangesDict thisPromptToUpdate = o1.getPromptToUpdate();
			PromptChangesDict thatPromptToUpdate = o2.getPromptToUpdate();
			if (thisPromptToUpdate == null)
			{
				if (thatPromptToUpdate != null)
				{
					return false;
				}
			}
			else if (thatPromptToUpdate == null || !thisPromptToUpdate.eq(thatPromptToUpdate))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Produces {qparams=..., args=..., vparams=..., argsToUpdate=..., argsNotToUpdate=...,
		/// promptToUpdate=...}, using each field's own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("qparams=");
			sb.append(this.getQparams());
			sb.append(", ");
			sb.append("args=");
			sb.append(this.getArgs());
			sb.append(", ");
			sb.append("vparams=");
			sb.append(this.getVparams());
			sb.append(", ");
			sb.append("argsToUpdate=");
			sb.append(this.getArgsToUpdate());
			sb.append(", ");
			sb.append("argsNotToUpdate=");
			sb.append(this.getArgsNotToUpdate());
			sb.append(", ");
			sb.append("promptToUpdate=");
			sb.append(this.getPromptToUpdate());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// On the first call, starts from TYPE_HASH and XORs in each field's hash plus a constant
		/// specific to that field, then caches the result.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				tmp ^= this.qparams.GetHashCode() + -1895431705;
				tmp ^= this.args.GetHashCode() + -606196179;
				tmp ^= this.vparams.GetHashCode() + -1752880596;
				tmp ^= this.argsToUpdate.GetHashCode() + 385040497;
				tmp ^= this.argsNotToUpdate.GetHashCode() + 150438570;
				tmp ^= this.promptToUpdate.GetHashCode() + 186596856;
				// A combined value of 0 would look the same as "not computed", so TYPE_HASH
				// (913991305) is stored instead.
				hash = tmp != 0 ? tmp : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Returns a shallow copy that shares the field objects and the cached hash, after calling
		/// ObjectImpl.clone(this).
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
