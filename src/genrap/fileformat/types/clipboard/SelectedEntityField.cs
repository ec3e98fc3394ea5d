/*
 * Holds one selected entity field as an immutable record of four values: a SelectedAttrOrExpr, a
 * scalar link path, a name string and an expression format. The values come in through the
 * null-checking create or the copy-returning setters. Equality compares the four fields one by
 * one, and the hash is computed on first use and then cached. The nested Constr and
 * StructConstrImpl build a record field by field in index order 0 to 3. Each field's nested
 * builder is finished when the next field is opened, or at done, and dispose then hands the stored
 * values to create. StructTraverserImpl reads the same four indexes back, so a traversed record
 * lines up with what the builder expects.
 */
namespace genrap.fileformat.types.clipboard {
    /// <summary>
    /// An immutable record of four required fields. None of them is ever null once it is built
    /// through create or the setters.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedEntityField : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Built once, when the class is first used, from this type's runtime type, and shared by
        /// every instance.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SelectedEntityField));
        
        public const string TYPE_NAME = "SelectedEntityField";
        
        /// <summary>
        /// Seeds GetHashCode and also stands in for a computed hash of zero, so the cache field
        /// never keeps the "not yet computed" marker.
        /// </summary>
        private const int TYPE_HASH = 601563420;
        
        /// <summary>
        /// Not readonly because GetHashCode writes it lazily. Zero means not yet computed, and
        /// every constructor resets it to zero.
        /// </summary>
        private int hash;
        
        private readonly SelectedAttrOrExpr attrOrExpr;
        
        private readonly genrap.fileformat.types.query.ScalarLinkPath linkPath;
        
        /// <summary>
        /// Compared with Java string equality and hashed with the Java string hash, not with .NET
        /// string methods.
        /// </summary>
        private readonly string name;
        
        private readonly genrap.fileformat.types.document.ExprFormat format;
        
        /// <summary>
        /// Does no null checks of its own. It is reached only from create and from the setters, and
        /// each of those checks its argument first.
        /// </summary>
        private SelectedEntityField(
                    SelectedAttrOrExpr attrOrExpr, 
                    genrap.fileformat.types.query.ScalarLinkPath linkPath, 
                    string name, 
                    genrap.fileformat.types.document.ExprFormat format) {
            this.hash = 0;
            this.attrOrExpr = attrOrExpr;
            this.linkPath = linkPath;
            this.name = name;
            this.format = format;
        }
        
        /// <summary>
        /// All four fields are required. A null argument throws a SchemaException instead of
        /// creating a partial record.
        /// </summary>
        public static SelectedEntityField create(
                    SelectedAttrOrExpr attrOrExpr, 
                    genrap.fileformat.types.query.ScalarLinkPath linkPath, 
                    string name, 
                    genrap.fileformat.types.document.ExprFormat format) {
            // Arguments are checked in parameter order, and the first null one throws. For
            // example, create(x, null, null, f) fails on the linkPath check and never reaches the
            // name check.
            int a;
            if ((null == attrOrExpr)) {
                a = 0;
            }
            else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure((a != 0));
            int b;
            if ((null == linkPath)) {
                b = 0;
            }
            else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure((b != 0));
            int c;
            if ((null == name)) {
                c = 0;
            }
            else {
                c = 1;
            }
            schema.runtime.err.SchemaException.ensure((c != 0));
            int g;
            if ((null == format)) {
                g = 0;
            }
            else {
                g = 1;
            }
            schema.runtime.err.SchemaException.ensure((g != 0));
            // Reached only when all four checks passed, so the new record starts with no null
            // field.
            return new SelectedEntityField(attrOrExpr, linkPath, name, format);
        }
        
        public virtual SelectedAttrOrExpr getAttrOrExpr() {
            return this.attrOrExpr;
        }
        
