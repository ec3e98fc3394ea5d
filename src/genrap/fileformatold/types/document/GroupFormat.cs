/*
 * Defines an immutable two-case value that holds either nothing ("none") or a single int
 * ("group"), with equality, hashing and text output based on which case is held and its int.
 * Callers build values through createNone and createGroup, or incrementally through Constr, whose
 * untyped adapter receives a variant name and, for "group", a nested int constructor. It then
 * needs done() before dispose() returns the result. GroupFormatTraverser exposes an existing value
 * the other way round, as a variant name plus an optional int traverser. The private constructors
 * are reached only through createNone (variant 0) and createGroup (variant 1).
 */
using System.Text;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document {
    public class GroupFormat : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(GroupFormat));
        public const string TYPE_NAME = "GroupFormat";
        private const int TYPE_HASH = 2050385718;
        /// <summary>
        /// Cached hash code, where 0 means "not computed yet"; GetHashCode never stores 0, so a
        /// computed value is never recomputed.
        /// </summary>
        private int hash;
        /// <summary>
        /// One shared "none" instance: every createNone call returns this same object, so two none
        /// values also meet the reference check in eq.
        /// </summary>
        private static readonly GroupFormat CONST_NONE = new GroupFormat(0);
        private readonly int variant;
        /// <summary>
        /// Boxed int for the group case, null for the none case; eq and GetHashCode use this
        /// null-ness to tell the cases' payloads apart.
        /// </summary>
        private readonly object value;

        private GroupFormat(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        private GroupFormat(int variant, object value) {
            hash = 0;
            // Only the payload-carrying case uses this constructor, so a null payload is rejected
            // here rather than later in asGroup.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static GroupFormat createNone() {
            return CONST_NONE;
        }
        
        public static GroupFormat createGroup(int value) {
            return new GroupFormat(1, value);
        }
        
        public virtual bool isNone() {
            return variant == 0;
        }
        
        public virtual bool isGroup() {
            return variant == 1;
        }
        
        /// <summary>
        /// Throws for the none case, so callers must check isGroup first; the cast unboxes the int
        /// stored by createGroup.
        /// </summary>
        public virtual int asGroup() {
            SchemaException.ensure(isGroup());
            return (int)value;
        }
        
        /// <summary>
        /// Succeeds silently for either known case and raises the match error for any other variant
        /// number.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
                return;
            }
            if (!isGroup()) {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (isNone()) {
                return;
            }
            if (!isGroup()) {
                throw Err.errM(this);
            }
            // The value is read only so asGroup's case check runs; the result itself is discarded.
            asGroup();
        }
        
        public override string ToString() {
            if (isNone()) {
                return "none";
            }
            if (!isGroup()) {
                throw SchemaException.err();
            }
            // For example, createGroup(5) prints as "group(5)", and the none case prints as
            // "none".
            return new StringBuilder().Append("group(").Append(asGroup()).Append(")").ToString();
        }
        
        public virtual bool eq(GroupFormat obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Values are equal only when both the case and the payload match; for example,
            // group(3) and group(3) from separate createGroup calls compare equal through the
            // boxed ints' Equals.
            return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj) {
            return obj is GroupFormat && this.eq((GroupFormat)obj);
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // Gives each case its own seed: variant 0 yields 0*(0-79)+1601 = 1601, and variant
                // 1 yields 1*(1-79)+1601 = 1523.
                int num = variant * (variant - 79) + 1601;
                if (value != null) {
                    int num2 = num;
                    object obj = value;
                    // A string payload is hashed with StringImpl and anything else with
                    // ObjectImpl; a group value takes the second path, since its payload is a
                    // boxed int.
                    num = (num2 ^ ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj)));
                }
                else {
                    num ^= TYPE_HASH;
                }
                // A result of 0 would be mistaken for "not computed", so it is replaced by
                // TYPE_HASH before caching.
                if (num == 0) {
                    num = TYPE_HASH;
                }
                hash = num;
            }
            return hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new GroupFormatTraverser(this));
        }
        
        public static GroupFormat.Constr constructor() {
            return new GroupFormat.Constr();
        }
        
        /// <summary>
        /// Builds one value in steps: the untyped adapter picks the variant, done() creates the
        /// value, and dispose() hands it out.
        /// </summary>
        public class Constr {
            private SimpleConstr groupConstr;
            private int chosen;
            private GroupFormat resultOrNull;
            
            public Constr() {
                groupConstr = null;
                // -1 means no variant has been picked; 0 and 1 mirror the variant numbers of the
                // outer class.
                chosen = -1;
                resultOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new GroupFormatVariantConstr(this));
            }
            
            public virtual GroupFormat dispose() {
                // Fails until the adapter's done() has stored a result.
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            
            private class GroupFormatVariantConstr : VariantConstr {
                private readonly GroupFormat.Constr owner;
                
                public GroupFormatVariantConstr(GroupFormat.Constr owner) {
                    this.owner = owner;
                }
                
                public UntypedConstr typedVariantConstr(string variantName) {
                    // Only one variant may be chosen per constructor; a second call to either
                    // variant method fails.
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "group")) {
                        owner.chosen = 1;
                        // The nested int constructor is kept so that done() can read the filled-in
                        // int from it.
                        owner.groupConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.groupConstr);
                    }
                    throw SchemaException.err();
                }
                
                public void untypedVariantConstr(string variantName) {
                    SchemaException.ensure(owner.chosen == -1);
                    // Only the name "none" is accepted here, because it is the only case without a
                    // payload; "group" must go through typedVariantConstr.
                    if (StringImpl.equals(variantName, "none")) {
                        owner.chosen = 0;
                        return;
                    }
                    throw SchemaException.err();
                }
                
                public void done() {
                    // done() may run only once, because a second call would find the result
                    // already set.
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch(owner.chosen) {
                    case 0:
                        owner.resultOrNull = GroupFormat.createNone();
                        return;
                    case 1:
                        // Takes the int that the caller supplied through the nested constructor
                        // returned by typedVariantConstr.
                        owner.resultOrNull = GroupFormat.createGroup(owner.groupConstr.dispose().asInt());
                        return;
                    default:
                        throw SchemaException.err();
                    }
                }
            }
        }
        
        private class GroupFormatTraverser : VariantTraverser {
            private readonly GroupFormat owner;
            
            public GroupFormatTraverser(GroupFormat owner) {
                this.owner = owner;
            }
            
            public SchemaTraverser tryGetValue() {
                if (owner.isNone()) {
                    // The none case has no payload, so null is returned instead of a traverser.
                    return null;
                }
                if (owner.isGroup()) {
                    return new SchemaTraverser(SimpleVal.createInt(owner.asGroup()));
                }
                throw SchemaException.err();
            }
            
            public string getVariantName() {
                if (owner.isNone()) {
                    return "none";
                }
                if (owner.isGroup()) {
                    return "group";
                }
                throw SchemaException.err();
            }
        }
    }
}
