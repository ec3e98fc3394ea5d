/*
 * Represents an immutable two-variant value, either none or a group carrying an int, together with
 * the builder and traverser that the schema runtime accessors use to create and walk it. Instances
 * come from createNone, which returns one shared instance, or from createGroup, which boxes the
 * int into value; variant 0 or 1 selects which. Constr takes a variant name, and for group also an
 * int from a SimpleConstr, then done builds the result and dispose returns it. Traverser exposes
 * the variant name and, for group, the int as a simple value.
 */
using System;

namespace genrap.fileformatold.types.ufn
{
    using R = schema.runtime;
    using Acs = schema.runtime.accessors;
    using Type = schema.runtime.types;
    using Datatype = schema.runtime.datatypes;
    using Types = schema.runtime.accessors.types;
    using Err = schema.runtime.err.SchemaException;
    using Common = ocean.common.Err;

    public class GroupFormat : Datatype::ImmObject
    {
        public static readonly Type.Schema SCHEMA = Type.Schema.createUFN("schema!types.ufn.GroupFormat");

        public const String TYPE_NAME = "GroupFormat";

        /// <summary>
        /// XORed into the hash when there is no payload, and used in place of a zero result.
        /// </summary>
        private const int TYPE_HASH = 2050385718;

        /// <summary>
        /// Lazily cached hash where 0 means not yet computed, so GetHashCode never stores 0.
        /// </summary>
        private int hash = 0;

        // CONSTRUCTORS

        private GroupFormat(int variant)
        {
            this.variant = variant;
            // The none variant carries no payload; eq and GetHashCode both branch on value being
            // null.
            this.value = null;
        }

        private GroupFormat(int variant, Object value)
        {
            // A payload variant must have a value, so a null value always means none.
            Err.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static GroupFormat createNone()
        {
            // Always the same shared instance, so a none compared with none succeeds on the
            // reference check in eq.
            return CONST_NONE;
        }

        public static GroupFormat createGroup(int value)
        {
            // Each call boxes the int into a new instance, so two groups holding the same int are
            // equal through eq but not by reference.
            return new GroupFormat(1, (Object)value);
        }

        private static readonly GroupFormat CONST_NONE = new GroupFormat(0);

        private readonly int variant;
        private readonly Object value;
        // CONSTRUCTORS END

        // EXT API
        public virtual bool isNone()
        {
            return variant == 0;
        }

        public virtual bool isGroup()
        {
            return variant == 1;
        }

        public virtual int asGroup()
        {
            // The Err.ensure check comes before the unboxing cast, which could not work on the
            // null value of none.
            Err.@ensure(isGroup()); return (int)(Int32)this.value;
        }

        public virtual void match()
        {
            // Only variants 0 and 1 exist; any other code is reported through Common.errM.
            if (isNone() || isGroup())
                return;
            throw Common.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isNone())
                return;
            if (isGroup())
            {
                // The int is read and discarded; the call only runs the isGroup check inside
                // asGroup.
                asGroup();
                return;
            }
            throw Common.errM(this);
        }

        public override String ToString()
        {
            if (isNone())
                return "none";
            if (isGroup())
                return "group(" + asGroup() + ")";
            else
                throw Err.err();
        }

        // EXT API END

        // OBJECT OPERATIONS:

        public virtual bool eq(GroupFormat obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Needs the same variant and an equal payload: for none both values are null, and for
            // group the boxed ints are compared with Equals.
            return variant == obj.variant &&
                ((value == null) ? (obj.value == null) : ((obj.value != null) && (value.Equals(obj.value))));
        }

        public override bool Equals(Object obj)
        {
            return (obj is GroupFormat) && eq((GroupFormat)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523, before the
                // payload or TYPE_HASH is XORed in.
                int result = (variant * (variant - 79) + 1601);
                if (value != null)
                    result ^= value.GetHashCode();
                else
                    result ^= (TYPE_HASH);
                // A zero result, as with group(1523), is replaced by TYPE_HASH so that the stored
                // hash stays nonzero and the cache check holds.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        // OBJECT OPERATIONS END

        public virtual Acs::traversers.SchemaTraverser traverser()
        {
            return new Acs::traversers.SchemaTraverser(new Traverser(this));
        }

        // CONSTRUCTOR Constr
        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Sub-builder for the group payload, created only when typedVariantConstr picks group.
            /// </summary>
            private Acs::constructors.SimpleConstr groupConstr = null;
            /// <summary>
            /// Stays -1 until a variant is picked, then holds 0 for none or 1 for group, matching
            /// the variant codes.
            /// </summary>
            private int chosen = -1;
            /// <summary>
            /// Filled by Variants.done and checked by dispose, so done must run before dispose.
            /// </summary>
            private GroupFormat resultOrNull = null;

            // CONSTR API
            public virtual Acs::constructors.UntypedConstr asUntyped()
            {
                return new Acs::constructors.UntypedConstr(new Variants(this));
            }

            public virtual GroupFormat dispose()
            {
                Err.ensure(resultOrNull != null);
                return resultOrNull;
            }
            // CONSTR API END

            public class Variants : Acs::constructors.VariantConstr
            {
                public Variants(Constr parent)
                {
                    this.parent = parent;
                }

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr parent = null;

                public virtual Acs::constructors.UntypedConstr typedVariantConstr(String variantName)
                {
                    // A variant may be picked only once per Constr.
                    Err.ensure(parent.chosen == -1);
                    if (variantName.Equals("group"))
                    {
                        parent.chosen = 1;
                        // The caller fills this SimpleConstr with the int through the returned
                        // UntypedConstr before calling done.
                        parent.groupConstr = Acs::constructors.SimpleConstr.create();
                        return new Acs::constructors.UntypedConstr(parent.groupConstr);
                    }
                    else
                        throw Err.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    Err.ensure(parent.chosen == -1);
                    if (variantName.Equals("none"))
                        parent.chosen = 0;

                    else
                        throw Err.err();
                }

                public virtual void done()
                {
                    // done may run only once per Constr.
                    Err.ensure(parent.resultOrNull == null);
                    switch (parent.chosen)
                    {
                        case 0:
                            parent.resultOrNull = createNone();
                            break;

                        case 1:
                            // Reads back the int stored in the group sub-builder.
                            parent.resultOrNull = createGroup(parent.groupConstr.dispose().asInt());
                            break;

                        default:
                            // Reached when done runs before any variant is picked, with chosen
                            // still -1.
                            throw Err.err();
                    }
                }
            }
        }

        // GROUP travers basic
        public class Traverser : Acs::traversers.VariantTraverser
        {
            public Traverser(GroupFormat owner)
            {
                this.owner = owner;
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private GroupFormat owner = null;

            public virtual Acs::traversers.SchemaTraverser tryGetValue()
            {
                if (owner.isNone())
                    return null;
                if (owner.isGroup())
                    return new Acs::traversers.SchemaTraverser(Types::SimpleVal.createInt(owner.asGroup()));

                else
                    throw Err.err();
            }

            public virtual String getVariantName()
            {
                if (owner.isNone())
                    return "none";
                if (owner.isGroup())
                    return "group";

                else
                    throw Err.err();
            }
        }
    }
}