        public virtual genrap.fileformat.types.query.ScalarLinkPath getLinkPath() {
            return this.linkPath;
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual genrap.fileformat.types.document.ExprFormat getFormat() {
            return this.format;
        }
        
        /// <summary>
        /// Setters return a new instance and leave this one unchanged. The cached hash of the copy
        /// starts at zero again.
        /// </summary>
        public virtual SelectedEntityField setAttrOrExpr(SelectedAttrOrExpr attrOrExpr) {
            int a;
            if ((null == attrOrExpr)) {
                a = 0;
            }
            else {
                a = 1;
            }
            // The same check as in create. Without it a setter could produce a record that create
            // would have refused.
            schema.runtime.err.SchemaException.ensure((a != 0));
            return new SelectedEntityField(attrOrExpr, this.linkPath, this.name, this.format);
        }
        
        public virtual SelectedEntityField setLinkPath(genrap.fileformat.types.query.ScalarLinkPath linkPath) {
            int a;
            if ((null == linkPath)) {
                a = 0;
            }
            else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure((a != 0));
            return new SelectedEntityField(this.attrOrExpr, linkPath, this.name, this.format);
        }
        
        public virtual SelectedEntityField setName(string name) {
            int a;
            if ((null == name)) {
                a = 0;
            }
            else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure((a != 0));
            return new SelectedEntityField(this.attrOrExpr, this.linkPath, name, this.format);
        }
        
        public virtual SelectedEntityField setFormat(genrap.fileformat.types.document.ExprFormat format) {
            int a;
            if ((null == format)) {
                a = 0;
            }
            else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure((a != 0));
            return new SelectedEntityField(this.attrOrExpr, this.linkPath, this.name, format);
        }
        
        /// <summary>
        /// Any object that is not a SelectedEntityField gives false, and so does null, because the
        /// is test fails for null. Otherwise the typed eq decides.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (((obj is SelectedEntityField) 
                        && this.eq(((SelectedEntityField)(obj))))) {
                a = 1;
            }
            else {
                a = 0;
            }
            return (a != 0);
        }
        
        /// <summary>
        /// The reference check is a shortcut. A record compared with itself gives true without
        /// comparing any field.
        /// </summary>
        public virtual bool eq(SelectedEntityField obj) {
            if ((null == obj)) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            int a;
            // Fields are compared in declaration order and stop at the first mismatch.
            if ((((eqAttrOrExpr(this, obj) 
                        && eqLinkPath(this, obj)) 
                        && eqName(this, obj)) 
                        && eqFormat(this, obj))) {
                a = 1;
            }
            else {
                a = 0;
            }
            return (a != 0);
        }
        
        /// <summary>
        /// Gives true when both values are null, false when only one is, and otherwise the result
        /// of SelectedAttrOrExpr.eq. That eq requires the same variant and equal payloads.
        /// </summary>
        private static bool eqAttrOrExpr(SelectedEntityField o1, SelectedEntityField o2) {
            SelectedAttrOrExpr a = o1.getAttrOrExpr();
            SelectedAttrOrExpr b = o2.getAttrOrExpr();
            int c;
            // The null branches cannot be reached for values built through create, but they keep
            // the comparison total.
            if ((null == a)) {
                if ((null != b)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((null != b) 
                            && a.eq(b))) {
                    c = 1;
                }
                else {
                    c = 0;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Follows the same null pattern as eqAttrOrExpr, but delegates to ScalarLinkPath.eq.
        /// </summary>
        private static bool eqLinkPath(SelectedEntityField o1, SelectedEntityField o2) {
            genrap.fileformat.types.query.ScalarLinkPath a = o1.getLinkPath();
            genrap.fileformat.types.query.ScalarLinkPath b = o2.getLinkPath();
            int c;
            if ((null == a)) {
                if ((null != b)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((null != b) 
                            && a.eq(b))) {
                    c = 1;
                }
                else {
                    c = 0;
                }
            }
            return (c != 0);
        }
        
        private static bool eqName(SelectedEntityField o1, SelectedEntityField o2) {
            string a = o1.getName();
            string b = o2.getName();
            int c;
            if ((null == a)) {
                if ((null != b)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                // The name is compared with Java string equality, which is ordinal and
                // case-sensitive.
                if (((null != b) 
                            && com.ms.vjsharp.lang.StringImpl.equals(a, b))) {
                    c = 1;
                }
                else {
                    c = 0;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Follows the same null pattern again, with ExprFormat.eq deciding when both values are
        /// present.
        /// </summary>
        private static bool eqFormat(SelectedEntityField o1, SelectedEntityField o2) {
            genrap.fileformat.types.document.ExprFormat a = o1.getFormat();
            genrap.fileformat.types.document.ExprFormat b = o2.getFormat();
            int c;
            if ((null == a)) {
                if ((null != b)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((null != b) 
                            && a.eq(b))) {
                    c = 1;
                }
                else {
                    c = 0;
                }
            }
            return (c != 0);
        }
        
        public override string ToString() {
            // Produces {attrOrExpr=..., linkPath=..., name=..., format=...} with the fields in
            // declaration order. Each component is rendered by its own string form, so an attr
            // selection appears as attr(...).
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("{");
            str.append("attrOrExpr=");
            str.append(this.getAttrOrExpr());
            str.append(", ");
            str.append("linkPath=");
            str.append(this.getLinkPath());
            str.append(", ");
            str.append("name=");
            str.append(this.getName());
            str.append(", ");
            str.append("format=");
            str.append(this.getFormat());
            str.append("}");
            return str.ToString();
        }
        
        /// <summary>
        /// Each field's hash is offset by its own constant before the XOR. Two fields with equal
        /// hashes therefore do not cancel each other out.
        /// </summary>
        public override int GetHashCode() {
            // Runs only on the first call after construction. Later calls return the cached value,
            // which stays valid because no field can change.
            if ((0 == this.hash)) {
                // Starting from TYPE_HASH gives every record the same base, which the four field
                // terms are then mixed into.
                int a = SelectedEntityField.TYPE_HASH;
                // Integer addition here wraps in the default unchecked context instead of
                // throwing. For example, a component hash of 2147483647 plus 1875149081 gives the
                // term -272334568. XOR is commutative, so reordering these four lines would not
                // change the result.
                a = (a ^ (this.attrOrExpr.GetHashCode() + 1875149081));
                a = (a ^ (this.linkPath.GetHashCode() + -305319793));
                // name is never null here, because create and setName reject null.
                a = (a ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
                // format cannot be null here, because create and setFormat both reject null, so
                // this call cannot fail on a null reference.
                a = (a ^ (this.format.GetHashCode() + 1701724487));
                // Zero is reserved as "not yet computed", so a zero result is stored as TYPE_HASH
                // instead.
                this.hash = ((a != 0) ? a : SelectedEntityField.TYPE_HASH);
            }
            // Returns the cached value, which is never zero.
            return this.hash;
        }
        
        /// <summary>
        /// Each call wraps a new StructTraverserImpl around this record. The traverser only reads
        /// through the getters.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }
        
        /// <summary>
        /// Each call returns a fresh builder. A builder can complete only one record, because done
        /// refuses to run twice.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        /// <summary>
        /// The result comes from base.MemberwiseClone, a shallow copy that shares the four field
        /// objects and copies the current hash cache.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// A field-by-field builder. Fields must be supplied in a fixed order: 0 attrOrExpr, 1
        /// linkPath, 2 name, 3 format. next holds the index of the next field to open.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// After nextFieldConstr has run, next-1 is the index of the field that is currently
            /// open. In normal use next runs from 0 up to 4.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set only at the end of done, after the last field has been finished. dispose checks
            /// this flag before building.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Non-null only while attrOrExpr is the open field. disposePrevious clears it after
            /// taking the value.
            /// </summary>
            private SelectedAttrOrExpr.Constr attrOrExprConstrOrNull;
            
            private genrap.fileformat.types.query.ScalarLinkPath.Constr linkPathConstrOrNull;
            
            /// <summary>
            /// The name is a plain string, so it goes through the generic SimpleConstr instead of a
            /// typed nested builder.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
            
            private genrap.fileformat.types.document.ExprFormat.Constr formatConstrOrNull;
            
            /// <summary>
            /// Holds the finished field values. Each stays null until disposePrevious stores it,
            /// and dispose passes all four to create.
            /// </summary>
            private SelectedAttrOrExpr attrOrExprVal;
            
            private genrap.fileformat.types.query.ScalarLinkPath linkPathVal;
            
            private string nameVal;
            
            private genrap.fileformat.types.document.ExprFormat formatVal;
            
            /// <summary>
            /// The four value fields are left at their default null and are filled in only as
            /// fields are finished.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.attrOrExprConstrOrNull = null;
                this.linkPathConstrOrNull = null;
                this.nameConstrOrNull = null;
                this.formatConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call creates a new StructConstrImpl, but every one shares this owner's counters
            /// and values. Progress made through one view is therefore seen by all of them.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Valid only after done. The values then go through create, so a field whose builder
            /// produced null still throws here.
            /// </summary>
            public virtual SelectedEntityField dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                // Calling dispose more than once builds a new, equal record each time from the
                // same stored values.
                return SelectedEntityField.create(this.attrOrExprVal, this.linkPathVal, this.nameVal, this.formatVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// Finishes the builder of the field opened last, which is field next-1, and stores
                /// its value. When next is 0 nothing has been opened yet, so there is nothing to
                /// finish.
                /// </summary>
                private void disposePrevious() {
                    // Example: after nextFieldConstr has opened field 2, the name, next is 3. a is
                    // therefore 2, and the name builder is the one finished here.
                    int a = (this.owner.next - 1);
                    // a is -1 only when next is 0, that is, before the first field has been
                    // opened.
                    if ((a != -1)) {
                        switch (a) {
                            case 0:
                            {
                                int b;
                                if ((null == this.owner.attrOrExprConstrOrNull)) {
                                    b = 0;
                                }
                                else {
                                    b = 1;
                                }
                                schema.runtime.err.SchemaException.ensure((b != 0));
                                // Clearing the nested builder after taking its value means a
                                // second finish of the same field fails the null check.
                                this.owner.attrOrExprVal = this.owner.attrOrExprConstrOrNull.dispose();
                                this.owner.attrOrExprConstrOrNull = null;
                            }break;
                            case 1:
                            {
                                int c;
                                if ((null == this.owner.linkPathConstrOrNull)) {
                                    c = 0;
                                }
                                else {
                                    c = 1;
                                }
                                schema.runtime.err.SchemaException.ensure((c != 0));
                                // The nested builder's own dispose decides whether the link path
                                // is complete, and it throws if not.
                                this.owner.linkPathVal = this.owner.linkPathConstrOrNull.dispose();
                                this.owner.linkPathConstrOrNull = null;
                            }break;
                            case 2:
                            {
                                int g;
                                if ((null == this.owner.nameConstrOrNull)) {
                                    g = 0;
                                }
                                else {
                                    g = 1;
                                }
                                schema.runtime.err.SchemaException.ensure((g != 0));
                                // The name arrives as a generic simple value and is stored as its
                                // string form.
                                this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                                this.owner.nameConstrOrNull = null;
                            }break;
                            case 3:
                            {
                                int h;
                                if ((null == this.owner.formatConstrOrNull)) {
                                    h = 0;
                                }
                                else {
                                    h = 1;
                                }
                                schema.runtime.err.SchemaException.ensure((h != 0));
                                // This case runs from done, because no fifth field is ever opened
                                // after format.
                                this.owner.formatVal = this.owner.formatConstrOrNull.dispose();
                                this.owner.formatConstrOrNull = null;
                            }break;
                            // Reached only when next has been pushed past 4, which leaves next-1
                            // outside the four field indexes.
                            default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Trace: on the first call next is 0, so disposePrevious does nothing, next
                /// becomes 1 and the attrOrExpr builder is returned. On the second call field 0 is
                /// finished into attrOrExprVal, next becomes 2 and the linkPath builder is
                /// returned.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    // The previous field must be finished before the next one is opened, because
                    // only one nested builder is live at a time.
                    this.disposePrevious();
                    int a = this.owner.next;
                    // next is advanced before the switch. That is what makes next-1 name the field
                    // just opened when disposePrevious runs next time.
                    this.owner.next = (a + 1);
                    int b = a;
                    switch (b) {
                        case 0:
                        {
                            this.owner.attrOrExprConstrOrNull = SelectedAttrOrExpr.constructor();
                            return this.owner.attrOrExprConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            this.owner.linkPathConstrOrNull = genrap.fileformat.types.query.ScalarLinkPath.constructor();
                            return this.owner.linkPathConstrOrNull.asUntyped();
                        }
                        case 2:
                        {
                            this.owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            // Unlike the other fields, the SimpleConstr is wrapped directly in an
                            // UntypedConstr, because it has no asUntyped of its own.
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.nameConstrOrNull);
                        }
                        case 3:
                        {
                            this.owner.formatConstrOrNull = genrap.fileformat.types.document.ExprFormat.constructor();
                            return this.owner.formatConstrOrNull.asUntyped();
                        }
                    }
                    // Thrown for a fifth field or beyond, since this struct has exactly four.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// None of the four fields is optional. This still advances past the field and then
                /// always throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    // The previous field is still finished and stored before the error, so its
                    // value is kept in the owner.
                    this.disposePrevious();
                    int a = this.owner.next;
                    this.owner.next = (a + 1);
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// No field has a default value, so skipping to a default is always an error.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Order matters here. A second done is rejected first, then a missing field, and
                /// only then is format finished. If finishing format throws, isDone stays false.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    // The XOR with true passes only when isDone is false, so done cannot run
                    // twice.
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ c));
                    // All four fields must have been opened. The last one, format, is finished
                    // just below.
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 4));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public StructConstrImpl(Constr a) {
                    this.owner = a;
                    if ((null == a)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Holds no state except the record it reads from. Each field request builds a new
        /// traverser for that component.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            private SelectedEntityField owner;
            
            /// <summary>
            /// The field indexes must match the order used by the builder's nextFieldConstr, so
            /// that traversing and rebuilding line up.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                // The indexes mirror nextFieldConstr: 0 attrOrExpr, 1 linkPath, 2 name and 3
                // format. Reordering either side would put values into the wrong fields when a
                // record is rebuilt.
                int a = fieldIndex;
                switch (a) {
                    case 0:
                    {
                        return this.owner.getAttrOrExpr().traverser();
                    }
                    case 1:
                    {
                        return this.owner.getLinkPath().traverser();
                    }
                    case 2:
                    {
                        // The name is a plain string, so it is wrapped as a string SimpleVal. This
                        // matches the SimpleConstr the builder uses for index 2, whose value is
                        // read back with asString.
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getName()));
                    }
                    case 3:
                    {
                        return this.owner.getFormat().traverser();
                    }
                }
                // Any index outside 0 to 3 throws.
                throw schema.runtime.err.SchemaException.err();
            }
            
            public virtual bool isDefault(int fieldIndex) {
                // No field has a default value, so every field is always written out.
                return false;
            }
            
            public StructTraverserImpl(SelectedEntityField a) {
                this.owner = a;
                if ((null == a)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
