/*
 * Models a closed set of seven named cases as immutable values. Each value holds only an integer
 * code from 0 to 6, and there is one shared instance per code. The create methods hand out those
 * shared instances, the is predicates and ToString read the code back, and equality and hashing
 * depend on the code alone. Constr builds a value by name: a caller gets an UntypedConstr from
 * asUntyped, names one case, calls done, then reads the result with dispose. VariantTraverserImpl
 * works the other way and exposes the case name through the SchemaTraverser returned by traverser.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;
namespace genrap.fileformat.ui
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OddlParamsAction : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(OddlParamsAction));
        public const System.String TYPE_NAME = "OddlParamsAction";
        /// <summary>
        /// GetHashCode mixes this into every hash; see that method for the arithmetic.
        /// </summary>
        private const int TYPE_HASH = -883854023;
        /// <summary>
        /// Each case exists as exactly one shared instance built here. The private constructor is
        /// only called with the codes 0 to 6 below, so every value handed out by this class holds
        /// one of those codes.
        /// </summary>
        private static readonly OddlParamsAction CONST_PROMPTALL = new OddlParamsAction(0);
        private static readonly OddlParamsAction CONST_REFRESHDATA = new OddlParamsAction(1);
        private static readonly OddlParamsAction CONST_FIRSTPARAM = new OddlParamsAction(2);
        private static readonly OddlParamsAction CONST_PREVPARAM = new OddlParamsAction(3);
        private static readonly OddlParamsAction CONST_NEXTPARAM = new OddlParamsAction(4);
        private static readonly OddlParamsAction CONST_LASTPARAM = new OddlParamsAction(5);
        private static readonly OddlParamsAction CONST_UNKNOWNVARIANT = new OddlParamsAction(6);
        /// <summary>
        /// Code from 0 to 6 that identifies the case; the is predicates, ToString, eq and
        /// GetHashCode all read only this field.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Private, so outside code cannot make values beyond the seven shared ones.
        /// </summary>
        private OddlParamsAction(int variant)
        {
            this.variant = variant;
        }
        /// <summary>
        /// Returns the shared instance rather than allocating, so repeated calls yield the same
        /// object; the other create methods below follow the same pattern.
        /// </summary>
        public static OddlParamsAction createPromptAll()
        {
            return CONST_PROMPTALL;
        }
        public static OddlParamsAction createRefreshData()
        {
            return CONST_REFRESHDATA;
        }
        public static OddlParamsAction createFirstParam()
        {
            return CONST_FIRSTPARAM;
        }
        public static OddlParamsAction createPrevParam()
        {
            return CONST_PREVPARAM;
        }
        public static OddlParamsAction createNextParam()
        {
            return CONST_NEXTPARAM;
        }
        public static OddlParamsAction createLastParam()
        {
            return CONST_LASTPARAM;
        }
        public static OddlParamsAction createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Works as an exhaustiveness check. It returns quietly when the value is any of the seven
        /// cases and throws the error from ocean.common.Err.errM only when no predicate holds,
        /// which the codes 0 to 6 set up here do not produce. A new case must be added to this
        /// chain as well.
        /// </summary>
        public virtual void match()
        {
            if (!this.isPromptAll())
            {
                if (!this.isRefreshData())
                {
                    if (!this.isFirstParam())
                    {
                        if (!this.isPrevParam())
                        {
                            if (!this.isNextParam())
                            {
                                if (!this.isLastParam())
                                {
                                    if (!this.isUnknownVariant())
                                    {
                                        throw ocean.common.Err.errM(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each predicate compares the code with a fixed number; these numbers must stay aligned
        /// with the constants above, ToString, and the switch in Constr.VariantConstrImpl.done.
        /// </summary>
        public virtual bool isPromptAll()
        {
            return this.variant == 0;
        }
        public virtual bool isRefreshData()
        {
            return this.variant == 1;
        }
        public virtual bool isFirstParam()
        {
            return this.variant == 2;
        }
        public virtual bool isPrevParam()
        {
            return this.variant == 3;
        }
        public virtual bool isNextParam()
        {
            return this.variant == 4;
        }
        public virtual bool isLastParam()
        {
            return this.variant == 5;
        }
        public virtual bool isUnknownVariant()
        {
            return this.variant == 6;
        }
        /// <summary>
        /// Returns the case name. The same seven strings appear in untypedVariantConstr and
        /// getVariantName, so feeding this result back into untypedVariantConstr rebuilds an equal
        /// value; for example code 3 yields prevParam, which untypedVariantConstr maps back to 3.
        /// </summary>
        public override System.String ToString()
        {
            if (this.isPromptAll())
            {
                return "promptAll";
            }
            if (this.isRefreshData())
            {
                return "refreshData";
            }
            if (this.isFirstParam())
            {
                return "firstParam";
            }
            if (this.isPrevParam())
            {
                return "prevParam";
            }
            if (this.isNextParam())
            {
                return "nextParam";
            }
            if (this.isLastParam())
            {
                return "lastParam";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            // Reached only for a code outside 0 to 6.
            throw SchemaException.err();
        }
        /// <summary>
        /// One-shot builder: it starts with chosen at -1 and no result, records a code when a name
        /// is given through VariantConstrImpl, creates the value on done, and returns it from
        /// dispose. The nested VariantConstrImpl writes its fields, so every adapter made by
        /// asUntyped shares this state.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Code picked by name, or -1 while no name has been given; done treats -1 as an error
            /// through its default branch.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done runs; dispose checks that it is set and done checks that it is
            /// still unset, which makes done a one-time step.
            /// </summary>
            private OddlParamsAction resultOrNull;
            [JavaFlags(2)]
            public Constr()
            {
                chosen = -1;
                resultOrNull = null;
            }
            /// <summary>
            /// Each call wraps this same builder, so names and results given through any returned
            /// UntypedConstr all land in these fields.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
            /// Valid only after done; it does not clear the result, and because the result is a
            /// shared instance, repeated calls return the same object.
            /// </summary>
            public virtual OddlParamsAction dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return this.resultOrNull;
            }
            /// <summary>
            /// Calls ObjectImpl.clone on this instance before returning the shallow copy from
            /// base.MemberwiseClone; the copy carries over chosen and resultOrNull as they stand.
            /// </summary>
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Adapter through which schema-runtime code drives the enclosing builder by case name;
            /// it holds no state beyond the builder it writes into.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class VariantConstrImpl: VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;
                /// <summary>
                /// No case of this type carries a payload, so asking for a typed sub-constructor
                /// always throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(System.String variantName)
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Maps a case name to its code and may be called once per builder, since chosen
                /// must still be -1. A name outside the seven reaches the throw; for example
                /// nextParam sets chosen to 4.
                /// </summary>
                public virtual void untypedVariantConstr(System.String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "promptAll"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (StringImpl.equals(variantName, "refreshData"))
                    {
                        this.owner.chosen = 1;
                    }
                    else if (StringImpl.equals(variantName, "firstParam"))
                    {
                        this.owner.chosen = 2;
                    }
                    else if (StringImpl.equals(variantName, "prevParam"))
                    {
                        this.owner.chosen = 3;
                    }
                    else if (StringImpl.equals(variantName, "nextParam"))
                    {
                        this.owner.chosen = 4;
                    }
                    else if (StringImpl.equals(variantName, "lastParam"))
                    {
                        this.owner.chosen = 5;
                    }
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 6;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Turns the recorded code into the shared instance. If no name was given, chosen
                /// is still -1 and the default branch throws; a second call fails the check that
                /// resultOrNull is still null.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createPromptAll();
                            break;
                        }
                        case 1:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createRefreshData();
                            break;
                        }
                        case 2:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createFirstParam();
                            break;
                        }
                        case 3:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createPrevParam();
                            break;
                        }
                        case 4:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createNextParam();
                            break;
                        }
                        case 5:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createLastParam();
                            break;
                        }
                        case 6:
                        {
                            this.owner.resultOrNull = OddlParamsAction.createUnknownVariant();
                            break;
                        }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Stores the builder whose fields this adapter updates.
                /// </summary>
                public VariantConstrImpl(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read-only view of one value for schema traversal, reporting its case name and no inner
        /// value.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private OddlParamsAction owner;
            /// <summary>
            /// Returns null because no case holds a nested value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }
            /// <summary>
            /// Must produce the same strings as ToString and untypedVariantConstr so that a
            /// traversed value can be rebuilt by name.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.owner.isPromptAll())
                {
                    return "promptAll";
                }
                if (this.owner.isRefreshData())
                {
                    return "refreshData";
                }
                if (this.owner.isFirstParam())
                {
                    return "firstParam";
                }
                if (this.owner.isPrevParam())
                {
                    return "prevParam";
                }
                if (this.owner.isNextParam())
                {
                    return "nextParam";
                }
                if (this.owner.isLastParam())
                {
                    return "lastParam";
                }
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }
            public VariantTraverserImpl(OddlParamsAction owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        /// <summary>
        /// Each call gives a fresh builder with no name chosen; a builder can name and finish only
        /// once, so one is needed per value built.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// The shallow copy keeps the same code, so Equals reports it equal to the shared instance
        /// even though it is a different object.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Compares codes only; null yields false rather than throwing.
        /// </summary>
        public virtual bool eq(OddlParamsAction obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.variant == obj.variant;
        }
        /// <summary>
        /// A null argument or any other type fails the is test and yields false; otherwise the
        /// check goes to eq.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (!(obj is OddlParamsAction))
            {
                return false;
            }
            return this.eq((OddlParamsAction)obj);
        }
        /// <summary>
        /// Depends only on the code, so equal values hash alike. Addition binds tighter than
        /// exclusive or, so the value is (variant * (variant - 79) + 1601) XOR TYPE_HASH; for code
        /// 1 the left side is 1 * -78 + 1601 = 1523, and for code 0 it is 1601.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
        /// <summary>
        /// Each call builds a new traverser over this value.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
    }
}
