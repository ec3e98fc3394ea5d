/*
 * Pairs an RSQueryArgs with an ArgNamesDict named argsNotToUpdate as one immutable value. New
 * instances come only from create and from the setters, and each of these first checks its
 * argument for null through SchemaException.ensure. A setter returns a new copy and leaves the
 * original as it was. Equality compares args and then argsNotToUpdate through each type's own eq.
 * The hash code mixes both fields once and keeps the result in hash for later calls.
 */
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	using ArgNamesDict = genrap.logic.intf.types.ArgNamesDict;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;

	public class SetODDLArgsAndArgsNotToUpdate : ImmObject
	{
		
		/// <summary>
		/// Seed for the hash code; it also replaces a zero result, since 0 in hash means the code
		/// has not been computed yet.
		/// </summary>
		private const int TYPE_HASH = -176060897;
		private int hash;

		private readonly RSQueryArgs args;

		private readonly ArgNamesDict argsNotToUpdate;

		/// <summary>
		/// Only reached after the null checks in create or a setter; hash starts at 0 so the first
		/// GetHashCode call does the work.
		/// </summary>
		private SetODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
		{
			
			hash = 0;
			this.args = args;
			this.argsNotToUpdate = argsNotToUpdate;
		}

		public static SetODDLArgsAndArgsNotToUpdate create(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
		{
			
			SchemaException.ensure(args != null);
			SchemaException.ensure(argsNotToUpdate != null);
			return new SetODDLArgsAndArgsNotToUpdate(args, argsNotToUpdate);
		}

		public virtual RSQueryArgs getArgs()
		{
			
			return args;
		}

		public virtual ArgNamesDict getArgsNotToUpdate()
		{
			
			return argsNotToUpdate;
		}

		public virtual SetODDLArgsAndArgsNotToUpdate setArgs(RSQueryArgs args)
		{
			
			SchemaException.ensure(args != null);
			return new SetODDLArgsAndArgsNotToUpdate(args, argsNotToUpdate);
		}

		/// <summary>
		/// Keeps args and swaps in the new dictionary on a fresh instance, so holders of the old
		/// instance see no change.
		/// </summary>
		public virtual SetODDLArgsAndArgsNotToUpdate setArgsNotToUpdate(ArgNamesDict argsNotToUpdate)
		{
			
			SchemaException.ensure(argsNotToUpdate != null);
			return new SetODDLArgsAndArgsNotToUpdate(args, argsNotToUpdate);
		}

		public  override bool Equals(object obj)
		{
			
			return obj is SetODDLArgsAndArgsNotToUpdate && eq((SetODDLArgsAndArgsNotToUpdate) obj);
		}

		public virtual bool eq(SetODDLArgsAndArgsNotToUpdate obj)
		{
			
			// Null gives false and the same reference gives true without looking at fields;
			// otherwise args must match before argsNotToUpdate is compared.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqArgs(this, obj) && eqArgsNotToUpdate(this, obj);
		}

		private static bool eqArgs(SetODDLArgsAndArgsNotToUpdate o1, SetODDLArgsAndArgsNotToUpdate o2)
		{
			
			RSQueryArgs x1 = o1.getArgs();
			RSQueryArgs x2 = o2.getArgs();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqArgsNotToUpdate(SetODDLArgsAndArgsNotToUpdate o1, SetODDLArgsAndArgsNotToUpdate o2)
		{
			
			ArgNamesDict x1 = o1.getArgsNotToUpdate();
			ArgNamesDict x2 = o2.getArgsNotToUpdate();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public  override string ToString()
		{
			
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("args=");
			sb.append(getArgs());
			sb.append(", ");
			sb.append("argsNotToUpdate=");
			sb.append(getArgsNotToUpdate());
			sb.append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			
			if (hash == 0)
			{
				// The constants added for args and argsNotToUpdate are the same ones used for the
				// same-named fields in SetODDLArgsAndParams, so only TYPE_HASH differs between
				// those classes in the mix. If the XOR comes out as 0, TYPE_HASH is stored so the
				// cache stays filled.
				int ret = TYPE_HASH;
				ret ^= args.GetHashCode() + -606196179;
				ret ^= argsNotToUpdate.GetHashCode() + 150438570;
				hash = ret != 0 ? ret : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
