/*
 * Pairs a selection flag with a non-null MouseContextTypeArr as an immutable value. create and
 * setActionArray reject a null array, and the setters return new instances. Equality needs both
 * the flag and the array to match, the latter through the array's own eq, and the hash is cached
 * after the first call.
 */
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.logic.intf.types;
using System.Runtime.CompilerServices;

namespace genrap.logic.intf.types {
    public class ContextAction : ImmObject {
        private const int TYPE_HASH = 189894821;
        private int hash;
        private readonly bool sel;
        private readonly MouseContextTypeArr actionArray;
        private ContextAction(bool sel, MouseContextTypeArr actionArray){
            hash = 0;
            this.sel = sel;
            this.actionArray = actionArray;
        }
        public static ContextAction create(bool sel, MouseContextTypeArr actionArray){
            // The flag is a value type with nothing to rule out; only the array has a real null
            // check.
            SchemaException.ensure(true);
            SchemaException.ensure(actionArray != null);
            return new ContextAction(sel, actionArray);
        }
        public virtual bool getSel(){
            return sel;
        }
        public virtual MouseContextTypeArr getActionArray(){
            return actionArray;
        }
        public virtual ContextAction setSel(bool sel){
            SchemaException.ensure(true);
            return new ContextAction(sel, this.actionArray);
        }
        public virtual ContextAction setActionArray(MouseContextTypeArr actionArray){
            SchemaException.ensure(actionArray != null);
            return new ContextAction(this.sel, actionArray);
        }
        public override bool Equals(object obj){
            return obj is ContextAction && eq((ContextAction)obj);
        }
        public virtual bool eq(ContextAction obj){
            if (obj == null){
                return false;
            }
            if (this==obj){
                return true;
            }
            return eqSel(this, obj) && eqActionArray(this, obj);
        }
        private static bool eqSel(ContextAction o1, ContextAction o2){
            bool f1 = o1.getSel();
            bool f2 = o2.getSel();
            return f1 == f2;
        }
        private static bool eqActionArray(ContextAction o1, ContextAction o2){
            MouseContextTypeArr f1 = o1.getActionArray();
            MouseContextTypeArr f2 = o2.getActionArray();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        public override string ToString(){
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("sel=");
            // Writes the flag as lowercase true or false rather than the True/False that
            // bool.ToString gives.
            str.Append(getSel() ? "true" : "false");
            str.Append(", ");
            str.Append("actionArray=");
            str.Append(getActionArray());
            str.Append("}");
            return str.ToString();
        }
        /// <summary>
        /// Lazy and cached: 0 marks not computed, and a computed 0 is replaced by TYPE_HASH so the
        /// work is not redone.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0){
                int h = TYPE_HASH;
                h = h ^ (!sel?-1227388171:1227388170);
                // actionArray is dereferenced without a check because create and setActionArray
                // are the only paths to the private constructor, and both require it to be
                // non-null.
                h = h ^ (actionArray.GetHashCode() + 1052343923);
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Public shallow copy; the cached hash and the same array reference carry over to the
        /// copy.
        /// </summary>
        public new virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
