/*
 * Groups a ServerState, an ODDLValue, an RSQueryArgs and a UFSchema into one immutable command.
 * The factory and every setter reject null, and each setter returns a new instance that takes the
 * other three fields from the current one. eq compares state, oddlValue, args and ufs in that
 * order through their own eq methods, stopping at the first difference. GetHashCode folds all four
 * into a cached value, and ToString lists them in the same order.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.odl.intf.types.query;
	using genrap.ufn.intf.types;

	public class SetODDLAndUFSAndArgsCmd : ImmObject
	{
	
		private const int TYPE_HASH = 1368847568;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly ServerState state;

		private readonly ODDLValue oddlValue;

		private readonly RSQueryArgs args;

		private readonly UFSchema ufs;

		/// <summary>
		/// Private. create and the setters null-check first, which lets GetHashCode call each
		/// field's GetHashCode without a null test.
		/// </summary>
		private SetODDLAndUFSAndArgsCmd(ServerState state, ODDLValue oddlValue, RSQueryArgs args, UFSchema ufs)
		{
			this.hash = 0;
			this.state = state;
			this.oddlValue = oddlValue;
			this.args = args;
			this.ufs = ufs;
		}

		public static SetODDLAndUFSAndArgsCmd create(ServerState state, ODDLValue oddlValue, RSQueryArgs args, UFSchema ufs)
		{
			SchemaException.ensure((state != null));
			SchemaException.ensure((oddlValue != null));
			SchemaException.ensure((args != null));
			SchemaException.ensure((ufs != null));
			return new SetODDLAndUFSAndArgsCmd(state, oddlValue, args, ufs);
		}

		public virtual ServerState getState()
		{
			return state;
		}

		public virtual ODDLValue getOddlValue()
		{
			return oddlValue;
		}

		public virtual RSQueryArgs getArgs()
		{
			return args;
		}

		public virtual UFSchema getUfs()
		{
			return ufs;
		}

		/// <summary>
		/// Replaces only the state. oddlValue, args and ufs come from this instance, and the new
		/// object starts with an empty hash cache.
		/// </summary>
		public virtual SetODDLAndUFSAndArgsCmd setState(ServerState state)
		{
			SchemaException.ensure((state != null));
			return new SetODDLAndUFSAndArgsCmd(state, oddlValue, args, ufs);
		}

		public virtual SetODDLAndUFSAndArgsCmd setOddlValue(ODDLValue oddlValue)
		{
			SchemaException.ensure((oddlValue != null));
			return new SetODDLAndUFSAndArgsCmd(state, oddlValue, args, ufs);
		}

		public virtual SetODDLAndUFSAndArgsCmd setArgs(RSQueryArgs args)
		{
			SchemaException.ensure((args != null));
			return new SetODDLAndUFSAndArgsCmd(state, oddlValue, args, ufs);
		}

		public virtual SetODDLAndUFSAndArgsCmd setUfs(UFSchema ufs)
		{
			SchemaException.ensure((ufs != null));
			return new SetODDLAndUFSAndArgsCmd(state, oddlValue, args, ufs);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetODDLAndUFSAndArgsCmd && eq((SetODDLAndUFSAndArgsCmd)obj));
		}

		public virtual bool eq(SetODDLAndUFSAndArgsCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuit order: each later field is compared only after state, then oddlValue,
			// then args have matched.
			return (eqState(this, obj) && eqOddlValue(this, obj) && eqArgs(this, obj) && eqUfs(this, obj));
		}

		/// <summary>
		/// Two nulls count as equal and a single null as unequal. ServerState.eq is invoked only
		/// when both sides are present.
		/// </summary>
		private static bool eqState(SetODDLAndUFSAndArgsCmd o1, SetODDLAndUFSAndArgsCmd o2)
		{
			ServerState v1 = o1.getState();
			ServerState v2 = o2.getState();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqOddlValue(SetODDLAndUFSAndArgsCmd o1, SetODDLAndUFSAndArgsCmd o2)
		{
			ODDLValue v1 = o1.getOddlValue();
			ODDLValue v2 = o2.getOddlValue();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqArgs(SetODDLAndUFSAndArgsCmd o1, SetODDLAndUFSAndArgsCmd o2)
		{
			RSQueryArgs v1 = o1.getArgs();
			RSQueryArgs v2 = o2.getArgs();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqUfs(SetODDLAndUFSAndArgsCmd o1, SetODDLAndUFSAndArgsCmd o2)
		{
			UFSchema v1 = o1.getUfs();
			UFSchema v2 = o2.getUfs();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("state=");
			buf.append((object)getState());
			buf.append(", ");
			buf.append("oddlValue=");
			buf.append((object)getOddlValue());
			buf.append(", ");
			buf.append("args=");
			buf.append((object)getArgs());
			buf.append(", ");
			buf.append("ufs=");
			buf.append((object)getUfs());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// Addition binds before XOR, so each line mixes in (field hash + constant). The
				// ufs constant is the same one used for ufs in SetMetadataEditorResult.
				v = v ^ state.GetHashCode() + -1595535039;
				v = v ^ oddlValue.GetHashCode() + 1917536004;
				v = v ^ args.GetHashCode() + -606196179;
				v = v ^ ufs.GetHashCode() + 1227390130;
				// A total of 0 is replaced by TYPE_HASH, keeping zero free to mean "not yet
				// computed".
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy. All four field references and the cached hash are copied as they
		/// are.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
