/*
 * Holds an immutable triple of an ODDLState, an ODDLValue and RSQueryArgs, none of which may be
 * null. Callers build instances through the static create factory, which checks each argument with
 * SchemaException.ensure before calling the private constructor. The set methods repeat that check
 * and return a fresh copy with one field replaced, leaving the receiver untouched. Equals hands
 * off to eq, which compares the three fields in order through their own eq methods. GetHashCode
 * combines the three field hashes once and caches the result in the only mutable field.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using java.lang;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.repository;
using genrap.reportschema.document;
using com.ms.vjsharp.lang;
using schema.runtime;
namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SetODDLStateValueAndArgsCmd: schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Starting value of the hash combination, and also the value stored in place of a combined
		/// result of 0.
		/// </summary>
		private const int TYPE_HASH = -1488313403;
		
		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet, so GetHashCode never
		/// leaves 0 stored after running.
		/// </summary>
		private int hash;
		
		private readonly ODDLState state;
		
		private readonly ODDLValue value;
		
		private readonly genrap.odl.intf.types.query.RSQueryArgs args;
		
		/// <summary>
		/// Does no checks of its own; create and the set methods, its only callers, keep all three
		/// fields non-null.
		/// </summary>
		private SetODDLStateValueAndArgsCmd(ODDLState state, ODDLValue value, genrap.odl.intf.types.query.RSQueryArgs args)
		{
			this.hash = 0;
			this.state = state;
			this.value = value;
			this.args = args;
		}
		
		public static genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd create(ODDLState state, ODDLValue value, genrap.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure((state != null));
			schema.runtime.err.SchemaException.ensure((value != null));
			schema.runtime.err.SchemaException.ensure((args != null));
			return new genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd(state, value, args);
		}
		
		public virtual ODDLState getState()
		{
			return this.state;
		}
		
		public virtual ODDLValue getValue()
		{
			return this.value;
		}
		
		public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs()
		{
			return this.args;
		}
		
		/// <summary>
		/// The new command shares value and args with this one, and its hash cache starts at 0
		/// again because the constructor resets it.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd setState(ODDLState state)
		{
			schema.runtime.err.SchemaException.ensure((state != null));
			return new genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd(state, this.value, this.args);
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd setValue(ODDLValue value)
		{
			schema.runtime.err.SchemaException.ensure((value != null));
			return new genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd(this.state, value, this.args);
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd setArgs(genrap.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure((args != null));
			return new genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd(this.state, this.value, args);
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test runs first, so null or an object of another class gives false without
			// reaching eq.
			return (((obj is genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd) && this.eq(((genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// The && chain short-circuits: once the states differ, value and args are not
			// compared.
			return ((genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd.eqState(this, obj) && genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd.eqValue(this, obj) && genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd.eqArgs(this, obj))?1:0) != 0;
		}
		
		private static bool eqState(genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o2)
		{
			ODDLState f1 = o1.getState();
			ODDLState f2 = o2.getState();
			// Two nulls count as equal and one null as unequal; otherwise the result is whatever
			// ODDLState.eq decides, not reference identity.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqValue(genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o2)
		{
			ODDLValue f1 = o1.getValue();
			ODDLValue f2 = o2.getValue();
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqArgs(genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLStateValueAndArgsCmd o2)
		{
			genrap.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
			genrap.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Builds text such as {state=S, value=V, args=A}, where each part is that field's own
			// string form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("state=");
			sb.append(this.getState());
			sb.append(new System.Char[]{',', ' '});
			sb.append("value=");
			sb.append(this.getValue());
			sb.append(new System.Char[]{',', ' '});
			sb.append("args=");
			sb.append(this.getArgs());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed lazily on the first call and afterwards read from the cache.
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				// Each field's hash plus a fixed per-field constant is XOR-ed into the seed, and
				// no null guard is needed because the fields are never null.
				hc ^= this.state.GetHashCode() + -1595535039;
				hc ^= this.value.GetHashCode() + -1593319903;
				hc ^= this.args.GetHashCode() + -606196179;
				// A combined result of 0 would look uncomputed and be recomputed on every call, so
				// TYPE_HASH is stored instead.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
