/*
 * Holds fourteen display and editing options as one immutable value: ten booleans and four option
 * objects. Instances come only from the static create factory or from the set methods. Each of
 * these checks its reference-typed arguments with SchemaException.ensure and builds a fresh object
 * through the private constructor, leaving the receiver unchanged. Equality compares every field
 * in declaration order. GetHashCode mixes the same fields into one number, computed on first use
 * and kept in the only mutable field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config {
    /// <summary>
    /// Every field except the hash cache is readonly, so each set method is a copy-with-one-change
    /// operation rather than a mutation.
    /// </summary>
    public class CustomOptions : ImmObject {
        /// <summary>
        /// Seed for GetHashCode, and the value stored in its place when the mixed hash comes out as
        /// zero; changing it changes every hash value but never equality.
        /// </summary>
        private const int TYPE_HASH = 566899149;
        
        /// <summary>
        /// Lazily filled hash cache where zero means not yet computed, which is why GetHashCode
        /// never stores zero here.
        /// </summary>
        private int hash = 0;

        private readonly bool differentIconsForUFNames;
        
        /// <summary>
        /// Checked non-null by create and setAddUFNames, because GetHashCode calls its GetHashCode
        /// without a null guard.
        /// </summary>
        private readonly AddUFNames addUFNames;
        
        private readonly bool isTreeEditable;
        
        private readonly bool canEditUFNames;
        
        private readonly bool useDefaultExprFormat;
        
        private readonly ShowUFNames showUFNames;
        
        private readonly bool showFun;
        
        private readonly bool showStack;
        
        private readonly ShowParams showParams;
        
        private readonly ShowUserDefRel showUserDefRel;
        
        private readonly bool showUFExpr;
        
        private readonly bool showTypes;
        
        private readonly bool confirmRemove;
        
        private readonly bool showFuncHierarchy;
        
        /// <summary>
        /// Assigns fields without any checks; being private, the checks in create and the set
        /// methods are the only way in. Every call site passes arguments positionally in this exact
        /// order.
        /// </summary>
        private CustomOptions(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy) : base() {
            this.differentIconsForUFNames = differentIconsForUFNames;
            this.addUFNames = addUFNames;
            this.isTreeEditable = isTreeEditable;
            this.canEditUFNames = canEditUFNames;
            this.useDefaultExprFormat = useDefaultExprFormat;
            this.showUFNames = showUFNames;
            this.showFun = showFun;
            this.showStack = showStack;
            this.showParams = showParams;
            this.showUserDefRel = showUserDefRel;
            this.showUFExpr = showUFExpr;
            this.showTypes = showTypes;
            this.confirmRemove = confirmRemove;
            this.showFuncHierarchy = showFuncHierarchy;
        }
        
        /// <summary>
        /// Only the four reference parameters get a real non-null condition; each boolean parameter
        /// gets an ensure(true), so there is one ensure per parameter in declaration order.
        /// </summary>
        public static CustomOptions create(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy) {
            SchemaException.ensure(true);
            SchemaException.ensure(!(addUFNames == null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(!(showUFNames == null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(!(showParams == null));
            SchemaException.ensure(!(showUserDefRel == null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // Ten boolean arguments share one type, so swapping two of them here or in any set
            // method would compile without complaint and silently exchange the options.
            return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy);
        }
        
        public virtual bool getDifferentIconsForUFNames() {
            return differentIconsForUFNames;
        }
        
        /// <summary>
        /// Getters hand out the stored references directly, and the same option objects are shared
        /// by this instance and by every copy the set methods make from it.
        /// </summary>
        public virtual AddUFNames getAddUFNames() {
            return addUFNames;
        }
        
        public virtual bool getIsTreeEditable() {
            return isTreeEditable;
        }
        
        public virtual bool getCanEditUFNames() {
            return canEditUFNames;
        }
        
        public virtual bool getUseDefaultExprFormat() {
            return useDefaultExprFormat;
        }
        
        public virtual ShowUFNames getShowUFNames() {
            return showUFNames;
        }
        
        public virtual bool getShowFun() {
            return showFun;
        }
        
        public virtual bool getShowStack() {
            return showStack;
        }
        
        public virtual ShowParams getShowParams() {
            return showParams;
        }
        
        public virtual ShowUserDefRel getShowUserDefRel() {
            return showUserDefRel;
        }
        
        public virtual bool getShowUFExpr() {
            return showUFExpr;
        }
        
        public virtual bool getShowTypes() {
            return showTypes;
        }
        
        public virtual bool getConfirmRemove() {
            return confirmRemove;
        }
        
        public virtual bool getShowFuncHierarchy() {
            return showFuncHierarchy;
        }
        
        /// <summary>
        /// Returns a new instance that differs only in this flag, with an empty hash cache. For
        /// example, calling setDifferentIconsForUFNames(true) on an object holding false yields an
        /// object that is not eq to the receiver, while the receiver still reports false and keeps
        /// its cached hash.
        /// </summary>
        public virtual CustomOptions setDifferentIconsForUFNames(bool differentIconsForUFNames) {
            SchemaException.ensure(true);
            return new CustomOptions(differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        /// <summary>
        /// Same copy-with-one-change pattern, with the replacement checked non-null so the hash
        /// computation can dereference it.
        /// </summary>
        public virtual CustomOptions setAddUFNames(AddUFNames addUFNames) {
            SchemaException.ensure(!(addUFNames == null));
            return new CustomOptions(this.differentIconsForUFNames, addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setIsTreeEditable(bool isTreeEditable) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setCanEditUFNames(bool canEditUFNames) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setUseDefaultExprFormat(bool useDefaultExprFormat) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        /// <summary>
        /// Checked non-null for the same reason as setAddUFNames: GetHashCode dereferences
        /// showUFNames.
        /// </summary>
        public virtual CustomOptions setShowUFNames(ShowUFNames showUFNames) {
            SchemaException.ensure(!(showUFNames == null));
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowFun(bool showFun) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowStack(bool showStack) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowParams(ShowParams showParams) {
            SchemaException.ensure(!(showParams == null));
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowUserDefRel(ShowUserDefRel showUserDefRel) {
            SchemaException.ensure(!(showUserDefRel == null));
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowUFExpr(bool showUFExpr) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowTypes(bool showTypes) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, showTypes, this.confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setConfirmRemove(bool confirmRemove) {
            SchemaException.ensure(true);
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, confirmRemove, this.showFuncHierarchy);
        }
        
        public virtual CustomOptions setShowFuncHierarchy(bool showFuncHierarchy) {
            SchemaException.ensure(true);
            // The new value goes in the last slot, matching the constructor's parameter order;
            // every other value is copied from the receiver.
            return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams,
                    this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, showFuncHierarchy);
        }
        
        /// <summary>
        /// The type test runs first, so null or any object that is not a CustomOptions gives false
        /// without reaching eq; a subclass instance passes the test and is compared field by field.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is CustomOptions) && this.eq(((CustomOptions) (obj))));
        }
        
        /// <summary>
        /// Null gives false, and the same reference gives true without reading any field. Otherwise
        /// all fourteen comparers must agree, and &amp;&amp; stops at the first mismatch, so the
        /// order affects only how much work is done, not the result.
        /// </summary>
        public virtual bool eq(CustomOptions obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqDifferentIconsForUFNames(this, obj) && eqAddUFNames(this, obj) && eqIsTreeEditable(this, obj) && eqCanEditUFNames(this, obj) && eqUseDefaultExprFormat(this, obj) && eqShowUFNames(this, obj) && eqShowFun(this, obj) && eqShowStack(this, obj) && eqShowParams(this, obj) && eqShowUserDefRel(this, obj) && eqShowUFExpr(this, obj) && eqShowTypes(this, obj) && eqConfirmRemove(this, obj) && eqShowFuncHierarchy(this, obj));
        }
        
        /// <summary>
        /// Boolean comparers read both values through the virtual getters, so an overriding getter
        /// in a subclass changes what is compared.
        /// </summary>
        private static bool eqDifferentIconsForUFNames(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getDifferentIconsForUFNames();
            bool v2 = o2.getDifferentIconsForUFNames();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Null-tolerant comparison: both null counts as equal, exactly one null as unequal,
        /// otherwise the option's own eq decides. For example, v1 null and v2 non-null takes the
        /// second branch and returns v2 == null, which is false.
        /// </summary>
        private static bool eqAddUFNames(CustomOptions o1, CustomOptions o2) {
            AddUFNames v1 = o1.getAddUFNames();
            AddUFNames v2 = o2.getAddUFNames();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        private static bool eqIsTreeEditable(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getIsTreeEditable();
            bool v2 = o2.getIsTreeEditable();
            return (v1 == v2);
        }
        
        private static bool eqCanEditUFNames(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getCanEditUFNames();
            bool v2 = o2.getCanEditUFNames();
            return (v1 == v2);
        }
        
        private static bool eqUseDefaultExprFormat(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getUseDefaultExprFormat();
            bool v2 = o2.getUseDefaultExprFormat();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Same null-tolerant rule as eqAddUFNames, applied to showUFNames.
        /// </summary>
        private static bool eqShowUFNames(CustomOptions o1, CustomOptions o2) {
            ShowUFNames v1 = o1.getShowUFNames();
            ShowUFNames v2 = o2.getShowUFNames();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        private static bool eqShowFun(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getShowFun();
            bool v2 = o2.getShowFun();
            return (v1 == v2);
        }
        
        private static bool eqShowStack(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getShowStack();
            bool v2 = o2.getShowStack();
            return (v1 == v2);
        }
        
        private static bool eqShowParams(CustomOptions o1, CustomOptions o2) {
            ShowParams v1 = o1.getShowParams();
            ShowParams v2 = o2.getShowParams();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        private static bool eqShowUserDefRel(CustomOptions o1, CustomOptions o2) {
            ShowUserDefRel v1 = o1.getShowUserDefRel();
            ShowUserDefRel v2 = o2.getShowUserDefRel();
            return (!(v1 == null) ? (!(v2 == null) && v1.eq(v2)) : (v2 == null));
        }
        
        private static bool eqShowUFExpr(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getShowUFExpr();
            bool v2 = o2.getShowUFExpr();
            return (v1 == v2);
        }
        
        private static bool eqShowTypes(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getShowTypes();
            bool v2 = o2.getShowTypes();
            return (v1 == v2);
        }
        
        private static bool eqConfirmRemove(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getConfirmRemove();
            bool v2 = o2.getConfirmRemove();
            return (v1 == v2);
        }
        
        private static bool eqShowFuncHierarchy(CustomOptions o1, CustomOptions o2) {
            bool v1 = o1.getShowFuncHierarchy();
            bool v2 = o2.getShowFuncHierarchy();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Produces a brace-wrapped list of name=value pairs separated by comma-space, with fields
        /// in declaration order, such as {differentIconsForUFNames=..., ...,
        /// showFuncHierarchy=...}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("differentIconsForUFNames=");
            buf.append(this.getDifferentIconsForUFNames());
            buf.append(", ");
            buf.append("addUFNames=");
            // The object cast selects the object overload of append, so the option's own string
            // form is written.
            buf.append((object) this.getAddUFNames());
            buf.append(", ");
            buf.append("isTreeEditable=");
            buf.append(this.getIsTreeEditable());
            buf.append(", ");
            buf.append("canEditUFNames=");
            buf.append(this.getCanEditUFNames());
            buf.append(", ");
            buf.append("useDefaultExprFormat=");
            buf.append(this.getUseDefaultExprFormat());
            buf.append(", ");
            buf.append("showUFNames=");
            buf.append((object) this.getShowUFNames());
            buf.append(", ");
            buf.append("showFun=");
            buf.append(this.getShowFun());
            buf.append(", ");
            buf.append("showStack=");
            buf.append(this.getShowStack());
            buf.append(", ");
            buf.append("showParams=");
            buf.append((object) this.getShowParams());
            buf.append(", ");
            buf.append("showUserDefRel=");
            buf.append((object) this.getShowUserDefRel());
            buf.append(", ");
            buf.append("showUFExpr=");
            buf.append(this.getShowUFExpr());
            buf.append(", ");
            buf.append("showTypes=");
            buf.append(this.getShowTypes());
            buf.append(", ");
            buf.append("confirmRemove=");
            buf.append(this.getConfirmRemove());
            buf.append(", ");
            buf.append("showFuncHierarchy=");
            buf.append(this.getShowFuncHierarchy());
            // The last pair is followed directly by the closing brace, with no trailing separator.
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in one term per field, in declaration order. Each option
        /// object adds a fixed offset to its own hash. Each boolean contributes one of two
        /// constants that are bitwise complements of each other.
        /// </summary>
        public override int GetHashCode() {
            // A first call from two threads at once may compute the value twice, but both runs
            // derive the same number from the same readonly fields.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // Changing only this flag swaps the term between two complements, which XORs h
                // with -1. Two objects that differ in exactly one flag therefore always get
                // different hashes: for example, h and ~h can never both be zero.
                h = (h ^ (!(this.differentIconsForUFNames) ? -2144598240 : 2144598239));
                // Dereferences addUFNames directly and relies on the non-null checks in create and
                // setAddUFNames.
                h = (h ^ (this.addUFNames.GetHashCode() + -1643401018));
                h = (h ^ (!(this.isTreeEditable) ? -2086941629 : 2086941628));
                h = (h ^ (!(this.canEditUFNames) ? -530809166 : 530809165));
                h = (h ^ (!(this.useDefaultExprFormat) ? 1849737737 : -1849737738));
                h = (h ^ (this.showUFNames.GetHashCode() + -1572661686));
                h = (h ^ (!(this.showFun) ? 336405005 : -336405006));
                h = (h ^ (!(this.showStack) ? 1150696900 : -1150696901));
                h = (h ^ (this.showParams.GetHashCode() + -1414795213));
                h = (h ^ (this.showUserDefRel.GetHashCode() + 1066397228));
                h = (h ^ (!(this.showUFExpr) ? 1297902924 : -1297902925));
                h = (h ^ (!(this.showTypes) ? 1149609939 : -1149609940));
                h = (h ^ (!(this.confirmRemove) ? -1537497109 : 1537497108));
                h = (h ^ (!(this.showFuncHierarchy) ? 1042347899 : -1042347900));
                // If the mix lands exactly on zero, TYPE_HASH is stored instead, so the cache
                // never holds the marker and is computed only once. For example, a mix of 0 stores
                // 566899149.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
    }
}
