/*
 * Represents an immutable limit on how much data to fetch, with exactly one of three variants:
 * fetch everything, a row limit carrying an int, or an unknown variant. The variant is stored as a
 * small integer tag next to an optional boxed payload. The payload-less variants are shared
 * singletons, while each row limit is a new instance. Values are built field by field through
 * Constr and its VariantConstr adapter, which records the chosen variant and then produces the
 * result in done(). They are read back through TraverserAdapter, which reports the variant name
 * and payload.
 */
using genrap.fileformat.types.config;

using System;
using java.io;
using ocean.common;
using java.math;
using System.ComponentModel;
using java.util;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;

namespace genrap.fileformat.types.config {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataLimit
        :
        ImmObject
    {
    public static readonly Schema SCHEMA = new Schema(typeof(DataLimit));

    public const String TYPE_NAME = "DataLimit";

    private const int TYPE_HASH = 1622722065;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so this cache
    /// check stays valid.
    /// </summary>
    private int hash;

    /// <summary>
    /// createFetchAll returns this one shared instance instead of allocating a new one.
    /// </summary>
    private static readonly DataLimit
        CONST_FETCHALL = new DataLimit(0);


    private static readonly DataLimit
        CONST_UNKNOWNVARIANT = new DataLimit(2);


    /// <summary>
    /// Tag: 0 is fetchAll, 1 is rowLimit, 2 is unknownVariant. The is* tests, the constructor
    /// adapter's done() and the traverser all rely on these numbers.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload, which is null for the two payload-less variants and a boxed java.lang.Integer for
    /// rowLimit.
    /// </summary>
    private readonly Object value;

    private DataLimit(int variant)
        {
        hash = 0;
        this.variant = variant;
        value = null;
        }

    /// <summary>
    /// Rejects a null payload, so a non-null value only ever appears together with the rowLimit
    /// tag.
    /// </summary>
    private DataLimit(int variant, Object value)
        {
        hash = 0;
            
        SchemaException.ensure(value != null);
            
        this.variant = variant;
        this.value = value;
        }

    public static DataLimit createFetchAll()
        {
        return CONST_FETCHALL;
        }

    /// <summary>
    /// Allocates a new instance on every call, so two equal row limits must be compared with eq or
    /// Equals rather than by reference.
    /// </summary>
    public static DataLimit createRowLimit(int value)
        {
        return new DataLimit(1, (Object)new java.lang.Integer(value));
        }

    public static DataLimit createUnknownVariant()
        {
        return CONST_UNKNOWNVARIANT;
        }

    public virtual bool isFetchAll()
        {
        return variant == 0;
        }

    public virtual bool isRowLimit()
        {
        return variant == 1;
        }

    /// <summary>
    /// Precondition: the instance must be a rowLimit, otherwise the check fails before the cast to
    /// Integer is tried.
    /// </summary>
    public virtual int asRowLimit()
        {
        SchemaException.ensure(isRowLimit());
        return ((java.lang.Integer)value).intValue();
        }

    public virtual bool isUnknownVariant()
        {
        return variant == 2;
        }

    /// <summary>
    /// Does nothing for any of the three known tags and raises Err.errM for any other tag, so it
    /// acts only as a check that the variant is valid.
    /// </summary>
    public virtual void match()
        {
        if (isFetchAll())
            {
            return;
            }
        else if (isRowLimit())
            {
            return;
            }
        else if (isUnknownVariant())
            {
            return;
            }
        else
            {
            throw Err.errM(this);
            }
        }

    /// <summary>
    /// Works like match but also reads the rowLimit payload, so a row limit whose payload cannot be
    /// read as an Integer fails here.
    /// </summary>
    public virtual void matchUnpack()
        {
        if (isFetchAll())
            {
            return;
            }
        else if (isRowLimit())
            {
            asRowLimit();
            return;
            }
        else if (isUnknownVariant())
            {
            return;
            }
        else
            {
            throw Err.errM(this);
            }
        }

    /// <summary>
    /// For example, createRowLimit(5) prints "rowLimit(5)" and createFetchAll() prints "fetchAll".
    /// </summary>
    public override String ToString()
        {
        if (isFetchAll())
            {
            return "fetchAll";
            }
        else if (isRowLimit())
            {
            return new java.lang.StringBuffer().append("rowLimit(").append(asRowLimit()).append(")").ToString();
            }
        else if (isUnknownVariant())
            {
            return "unknownVariant";
            }
        else
            {
            throw SchemaException.err();
            }

        }

    public virtual bool eq(DataLimit obj)
        {
        if (obj == null)
            {
            return false;
            }

            
        if (this == obj)
            {
            return true;
            }

            
        // Two instances are equal when their tags match and their payloads are both null or equal
        // by Equals. Two separate rowLimit(5) instances are therefore equal.
        if (variant == obj.variant &&
                (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            {
            return true;
            }

        return false;
        }

    public override bool Equals(Object obj)
        {
        return obj is DataLimit && eq((DataLimit)obj);
        }

    /// <summary>
    /// The tag is first mixed by variant*(variant-79)+1601. fetchAll gives 0*(-79)+1601 = 1601,
    /// rowLimit gives 1*(-78)+1601 = 1523, and unknownVariant gives 2*(-77)+1601 = 1447. The
    /// payload hash, or the type constant when there is no payload, is then XORed in.
    /// </summary>
    public override int GetHashCode()
        {
        if (hash == 0)
            {
            int result = variant *
                (variant - 79)  +
                1601;

                
            if (value != null)
                {
                result ^= (value is String ? StringImpl.hashCode((String)value) :
                    ObjectImpl.hashCode(value));
                }
            else
                {
                result ^= 1622722065;
                }

            // A zero result is replaced by the type constant, because 0 is reserved to mean "not
            // computed".
            hash = result != 0 ? result : 1622722065;
            }

            
        return hash;
        }

    public virtual SchemaTraverser traverser()
        {
        return new SchemaTraverser(new TraverserAdapter(this));
        }

        
    /// <summary>
    /// Returns a new, empty builder; see Constr for the call order it expects.
    /// </summary>
    [JavaFlags(25)]
    public static Constr constructor()
        {
        return new Constr();
        }


    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
        {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
        }


    [JavaFlags(41)]
    public class Constr
            
        {
        /// <summary>
        /// Builder state: chosen stays -1 until one variant is picked. rowLimitConstr holds the
        /// nested int builder for rowLimit only, and resultOrNull is set by done().
        /// </summary>
        private SimpleConstr rowLimitConstr;

        private int chosen;

        private DataLimit resultOrNull;

        [JavaFlags(2)]
        public Constr()
            {
            rowLimitConstr = null;
            chosen = -1;
            resultOrNull = null;
            }

        /// <summary>
        /// Exposes this builder through the schema runtime's untyped interface; the adapter writes
        /// its choices back into this object.
        /// </summary>
        public virtual UntypedConstr asUntyped()
            {
            return new UntypedConstr(new ConstrAdapter(this));
            }
            
        /// <summary>
        /// May be called only after done() has produced a result, otherwise the check fails.
        /// </summary>
        public virtual DataLimit dispose()
            {
            SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
            }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
            {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
            }


        [JavaFlags(4227073)]
        public override String ToString()
            {
            return ObjectImpl.jloToString(this);
            }


        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class ConstrAdapter
                :
                VariantConstr
            {
            
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Constr owner;
                
            /// <summary>
            /// Handles variants that carry a value: only "rowLimit" is accepted. It returns a fresh
            /// nested builder that the caller must fill with an int before done().
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                // A variant may be chosen only once per builder.
                SchemaException.ensure(owner.chosen == -1);
                if (StringImpl.equals(variantName, "rowLimit"))
                    {
                    owner.chosen = 1;
                    owner.rowLimitConstr = SimpleConstr.create();
                    return new UntypedConstr(owner.rowLimitConstr);
                    }

                throw SchemaException.err();
                }


            /// <summary>
            /// Handles payload-less variants: "fetchAll" and "unknownVariant" are accepted. Any
            /// other name, including "rowLimit", raises an error.
            /// </summary>
            public virtual void untypedVariantConstr(String variantName)
                {
                SchemaException.ensure(owner.chosen == -1);
                if (StringImpl.equals(variantName, "fetchAll"))
                    {
                    owner.chosen = 0;
                    return;
                    }
                    
                if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                    owner.chosen = 2;
                    return;
                    }

                throw SchemaException.err();
                }

                
            /// <summary>
            /// Turns the recorded choice into a DataLimit. Because resultOrNull must still be null,
            /// a second call fails, and a call with no variant chosen (-1) falls into the default
            /// error branch.
            /// </summary>
            public virtual void done()
                {
                SchemaException.ensure(owner.resultOrNull == null);
                switch (owner.chosen)
                    {
                    case 0: owner.resultOrNull = createFetchAll(); break;
                    // Reads the int from the nested builder handed out by typedVariantConstr; this
                    // fails if that builder was never given a value.
                    case 1: owner.resultOrNull =
                            createRowLimit(owner.rowLimitConstr.dispose().asInt());
                        break;
                    
                    case 2: owner.resultOrNull = createUnknownVariant(); break;
                    
                    default: throw SchemaException.err();
                    }
                }

            public ConstrAdapter(Constr owner)
                {
                this.owner = owner;
                if (owner == null)
                    {
                    ObjectImpl.getClass(owner);
                    }
                }


            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
                {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
                }

                
            [JavaFlags(4227073)]
            public override String ToString()
                {
                return ObjectImpl.jloToString(this);
                }
            }
        }


    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class TraverserAdapter
            :
            VariantTraverser
        {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataLimit limit;
                
        /// <summary>
        /// Returns a traverser over the int payload for rowLimit and null for the payload-less
        /// variants, so callers can tell from null that there is nothing to visit.
        /// </summary>
        public virtual SchemaTraverser tryGetValue()
            {
            if (limit.isFetchAll())
                {
                return null;
                }
            else if (limit.isRowLimit())
                {
                return new SchemaTraverser(SimpleVal.createInt(limit.asRowLimit()));
                }
            else if (limit.isUnknownVariant())
                {
                return null;
                }
            else
                {
                throw SchemaException.err();
                }
            }

        /// <summary>
        /// Returns the same names that the constructor adapter accepts, so a traversed value can be
        /// rebuilt through Constr.
        /// </summary>
        public virtual String getVariantName()
            {
            if (limit.isFetchAll())
                {
                return "fetchAll";
                }
            else if (limit.isRowLimit())
                {
                return "rowLimit";
                }
            else if (limit.isUnknownVariant())
                {
                return "unknownVariant";
                }

            throw SchemaException.err();
            }

        public TraverserAdapter(DataLimit limit)
            {
            this.limit = limit;
            if (limit == null)
                {
                ObjectImpl.getClass(limit);
                }
            }


        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
            {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
            }
            
        [JavaFlags(4227073)]
        public override String ToString()
            {
            return ObjectImpl.jloToString(this);
            }
        }

    }
}
