/*
 * Immutable pairing of RSQueryArgs with a LogicCmd, each refused when null by create and by its
 * setter. Each setter copies the other field into a new instance. eq compares the query arguments
 * first and the command second, using their own eq methods. GetHashCode XORs both hashes, each
 * shifted by its own offset, into TYPE_HASH and caches the result.
 */
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class ExternalDrag : ImmObject
	{
		private const int TYPE_HASH = -1222083649;

		private int hash;

		private readonly RSQueryArgs argsToSet;

		private readonly LogicCmd logicCmd;

		private ExternalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd)
		{
			hash = 0;
			this.argsToSet = argsToSet;
			this.logicCmd = logicCmd;
		}

		public static ExternalDrag create(RSQueryArgs argsToSet, LogicCmd logicCmd)
		{
			// The null-conditional GetType makes this check fail exactly for a null argument.
			SchemaException.ensure(argsToSet?.GetType() != null);
			SchemaException.ensure(logicCmd?.GetType() != null);
			return new ExternalDrag(argsToSet, logicCmd);
		}

		public virtual RSQueryArgs getArgsToSet()
		{
			return this.argsToSet;
		}

		public virtual LogicCmd getLogicCmd()
		{
			return this.logicCmd;
		}

		public virtual ExternalDrag setArgsToSet(RSQueryArgs argsToSet)
		{
			SchemaException.ensure(argsToSet?.GetType() != null);
			return new ExternalDrag(argsToSet, this.logicCmd);
		}

		public virtual ExternalDrag setLogicCmd(LogicCmd logicCmd)
		{
			SchemaException.ensure(logicCmd?.GetType() != null);
			return new ExternalDrag(this.argsToSet, logicCmd);
		}

		/// <summary>
		/// Accepts any object, including subclasses of ExternalDrag, and defers the field
		/// comparison to eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is ExternalDrag && eq((ExternalDrag)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(ExternalDrag obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (!eqArgsToSet(this, obj) || !eqLogicCmd(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null on both sides is equal and null on one side is unequal; otherwise RSQueryArgs.eq
		/// decides.
		/// </summary>
		private static bool eqArgsToSet(ExternalDrag o1, ExternalDrag o2)
		{
			RSQueryArgs rSQueryArgs = o1.getArgsToSet();
			RSQueryArgs rSQueryArgs2 = o2.getArgsToSet();
			bool result;
			if (rSQueryArgs == null)
			{
				result = ((rSQueryArgs2 == null) ? true : false);
			}
			else if (rSQueryArgs2 != null && rSQueryArgs.eq(rSQueryArgs2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool eqLogicCmd(ExternalDrag o1, ExternalDrag o2)
		{
			LogicCmd logicCmd = o1.getLogicCmd();
			LogicCmd logicCmd2 = o2.getLogicCmd();
			bool result;
			if (logicCmd == null)
			{
				result = ((logicCmd2 == null) ? true : false);
			}
			else if (logicCmd2 != null && logicCmd.eq(logicCmd2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Produces text of the form {argsToSet=..., logicCmd=...}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("argsToSet=");
			stringBuffer.append((object)getArgsToSet());
			stringBuffer.append(", ");
			stringBuffer.append("logicCmd=");
			stringBuffer.append((object)getLogicCmd());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= argsToSet.GetHashCode() + -1351871046;
				// A separate offset per field keeps equal hashes in the two fields from cancelling
				// in the XOR.
				num ^= logicCmd.GetHashCode() + 523020876;
				// A zero result is stored as TYPE_HASH, since zero in hash means not computed.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
