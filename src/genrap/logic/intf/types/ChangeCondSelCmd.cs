/*
 * Holds one immutable conditional-selection change command: a user id, an ERSchema, a
 * CondSelModifierInfo, an RSSel, two ints and a UFNames. Instances come only from create or from a
 * setter; both check the new reference values for null and then call the private constructor,
 * which copies the arguments unchanged. Each setter replaces one field and copies the other six,
 * so an instance can never change after construction. Equals and eq compare the fields one by one,
 * using content for the string and each field type's own eq for the objects. GetHashCode mixes the
 * same seven fields and caches the result per instance.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    
    /// <summary>
    /// Immutable command with seven fields; every setter copies all the others unchanged into a new
    /// instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeCondSelCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Cached hash, 0 meaning not yet computed; not readonly because it is filled in lazily.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Compared by content with StringImpl.equals and hashed with StringImpl.hashCode, so two
        /// equal ids from different string objects match.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// The field has the same name as the root namespace schema, which is why SchemaException
        /// is written with global:: throughout this class.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema schema;
        
        /// <summary>
        /// Compared with CondSelModifierInfo.eq and hashed with its GetHashCode; if those two
        /// disagree, equal commands can land in different hash buckets.
        /// </summary>
        private readonly genrap.reportschema.CondSelModifierInfo mod;
        
        /// <summary>
        /// Same rule as mod: RSSel.eq and RSSel.GetHashCode must agree for this command to work as
        /// a hash key.
        /// </summary>
        private readonly genrap.reportschema.selAndPtrs.RSSel sel;
        
        /// <summary>
        /// ix and ixx are plain ints with no range check; any value, including negatives, is
        /// accepted.
        /// </summary>
        private readonly int ix;
        
        private readonly int ixx;
        
        /// <summary>
        /// Last constructor argument; it takes part in equality and hashing like the other
        /// reference fields.
        /// </summary>
        private readonly genrap.ufn.intf.types.UFNames ufn;
        
        /// <summary>
        /// Starting value of the hash, and the value stored instead of a computed 0.
        /// </summary>
        private const int TYPE_HASH = -1957476302;
        
        /// <summary>
        /// Runs no checks of its own, so the null checks in create and in the setters are the only
        /// guard on the reference fields.
        /// </summary>
        private ChangeCondSelCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn) {
            // A fresh instance always starts with an empty cache, including one made by a setter
            // from an instance whose hash was already computed.
            this.hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.mod = mod;
            this.sel = sel;
            this.ix = ix;
            this.ixx = ixx;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// The reference arguments must be non-null because GetHashCode dereferences them; ix and
        /// ixx take any value.
        /// </summary>
        public static ChangeCondSelCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn) {
            // global:: is needed because the parameter schema hides the namespace of the same
            // name, and outside create the field schema does the same.
            global::schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            global::schema.runtime.err.SchemaException.ensure(((schema != null) 
                        != false));
            global::schema.runtime.err.SchemaException.ensure(((mod != null) 
                        != false));
            global::schema.runtime.err.SchemaException.ensure(((sel != null) 
                        != false));
            // These checks always pass: they stand in the slots for ix and ixx, which have no
            // constraint.
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            // All checks run before the constructor, so a null argument fails before any instance
            // exists.
            global::schema.runtime.err.SchemaException.ensure(((ufn != null) 
                        != false));
            // The argument order must match the private constructor exactly; ix and ixx share a
            // type, so a swap would compile unnoticed.
            return new ChangeCondSelCmd(userId, schema, mod, sel, ix, ixx, ufn);
        }
        
        public virtual string getUserId() {
            return this.userId;
        }
        
        public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
            return this.schema;
        }
        
        public virtual genrap.reportschema.CondSelModifierInfo getMod() {
            return this.mod;
        }
        
        public virtual genrap.reportschema.selAndPtrs.RSSel getSel() {
            return this.sel;
        }
        
        /// <summary>
        /// Returns the stored value unchanged; it may be negative because nothing bounds it.
        /// </summary>
        public virtual int getIx() {
            return this.ix;
        }
        
        public virtual int getIxx() {
            return this.ixx;
        }
        
        public virtual genrap.ufn.intf.types.UFNames getUfn() {
            return this.ufn;
        }
        
        /// <summary>
        /// Only the new argument is checked; the other six fields were already checked when this
        /// instance was created.
        /// </summary>
        public virtual ChangeCondSelCmd setUserId(string userId) {
            global::schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            // Unlike the copy from MemberwiseClone, the new instance does not carry over the
            // cached hash.
            return new ChangeCondSelCmd(userId, this.schema, this.mod, this.sel, this.ix, this.ixx, this.ufn);
        }
        
        public virtual ChangeCondSelCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema) {
            global::schema.runtime.err.SchemaException.ensure(((schema != null) 
                        != false));
            return new ChangeCondSelCmd(this.userId, schema, this.mod, this.sel, this.ix, this.ixx, this.ufn);
        }
        
        public virtual ChangeCondSelCmd setMod(genrap.reportschema.CondSelModifierInfo mod) {
            global::schema.runtime.err.SchemaException.ensure(((mod != null) 
                        != false));
            return new ChangeCondSelCmd(this.userId, this.schema, mod, this.sel, this.ix, this.ixx, this.ufn);
        }
        
        public virtual ChangeCondSelCmd setSel(genrap.reportschema.selAndPtrs.RSSel sel) {
            global::schema.runtime.err.SchemaException.ensure(((sel != null) 
                        != false));
            return new ChangeCondSelCmd(this.userId, this.schema, this.mod, sel, this.ix, this.ixx, this.ufn);
        }
        
        /// <summary>
        /// Any int is accepted; the new instance gets its own empty hash cache.
        /// </summary>
        public virtual ChangeCondSelCmd setIx(int ix) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, ix, this.ixx, this.ufn);
        }
        
        public virtual ChangeCondSelCmd setIxx(int ixx) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, this.ix, ixx, this.ufn);
        }
        
        /// <summary>
        /// Once this check passes, the result has the same six other fields as this instance and a
        /// new ufn.
        /// </summary>
        public virtual ChangeCondSelCmd setUfn(genrap.ufn.intf.types.UFNames ufn) {
            global::schema.runtime.err.SchemaException.ensure(((ufn != null) 
                        != false));
            return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, this.ix, this.ixx, ufn);
        }
        
        /// <summary>
        /// The as test turns a null argument or an object of another type into false without
        /// calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (((obj as ChangeCondSelCmd) != null) 
                        && this.eq(((ChangeCondSelCmd)(obj))));
        }
        
        /// <summary>
        /// Field-by-field comparison that stops at the first mismatch, cheap string and reference
        /// checks running first.
        /// </summary>
        public virtual bool eq(ChangeCondSelCmd obj) {
            if ((obj == null)) {
                return false;
            }
            // The same instance is equal to itself without any field comparison.
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first false, so later eq helpers, and the field eq methods
            // behind them, are not called once a field differs.
            bool result = ((((((ChangeCondSelCmd.eqUserId(this, obj) 
                        && ChangeCondSelCmd.eqSchema(this, obj)) 
                        && ChangeCondSelCmd.eqMod(this, obj)) 
                        && ChangeCondSelCmd.eqSel(this, obj)) 
                        && ChangeCondSelCmd.eqIx(this, obj)) 
                        && ChangeCondSelCmd.eqIxx(this, obj)) 
                        && ChangeCondSelCmd.eqUfn(this, obj));
            return result;
        }
        
        private static bool eqUserId(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // v1 is null only when v2 also has to be null; create rules out both cases, so in
            // practice only the StringImpl.equals branch runs.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && StringImpl.equals(v1, v2)));
            return result;
        }
        
        private static bool eqSchema(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            genrap.odl.intf.types.erschema.ERSchema v1 = o1.getSchema();
            genrap.odl.intf.types.erschema.ERSchema v2 = o2.getSchema();
            // Equality of the schema rests entirely on ERSchema.eq.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        private static bool eqMod(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            genrap.reportschema.CondSelModifierInfo v1 = o1.getMod();
            genrap.reportschema.CondSelModifierInfo v2 = o2.getMod();
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        private static bool eqSel(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            genrap.reportschema.selAndPtrs.RSSel v1 = o1.getSel();
            genrap.reportschema.selAndPtrs.RSSel v2 = o2.getSel();
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        /// <summary>
        /// Ints compare by value; the following ixx check is separate, so swapped ix and ixx values
        /// count as different.
        /// </summary>
        private static bool eqIx(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            int v1 = o1.getIx();
            int v2 = o2.getIx();
            // Plain value comparison: for example ix=3 and ix=3 match, while 3 and -3 do not.
            bool result = (v1 
                        == v2);
            return result;
        }
        
        private static bool eqIxx(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            int v1 = o1.getIxx();
            int v2 = o2.getIxx();
            bool result = (v1 
                        == v2);
            return result;
        }
        
        private static bool eqUfn(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
            genrap.ufn.intf.types.UFNames v1 = o1.getUfn();
            genrap.ufn.intf.types.UFNames v2 = o2.getUfn();
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        /// <summary>
        /// Builds a text form such as {userId=..., schema=..., ix=3, ixx=-1, ufn=...}, where the
        /// objects print through their own string forms and ix and ixx print as numbers.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("schema=");
            buf.append(((object)(this.getSchema())));
            buf.append(", ");
            buf.append("mod=");
            buf.append(((object)(this.getMod())));
            buf.append(", ");
            buf.append("sel=");
            buf.append(((object)(this.getSel())));
            buf.append(", ");
            buf.append("ix=");
            buf.append(this.getIx());
            buf.append(", ");
            buf.append("ixx=");
            buf.append(this.getIxx());
            buf.append(", ");
            buf.append("ufn=");
            buf.append(((object)(this.getUfn())));
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Each term is field hash plus its own constant, XORed in; addition wraps silently in
        /// unchecked int arithmetic, for example int.MaxValue + 1 gives int.MinValue.
        /// </summary>
        public override int GetHashCode() {
            // Only the first call, or a call that finds the cache still at 0, does the mixing
            // below.
            if ((this.hash == 0)) {
                int result = ChangeCondSelCmd.TYPE_HASH;
                // Uses the same string hash as eqUserId uses for equality, so ids that are equal
                // by content give the same term.
                result = (result ^ (StringImpl.hashCode(this.userId) + 2134472598));
                result = (result ^ (this.schema.GetHashCode() + 2062515953));
                result = (result ^ (this.mod.GetHashCode() + 1227382706));
                result = (result ^ (this.sel.GetHashCode() + 1227388170));
                // ix enters directly, so for instance ix=0 contributes -1345880449 to the XOR.
                result = (result ^ (this.ix + -1345880449));
                // ixx has its own offset, so for ix=1 and ixx=2 the terms are -1345880448 and
                // 1227379163; swapping the two values changes both terms.
                result = (result ^ (this.ixx + 1227379161));
                result = (result ^ (this.ufn.GetHashCode() + 1227390125));
                // A zero result falls back to TYPE_HASH to keep the lazy cache from recomputing on
                // every call.
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            // Later calls return the value stored here without touching the fields again.
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The Java clone check runs first; the shallow copy keeps sharing the same referenced
            // objects.
            ObjectImpl.clone(((object)(this)));
            // The shallow copy keeps the cached hash, which stays correct because the copied
            // fields are the same.
            return base.MemberwiseClone();
        }
    }
}
