/*
 * Defines two immutable document value types that share a schema-runtime protocol: Gradient, a
 * record of two required colour strings, and GroupFormat, a tagged choice among four variants.
 * Each type can be built directly through static factories, or step by step through a nested
 * Constr whose untyped view (FieldsConstr or VariantsConstr) is driven from outside and finally
 * yields the value through dispose. Each value can also be read back generically through
 * traverser(), which exposes fields by index or the chosen variant by name. The names and field
 * order used when building match the ones used when traversing, so a value read through a
 * traverser can be rebuilt through a constructor.
 */
namespace genrap.fileformat.types.document {
    
    
    /// <summary>
    /// Immutable pair of colour strings; both fields are non-null in every instance, because every
    /// path that builds one checks its arguments before calling the private constructor.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Gradient : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Gradient));
        
        public const string TYPE_NAME = "Gradient";
        
        /// <summary>
        /// Seed for GetHashCode and the fallback used when the computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 0x09325b50;
        
        /// <summary>
        /// Lazily filled hash cache; zero means "not yet computed", which is why GetHashCode never
        /// stores zero here.
        /// </summary>
        private int hash;
        
        private readonly string color1;
        
        private readonly string color2;
        
        /// <summary>
        /// Performs no validation; create, setColor1 and setColor2 check for null before they reach
        /// this constructor.
        /// </summary>
        private Gradient(string color1, string color2) {
            this.hash = 0;
            this.color1 = color1;
            this.color2 = color2;
        }
        
