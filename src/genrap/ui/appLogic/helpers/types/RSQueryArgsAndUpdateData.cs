/*
 * Pairs a set of query arguments with a dictionary of argument names that are not to be updated,
 * as one immutable record. create and the two set methods check each field for null through
 * SchemaException.ensure. Each of them returns a new instance and leaves the receiver unchanged.
 * Equality compares both fields with their own eq methods. The hash code is built from both
 * fields' hashes, computed on first use and then cached.
 */
namespace genrap.ui.appLogic.helpers.types
{
    using System;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgsAndUpdateData : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -225467610;
        private int hash;
        private readonly genrap.odl.intf.types.query.RSQueryArgs args;
        private readonly genrap.logic.intf.types.ArgNamesDict argsNotToUpdate;

        /// <summary>
        /// Does no null checks itself; create, setArgs and setArgsNotToUpdate perform them before
        /// they call it.
        /// </summary>
        private RSQueryArgsAndUpdateData(genrap.odl.intf.types.query.RSQueryArgs args, genrap.logic.intf.types.ArgNamesDict argsNotToUpdate) : base()
        {
            this.hash = 0;
            this.args = args;
            this.argsNotToUpdate = argsNotToUpdate;
        }

        public static RSQueryArgsAndUpdateData create(genrap.odl.intf.types.query.RSQueryArgs args, genrap.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            schema.runtime.err.SchemaException.ensure(args != null);
            schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
            return new RSQueryArgsAndUpdateData(args, argsNotToUpdate);
        }

        public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs()
        {
            return this.args;
        }

        public virtual genrap.logic.intf.types.ArgNamesDict getArgsNotToUpdate()
        {
            return this.argsNotToUpdate;
        }

        /// <summary>
        /// Returns a copy with args replaced and argsNotToUpdate carried over, so existing holders
        /// of this instance see no change.
        /// </summary>
        public virtual RSQueryArgsAndUpdateData setArgs(genrap.odl.intf.types.query.RSQueryArgs args)
        {
            schema.runtime.err.SchemaException.ensure(args != null);
            return new RSQueryArgsAndUpdateData(args, this.argsNotToUpdate);
        }

        /// <summary>
        /// Same pattern as setArgs: a new record with argsNotToUpdate replaced and the current args
        /// kept.
        /// </summary>
        public virtual RSQueryArgsAndUpdateData setArgsNotToUpdate(genrap.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
            return new RSQueryArgsAndUpdateData(args, argsNotToUpdate);
        }

        public override bool Equals(Object obj)
        {
            return (((obj is RSQueryArgsAndUpdateData) && this.eq((RSQueryArgsAndUpdateData) obj)));
        }

        public virtual bool eq(RSQueryArgsAndUpdateData obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((Object) this == (Object) obj)
            {
                return true;
            }

            // Both fields must compare equal; eqArgs runs first, and && skips the dictionary
            // comparison once the args differ.
            return eqArgs(this, obj)
                   && eqArgsNotToUpdate(this, obj);
        }

        /// <summary>
        /// Two null args count as equal and a single null as unequal; otherwise RSQueryArgs.eq
        /// decides.
        /// </summary>
        private static bool eqArgs(RSQueryArgsAndUpdateData o1, RSQueryArgsAndUpdateData o2)
        {
            genrap.odl.intf.types.query.RSQueryArgs o1a = o1.getArgs();
            genrap.odl.intf.types.query.RSQueryArgs o2a = o2.getArgs();
            return (o1a == null
                    ? (o2a == null)
                    : (o2a != null && o1a.eq(o2a)));
        }

        /// <summary>
        /// Same null handling as eqArgs, applied to the ArgNamesDict field.
        /// </summary>
        private static bool eqArgsNotToUpdate(RSQueryArgsAndUpdateData o1, RSQueryArgsAndUpdateData o2)
        {
            genrap.logic.intf.types.ArgNamesDict o1a = o1.getArgsNotToUpdate();
            genrap.logic.intf.types.ArgNamesDict o2a = o2.getArgsNotToUpdate();
            return (o1a == null
                ? (o2a == null)
                : (o2a != null && o1a.eq(o2a)));
        }

        /// <summary>
        /// Produces text of the form {args=..., argsNotToUpdate=...} from each field's own string
        /// form.
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            sb.Append("{");

            sb.Append("args=");
            sb.Append(this.getArgs());
            sb.Append(", ");

            sb.Append("argsNotToUpdate=");
            sb.Append(this.getArgsNotToUpdate());
            sb.Append("}");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Each field hash is offset by its own constant before the XOR. The fields are not
                // null-checked here because create and both set methods require them to be
                // non-null.
                int hash = TYPE_HASH;

                hash = hash ^ (this.getArgs().GetHashCode() + -606196179);
                hash = hash ^ (this.getArgsNotToUpdate().GetHashCode() + 150438570);

                // Zero is replaced by TYPE_HASH so that a stored zero always means "not yet
                // computed".
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }

            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is dropped, and the copy handed back comes
            // from base.MemberwiseClone.
            object tempObject=this;
            com.ms.vjsharp.lang.ObjectImpl.clone(tempObject);
			return base.MemberwiseClone();
        }
    }

}
