/*
 * Holds an immutable record of five fields (a name, an SPResultDef, an EntKind, an SQLTableDriver
 * and an optional FunctionParams) and provides validated creation, copy-on-set updates,
 * field-by-field equality and a lazily cached hash. The nested Constr builds a record through the
 * schema runtime's untyped constructor interface. Its FieldConstr hands out one sub-constructor
 * per field in the fixed order 0 to 4 and finishes each open field before starting the next.
 * Constr.dispose yields the record only after done has run. FieldTraverser exposes the same five
 * fields by index for reading and reports whether the two defaulted fields still hold their
 * default values.
 */
using System;

using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.datatypes;

using genrap.fileformat.types.erschema;
using genrap.fileformat.types.ufn;

namespace genrap.fileformat.types.ufn {
    
    /// <summary>
    /// Every instance comes from create, a set method or Constr.dispose, and all of these check for
    /// null, so name, ent, entKind and driver are non-null in every instance; only params may be
    /// null, meaning it is absent.
    /// </summary>
    public class UFUserDefEnt : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefEnt));
        
        public const String TYPE_NAME = "UFUserDefEnt";
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored in its place when the computed hash
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -3503166;
        
        /// <summary>
        /// Cache for GetHashCode where 0 means not yet computed; for that reason GetHashCode never
        /// stores 0 here.
        /// </summary>
        private int hash = 0;
        
        private readonly String name;
        
        private readonly SPResultDef ent;
        
        private readonly EntKind entKind;
        
        private readonly SQLTableDriver driver;
        
        private readonly FunctionParams @params;
        
        /// <summary>
        /// Shared default used by skipNextDefField for field 2 and compared against in
        /// FieldTraverser.isDefault, so every record built by skipping that field refers to this
        /// one instance.
        /// </summary>
        private static readonly EntKind DEFAULT_ENTKIND_VALUE = EntKind.createStProc();
        
        /// <summary>
        /// Shared default for field 3, used the same way as DEFAULT_ENTKIND_VALUE.
        /// </summary>
        private static readonly SQLTableDriver DEFAULT_DRIVER_VALUE = SQLTableDriver.createDefault();
        
        private UFUserDefEnt(String name, SPResultDef ent, EntKind entKind, SQLTableDriver driver, FunctionParams @params) {
            this.name = name;
            this.ent = ent;
            this.entKind = entKind;
            this.driver = driver;
            this.@params = @params;
        }
        
        /// <summary>
        /// Throws through SchemaException.ensure if any field except params is null, checking them
        /// in declaration order; a null paramsOrNull is accepted and means no params.
        /// </summary>
        public static UFUserDefEnt create(String name, SPResultDef ent, EntKind entKind, SQLTableDriver driver, FunctionParams paramsOrNull) {
            SchemaException.ensure((name != null ? 1 : 0) != 0);
            SchemaException.ensure((ent != null ? 1 : 0) != 0);
            SchemaException.ensure((entKind != null ? 1 : 0) != 0);
            SchemaException.ensure((driver != null ? 1 : 0) != 0);
            return new UFUserDefEnt(name, ent, entKind, driver, paramsOrNull);
        }
        
        public virtual String getName() {
            return name;
        }
        
        public virtual SPResultDef getEnt() {
            return ent;
        }
        
        public virtual EntKind getEntKind() {
            return entKind;
        }
        
        public virtual SQLTableDriver getDriver() {
            return driver;
        }
        
        /// <summary>
        /// Returns null when the record has no params.
        /// </summary>
        public virtual FunctionParams tryGetParams() {
            return @params;
        }
        
        /// <summary>
        /// Each set method leaves this instance unchanged and returns a new one that differs only
        /// in the given field; all except setParams reject null.
        /// </summary>
        public virtual UFUserDefEnt setName(String name) {
            SchemaException.ensure((name != null ? 1 : 0) != 0);
            return new UFUserDefEnt(name, ent, entKind, driver, @params);
        }
        
        public virtual UFUserDefEnt setEnt(SPResultDef ent) {
            SchemaException.ensure((ent != null ? 1 : 0) != 0);
            return new UFUserDefEnt(name, ent, entKind, driver, @params);
        }
        
        public virtual UFUserDefEnt setEntKind(EntKind entKind) {
            SchemaException.ensure((entKind != null ? 1 : 0) != 0);
            return new UFUserDefEnt(name, ent, entKind, driver, @params);
        }
        
        public virtual UFUserDefEnt setDriver(SQLTableDriver driver) {
            SchemaException.ensure((driver != null ? 1 : 0) != 0);
            return new UFUserDefEnt(name, ent, entKind, driver, @params);
        }
        
        /// <summary>
        /// Passing null clears params, so this is also how the optional field is removed.
        /// </summary>
        public virtual UFUserDefEnt setParams(FunctionParams paramsOrNull) {
            return new UFUserDefEnt(name, ent, entKind, driver, paramsOrNull);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFUserDefEnt) && this.eq(((UFUserDefEnt) obj)) ? 1 : 0) != 0;
        }
        
        /// <summary>
        /// Compares the fields in the order name, ent, entKind, driver, params and stops at the
        /// first mismatch; the reference check skips that work when both sides are the same
        /// instance.
        /// </summary>
        public virtual bool eq(UFUserDefEnt obj) {
            if (obj == null) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqName(this, obj) && eqEnt(this, obj) && eqEntKind(this, obj) && eqDriver(this, obj) && eqParams(this, obj) ? 1 : 0) != 0;
        }
        
        private static bool eqName(UFUserDefEnt o1, UFUserDefEnt o2) {
            String fp1 = o1.getName();
            String fp2 = o2.getName();
            // Null-safe comparison in which two nulls count as equal; the same shape is repeated
            // for each field, although in built instances only params can actually be null.
            return ((fp1 == null ? fp2 == null : ((fp2 != null && fp1.Equals(fp2) ? 1 : 0) != 0)) ? 1 : 0) != 0;
        }
        
        private static bool eqEnt(UFUserDefEnt o1, UFUserDefEnt o2) {
            SPResultDef fp1 = o1.getEnt();
            SPResultDef fp2 = o2.getEnt();
            return ((fp1 == null ? fp2 == null : ((fp2 != null && fp1.eq(fp2) ? 1 : 0) != 0)) ? 1 : 0) != 0;
        }
        
        private static bool eqEntKind(UFUserDefEnt o1, UFUserDefEnt o2) {
            EntKind fp1 = o1.getEntKind();
            EntKind fp2 = o2.getEntKind();
            return ((fp1 == null ? fp2 == null : ((fp2 != null && fp1.eq(fp2) ? 1 : 0) != 0)) ? 1 : 0) != 0;
        }
        
        private static bool eqDriver(UFUserDefEnt o1, UFUserDefEnt o2) {
            SQLTableDriver fp1 = o1.getDriver();
            SQLTableDriver fp2 = o2.getDriver();
            return ((fp1 == null ? fp2 == null : ((fp2 != null && fp1.eq(fp2) ? 1 : 0) != 0)) ? 1 : 0) != 0;
        }
        
        private static bool eqParams(UFUserDefEnt o1, UFUserDefEnt o2) {
            FunctionParams fp1 = o1.tryGetParams();
            FunctionParams fp2 = o2.tryGetParams();
            return ((fp1 == null ? fp2 == null : ((fp2 != null && fp1.eq(fp2) ? 1 : 0) != 0)) ? 1 : 0) != 0;
        }
        
        /// <summary>
        /// Produces text of the form {name=..., ent=..., entKind=..., driver=..., params=...}, with
        /// each field rendered by its own ToString through the buffer.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("ent=");
            sb.append((Object) this.getEnt());
            sb.append(", ");
            sb.append("entKind=");
            sb.append((Object) this.getEntKind());
            sb.append(", ");
            sb.append("driver=");
            sb.append((Object) this.getDriver());
            sb.append(", ");
            sb.append("params=");
            sb.append((Object) this.tryGetParams());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Computed once and cached: each field's hash plus its own constant is XORed into
        /// TYPE_HASH, and an absent params contributes its constant alone; the first four fields
        /// are used without null checks because create guarantees they are set.
        /// </summary>
        public override int GetHashCode() {
            
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
                h ^= this.ent.GetHashCode() + 1227375003;
                h ^= this.entKind.GetHashCode() + 298560463;
                h ^= this.driver.GetHashCode() + 1646977400;
                h ^= ((this.@params != null) ? (this.@params.GetHashCode() + 1975075542) : 1975075542);
                // A result of 0 would look like "not yet computed" and be recalculated on every
                // call, so in that case TYPE_HASH is cached instead.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        public static Constr constructor() {
            return new Constr();
        }
        
        /// <summary>
        /// Mutable builder for one record: take asUntyped, then open or skip fields 0 to 4 strictly
        /// in order, call done, and finally call dispose to get the record.
        /// </summary>
        public class Constr {
            
            /// <summary>
            /// Count of fields opened or skipped so far; next - 1 is the field whose
            /// sub-constructor may still be open.
            /// </summary>
            private int next = 0;
            
            private bool isDone = false;
            
            /// <summary>
            /// The *ConstrOrNull fields hold the sub-constructor of the currently open field and
            /// are reset to null once its value has been moved into the matching *Val field.
            /// </summary>
            private SimpleConstr nameConstrOrNull = null;
            
            private SPResultDef.Constr entConstrOrNull = null;
            
            private EntKind.Constr entKindConstrOrNull = null;
            
            private SQLTableDriver.Constr driverConstrOrNull = null;
            
            private FunctionParams.Constr paramsConstrOrNull = null;
            
            private String nameVal;
            
            private SPResultDef entVal;
            
            private EntKind entKindVal;
            
            private SQLTableDriver driverVal;
            
            private FunctionParams paramsVal;
            
            public Constr() {
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Throws unless done has run; create then applies the usual null checks to the
            /// collected values.
            /// </summary>
            public virtual UFUserDefEnt dispose() {
                SchemaException.ensure(isDone);
                return UFUserDefEnt.create(nameVal, entVal, entKindVal, driverVal, paramsVal);
            }
            
            public class FieldConstr : StructConstr {
                
                private Constr owner;
                
                /// <summary>
                /// Finishes field next - 1 and stores its value. Fields 0 and 1 must have an open
                /// sub-constructor because no skip method accepts them. Fields 2 to 4 tolerate null
                /// because a skip method may already have set their value. A value of -1 means
                /// nothing has been opened yet. Example: after opening field 1, the next call to
                /// nextFieldConstr sees next = 2, runs case 1, stores entVal and clears
                /// entConstrOrNull.
                /// </summary>
                private void disposePrevious() {
                    switch ((owner.next - 1)) {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            SchemaException.ensure((owner.nameConstrOrNull != null ? 1 : 0) != 0);
                            owner.nameVal = owner.nameConstrOrNull.dispose().asString();
                            owner.nameConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            SchemaException.ensure((owner.entConstrOrNull != null ? 1 : 0) != 0);
                            owner.entVal = owner.entConstrOrNull.dispose();
                            owner.entConstrOrNull = null;
                            break;
                        }
                        case 2:
                        {
                            if (owner.entKindConstrOrNull != null) {
                                owner.entKindVal = owner.entKindConstrOrNull.dispose();
                                owner.entKindConstrOrNull = null;
                            }
                            break;
                        }
                        case 3:
                        {
                            if (owner.driverConstrOrNull != null) {
                                owner.driverVal = owner.driverConstrOrNull.dispose();
                                owner.driverConstrOrNull = null;
                            }
                            break;
                        }
                        case 4:
                        {
                            if (owner.paramsConstrOrNull != null) {
                                owner.paramsVal = owner.paramsConstrOrNull.dispose();
                                owner.paramsConstrOrNull = null;
                            }
                            break;
                        }
                        default:
                        {
                            // Reached when next is 6 or more, meaning more than five fields were
                            // requested.
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Closes the previous field, advances next, and stores a fresh sub-constructor on
                /// the owner so the following disposePrevious can finish it. The name is built with
                /// a SimpleConstr and read back with asString. Asking for a sixth field throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    owner.next = (owner.next + 1);
                    switch (owner.next - 1) {
                    case 0:
                        {
                            return new UntypedConstr(owner.nameConstrOrNull = SimpleConstr.create());
                        }
                    case 1:
                        {
                            return (owner.entConstrOrNull = SPResultDef.constructor()).asUntyped();
                        }
                    case 2:
                        {
                            return (owner.entKindConstrOrNull = EntKind.constructor()).asUntyped();
                        }
                    case 3:
                        {
                            return (owner.driverConstrOrNull = SQLTableDriver.constructor()).asUntyped();
                        }
                    case 4:
                        {
                            return (owner.paramsConstrOrNull = FunctionParams.constructor()).asUntyped();
                        }
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Only field 4 (params) is optional; skipping it leaves params null, and skipping
                /// at any other position throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    owner.next = (owner.next + 1);
                    if ((owner.next - 1) == 4) {
                        owner.paramsVal = null;
                        return ;
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Only fields 2 and 3 have defaults; skipping either stores the shared default
                /// instance, and skipping at any other position throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    owner.next = (owner.next + 1);
                    switch (owner.next - 1) {
                    case 2:
                        {
                            owner.entKindVal = DEFAULT_ENTKIND_VALUE;
                            break;
                        }
                    case 3:
                        {
                            owner.driverVal = DEFAULT_DRIVER_VALUE;
                            break;
                        }
                    default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Throws if done already ran or if fewer or more than five fields were opened or
                /// skipped (next must be exactly 5). It then closes field 4 before marking the
                /// builder finished.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(owner.isDone ^ true);
                    SchemaException.ensure(((owner.next == 5) ? 1 : 0) != 0);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                public FieldConstr(Constr a) {
                    this.owner = a;
                }
            }
        }
        
        public class FieldTraverser : StructTraverser {
            
            private UFUserDefEnt owner;
            
            /// <summary>
            /// Index 0 wraps the name as a string simple value, indexes 1 to 3 delegate to each
            /// field's own traverser, index 4 returns null when params is absent, and any other
            /// index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return new SchemaTraverser(SimpleVal.createString(owner.name));
                case 1:
                    return owner.ent.traverser();
                case 2:
                    return owner.entKind.traverser();
                case 3:
                    return owner.driver.traverser();
                case 4:
                    return ((owner.@params != null) ? owner.@params.traverser() : null);
                }
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Only fields 2 and 3 have defaults and can report true. The comparison uses eq, so a
            /// distinct instance equal to the default also counts as default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                case 2:
                    return (DEFAULT_ENTKIND_VALUE == null) ? owner.entKind == null : (owner.entKind != null && DEFAULT_ENTKIND_VALUE.eq(owner.entKind));
                case 3:
                    return (DEFAULT_DRIVER_VALUE == null) ? owner.driver == null : (owner.driver != null && DEFAULT_DRIVER_VALUE.eq(owner.driver));
                default:
                    return false;
                }
            }
            
            public FieldTraverser(UFUserDefEnt a) {
                this.owner = a;
            }
        }
    }
}
