/*
 * Holds an immutable command pairing a user id with a NewElemStyle, created only through create,
 * which requires both to be non-null. Each set method checks its argument and returns a new
 * instance carrying the other field over, so no instance ever holds a null. Equality compares the
 * user id first and then the style, and the hash code is computed lazily from both fields and
 * cached.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeChartIntoGridCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily filled hash cache, with 0 meaning not yet computed.
        /// </summary>
        private int hash;
        
        private readonly string userId;
        
        private readonly genrap.manip.intf.types.NewElemStyle style;
        
        private const int TYPE_HASH = 1297560262;
        
        /// <summary>
        /// Reachable only from create and the set methods, all of which reject null arguments
        /// before calling it.
        /// </summary>
        private ChangeChartIntoGridCmd(string userId, genrap.manip.intf.types.NewElemStyle style) {
            this.hash = 0;
            this.userId = userId;
            this.style = style;
        }
        
        /// <summary>
        /// Both arguments are required to be non-null through SchemaException.ensure, user id
        /// first, before any object is built.
        /// </summary>
        public static ChangeChartIntoGridCmd create(string userId, genrap.manip.intf.types.NewElemStyle style) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            schema.runtime.err.SchemaException.ensure(((style != null) 
                        != false));
            return new ChangeChartIntoGridCmd(userId, style);
        }
        
        public virtual string getUserId() {
            return this.userId;
        }
        
        public virtual genrap.manip.intf.types.NewElemStyle getStyle() {
            return this.style;
        }
        
        public virtual ChangeChartIntoGridCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            return new ChangeChartIntoGridCmd(userId, this.style);
        }
        
        /// <summary>
        /// Builds a new command with the new style and the existing user id; the receiver itself
        /// stays as it was.
        /// </summary>
        public virtual ChangeChartIntoGridCmd setStyle(genrap.manip.intf.types.NewElemStyle style) {
            schema.runtime.err.SchemaException.ensure(((style != null) 
                        != false));
            return new ChangeChartIntoGridCmd(this.userId, style);
        }
        
        public override bool Equals(object obj) {
            // The type test runs first, so null or a foreign object gives false without calling
            // eq.
            return (((obj as ChangeChartIntoGridCmd) != null) 
                        && this.eq(((ChangeChartIntoGridCmd)(obj))));
        }
        
        public virtual bool eq(ChangeChartIntoGridCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The style is compared only when the user ids already match.
            return (ChangeChartIntoGridCmd.eqUserId(this, obj) && ChangeChartIntoGridCmd.eqStyle(this, obj));
        }
        
        private static bool eqUserId(ChangeChartIntoGridCmd o1, ChangeChartIntoGridCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // A null on both sides counts as equal and on one side as different, though
            // construction keeps both ids non-null.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && StringImpl.equals(v1, v2)));
            return result;
        }
        
        private static bool eqStyle(ChangeChartIntoGridCmd o1, ChangeChartIntoGridCmd o2) {
            genrap.manip.intf.types.NewElemStyle v1 = o1.getStyle();
            genrap.manip.intf.types.NewElemStyle v2 = o2.getStyle();
            // Styles are compared through NewElemStyle's own eq method.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        public override string ToString() {
            // Produces text of the form {userId=..., style=...}, with the style shown in its own
            // string form.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("style=");
            buf.append(((object)(this.getStyle())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            // Both fields are readonly, so the cached value stays correct once computed.
            if ((this.hash == 0)) {
                int result = ChangeChartIntoGridCmd.TYPE_HASH;
                result = (result ^ (StringImpl.hashCode(this.userId) + 2134472598));
                // The style is dereferenced with no null check, which relies on the non-null rule
                // kept by create and setStyle.
                result = (result ^ (this.style.GetHashCode() + -1595512223));
                // A zero result is swapped for TYPE_HASH so that the cache, which uses 0 for
                // empty, is not recomputed on every call.
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
