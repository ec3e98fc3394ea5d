/*
 * Wraps an ODDLValue, RSQueryArgs and a checkChangedUfn flag in an immutable object. create
 * requires value and args to be non-null before calling the private constructor, while the flag
 * may take either value. Each set method returns a new instance with one field replaced. Equality
 * compares value and args through their eq methods and the flag with ==, in that order. The hash
 * code mixes all three fields and is cached after the first call.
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
	public class SetODDLValueAndArgsCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -887309512;
		
		/// <summary>
		/// Lazily filled hash cache, where 0 stands for not yet computed.
		/// </summary>
		private int hash;
		
		private readonly ODDLValue value;
		
		private readonly genrap.odl.intf.types.query.RSQueryArgs args;
		
		/// <summary>
		/// A plain boolean carried with the command; eq compares it by value, and the hash maps it
		/// to one of two fixed constants.
		/// </summary>
		private readonly bool checkChangedUfn;
		
		/// <summary>
		/// Assigns the fields without checks, relying on create and the set methods to have
		/// rejected null value or args.
		/// </summary>
		private SetODDLValueAndArgsCmd(ODDLValue value, genrap.odl.intf.types.query.RSQueryArgs args, bool checkChangedUfn)
		{
			this.hash = 0;
			this.value = value;
			this.args = args;
			this.checkChangedUfn = checkChangedUfn;
		}
		
		public static genrap.logic.intf.appliers.SetODDLValueAndArgsCmd create(ODDLValue value, genrap.odl.intf.types.query.RSQueryArgs args, bool checkChangedUfn)
		{
			schema.runtime.err.SchemaException.ensure((value != null));
			schema.runtime.err.SchemaException.ensure((args != null));
			// A bool cannot be null, so this check is given true and always passes.
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.SetODDLValueAndArgsCmd(value, args, checkChangedUfn);
		}
		
		public virtual ODDLValue getValue()
		{
			return this.value;
		}
		
		public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs()
		{
			return this.args;
		}
		
		public virtual bool getCheckChangedUfn()
		{
			return this.checkChangedUfn;
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLValueAndArgsCmd setValue(ODDLValue value)
		{
			schema.runtime.err.SchemaException.ensure((value != null));
			return new genrap.logic.intf.appliers.SetODDLValueAndArgsCmd(value, this.args, this.checkChangedUfn);
		}
		
		/// <summary>
		/// Value and the flag carry over unchanged, and the copy starts with an empty hash cache.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetODDLValueAndArgsCmd setArgs(genrap.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure((args != null));
			return new genrap.logic.intf.appliers.SetODDLValueAndArgsCmd(this.value, args, this.checkChangedUfn);
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLValueAndArgsCmd setCheckChangedUfn(bool checkChangedUfn)
		{
			// Any boolean is accepted, so this ensure always passes and the method simply copies
			// the other two fields.
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.SetODDLValueAndArgsCmd(this.value, this.args, checkChangedUfn);
		}
		
		public override bool Equals(System.Object obj)
		{
			// Non-matching types and null give false here before eq is called.
			return (((obj is genrap.logic.intf.appliers.SetODDLValueAndArgsCmd) && this.eq(((genrap.logic.intf.appliers.SetODDLValueAndArgsCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetODDLValueAndArgsCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// The fields are compared in the order value, args, flag, and the chain stops at the
			// first mismatch.
			return ((genrap.logic.intf.appliers.SetODDLValueAndArgsCmd.eqValue(this, obj) && genrap.logic.intf.appliers.SetODDLValueAndArgsCmd.eqArgs(this, obj) && genrap.logic.intf.appliers.SetODDLValueAndArgsCmd.eqCheckChangedUfn(this, obj))?1:0) != 0;
		}
		
		private static bool eqValue(genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o2)
		{
			ODDLValue f1 = o1.getValue();
			ODDLValue f2 = o2.getValue();
			// Null on both sides counts as equal and null on one side as unequal; otherwise
			// ODDLValue.eq decides.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqArgs(genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o2)
		{
			genrap.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
			genrap.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqCheckChangedUfn(genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o1, genrap.logic.intf.appliers.SetODDLValueAndArgsCmd o2)
		{
			bool f1 = o1.getCheckChangedUfn();
			bool f2 = o2.getCheckChangedUfn();
			// Booleans compare directly, with no null case to handle.
			return ((f1 == f2)?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Produces text such as {value=V, args=A, checkChangedUfn=true}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("value=");
			sb.append(this.getValue());
			sb.append(new System.Char[]{',', ' '});
			sb.append("args=");
			sb.append(this.getArgs());
			sb.append(new System.Char[]{',', ' '});
			sb.append("checkChangedUfn=");
			sb.append(this.getCheckChangedUfn());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				hc ^= this.value.GetHashCode() + -1593319903;
				hc ^= this.args.GetHashCode() + -606196179;
				// True and false add different constants, so two commands that differ only in the
				// flag generally hash differently.
				hc ^= ((this.checkChangedUfn)?-1348680575:1348680574);
				// A result of 0 is replaced by TYPE_HASH so that the cache still reads as filled.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
