/*
 * Bundles five values into one immutable value: an RSQueryArgs, two ArgNamesDict values named
 * argsToUpdate and argsNotToUpdate, an ODDLParams and a PromptChangesDict. create checks all five
 * for null through SchemaException.ensure, in parameter order, before the private constructor
 * runs. Each setter checks its one argument and returns a new instance that reuses the other four
 * references. eq compares the fields in declaration order through each type's own eq and stops at
 * the first mismatch. GetHashCode mixes all five fields on first use and caches the result in
 * hash.
 */
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	using ArgNamesDict = genrap.logic.intf.types.ArgNamesDict;
	using PromptChangesDict = genrap.logic.intf.types.PromptChangesDict;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;

	public class SetODDLArgsAndParams : ImmObject
	{
		
		/// <summary>
		/// Seed for the hash code and the value stored when the mix comes out as zero, because zero
		/// in hash is the not-yet-computed marker.
		/// </summary>
		private const int TYPE_HASH = 748197825;
		private int hash;

		private readonly RSQueryArgs args;

		private readonly ArgNamesDict argsToUpdate;

		private readonly ArgNamesDict argsNotToUpdate;

		private readonly ODDLParams @params;

		private readonly PromptChangesDict promptChange;

		/// <summary>
		/// Stores its arguments without checks, so it is private and only create and the setters,
		/// which check for null, call it.
		/// </summary>
		private SetODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, ODDLParams @params, PromptChangesDict promptChange)
		{
			
			hash = 0;
			this.args = args;
			this.argsToUpdate = argsToUpdate;
			this.argsNotToUpdate = argsNotToUpdate;
			this.@params = @params;
			this.promptChange = promptChange;
		}

		/// <summary>
		/// Checks run in parameter order, args first and promptChange last.
		/// </summary>
		public static SetODDLArgsAndParams create(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, ODDLParams @params, PromptChangesDict promptChange)
		{
			
			SchemaException.ensure(args != null);
			SchemaException.ensure(argsToUpdate != null);
			SchemaException.ensure(argsNotToUpdate != null);
			SchemaException.ensure(@params != null);
			SchemaException.ensure(promptChange != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		public virtual RSQueryArgs getArgs()
		{
			
			return args;
		}

		public virtual ArgNamesDict getArgsToUpdate()
		{
			
			return argsToUpdate;
		}

		public virtual ArgNamesDict getArgsNotToUpdate()
		{
			
			return argsNotToUpdate;
		}

		public virtual ODDLParams getParams()
		{
			
			return @params;
		}

		public virtual PromptChangesDict getPromptChange()
		{
			
			return promptChange;
		}

		public virtual SetODDLArgsAndParams setArgs(RSQueryArgs args)
		{
			
			SchemaException.ensure(args != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		/// <summary>
		/// Like every setter here, builds a new instance rather than changing this one; the other
		/// four fields are passed on as the same references, and the new instance starts with hash
		/// 0.
		/// </summary>
		public virtual SetODDLArgsAndParams setArgsToUpdate(ArgNamesDict argsToUpdate)
		{
			
			SchemaException.ensure(argsToUpdate != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		public virtual SetODDLArgsAndParams setArgsNotToUpdate(ArgNamesDict argsNotToUpdate)
		{
			
			SchemaException.ensure(argsNotToUpdate != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		public virtual SetODDLArgsAndParams setParams(ODDLParams @params)
		{
			
			SchemaException.ensure(@params != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		public virtual SetODDLArgsAndParams setPromptChange(PromptChangesDict promptChange)
		{
			
			SchemaException.ensure(promptChange != null);
			return new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, @params, promptChange);
		}

		public  override bool Equals(object obj)
		{
			
			return obj is SetODDLArgsAndParams && eq((SetODDLArgsAndParams) obj);
		}

		public virtual bool eq(SetODDLArgsAndParams obj)
		{
			
			// A null argument gives false and the same reference gives true, so only distinct
			// instances reach the field comparisons.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Five comparisons joined by &&, so a mismatch in args means the two dictionaries,
			// params and promptChange are never compared.
			return eqArgs(this, obj) && eqArgsToUpdate(this, obj) && eqArgsNotToUpdate(this, obj) && eqParams(this, obj) && eqPromptChange(this, obj);
		}

		private static bool eqArgs(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			
			RSQueryArgs x1 = o1.getArgs();
			RSQueryArgs x2 = o2.getArgs();
			// The null branch treats two nulls as equal. Fields built through create are never
			// null, so in practice this ends in x1.eq(x2).
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqArgsToUpdate(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			
			ArgNamesDict x1 = o1.getArgsToUpdate();
			ArgNamesDict x2 = o2.getArgsToUpdate();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqArgsNotToUpdate(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			
			ArgNamesDict x1 = o1.getArgsNotToUpdate();
			ArgNamesDict x2 = o2.getArgsNotToUpdate();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqParams(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			
			ODDLParams x1 = o1.getParams();
			ODDLParams x2 = o2.getParams();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqPromptChange(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			
			PromptChangesDict x1 = o1.getPromptChange();
			PromptChangesDict x2 = o2.getPromptChange();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public  override string ToString()
		{
			
			// Builds text of the form {args=..., argsToUpdate=..., argsNotToUpdate=...,
			// params=..., promptChange=...}, with each part taken from the field's own string
			// form.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("args=");
			sb.append(getArgs());
			sb.append(", ");
			sb.append("argsToUpdate=");
			sb.append(getArgsToUpdate());
			sb.append(", ");
			sb.append("argsNotToUpdate=");
			sb.append(getArgsNotToUpdate());
			sb.append(", ");
			sb.append("params=");
			sb.append(getParams());
			sb.append(", ");
			sb.append("promptChange=");
			sb.append(getPromptChange());
			sb.append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			
			// Starts from TYPE_HASH and XORs in each field's hash plus its own constant. The
			// constants for args and argsNotToUpdate match those in SetODDLArgsAndArgsNotToUpdate,
			// and TYPE_HASH is what tells the two types apart. A zero result becomes TYPE_HASH so
			// later calls still find a non-zero cached value.
			if (hash == 0)
			{
				int ret = TYPE_HASH;
				ret ^= args.GetHashCode() + -606196179;
				ret ^= argsToUpdate.GetHashCode() + 385040497;
				ret ^= argsNotToUpdate.GetHashCode() + 150438570;
				ret ^= @params.GetHashCode() + 1975075542;
				ret ^= promptChange.GetHashCode() + -117191804;
				hash = ret != 0 ? ret : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
		    // Returns base.MemberwiseClone, a shallow copy that shares all five field objects and
		    // the cached hash.
		    ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
