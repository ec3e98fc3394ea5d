/*
 * Holds an immutable command made of a user id, a chart element place and a chart style
 * modification, built only through the static create method, which requires all three to be
 * non-null. The set methods never change the receiver: each checks its new value and returns a
 * fresh object that copies the other two fields, so every instance keeps the non-null rule.
 * Equality compares the three fields in order and stops at the first mismatch. The hash code is
 * computed on first request and cached in the one mutable field.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeChartElemStyleCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
        /// 0 here.
        /// </summary>
        private int hash;
        
        private readonly string userId;
        
        private readonly genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr;
        
        private readonly genrap.reportschema.document.ChartStyleModify chartModify;
        
        /// <summary>
        /// Seed for the hash code, and also the value stored when the XOR chain comes out to 0.
        /// </summary>
        private const int TYPE_HASH = 5266310;
        
        /// <summary>
        /// Private so that instances come only from create and the set methods, which have already
        /// checked each argument for null.
        /// </summary>
        private ChangeChartElemStyleCmd(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, genrap.reportschema.document.ChartStyleModify chartModify) {
            this.hash = 0;
            this.userId = userId;
            this.chartElemPtr = chartElemPtr;
            this.chartModify = chartModify;
        }
        
        /// <summary>
        /// Each argument is required to be non-null through SchemaException.ensure, checked in
        /// field order before the private constructor runs; comparing with false again is the same
        /// test as a plain non-null check.
        /// </summary>
        public static ChangeChartElemStyleCmd create(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr, genrap.reportschema.document.ChartStyleModify chartModify) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            schema.runtime.err.SchemaException.ensure(((chartElemPtr != null) 
                        != false));
            schema.runtime.err.SchemaException.ensure(((chartModify != null) 
                        != false));
            return new ChangeChartElemStyleCmd(userId, chartElemPtr, chartModify);
        }
        
        public virtual string getUserId() {
            return this.userId;
        }
        
        public virtual genrap.reportschema.selAndPtrs.RSChartElemPlace getChartElemPtr() {
            return this.chartElemPtr;
        }
        
        public virtual genrap.reportschema.document.ChartStyleModify getChartModify() {
            return this.chartModify;
        }
        
        /// <summary>
        /// Returns a new command with the given user id and the same place and modification,
        /// leaving the receiver unchanged for anyone still holding it.
        /// </summary>
        public virtual ChangeChartElemStyleCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(((userId != null) 
                        != false));
            return new ChangeChartElemStyleCmd(userId, this.chartElemPtr, this.chartModify);
        }
        
        public virtual ChangeChartElemStyleCmd setChartElemPtr(genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPtr) {
            schema.runtime.err.SchemaException.ensure(((chartElemPtr != null) 
                        != false));
            return new ChangeChartElemStyleCmd(this.userId, chartElemPtr, this.chartModify);
        }
        
        public virtual ChangeChartElemStyleCmd setChartModify(genrap.reportschema.document.ChartStyleModify chartModify) {
            schema.runtime.err.SchemaException.ensure(((chartModify != null) 
                        != false));
            return new ChangeChartElemStyleCmd(this.userId, this.chartElemPtr, chartModify);
        }
        
        /// <summary>
        /// Only a ChangeChartElemStyleCmd, or a subclass, can be equal; null or any other type
        /// gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return (((obj as ChangeChartElemStyleCmd) != null) 
                        && this.eq(((ChangeChartElemStyleCmd)(obj))));
        }
        
        public virtual bool eq(ChangeChartElemStyleCmd obj) {
            if ((obj == null)) {
                return false;
            }
            // The same reference is equal without comparing any fields.
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first differing field, so eqChartModify runs only when the
            // user ids and places already match.
            bool result = ((ChangeChartElemStyleCmd.eqUserId(this, obj) 
                        && ChangeChartElemStyleCmd.eqChartElemPtr(this, obj)) 
                        && ChangeChartElemStyleCmd.eqChartModify(this, obj));
            return result;
        }
        
        private static bool eqUserId(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Two nulls count as equal and one null as different; since construction rejects
            // nulls, this reduces in practice to StringImpl.equals on the two ids.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && StringImpl.equals(v1, v2)));
            return result;
        }
        
        private static bool eqChartElemPtr(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2) {
            genrap.reportschema.selAndPtrs.RSChartElemPlace v1 = o1.getChartElemPtr();
            genrap.reportschema.selAndPtrs.RSChartElemPlace v2 = o2.getChartElemPtr();
            // Places are compared with their own eq method rather than Equals.
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        private static bool eqChartModify(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2) {
            genrap.reportschema.document.ChartStyleModify v1 = o1.getChartModify();
            genrap.reportschema.document.ChartStyleModify v2 = o2.getChartModify();
            bool result = ((v1 == null) 
                        ? (v2 == null) 
                        : ((v2 != null) 
                            && v1.eq(v2)));
            return result;
        }
        
        public override string ToString() {
            // Builds text such as {userId=u1, chartElemPtr=..., chartModify=...}, where the place
            // and modification appear in whatever string form their own types give.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("userId=");
            buf.append(this.getUserId());
            buf.append(", ");
            buf.append("chartElemPtr=");
            buf.append(((object)(this.getChartElemPtr())));
            buf.append(", ");
            buf.append("chartModify=");
            buf.append(((object)(this.getChartModify())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            // All other fields are readonly, so a hash computed on the first call stays valid for
            // the object's lifetime, and later calls return the cached value.
            if ((this.hash == 0)) {
                int result = ChangeChartElemStyleCmd.TYPE_HASH;
                // Each field's hash plus a fixed per-field constant is XORed into the running
                // value; the fields are used without null checks, relying on the non-null rule
                // kept by create and the set methods.
                result = (result ^ (StringImpl.hashCode(this.userId) + 2134472598));
                result = (result ^ (this.chartElemPtr.GetHashCode() + 2087889009));
                result = (result ^ (this.chartModify.GetHashCode() + -1501993240));
                // If the XOR chain happens to give 0, TYPE_HASH (5266310) is stored instead, so
                // the cache is not taken for empty and recomputed on every call.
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
