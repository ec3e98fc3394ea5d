/*
 * Represents a two-valued choice, none or some, that carries no payload, stored as an int variant
 * and served from two shared instances. createNone and createSome return those instances, and
 * equality and hashing depend only on the variant. Constr builds a value by name through
 * VariantChoiceConstr: one untypedVariantConstr call, then done, then dispose.
 * VariantNameTraverser reports the variant name and no value.
 */
using System;
using genrap;
using genrap.fileformatold.types;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using java.lang;
using ocean.common;
namespace genrap.fileformatold.types.@base
{
    public partial class Shade : schema.runtime.datatypes.ImmObject
    {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Shade));
        
        public const string TYPE_NAME = "Shade";
        
        /// <summary>
        /// Mixed into every hash so that variants hash differently from a bare int.
        /// </summary>
        private const int TYPE_HASH = 79846925;
        
        /// <summary>
        /// Shared instances; every created Shade with the same variant is the same object.
        /// </summary>
        private static readonly Shade CONST_NONE = new Shade(0);
        
        private static readonly Shade CONST_SOME = new Shade(1);
        
        /// <summary>
        /// 0 means none and 1 means some.
        /// </summary>
        private readonly int variant;
        
        private Shade(int variant)
        {
            this.variant = variant;
        }

        public static Shade createNone()
        {
            return Shade.CONST_NONE;
        }
        
        public static Shade createSome()
        {
            return Shade.CONST_SOME;
        }
        
        /// <summary>
        /// Neither valid variant takes any action; any other variant value throws through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if(this.isNone())
            {
            }
            else if(this.isSome())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isNone()
        {
            return (this.variant == 0);
        }
        
        public virtual bool isSome()
        {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Uses the same names that the constructor accepts and the traverser reports.
        /// </summary>
        public override string ToString()
        {
            if(this.isNone())
            {
                return "none";
            }
            else if(this.isSome())
            {
                return "some";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Compares only the variant, so equal values compare equal even as separate objects.
        /// </summary>
        public virtual bool eq(Shade obj)
        {
            if((obj == null))
            {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is Shade) && this.eq(((Shade)(obj))));
        }
        
        /// <summary>
        /// + binds before ^, so none gives 1601 ^ TYPE_HASH and some gives (1 * -78 + 1601) = 1523
        /// ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            return ((this.variant * (this.variant - 79)) + 1601 ^ TYPE_HASH);
        }
        
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new Shade.VariantNameTraverser(this));
        }

        public static Shade.Constr constructor()
        {
            return new Shade.Constr();
        }

        public class Constr
        {

            /// <summary>
            /// -1 until a variant name has been accepted.
            /// </summary>
            private int chosen;

            private Shade resultOrNull;

            public Constr()
            {
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new Shade.Constr.VariantChoiceConstr(this));
            }

            /// <summary>
            /// Only valid after done has set the result.
            /// </summary>
            public virtual Shade dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            public class VariantChoiceConstr : VariantConstr
            {

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Shade.Constr owner;

                /// <summary>
                /// Always throws, because neither variant carries a value to construct.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Accepts a name only once, because chosen must still be -1; names must match
                /// exactly, and an unknown name throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (variantName.Equals("none"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (variantName.Equals("some"))
                    {
                        this.owner.chosen = 1;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Runs only once. If no name was chosen, chosen is still -1, reaches the default
                /// branch and throws.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch(this.owner.chosen)
                    {
                        case 0:
                        {
                            this.owner.resultOrNull = Shade.createNone();
                            break;
                        }

                        case 1:
                        {
                            this.owner.resultOrNull = Shade.createSome();
                            break;
                        }

                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public VariantChoiceConstr(Shade.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        
        public class VariantNameTraverser : VariantTraverser
        {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Shade shade;
            
            /// <summary>
            /// Always null, because no variant carries a value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }
            
            public virtual string getVariantName()
            {
                if(this.shade.isNone())
                {
                    return "none";
                }
                else if(this.shade.isSome())
                {
                    return "some";
                }
                else
                {
                    throw SchemaException.err();
                }
            }

            public VariantNameTraverser(Shade shade)
            {
                this.shade = shade;
            }
        }
    }
}