        /// <summary>
        /// Public factory; a null for either colour fails the SchemaException.ensure check before
        /// any object is built.
        /// </summary>
        public static Gradient create(string color1, string color2) {
            int hasColor1;
            if ((color1 == null)) {
                hasColor1 = 0;
            }
            else {
                hasColor1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((hasColor1 != 0));
            int hasColor2;
            if ((color2 == null)) {
                hasColor2 = 0;
            }
            else {
                hasColor2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((hasColor2 != 0));
            return new Gradient(color1, color2);
        }
        
        public virtual string getColor1() {
            return this.color1;
        }
        
        public virtual string getColor2() {
            return this.color2;
        }
        
        /// <summary>
        /// Returns a new Gradient with color1 replaced and color2 kept; the receiver is not
        /// changed, and a null argument fails the ensure check.
        /// </summary>
        public virtual Gradient setColor1(string color1) {
            int hasColor1;
            if ((color1 == null)) {
                hasColor1 = 0;
            }
            else {
                hasColor1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((hasColor1 != 0));
            return new Gradient(color1, this.color2);
        }
        
        /// <summary>
        /// Same as setColor1 but for the second colour; the receiver keeps its old value and gets
        /// no cached hash from the copy.
        /// </summary>
        public virtual Gradient setColor2(string color2) {
            int hasColor2;
            if ((color2 == null)) {
                hasColor2 = 0;
            }
            else {
                hasColor2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((hasColor2 != 0));
            return new Gradient(this.color1, color2);
        }
        
        /// <summary>
        /// Delegates to eq only when obj is a Gradient, so null or any other type yields false.
        /// </summary>
        public override bool Equals(object obj) {
            int result;
            if ((((obj is Gradient) 
                        && this.eq(((Gradient)(obj))))
                        == false)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// both colours must match, and color2 is compared only if color1 matched.
        /// </summary>
        public virtual bool eq(Gradient obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int result;
            if (((Gradient.eqColor1(this, obj) 
                        && Gradient.eqColor2(this, obj))
                        == false)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Null-aware string equality: two nulls count as equal, one null counts as unequal, and
        /// otherwise string Equals decides. Fields are non-null by construction, so in practice the
        /// last branch decides.
        /// </summary>
        private static bool eqColor1(Gradient o1, Gradient o2) {
            string first = o1.getColor1();
            string second = o2.getColor1();
            int result;
            if ((first == null)) {
                if ((second != null)) {
                    result = 0;
                }
                else {
                    result = 1;
                }
            }
            else {
                if (((second != null) 
                            && (((string)(first))).Equals(second))) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            return (result != 0);
        }
        
        private static bool eqColor2(Gradient o1, Gradient o2) {
            string first = o1.getColor2();
            string second = o2.getColor2();
            int result;
            if ((first == null)) {
                if ((second != null)) {
                    result = 0;
                }
                else {
                    result = 1;
                }
            }
            else {
                if (((second != null) 
                            && (((string)(first))).Equals(second))) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Renders both colours in field order, for example "{color1=red, color2=blue}".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("color1=");
            buffer.append(this.getColor1());
            buffer.append(", ");
            buffer.append("color2=");
            buffer.append(this.getColor2());
            buffer.append("}");
            return buffer.ToString();
        }
        
        /// <summary>
        /// Computes the hash once and caches it in hash. Each colour's string hash, shifted by its
        /// own offset constant, is XORed into TYPE_HASH. Equal colours give equal hashes, as Equals
        /// requires.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hashValue = TYPE_HASH;
                hashValue = (hashValue 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color1) + 0x604d067e));
                hashValue = (hashValue 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color2) + 0x604d067f));
                // A zero result is replaced by TYPE_HASH, so the cache never holds the "not
                // computed" marker and is not recomputed on every call.
                this.hash = ((hashValue != 0) ? hashValue : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Generic read access; FieldsTraverser exposes color1 as field 0 and color2 as field 1.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x19)]
        public static Gradient.Constr constructor() {
            return new Gradient.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder for Gradient, driven through FieldsConstr. The required order is
        /// nextFieldConstr (color1), fill it, nextFieldConstr (color2), fill it, done, and then
        /// dispose. Calling them out of order ends in a SchemaException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x29)]
        public class Constr {
            
            /// <summary>
            /// Count of fields started so far, from 0 to 2; next - 1 is the field whose
            /// sub-constructor is still open.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by FieldsConstr.done once both field values have been collected; dispose
            /// requires it.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Open sub-constructor for color1, non-null only between starting that field and
            /// finishing it in disposePrevious.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr color1ConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr color2ConstrOrNull;
            
            /// <summary>
            /// Collected field values; they stay unset until disposePrevious reads them from the
            /// finished sub-constructors.
            /// </summary>
            private string color1Val;
            
            private string color2Val;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.color1ConstrOrNull = null;
                this.color2ConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps a new FieldsConstr around this same Constr, so all such views share
            /// one build state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldsConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; create then checks again that both collected values are
            /// non-null.
            /// </summary>
            public virtual Gradient dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return Gradient.create(this.color1Val, this.color2Val);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Field-by-field constructor view over the owning Constr; all of its state lives in
            /// owner.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaFlags(0x20)]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(0x8002)]
                private Gradient.Constr owner;
                
                /// <summary>
                /// Finishes the field started by the previous nextFieldConstr call, chosen by next
                /// - 1: it reads the string out of that field's sub-constructor and clears the
                /// reference. For example, with next = 1 it takes case 0 and stores color1Val.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        // No field has been started yet (next == 0), so there is nothing to
                        // finish.
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            int hasConstr;
                            if ((this.owner.color1ConstrOrNull == null)) {
                                hasConstr = 0;
                            }
                            else {
                                hasConstr = 1;
                            }
                            // A missing sub-constructor means this field was already finished, for
                            // example by a repeated done, so the build is rejected.
                            schema.runtime.err.SchemaException.ensure((hasConstr != 0));
                            this.owner.color1Val = this.owner.color1ConstrOrNull.dispose().asString();
                            this.owner.color1ConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            int hasConstr;
                            if ((this.owner.color2ConstrOrNull == null)) {
                                hasConstr = 0;
                            }
                            else {
                                hasConstr = 1;
                            }
                            schema.runtime.err.SchemaException.ensure((hasConstr != 0));
                            this.owner.color2Val = this.owner.color2ConstrOrNull.dispose().asString();
                            this.owner.color2ConstrOrNull = null;
                            break;
                        }
                        // Reached only when next is beyond 2, which nextFieldConstr can cause
                        // after its own failed third call.
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Finishes the previous field, then opens a SimpleConstr for the next one and
                /// returns it for the caller to fill. A third call finishes color2 and advances
                /// next to 3 before throwing.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    FieldsConstr self = this;
                    self.disposePrevious();
                    int current;
                    // Post-increment: current holds the index of the field being opened now, and
                    // next already points past it.
                    this.owner.next = ((current = this.owner.next) + 1);
                    switch (current) {
                        case 0:
                        {
                            this.owner.color1ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.color1ConstrOrNull);
                        }
                        case 1:
                        {
                            this.owner.color2ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.color2ConstrOrNull);
                        }
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Gradient has no optional fields, so this finishes the previous field and
                /// advances next, then always fails.
                /// </summary>
                public virtual void skipNextOptField() {
                    FieldsConstr self = this;
                    self.disposePrevious();
                    int current;
                    this.owner.next = ((current = this.owner.next) + 1);
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Gradient has no fields with defaults (isDefault is false for both), so skipping
                /// one is rejected.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Allowed once, and only after both fields were opened (next == 2); it finishes
                /// color2 and then marks the build complete for dispose.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone == false));
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                /// <summary>
                /// Stores the shared builder; the null branch calls getClass on the null owner
                /// before any use of it.
                /// </summary>
                public FieldsConstr(Gradient.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(0x408005)]
                public new virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(0x408001)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Read-only field view of one Gradient, with indices matching FieldsConstr: 0 is color1
        /// and 1 is color2.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(0x20)]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            private Gradient owner;
            
            /// <summary>
            /// Wraps the selected colour as a string SimpleVal; any index other than 0 or 1 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getColor1()));
                    }
                    case 1:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getColor2()));
                    }
                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Neither field has a default, so this is false for every index, including invalid
            /// ones.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public FieldsTraverser(Gradient owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
    
    /// <summary>
    /// Immutable tagged choice. Variant 0 is none and 3 is unknownVariant, and neither carries a
    /// value. Variant 1 is group and holds a boxed int. Variant 2 is newGroup and holds a NewGroup.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupFormat : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GroupFormat));
        
        public const string TYPE_NAME = "GroupFormat";
        
        /// <summary>
        /// Mixed into the hash of variants without a value, and used as the fallback when a
        /// computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = 0x7a366736;
        
        private int hash;
        
        /// <summary>
        /// Shared instances for the variants without a value, so createNone and
        /// createUnknownVariant return the same object on every call.
        /// </summary>
        private static readonly GroupFormat CONST_NONE = new GroupFormat(0);
        
        private static readonly GroupFormat CONST_UNKNOWNVARIANT = new GroupFormat(3);
        
        private readonly int variant;
        
        /// <summary>
        /// Payload for variants 1 and 2 (an Integer or a NewGroup), and null for 0 and 3.
        /// </summary>
        private readonly object value;
        
        private GroupFormat(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used only for the variants that carry a value; a null value fails the ensure check.
        /// </summary>
        private GroupFormat(int variant, object value) {
            this.hash = 0;
            int hasValue;
            if ((value == null)) {
                hasValue = 0;
            }
            else {
                hasValue = 1;
            }
            schema.runtime.err.SchemaException.ensure((hasValue != 0));
            this.variant = variant;
            this.value = value;
        }
        
        public static GroupFormat createNone() {
            return GroupFormat.CONST_NONE;
        }
        
        /// <summary>
        /// Boxes the int so that eq and GetHashCode can treat every payload as an object.
        /// </summary>
        public static GroupFormat createGroup(int value) {
            return new GroupFormat(1, new java.lang.Integer(value));
        }
        
        public static GroupFormat createNewGroup(NewGroup value) {
            return new GroupFormat(2, value);
        }
        
        public static GroupFormat createUnknownVariant() {
            return GroupFormat.CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Convenience for building a NewGroup from its parts and wrapping it as variant 2 in one
        /// step.
        /// </summary>
        public static GroupFormat mkNewGroup(int group, string groupSep) {
            return GroupFormat.createNewGroup(NewGroup.create(group, groupSep));
        }
        
        public virtual bool isNone() {
            int result;
            if ((this.variant == 0)) {
                result = 1;
            }
            else {
                result = 0;
            }
            return (result != 0);
        }
        
        public virtual bool isGroup() {
            return ((this.variant == 1 ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Requires variant 1, then unboxes the stored Integer.
        /// </summary>
        public virtual int asGroup() {
            schema.runtime.err.SchemaException.ensure(this.isGroup());
            return ((java.lang.Integer)(this.value)).intValue();
        }
        
        public virtual bool isNewGroup() {
            return (this.variant == 2);
        }
        
        /// <summary>
        /// Requires variant 2, then casts the payload to NewGroup.
        /// </summary>
        public virtual NewGroup asNewGroup() {
            schema.runtime.err.SchemaException.ensure(this.isNewGroup());
            return ((NewGroup)(this.value));
        }
        
        public virtual bool isUnknownVariant() {
            return (this.variant == 3);
        }
        
        /// <summary>
        /// Accepts each of the four known variant codes and does nothing for them; any other code
        /// raises ocean.common.Err.errM with this value.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
            }
            else {
                if (this.isGroup()) {
                }
                else {
                    if (this.isNewGroup()) {
                    }
                    else {
                        if (this.isUnknownVariant()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Like match, but it also calls asGroup or asNewGroup for the variants with a value, so
        /// their ensure checks and casts run. The returned values are discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else {
                if (this.isGroup()) {
                    this.asGroup();
                }
                else {
                    if (this.isNewGroup()) {
                        this.asNewGroup();
                    }
                    else {
                        if (this.isUnknownVariant()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Produces "none", "unknownVariant", "group(n)" such as "group(3)", or "newGroup(...)"
        /// using the NewGroup's own string form.
        /// </summary>
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isGroup()) {
                return new java.lang.StringBuffer().append("group(").append(this.asGroup()).append(")").ToString();
            }
            if (this.isNewGroup()) {
                return new java.lang.StringBuffer().append("newGroup(").append(((object)(this.asNewGroup()))).append(")").ToString();
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Values are equal only when the variant codes match and the payloads compare equal
        /// through Equals. The shared singletons match at the reference check.
        /// </summary>
        public virtual bool eq(GroupFormat obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Different variants are never equal, even if their payloads would compare equal.
            if ((this.variant != obj.variant)) {
                return false;
            }
            int result;
            if ((this.value == null)) {
                if ((obj.value != null)) {
                    result = 0;
                }
                else {
                    result = 1;
                }
            }
            else {
                // Both payloads being null happens only for the value-less variants; otherwise the
                // boxed Integer or NewGroup Equals decides.
                if (((obj.value != null) 
                            && (this.value.Equals(obj.value) != false))) {
                    result = 1;
                }
                else {
                    result = 0;
                }
            }
            return (result != 0);
        }
        
        public override bool Equals(object obj) {
            int result;
            if ((((obj is GroupFormat) 
                        && this.eq(((GroupFormat)(obj))))
                        == false)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return (result != 0);
        }
        
        /// <summary>
        /// Derives a base hash from the variant code, XORs in the payload's hash (or TYPE_HASH when
        /// there is no payload), and caches the result.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // For example, variant 1 gives 1 * (1 - 79) + 1601 = 1523, variant 0 gives 1601,
                // variant 2 gives 1447 and variant 3 gives 1373.
                int hashValue = ((this.variant * (this.variant - 0x4f)) + 0x641);
                if ((this.value != null)) {
                    int previous = hashValue;
                    object boxed = this.value;
                    // String payloads use StringImpl.hashCode and all other payloads use
                    // ObjectImpl.hashCode; in this class the payload is an Integer or a NewGroup.
                    hashValue = (previous 
                                ^ ((boxed is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(boxed))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(boxed)));
                }
                else {
                    hashValue = (hashValue ^ TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH so that the zero "not computed" marker
                // never ends up in the cache.
                this.hash = ((hashValue != 0) ? hashValue : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Generic read access through VariantsTraverser, which reports the variant name and its
        /// payload.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantsTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x19)]
        public static GroupFormat.Constr constructor() {
            return new GroupFormat.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Mutable builder for GroupFormat, driven through VariantsConstr. First pick exactly one
        /// variant: typedVariantConstr for group or newGroup, which returns a sub-constructor to
        /// fill, or untypedVariantConstr for none or unknownVariant. Then call done, and then
        /// dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x29)]
        public class Constr {
            
            private schema.runtime.accessors.constructors.SimpleConstr groupConstr;
            
            private NewGroup.Constr newGroupConstr;
            
            /// <summary>
            /// Chosen variant code; -1 until a variant is picked, and the pick methods refuse to
            /// run once it is set.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Built value; set only by done, and dispose refuses to run while it is null.
            /// </summary>
            private GroupFormat resultOrNull;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.groupConstr = null;
                this.newGroupConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantsConstr(this));
            }
            
            /// <summary>
            /// Returns the value built by done; calling it before done fails the ensure check.
            /// </summary>
            public virtual GroupFormat dispose() {
                int hasResult;
                if ((this.resultOrNull == null)) {
                    hasResult = 0;
                }
                else {
                    hasResult = 1;
                }
                schema.runtime.err.SchemaException.ensure((hasResult != 0));
                return this.resultOrNull;
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Variant-choosing constructor view over the owning Constr; all of its state lives in
            /// owner.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute()]
            [com.ms.vjsharp.cor.JavaFlags(0x20)]
            public class VariantsConstr : schema.runtime.accessors.constructors.VariantConstr {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(0x8002)]
                private GroupFormat.Constr owner;
                
                /// <summary>
                /// Handles the variants that carry a value: "group" opens a SimpleConstr for the
                /// int, and "newGroup" opens a NewGroup builder. Any other name, including the
                /// value-less ones, throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    // Only one variant may be picked per build; a second pick of either kind fails
                    // here.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if (variantName.Equals("group")) {
                        this.owner.chosen = 1;
                        this.owner.groupConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.groupConstr);
                    }
                    if (variantName.Equals("newGroup")) {
                        this.owner.chosen = 2;
                        this.owner.newGroupConstr = NewGroup.constructor();
                        return this.owner.newGroupConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Handles the value-less variants by name and only records the choice; nothing
                /// remains to be filled before done.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if (variantName.Equals("none")) {
                        this.owner.chosen = 0;
                    }
                    else {
                        if (variantName.Equals("unknownVariant")) {
                            this.owner.chosen = 3;
                        }
                        else {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Runs once, since a second call finds resultOrNull already set. It turns the
                /// recorded choice into a GroupFormat, finishing the group or newGroup
                /// sub-constructor first.
                /// </summary>
                public virtual void done() {
                    int notDone;
                    if ((this.owner.resultOrNull != null)) {
                        notDone = 0;
                    }
                    else {
                        notDone = 1;
                    }
                    schema.runtime.err.SchemaException.ensure((notDone != 0));
                    switch (this.owner.chosen) {
                        case 0:
                        {
                            this.owner.resultOrNull = GroupFormat.createNone();
                            break;
                        }
                        case 1:
                        {
                            // Reads the filled int from the group sub-constructor and boxes it
                            // through createGroup.
                            this.owner.resultOrNull = GroupFormat.createGroup(this.owner.groupConstr.dispose().asInt());
                            break;
                        }
                        case 2:
                        {
                            this.owner.resultOrNull = GroupFormat.createNewGroup(this.owner.newGroupConstr.dispose());
                            break;
                        }
                        case 3:
                        {
                            this.owner.resultOrNull = GroupFormat.createUnknownVariant();
                            break;
                        }
                        // Reached when done is called before any variant was picked, because
                        // chosen is still -1.
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                public VariantsConstr(GroupFormat.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(0x408005)]
                public new virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(0x408001)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Read-only variant view of one GroupFormat; the names it reports are the same strings
        /// that VariantsConstr accepts.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaFlags(0x20)]
        public class VariantsTraverser : schema.runtime.accessors.traversers.VariantTraverser {
            
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private GroupFormat owner;
            
            /// <summary>
            /// Returns null for the value-less variants. For group it wraps the int as a SimpleVal,
            /// and for newGroup it hands over the NewGroup's own traverser.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.owner.isNone()) {
                    return null;
                }
                if (this.owner.isGroup()) {
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.owner.asGroup()));
                }
                if (this.owner.isNewGroup()) {
                    return this.owner.asNewGroup().traverser();
                }
                if (this.owner.isUnknownVariant()) {
                    return null;
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Reports the variant in the spelling the constructor side expects, so a traversed
            /// value can be rebuilt by name.
            /// </summary>
            public virtual string getVariantName() {
                if (this.owner.isNone()) {
                    return "none";
                }
                if (this.owner.isGroup()) {
                    return "group";
                }
                if (this.owner.isNewGroup()) {
                    return "newGroup";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            public VariantsTraverser(GroupFormat owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public new virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
