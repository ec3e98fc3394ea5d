using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;

namespace genrap.fileformat.ui
{
    /// <summary>Generated typesafe-enum class.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UserQueriesAction : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(UserQueriesAction));
        public const string TYPE_NAME = "UserQueriesAction";

        /// <summary>
        /// TYPE_HASH is XORed into GetHashCode. Its value is not the one used by UFSAction.
        /// </summary>
        private const int TYPE_HASH = -1413487855;
        /// <summary>
        /// addUserQuery is 0 and unknownVariant is 1. The is-tests, the name table and the switch
        /// in done() must keep these numbers in step.
        /// </summary>
        private static readonly UserQueriesAction CONST_ADDUSERQUERY = new UserQueriesAction(0);

        private static readonly UserQueriesAction CONST_UNKNOWNVARIANT = new UserQueriesAction(1);

        private readonly int variant;

        /// <summary>
        /// The constructor is private, so these two constants are the only instances.
        /// </summary>
        private UserQueriesAction(int variant)
        {
            this.variant = variant;
        }

        /// <summary>static factory method for constructing 'addUserQuery' instances.</summary>
        public static UserQueriesAction createAddUserQuery()
        {
            return CONST_ADDUSERQUERY;
        }

        /// <summary>static factory method for constructing 'unknownVariant' instances.</summary>
        public static UserQueriesAction createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>Switch/case function.</summary>
        public virtual void match()
        {
            if (!isAddUserQuery() && !isUnknownVariant())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>Returns true if this object is an instance of 'addUserQuery'.</summary>
        public virtual bool isAddUserQuery()
        {
            int result;
            if (variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        /// <summary>Returns true if this object is an instance of 'unknownVariant'.</summary>
        public virtual bool isUnknownVariant()
        {
            return (variant == 1 ? 1 : 0) != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override string ToString()
        {
            if (isAddUserQuery())
            {
                return "addUserQuery";
            }
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public virtual bool eq(UserQueriesAction obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Equality depends only on the variant number.
            return (variant == obj.variant ? 1 : 0) != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override bool Equals(object obj)
        {
            int result;
            // The is-test also rejects null before the cast.
            if (!(obj is UserQueriesAction) || !eq((UserQueriesAction)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override int GetHashCode()
        {
            // The formula is the same as in UFSAction, ((variant * (variant - 79)) + 1601) ^
            // TYPE_HASH. addUserQuery (0) gives 1601 and unknownVariant (1) gives 1523 before the
            // XOR. The different TYPE_HASH separates these values from UFSAction's.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>A method to access the fields of this Type via reflection.</summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new UserQueriesAction.VariantReader(this));
        }

        [JavaFlags(25)]
        public static UserQueriesAction.Constr constructor()
        {
            return new UserQueriesAction.Constr();
        }

        /// <summary>Standard java.lang.Object method.</summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            private int chosen;
            private UserQueriesAction resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                chosen = -1;
                resultOrNull = null;
            }

            /// <summary>A method used for converting Constr objects to UntypedConstr objects.
            /// 
            /// <panel>You should never make direct us of this method. This method is only to be used
            /// if you wish to perform saves or update via an Untyped save.</panel></summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new UserQueriesAction.Constr.VariantSetter(this));
            }

            /// <summary>A method to disposes this Constr object and return its result.
            /// 
            /// <panel>You should never make direct use of this method. It should only ever be used
            /// by the generated code.</panel></summary>
            public virtual UserQueriesAction dispose()
            {
                int hasResult;
                if (resultOrNull == null)
                {
                    hasResult = 0;
                }
                else
                {
                    hasResult = 1;
                }
                schema.runtime.err.SchemaException.ensure(hasResult != 0);
                return resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantSetter : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private UserQueriesAction.Constr owner;

                /// <summary>This method is not supported. Don't try to call this method.</summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>This method is used by the generated code to set a variant.</summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure((owner.chosen == -1 ? 1 : 0) != 0);
                    if (StringImpl.equals(variantName, "addUserQuery"))
                    {
                        owner.chosen = 0;
                    }
                    else
                    {
                        if (StringImpl.equals(variantName, "unknownVariant"))
                        {
                            owner.chosen = 1;
                        }
                        else
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>This method tells the Constr object that we are done.</summary>
                public virtual void done()
                {
                    int isEmpty;
                    if (owner.resultOrNull != null)
                    {
                        isEmpty = 0;
                    }
                    else
                    {
                        isEmpty = 1;
                    }
                    schema.runtime.err.SchemaException.ensure(isEmpty != 0);
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = UserQueriesAction.createAddUserQuery();
                            break;
                        case 1:
                            owner.resultOrNull = UserQueriesAction.createUnknownVariant();
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public VariantSetter(UserQueriesAction.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                /// <summary>Standard java.lang.Object method.</summary>
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class VariantReader : VariantTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UserQueriesAction owner;

            /// <summary>This method is not supported. Don't try to call this method.</summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>This method returns the name of the specific variant represented by this
            /// traversal.</summary>
            public virtual string getVariantName()
            {
                if (owner.isAddUserQuery())
                {
                    return "addUserQuery";
                }
                if (owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantReader(UserQueriesAction owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            /// <summary>Standard java.lang.Object method.</summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
