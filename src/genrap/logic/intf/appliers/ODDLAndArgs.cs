/*
 * Groups a ServerState, an ODDLValue, an RSQueryArgs and a checkChangedUfn flag into one immutable
 * ImmObject value. create checks the three references against null before calling the private
 * constructor. Each setter returns a new instance that copies the other three fields, so an
 * existing object keeps its contents. eq compares the fields in order, using the field types' eq
 * methods and plain == for the flag. GetHashCode folds all four into one cached value, with the
 * flag choosing between two constants.
 */
using System;
using System.Linq;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ODDLAndArgs : schema.runtime.datatypes.ImmObject
    {

        private const int TYPE_HASH = 1055299447;

        private int hash;

        /// <summary>
        /// The three reference fields are readonly and set only in the constructor. The null checks
        /// in create and the setters are what let GetHashCode call into them directly.
        /// </summary>
        private readonly ServerState state;
        private readonly ODDLValue oddlValue;
        private readonly genrap.odl.intf.types.query.RSQueryArgs args;
        /// <summary>
        /// Declared as Boolean while the constructor, create, getter and setter use bool. The two
        /// names denote the same type, so no conversion takes place.
        /// </summary>
        private readonly Boolean checkChangedUfn;

        /*
		 * Constructor. Do not use directly. Use create() instead.  
		 */
        private ODDLAndArgs(ServerState state, ODDLValue oddlValue, genrap.odl.intf.types.query.RSQueryArgs args, bool checkChangedUfn)
        {
            hash = 0;
            this.state = state;
            this.oddlValue = oddlValue;
            this.args = args;
            this.checkChangedUfn = checkChangedUfn;
        }
        /*
		 * Create new instance of <code>ODDLAndArgs</code>.
		 * @param {@link ServerState} state
		 * @param {@link ODDLValue} oddlValue
		 * @param {@link genrap.odl.intf.types.query.RSQueryArgs} args
		 * @param {@link Boolean} checkChangedUfn
         */
        public static ODDLAndArgs create(ServerState state, ODDLValue oddlValue, genrap.odl.intf.types.query.RSQueryArgs args, bool checkChangedUfn)
        {
            // Checks run in parameter order, and the private constructor does none of its own.
            // These checks and the matching ones in the setters are therefore the only place the
            // non-null rule is applied.
            schema.runtime.err.SchemaException.ensure(state != null);
            schema.runtime.err.SchemaException.ensure(oddlValue != null);
            schema.runtime.err.SchemaException.ensure(args != null);
            // The flag's check is the constant true, so both flag values are accepted.
            schema.runtime.err.SchemaException.ensure(true);
            return new ODDLAndArgs(state, oddlValue, args, checkChangedUfn);
        }

        /*
         * @return {@link ServerState}
         */
        public virtual ServerState getState()
        {
            return state;
        }

        /*
         * @return {@link ODDLValue}
         */
        public virtual ODDLValue getOddlValue()
        {
            return oddlValue;
        }

        /*
         * @return {@link genrap.odl.intf.types.query.RSQueryArgs}
         */
        public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs()
        {
            return args;
        }

        /*
         * @return {@link Boolean}
         */
        public virtual bool getCheckChangedUfn()
        {
            return checkChangedUfn;
        }

        /*
         * @param {@link ServerState}  
         * @return {@link ODDLAndArgs}
         */
        public virtual ODDLAndArgs setState(ServerState state)
        {
            schema.runtime.err.SchemaException.ensure(state != null);
            return new ODDLAndArgs(state, oddlValue, args, checkChangedUfn);
        }

        /*
         * @param {@link ODDLValue}  
         * @return {@link ODDLAndArgs}
         */
        public virtual ODDLAndArgs setOddlValue(ODDLValue oddlValue)
        {
            schema.runtime.err.SchemaException.ensure(oddlValue != null);
            return new ODDLAndArgs(state, oddlValue, args, checkChangedUfn);
        }

        /*
         * @param {@link genrap.odl.intf.types.query.RSQueryArgs}  
         * @return {@link ODDLAndArgs}
         */
        public virtual ODDLAndArgs setArgs(genrap.odl.intf.types.query.RSQueryArgs args)
        {
            schema.runtime.err.SchemaException.ensure(args != null);
            return new ODDLAndArgs(state, oddlValue, args, checkChangedUfn);
        }

        /*
         * @param {@link Boolean}  
         * @return {@link ODDLAndArgs}
         */
        public virtual ODDLAndArgs setCheckChangedUfn(bool checkChangedUfn)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Only the flag changes. state, oddlValue and args are handed to the new instance by
            // reference.
            return new ODDLAndArgs(state, oddlValue, args, checkChangedUfn);
        }

        public override Boolean Equals(Object obj)
        {
            return (obj is ODDLAndArgs) && this.eq((ODDLAndArgs)obj);
        }

        public virtual Boolean eq(ODDLAndArgs obj)
        {
            if (obj == null) return false;
            if ((object)this == obj) return true;
            // The order is state, oddlValue, args, then the flag, and the && chain stops at the
            // first field that differs.
            return (eqState(this, obj) && eqOddlValue(this, obj) && eqArgs(this, obj) && eqCheckChangedUfn(this, obj));
        }

        /*
         * @param o1 {@link ODDLAndArgs}  
         * @param o2 {@link ODDLAndArgs}  
         * @return <code>boolean</code>
         */
        private static Boolean eqState(ODDLAndArgs o1, ODDLAndArgs o2)
        {
            ServerState f1 = o1.getState();
            ServerState f2 = o2.getState();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link ODDLAndArgs}  
         * @param o2 {@link ODDLAndArgs}  
         * @return <code>boolean</code>
         */
        private static Boolean eqOddlValue(ODDLAndArgs o1, ODDLAndArgs o2)
        {
            ODDLValue f1 = o1.getOddlValue();
            ODDLValue f2 = o2.getOddlValue();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link ODDLAndArgs}  
         * @param o2 {@link ODDLAndArgs}  
         * @return <code>boolean</code>
         */
        private static Boolean eqArgs(ODDLAndArgs o1, ODDLAndArgs o2)
        {
            genrap.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
            genrap.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /*
         * @param o1 {@link ODDLAndArgs}  
         * @param o2 {@link ODDLAndArgs}  
         * @return <code>boolean</code>
         */
        private static Boolean eqCheckChangedUfn(ODDLAndArgs o1, ODDLAndArgs o2)
        {
            Boolean vv1 = o1.getCheckChangedUfn();
            Boolean vv2 = o2.getCheckChangedUfn();
            // == on two Boolean values compares truth values, so the flags match when both are
            // true or both are false.
            return vv1 == vv2;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("state=");
            sb.Append(getState());
            sb.Append(", ");
            sb.Append("oddlValue=");
            sb.Append(getOddlValue());
            sb.Append(", ");
            sb.Append("args=");
            sb.Append(getArgs());
            sb.Append(", ");
            sb.Append("checkChangedUfn=");
            // The ternary writes lowercase true or false, where StringBuilder.Append(bool) would
            // write True or False.
            sb.Append(getCheckChangedUfn() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                //compound
                int h = TYPE_HASH;
                h ^= state.GetHashCode() + -1595535039;
                h ^= oddlValue.GetHashCode() + 1917536004;
                h ^= args.GetHashCode() + -606196179;
                // The flag contributes one of two different constants. Two instances that differ
                // only in checkChangedUfn therefore XOR to different values before the zero check.
                h ^= checkChangedUfn ? -1348680575 : 1348680574;
                // A mix of exactly 0 is stored as TYPE_HASH, keeping 0 reserved as the
                // not-computed marker.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this, then returns base.MemberwiseClone's shallow copy,
            // which shares state, oddlValue and args and copies the flag.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
