/*
 * Models a two-case immutable value whose only state is an integer code, 0 or 1, with one shared
 * instance per code. The create methods return those instances, the is predicates and ToString
 * read the code, and eq, Equals and GetHashCode depend on it alone. Constr builds a value from a
 * case name in the order asUntyped, untypedVariantConstr, done, dispose. VariantTraverserImpl
 * reports the case name through the SchemaTraverser returned by traverser.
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
    public class PrivilegesAction : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(PrivilegesAction));
        public const System.String TYPE_NAME = "PrivilegesAction";
        /// <summary>
        /// GetHashCode combines this with the code.
        /// </summary>
        private const int TYPE_HASH = 1247386840;
        /// <summary>
        /// The private constructor is only called here, with codes 0 and 1, so these two objects
        /// are the only instances the class creates apart from copies made by MemberwiseClone.
        /// </summary>
        private static readonly PrivilegesAction CONST_SHOWPRIVILEGESDIALOG = new PrivilegesAction(0);
        private static readonly PrivilegesAction CONST_UNKNOWNVARIANT = new PrivilegesAction(1);
        /// <summary>
        /// Either 0 or 1; every predicate, the name lookups and equality read only this field.
        /// </summary>
        private readonly int variant;
        private PrivilegesAction(int variant)
        {
            this.variant = variant;
        }
        /// <summary>
        /// Returns the shared object, so two calls yield the same reference.
        /// </summary>
        public static PrivilegesAction createShowPrivilegesDialog()
        {
            return CONST_SHOWPRIVILEGESDIALOG;
        }
        public static PrivilegesAction createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        /// <summary>
        /// Returns when the value is either case and throws the error from ocean.common.Err.errM
        /// otherwise; a third case would need a branch here.
        /// </summary>
        public virtual void match()
        {
            if (!this.isShowPrivilegesDialog())
            {
                if (!this.isUnknownVariant())
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        /// <summary>
        /// The numbers tested by the predicates must match the constants above and the switch in
        /// done.
        /// </summary>
        public virtual bool isShowPrivilegesDialog()
        {
            return this.variant == 0;
        }
        public virtual bool isUnknownVariant()
        {
            return this.variant == 1;
        }
        /// <summary>
        /// These names are the same strings accepted by untypedVariantConstr and returned by
        /// getVariantName, so a name produced here rebuilds an equal value; code 1 gives
        /// unknownVariant, which maps back to 1.
        /// </summary>
        public override System.String ToString()
        {
            if (this.isShowPrivilegesDialog())
            {
                return "showPrivilegesDialog";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Single-use builder whose chosen code starts at -1 and whose result starts null; the
        /// nested adapter writes both fields.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// -1 means no case has been named yet.
            /// </summary>
            private int chosen;
            private PrivilegesAction resultOrNull;
            [JavaFlags(2)]
            public Constr()
            {
                chosen = -1;
                resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            /// <summary>
            /// Valid only after done has set the result; it does not clear it, so later calls
            /// return the same instance.
            /// </summary>
            public virtual PrivilegesAction dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return this.resultOrNull;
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
            /// <summary>
            /// Adapter that lets schema-runtime code name a case on the enclosing builder and then
            /// finish it.
            /// </summary>
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl: VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;
                /// <summary>
                /// Neither case carries a value, so a typed sub-constructor is never available and
                /// the call always throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(System.String variantName)
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Allowed once per builder because chosen must still be -1; showPrivilegesDialog
                /// sets 0, unknownVariant sets 1, and any other name throws.
                /// </summary>
                public virtual void untypedVariantConstr(System.String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "showPrivilegesDialog"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 1;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Requires that no result exists yet; a builder that was never given a name still
                /// holds -1 and ends in the default branch.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                        {
                            this.owner.resultOrNull = PrivilegesAction.createShowPrivilegesDialog();
                            break;
                        }
                        case 1:
                        {
                            this.owner.resultOrNull = PrivilegesAction.createUnknownVariant();
                            break;
                        }
                        default:
                            throw SchemaException.err();
                    }
                }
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
        /// Read-only traversal view that exposes the case name and no nested value.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private PrivilegesAction owner;
            /// <summary>
            /// Returns null since neither case holds anything to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }
            /// <summary>
            /// Must return the same strings as ToString and untypedVariantConstr so a traversed
            /// value can be rebuilt by name.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.owner.isShowPrivilegesDialog())
                {
                    return "showPrivilegesDialog";
                }
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }
            public VariantTraverserImpl(PrivilegesAction owner)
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
        /// <summary>
        /// Returns a new builder on each call; one is needed per value built because its name and
        /// result can be set only once.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// The shallow copy keeps the same code, so Equals reports it equal to the shared instance
        /// although it is a distinct object.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Compares codes only, returning false for null.
        /// </summary>
        public virtual bool eq(PrivilegesAction obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.variant == obj.variant;
        }
        /// <summary>
        /// Arguments that are not a PrivilegesAction, including null, give false before eq is
        /// reached.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (!(obj is PrivilegesAction))
            {
                return false;
            }
            return this.eq((PrivilegesAction)obj);
        }
        /// <summary>
        /// Depends only on the code, so equal values hash alike; with addition binding before
        /// exclusive or, code 0 gives 1601 XOR TYPE_HASH and code 1 gives 1523 XOR TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
        /// <summary>
        /// Returns a new traverser on each call, wrapping this value.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
    }
}
