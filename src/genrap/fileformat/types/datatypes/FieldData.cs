/*
 * Represents an immutable tagged union whose value is one of six cases: a string scalar, a
 * `DataValueArray` identifier, an `ArrData` array, or one of the payload-free cases null, error
 * and unknownVariant. A private integer tag picks the case and a single `Object` field holds the
 * payload. Values are built in two ways: by the static `create*` factories, or step by step
 * through `Constr`. With `Constr`, a caller picks a variant by name, fills in the nested
 * constructor for that payload, calls `done`, then calls `dispose`. `VariantTraverserImpl` goes
 * the other way and exposes the variant name and payload traverser of an existing value, using the
 * same names that `Constr` accepts.
 */
using System;
using genrap.fileformat.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;

namespace genrap.fileformat.types.datatypes
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    
    /// <summary>
    /// Each instance holds a fixed tag and payload, and no method changes them after construction;
    /// only the lazily cached hash field is written later.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldData : ImmObject
    {
        public const string TYPE_NAME = "FieldData";
        
        public static readonly Schema SCHEMA = new Schema(typeof(FieldData));
        
        /// <summary>
        /// Mixed into the hash of every payload-free variant, and used in place of any computed
        /// hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1026287708;
        
        /// <summary>
        /// Cached hash code; zero means "not yet computed", so `GetHashCode` never stores zero
        /// itself.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// The three payload-free variants are shared singletons, so their factories return the
        /// same instance on every call and `eq` matches them by reference.
        /// </summary>
        private static readonly FieldData CONST_NULL = new FieldData(3);
        
        private static readonly FieldData CONST_ERROR = new FieldData(4);
        
        private static readonly FieldData CONST_UNKNOWNVARIANT = new FieldData(5);
        
        private readonly int variant;
        
        /// <summary>
        /// Non-null exactly for tags 0 to 2, because only the two-argument constructor sets it and
        /// that constructor rejects null.
        /// </summary>
        private readonly Object value;
        
        private FieldData(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Payload-carrying variants must have a value; passing null makes `SchemaException.ensure`
        /// fail, so `createScalar(null)` does not produce a value.
        /// </summary>
        private FieldData(int variant, Object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static FieldData createScalar(String value)
        {
            return new FieldData(0, value);
        }
        
        public static FieldData createIdent(DataValueArray value)
        {
            return new FieldData(1, value);
        }
        
        public static FieldData createArr(ArrData value)
        {
            return new FieldData(2, value);
        }
        
        /// <summary>
        /// Returns the shared `CONST_NULL` instance rather than allocating a new one.
        /// </summary>
        public static FieldData createNull()
        {
            return CONST_NULL;
        }
        
        public static FieldData createError()
        {
            return CONST_ERROR;
        }
        
        public static FieldData createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }
        
        public virtual bool isScalar()
        {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails through `SchemaException.ensure` when called on any other variant, so callers
        /// should test `isScalar` first or use the traverser.
        /// </summary>
        public virtual String asScalar()
        {
            SchemaException.ensure(this.isScalar());
            return ((String)value);
        }
        
        public virtual bool isIdent()
        {
            return variant == 1;
        }
        
        public virtual DataValueArray asIdent()
        {
            SchemaException.ensure(this.isIdent());
            return ((DataValueArray)value);
        }
        
        public virtual bool isArr()
        {
            return variant == 2;
        }
        
        public virtual ArrData asArr()
        {
            SchemaException.ensure(this.isArr());
            return ((ArrData)value);
        }
        
        public virtual bool isNull()
        {
            return variant == 3;
        }
        
        public virtual bool isError()
        {
            return variant == 4;
        }
        
        public virtual bool isUnknownVariant()
        {
            return variant == 5;
        }
        
        /// <summary>
        /// Returns normally for any of the six known tags and throws `Err.errM(this)` otherwise; it
        /// reads no payload.
        /// </summary>
        public virtual void  match()
        {
            if (this.isScalar())
                return ;
            if (this.isIdent())
                return ;
            if (this.isArr())
                return ;
            if (this.isNull())
                return ;
            if (this.isError())
                return ;
            if (this.isUnknownVariant())
                return ;
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Like `match`, but for payload-carrying variants it also calls the matching accessor,
        /// which re-checks the tag and casts the stored value to its payload type.
        /// </summary>
        public virtual void  matchUnpack()
        {
            if (this.isScalar())
            {
                this.asScalar();
                return ;
            }
            if (this.isIdent())
            {
                this.asIdent();
                return ;
            }
            if (this.isArr())
            {
                this.asArr();
                return ;
            }
            if (this.isNull())
                return ;
            if (this.isError())
                return ;
            if (this.isUnknownVariant())
                return ;
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Produces forms such as "scalar(abc)" for a scalar holding "abc"; ident and arr output
        /// embeds the payload's own `ToString`, and payload-free variants print their bare names.
        /// </summary>
        public override String ToString()
        {
            if (this.isScalar())
                return new System.Text.StringBuilder("scalar(").Append(this.asScalar()).Append(")").ToString();
            if (this.isIdent())
                return new System.Text.StringBuilder("ident(").Append(this.asIdent()).Append(")").ToString();
            if (this.isArr())
                return new System.Text.StringBuilder("arr(").Append(this.asArr()).Append(")").ToString();
            if (this.isNull())
                return "null";
            if (this.isError())
                return "error";
            if (this.isUnknownVariant())
                return "unknownVariant";
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Two values are equal when their tags match and their payloads are both null or equal by
        /// `Equals`; a scalar "a" and an ident are never equal even if their payloads print alike.
        /// </summary>
        public virtual bool eq(FieldData obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.variant == obj.variant)
            {
                bool sameValue;
                if (this.value == null)
                {
                    sameValue = obj.value == null;
                }
                else
                {
                    sameValue = obj.value != null && this.value.Equals(obj.value);
                }
                if (sameValue)
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// Non-`FieldData` arguments, including null, give false before `eq` is reached.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is FieldData && this.eq(((FieldData)obj));
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the tag alone: tag 0 gives 0*(-79)+1601 = 1601, and tag 3
                // gives 3*(-76)+1601 = 1373.
                int result = this.variant * (this.variant - 79) + 1601;
                // Scalar payloads go through `StringImpl.hashCode` and other payloads through
                // `ObjectImpl.hashCode`, so equal payloads under `eq` also produce equal hashes.
                if (this.value != null)
                    result = result ^ (!(this.value is String)?ObjectImpl.hashCode(this.value):StringImpl.hashCode(((String)this.value)));
                else
                    result = result ^ TYPE_HASH;
                // A zero result is replaced by `TYPE_HASH` so the cache is marked filled and not
                // recomputed on every call.
                this.hash = result != 0?result:TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Each call wraps a new `VariantTraverserImpl` over this instance; nothing is copied.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldData.VariantTraverserImpl(this));
        }

        /// <summary>
        /// Returns a fresh, empty builder; each `Constr` builds at most one value.
        /// </summary>
        [JavaFlags(25)]
        public static FieldData.Constr constructor()
        {
            return new FieldData.Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        
        /// <summary>
        /// Mutable builder state: `chosen` records the picked tag, one of the three nested
        /// constructors is set for a payload-carrying tag, and `resultOrNull` holds the finished
        /// value after `done`.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private schema.runtime.accessors.constructors.SimpleConstr scalarConstr = null;

            
            private DataValueArray.Constr identConstr = null;

            
            private ArrData.Constr arrConstr = null;

            
            /// <summary>
            /// -1 means no variant chosen yet; both selection methods require this value, so a
            /// variant can be picked only once per builder.
            /// </summary>
            private int chosen = - 1;

            
            /// <summary>
            /// Set once by `done`; `dispose` fails while it is still null.
            /// </summary>
            private FieldData resultOrNull = null;

            
            [JavaFlags(2)]
            public Constr()
            {
            }
            
            /// <summary>
            /// Every call creates a new `VariantConstrImpl`, but all of them write into this same
            /// builder's fields.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldData.Constr.VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Must come after `VariantConstrImpl.done`; calling it earlier fails the ensure check,
            /// and calling it repeatedly returns the same instance.
            /// </summary>
            public virtual FieldData dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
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

            //
            // Nested Classes
            //
            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private FieldData.Constr owner;
                
                /// <summary>
                /// Handles the three payload-carrying variants. It records the tag, creates the
                /// matching nested constructor and returns it untyped so the caller can fill it
                /// before calling `done`. Any other name, including "null", throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == - 1);
                    if (StringImpl.equals(variantName, "scalar"))
                    {
                        this.owner.chosen = 0;
                        this.owner.scalarConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new UntypedConstr(this.owner.scalarConstr);
                    }
                    if (StringImpl.equals(variantName, "ident"))
                    {
                        this.owner.chosen = 1;
                        this.owner.identConstr = DataValueArray.constructor();
                        return this.owner.identConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "arr"))
                    {
                        this.owner.chosen = 2;
                        this.owner.arrConstr = ArrData.constructor();
                        return this.owner.arrConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Handles the three payload-free variants by recording the tag only; names of
                /// payload-carrying variants are rejected here and must go through
                /// `typedVariantConstr`.
                /// </summary>
                public virtual void  untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == - 1);
                    if (StringImpl.equals(variantName, "null"))
                    {
                        this.owner.chosen = 3;
                        return ;
                    }
                    if (StringImpl.equals(variantName, "error"))
                    {
                        this.owner.chosen = 4;
                        return ;
                    }
                    if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 5;
                        return ;
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Builds the final value from the chosen tag and the filled nested constructor;
                /// calling it a second time fails the check on `resultOrNull`.
                /// </summary>
                public virtual void  done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        
                        case 0: 
                            // The nested `SimpleConstr` must have been given a string, because its
                            // result is read with `asString`.
                            this.owner.resultOrNull = FieldData.createScalar(this.owner.scalarConstr.dispose().asString());
                            break;
                        
                        case 1: 
                            this.owner.resultOrNull = FieldData.createIdent(this.owner.identConstr.dispose());
                            break;
                        
                        case 2: 
                            this.owner.resultOrNull = FieldData.createArr(this.owner.arrConstr.dispose());
                            break;
                        
                        case 3: 
                            this.owner.resultOrNull = FieldData.createNull();
                            break;
                        
                        case 4: 
                            this.owner.resultOrNull = FieldData.createError();
                            break;
                        
                        case 5: 
                            this.owner.resultOrNull = FieldData.createUnknownVariant();
                            break;
                        
                        // Reached when no variant was selected before `done`, since `chosen` is
                        // still -1.
                        default: 
                            throw SchemaException.err();
                        
                    }
                }

                public VariantConstrImpl(Constr owner)
                {
                    this.owner = owner;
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

        
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private FieldData owner;
            
            /// <summary>
            /// Returns a traverser over the payload for scalar, ident and arr, wrapping the scalar
            /// string as a `SimpleVal`. Returns null for the three payload-free variants, so
            /// callers must check for null.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.owner.isScalar())
                {
                    return new SchemaTraverser(SimpleVal.createString(this.owner.asScalar()));
                }
                if (this.owner.isIdent())
                {
                    return this.owner.asIdent().traverser();
                }
                if (this.owner.isArr())
                {
                    return this.owner.asArr().traverser();
                }
                if (this.owner.isNull())
                {
                    return null;
                }
                if (this.owner.isError())
                {
                    return null;
                }
                if (this.owner.isUnknownVariant())
                {
                    return null;
                }
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Returns the same names that `Constr.VariantConstrImpl` accepts, so a value can be
            /// rebuilt by passing this name back to the matching selection method.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.owner.isScalar())
                {
                    return "scalar";
                }
                if (this.owner.isIdent())
                {
                    return "ident";
                }
                if (this.owner.isArr())
                {
                    return "arr";
                }
                if (this.owner.isNull())
                {
                    return "null";
                }
                if (this.owner.isError())
                {
                    return "error";
                }
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(FieldData owner)
            {
                this.owner = owner;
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
}
