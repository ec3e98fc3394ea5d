/*
 * Represents a tagged choice among three variants: normal and dynamic, each carrying a non-null
 * DictLabelKey, and unknownVariant, which carries nothing. The variant is an int tag (0, 1, 2) set
 * by the private constructors, which are reached through the create methods. The as accessors
 * check the tag before casting the stored value. The nested Constr builds a value in two steps:
 * its untyped VariantConstrImpl picks exactly one variant by name, then done turns that pick,
 * together with the finished DictLabelKey for the carrying variants, into an ActionName for
 * dispose. VariantTraverserImpl reports the same variant names, so what it walks can be fed back
 * through the constructor.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;
using genrap.lang;


namespace genrap
{
    namespace fileformat
    {
        namespace ui
        {
            public class ActionName : ImmObject
            {
                public const String TYPE_NAME = "ActionName";
                /// <summary>
                /// Mixed into the hash when there is no value, and used as the replacement when a
                /// computed hash comes out as zero.
                /// </summary>
                private const int TYPE_HASH = -449823231;
                public static readonly Schema SCHEMA = GeneratedSchema.SCHEMA.getSchemaForType(TYPE_NAME);
                /// <summary>
                /// Lazily filled cache for GetHashCode; zero means not yet computed.
                /// </summary>
                private int hash;

                /// <summary>
                /// Single shared instance returned for every unknownVariant request, since that
                /// variant has no value to tell copies apart.
                /// </summary>
                private static readonly ActionName CONST_UNKNOWNVARIANT = new ActionName(2);
                private readonly int variant;
                private readonly Object value;

                /// <summary>
                /// Used only for unknownVariant, which keeps a null value.
                /// </summary>
                private ActionName(int variant)
                {
                    this.hash = 0;
                    this.variant = variant;
                    this.value = null;
                }

                /// <summary>
                /// Used for the carrying variants; rejecting a null value here means that variants
                /// 0 and 1 always hold a DictLabelKey.
                /// </summary>
                private ActionName(int variant, Object value)
                {
                    this.hash = 0;
                    SchemaException.ensure(value != null);
                    this.variant = variant;
                    this.value = value;
                }

                public static ActionName createNormal(DictLabelKey value)
                {
                    return new ActionName(0, value);
                }

                public static ActionName createDynamic(DictLabelKey value)
                {
                    return new ActionName(1, value);
                }

                public static ActionName createUnknownVariant()
                {
                    return CONST_UNKNOWNVARIANT;
                }

                public /*virtual*/ bool isNormal()
                {
                    return variant == 0;
                }

                public /*virtual*/ DictLabelKey asNormal()
                {
                    SchemaException.ensure(isNormal());
                    return (DictLabelKey)value;
                }

                public /*virtual*/ bool isDynamic()
                {
                    return variant == 1;
                }

                public /*virtual*/ DictLabelKey asDynamic()
                {
                    SchemaException.ensure(isDynamic());
                    return (DictLabelKey)value;
                }

                public /*virtual*/ bool isUnknownVariant()
                {
                    return variant == 2;
                }

                /// <summary>
                /// Succeeds silently for any of the three variants and raises Err.errM only for a
                /// tag outside them.
                /// </summary>
                public /*virtual*/ void match()
                {
                    if (isNormal())
                    {
                    }
                    else
                    {
                        if (!isDynamic() && !isUnknownVariant())
                        {
                            throw Err.errM(this);
                        }
                    }
                }

                /// <summary>
                /// Runs the accessor of the current variant and discards its result, so the tag
                /// check and the cast in asNormal or asDynamic are applied.
                /// </summary>
                public /*virtual*/ void matchUnpack()
                {
                    if (isNormal())
                    {
                        asNormal();
                    }
                    else if (isDynamic())
                    {
                        asDynamic();
                    }
                    else
                    {
                        if (!isUnknownVariant())
                        {
                            throw Err.errM(this);
                        }
                    }
                }

                public  override String ToString()
                {
                    if (isNormal())
                    {
                        return new StringBuilder().Append("normal(").Append(asNormal()).Append(")").ToString();
                    }
                    if (isDynamic())
                    {
                        return new StringBuilder().Append("dynamic(").Append(asDynamic()).Append(")").ToString();
                    }
                    if (isUnknownVariant())
                    {
                        return "unknownVariant";
                    }
                    // Reached only if the tag is none of 0, 1 or 2.
                    throw SchemaException.err();
                }

                public /*virtual*/ bool eq(ActionName obj)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    // Matches on the same reference, or on the same tag with values that are both
                    // null or Equals each other; because the tag decides whether a value exists,
                    // unknownVariant values only match each other.
                    return this == obj || (variant == (obj.variant) && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
                }

                public  override bool Equals(Object obj)
                {
                    return obj is ActionName && eq((ActionName)obj);
                }

                /// <summary>
                /// Seeds the hash with variant*(variant-79)+1601, which gives 1601 for normal, 1523
                /// for dynamic and 1447 for unknownVariant, then XORs in the value's hash, or
                /// TYPE_HASH when there is no value. A zero result is replaced by TYPE_HASH, so the
                /// zero check still means "not computed" and the result is cached after the first
                /// call.
                /// </summary>
                public  override int GetHashCode()
                {
                    if (hash == 0)
                    {
                        var h = variant * (variant - 79) + 1601;
                        if (value != null)
                        {
                            h ^= (value is String ? ((String)value).GetHashCode() : value.GetHashCode());
                        }
                        else
                        {
                            h ^= TYPE_HASH;
                        }
                        this.hash = h != 0 ? h : TYPE_HASH;
                    }
                    return hash;
                }

                public /*virtual*/ SchemaTraverser traverser()
                {
                    return new SchemaTraverser(new VariantTraverserImpl(this));
                }

                public static Constr constructor()
                {
                    return new Constr();
                }

                public class Constr
                {
                    private DictLabelKey.Constr normalConstr = null;

                    private DictLabelKey.Constr dynamicConstr = null;

                    /// <summary>
                    /// Index of the chosen variant, -1 until typedVariantConstr or
                    /// untypedVariantConstr picks one.
                    /// </summary>
                    private int chosen = -1;

                    /// <summary>
                    /// Set once by done; dispose refuses to return anything before that.
                    /// </summary>
                    private ActionName resultOrNull = null;

                    public /*virtual*/ UntypedConstr asUntyped()
                    {
                        return new UntypedConstr(new VariantConstrImpl(this));
                    }

                    public /*virtual*/ ActionName dispose()
                    {
                        SchemaException.ensure(resultOrNull != null);
                        return resultOrNull;
                    }

                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    internal class VariantConstrImpl : VariantConstr
                    {
                        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                        private readonly ActionName.Constr owner;

                        /// <summary>
                        /// Accepts only the two carrying variants, creating and storing a
                        /// DictLabelKey constructor for the caller to fill; the ensure above makes
                        /// a second choice of any variant fail.
                        /// </summary>
                        public /*virtual*/ UntypedConstr typedVariantConstr(String variantName)
                        {
                            SchemaException.ensure(owner.chosen == -1);
                            if (variantName.Equals("normal"))
                            {
                                owner.chosen = 0;
                                owner.normalConstr = DictLabelKey.constructor();
                                return owner.normalConstr.asUntyped();
                            }
                            if (variantName.Equals("dynamic"))
                            {
                                owner.chosen = 1;
                                owner.dynamicConstr = DictLabelKey.constructor();
                                return owner.dynamicConstr.asUntyped();
                            }
                            throw SchemaException.err();
                        }

                        /// <summary>
                        /// Picks the only variant without a value, with no nested constructor; any
                        /// other name, including "normal" or "dynamic", fails.
                        /// </summary>
                        public /*virtual*/ void untypedVariantConstr(String variantName)
                        {
                            SchemaException.ensure(owner.chosen == -1);
                            if (variantName.Equals("unknownVariant"))
                            {
                                owner.chosen = 2;
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }

                        /// <summary>
                        /// Runs once: it builds the result from the chosen tag, disposing the
                        /// nested DictLabelKey constructor for normal or dynamic, and fails if no
                        /// variant was chosen (tag -1).
                        /// </summary>
                        public /*virtual*/ void done()
                        {
                            SchemaException.ensure(owner.resultOrNull == null);
                            switch (owner.chosen)
                            {
                                case 0:
                                    owner.resultOrNull = ActionName.createNormal(owner.normalConstr.dispose());
                                    break;
                                case 1:
                                    owner.resultOrNull = ActionName.createDynamic(owner.dynamicConstr.dispose());
                                    break;
                                case 2:
                                    owner.resultOrNull = ActionName.createUnknownVariant();
                                    break;
                                default:
                                    throw SchemaException.err();
                            }
                        }

                        public VariantConstrImpl(ActionName.Constr owner)
                        {
                            this.owner = owner;
                        }
                    }
                }

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                internal class VariantTraverserImpl : VariantTraverser
                {
                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    private readonly ActionName owner;

                    /// <summary>
                    /// Gives the traverser of the carried DictLabelKey, or null for unknownVariant
                    /// since that variant has no value.
                    /// </summary>
                    public /*virtual*/ SchemaTraverser tryGetValue()
                    {
                        if (owner.isNormal())
                        {
                            return owner.asNormal().traverser();
                        }
                        if (owner.isDynamic())
                        {
                            return owner.asDynamic().traverser();
                        }
                        if (owner.isUnknownVariant())
                        {
                            return null;
                        }
                        throw SchemaException.err();
                    }

                    /// <summary>
                    /// Returns the same names that typedVariantConstr and untypedVariantConstr
                    /// accept, so a traversed value can be rebuilt by name.
                    /// </summary>
                    public /*virtual*/ String getVariantName()
                    {
                        if (owner.isNormal())
                        {
                            return "normal";
                        }
                        if (owner.isDynamic())
                        {
                            return "dynamic";
                        }
                        if (owner.isUnknownVariant())
                        {
                            return "unknownVariant";
                        }
                        throw SchemaException.err();
                    }

                    public VariantTraverserImpl(ActionName owner)
                    {
                        this.owner = owner;
                    }
                }
            }
        }
    }
}
