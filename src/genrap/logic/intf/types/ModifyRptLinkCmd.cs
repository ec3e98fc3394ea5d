/*
 * Bundles the inputs of a report-link change into one immutable command value: a user id, a
 * ManipLinkModifier, an ERSchema and a UFNames, all of them required. create checks all four for
 * null through SchemaException.ensure. Each setter checks only the value it replaces and copies
 * the other three into a fresh instance. eq compares the fields in declaration order through one
 * null-aware helper each, and GetHashCode mixes all four into a lazily cached value.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ModifyRptLinkCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -343346044;
        
        /// <summary>
        /// Cached hash that stays 0 until the first GetHashCode call fills it.
        /// </summary>
        private int hash;
        
        private readonly string userId;
        
        private readonly genrap.manip.intf.types.ManipLinkModifier modifier;
        
        /// <summary>
        /// This field, and the create parameter of the same name, hide the schema namespace inside
        /// the class, which is why the runtime calls are written with the global:: prefix.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema schema;
        
        private readonly genrap.ufn.intf.types.UFNames ufn;
        
        private ModifyRptLinkCmd(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
            this.hash = 0;
            this.userId = userId;
            this.modifier = modifier;
            this.schema = schema;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// Checks run in the order userId, modifier, schema, ufn, so when several arguments are
        /// null the first failing check concerns the earliest of them. The instance is built only
        /// after all four checks.
        /// </summary>
        public static ModifyRptLinkCmd create(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
            int result = ((userId != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result != 0));
            int result4 = ((modifier != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result4 != 0));
            int result5 = ((schema != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result5 != 0));
            int result6 = ((ufn != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result6 != 0));
            return new ModifyRptLinkCmd(userId, modifier, schema, ufn);
        }
        
        public virtual string getUserId() {
            return userId;
        }
        
        public virtual genrap.manip.intf.types.ManipLinkModifier getModifier() {
            return modifier;
        }
        
        public virtual genrap.odl.intf.types.erschema.ERSchema getSchema() {
            return this.schema;
        }
        
        public virtual genrap.ufn.intf.types.UFNames getUfn() {
            return this.ufn;
        }
        
        /// <summary>
        /// Returns a new command with only the user id replaced; the other three references are
        /// shared with the receiver, which stays unchanged.
        /// </summary>
        public virtual ModifyRptLinkCmd setUserId(string userId) {
            int result = ((userId != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result != 0));
            return new ModifyRptLinkCmd(userId, this.modifier, this.schema, this.ufn);
        }
        
        /// <summary>
        /// Only the new modifier is checked, because the three copied fields already passed their
        /// checks when this instance was built.
        /// </summary>
        public virtual ModifyRptLinkCmd setModifier(genrap.manip.intf.types.ManipLinkModifier modifier) {
            int result = ((modifier != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result != 0));
            return new ModifyRptLinkCmd(this.userId, modifier, this.schema, this.ufn);
        }
        
        public virtual ModifyRptLinkCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema) {
            int result = ((schema != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result != 0));
            return new ModifyRptLinkCmd(this.userId, this.modifier, schema, this.ufn);
        }
        
        /// <summary>
        /// Only the new ufn is checked, and the result shares the other three references with the
        /// receiver.
        /// </summary>
        public virtual ModifyRptLinkCmd setUfn(genrap.ufn.intf.types.UFNames ufn) {
            int result = ((ufn != null)? 1 : 0);
            global::schema.runtime.err.SchemaException.ensure((result != 0));
            return new ModifyRptLinkCmd(this.userId, this.modifier, this.schema, ufn);
        }
        
        public override bool Equals(object obj) {
            int result;
            bool temp4;
            if ((obj is ModifyRptLinkCmd)) {
                temp4 = eq(((ModifyRptLinkCmd)(obj)));
            }
            else {
                temp4 = false;
            }
            if (temp4) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the fields are
        /// compared as userId, modifier, schema, ufn, and the first mismatch makes each later temp
        /// false without running the remaining comparisons.
        /// </summary>
        public virtual bool eq(ModifyRptLinkCmd obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int result;
            bool temp5;
            bool temp6;
            bool temp7;
            bool temp8;
            if (eqUserId(this, obj)) {
                temp8 = eqModifier(this, obj);
            }
            else {
                temp8 = false;
            }
            if (temp8) {
                temp7 = eqSchema(this, obj);
            }
            else {
                temp7 = false;
            }
            if (temp7) {
                temp6 = eqUfn(this, obj);
            }
            else {
                temp6 = false;
            }
            if (temp6) {
                temp5 = true;
            }
            else {
                temp5 = false;
            }
            if (temp5) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Compares user ids by text through StringImpl.equals; both null count as equal and
        /// exactly one null as different.
        /// </summary>
        private static bool eqUserId(ModifyRptLinkCmd o1, ModifyRptLinkCmd o2) {
            string left = o1.getUserId();
            string right = o2.getUserId();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(left, right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Uses ManipLinkModifier.eq for the comparison; eqSchema and eqUfn follow the same
        /// null-aware shape with ERSchema.eq and UFNames.eq.
        /// </summary>
        private static bool eqModifier(ModifyRptLinkCmd o1, ModifyRptLinkCmd o2) {
            genrap.manip.intf.types.ManipLinkModifier left = o1.getModifier();
            genrap.manip.intf.types.ManipLinkModifier right = o2.getModifier();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && left.eq(right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        private static bool eqSchema(ModifyRptLinkCmd o1, ModifyRptLinkCmd o2) {
            genrap.odl.intf.types.erschema.ERSchema left = o1.getSchema();
            genrap.odl.intf.types.erschema.ERSchema right = o2.getSchema();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && left.eq(right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        private static bool eqUfn(ModifyRptLinkCmd o1, ModifyRptLinkCmd o2) {
            genrap.ufn.intf.types.UFNames left = o1.getUfn();
            genrap.ufn.intf.types.UFNames right = o2.getUfn();
            int result;
            if ((left == null)) {
                if ((right == null)) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            else if (((right != null) 
                        && left.eq(right))) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Lists the four fields in declaration order as name=value pairs inside braces, with each
        /// value written through StringBuffer.append.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("userId=");
            s.append(this.getUserId());
            s.append(", ");
            s.append("modifier=");
            s.append(this.getModifier());
            s.append(", ");
            s.append("schema=");
            s.append(this.getSchema());
            s.append(", ");
            s.append("ufn=");
            s.append(this.getUfn());
            s.append("}");
            return s.ToString();
        }
        
        /// <summary>
        /// Calls GetHashCode on modifier, schema and ufn without null checks, relying on the
        /// non-null checks done at construction. Each field's hash, plus that field's own offset,
        /// is XORed into TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                hash = (hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                hash = (hash ^ (this.modifier.GetHashCode() + -2114897881));
                hash = (hash ^ (this.schema.GetHashCode() + 2062515953));
                hash = (hash ^ (this.ufn.GetHashCode() + 1227390125));
                // A zero result is replaced by TYPE_HASH, since 0 is the not-yet-computed marker
                // tested above.
                this.hash = ((hash != 0)? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The copy shares all four field references and the cached hash with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
