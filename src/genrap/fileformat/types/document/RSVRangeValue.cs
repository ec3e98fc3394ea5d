/*
 * Holds an immutable three-way range setting: "auto", a "value" carrying a double, or
 * "unknownVariant". The variant field tells them apart (0, 1, 2), and only variant 1 keeps its
 * double, boxed, in value. The factory methods hand out shared instances for the two variants
 * without data and a fresh instance per call for values. The is/as accessors, ToString, equality
 * and the cached hash all branch on that same number. Constr builds an instance step by step for
 * the schema runtime, and RangeValueTraverser exposes an existing one by variant name and payload,
 * using the same three names that Constr accepts.
 */
using System;
using System.ComponentModel;
using vjp=com.ms.vjsharp.lang;
using sys=schema.runtime;
using Err=ocean.common.Err;

namespace genrap.fileformat.types.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVRangeValue : sys.datatypes.ImmObject
    {
        
        
        /// <summary>
        /// Schema descriptor built from this class's runtime type, created once when the static
        /// fields are set up.
        /// </summary>
        public static readonly sys.types.Schema SCHEMA = new sys.types.Schema(typeof(RSVRangeValue));
        
        
        public const String TYPE_NAME = "RSVRangeValue";
        /// <summary>
        /// Mixing constant for GetHashCode: xored into the hash of variants without data, and used
        /// in place of a computed zero.
        /// </summary>
        private const int TYPE_HASH = -209763767;
        
        
        /// <summary>
        /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instance returned by every createAuto call, so all auto values are one object and
        /// eq succeeds at its identity test.
        /// </summary>
        private static readonly RSVRangeValue CONST_AUTO = new RSVRangeValue(0);
        /// <summary>
        /// Shared instance returned by every createUnknownVariant call, so these values also
        /// compare equal by identity.
        /// </summary>
        private static readonly RSVRangeValue CONST_UNKNOWNVARIANT = new RSVRangeValue(2);
        /// <summary>
        /// Variant tag: 0 auto, 1 value, 2 unknownVariant; every branch in the class tests these
        /// three numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Boxed java.lang.Double for variant 1 and null for the other two; asValue casts it back.
        /// </summary>
        private readonly object value;
        
        
        /// <summary>
        /// Builds an instance without data; it is used only for the two shared constants.
        /// </summary>
        private RSVRangeValue(int variant)
        {
             
            hash = 0;
            this.variant = variant;
             
            value = null;
             
             
        }
        
        
        /// <summary>
        /// Builds an instance that carries data; the ensure rejects a null value, so the value
        /// variant made by createValue has its Double.
        /// </summary>
        private RSVRangeValue(int variant, object value)
        {
             
            hash = 0;
             
             
            sys.err.SchemaException.ensure(((value != null)?1:0) != 0);
             
            this.variant = variant;
            this.value = value;
             
             
        }
        
        
        public static RSVRangeValue createAuto()
        {
             
            return CONST_AUTO;
             
             
        }
        
        
        /// <summary>
        /// Allocates a new instance on each call, so two equal doubles give distinct objects, which
        /// eq still finds equal through the Double's Equals.
        /// </summary>
        public static RSVRangeValue createValue(double value)
        {
             
            return new RSVRangeValue(1, new java.lang.Double(value));
             
             
        }
        
        
        public static RSVRangeValue createUnknownVariant()
        {
             
            return CONST_UNKNOWNVARIANT;
             
             
        }
        
        
        public virtual bool isAuto()
        {
             
            return ((variant == 0)?1:0) != 0;
             
             
        }
        
        
        public virtual bool isValue()
        {
             
            return ((variant == 1)?1:0) != 0;
             
             
        }
        
        
        /// <summary>
        /// Unwraps the boxed double; the ensure stops the call for auto or unknownVariant before
        /// the cast reaches their null payload.
        /// </summary>
        public virtual double asValue()
        {
             
            sys.err.SchemaException.ensure(this.isValue());
             
            return ((java.lang.Double)value).doubleValue();
             
             
        }
        
        
        public virtual bool isUnknownVariant()
        {
             
            return ((variant == 2)?1:0) != 0;
             
             
        }
        
        
        /// <summary>
        /// Accepts any of the three known tags without doing anything, and raises the error from
        /// Err.errM for any other tag.
        /// </summary>
        public virtual void match()
        {
             
            if (this.isAuto())
            {
            }
             
            else
            {
                 
                if (this.isValue())
                {
                }
                 
                else
                {
                     
                    if (this.isUnknownVariant())
                    {
                    }
                     
                    else
                    {
                         
                        throw Err.errM(this);
                         
                    }
                     
                }
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Same test as match, but for variant 1 it also reads the payload through asValue, which
        /// applies asValue's own ensure.
        /// </summary>
        public virtual void matchUnpack()
        {
             
            if (this.isAuto())
            {
            }
             
            else
            {
                 
                if (this.isValue())
                {
                     
                    double value_ = this.asValue();
                     
                }
                 
                else
                {
                     
                    if (this.isUnknownVariant())
                    {
                    }
                     
                    else
                    {
                         
                        throw Err.errM(this);
                         
                    }
                     
                }
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Renders "auto", "value(&lt;number&gt;)" or "unknownVariant"; for example
        /// createValue(2.5) prints as value(2.5). A tag outside 0 to 2 throws.
        /// </summary>
        public override String ToString()
        {
             
            if (this.isAuto())
            {
                return "auto";
            }
             
             
            if (this.isValue())
            {
                 
                return new java.lang.StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
                 
            }
             
             
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
             
             
            throw sys.err.SchemaException.err();
             
             
        }
        
        
        /// <summary>
        /// Equality by tag, then by payload: null gives false and the same object gives true. With
        /// matching tags the boxed values are compared with Equals, and differing tags are never
        /// equal. Two instances without data and with the same tag are equal because both values
        /// are null.
        /// </summary>
        public virtual bool eq(RSVRangeValue obj)
        {
             
            if (obj == null)
            {
                return false;
            }
             
             
            if ((object)this == (object)obj)
            {
                return true;
            }
             
             
            if (this.variant == obj.variant)
            {
                 
                if (this.value == null)
                {
                     
                    return obj.value == null;
                     
                }
                 
                return obj.value != null && this.value.Equals(obj.value);
                 
            }
             
             
            return false;
             
             
        }
        
        
        /// <summary>
        /// Accepts only RSVRangeValue arguments and defers to eq; any other type, and null, gives
        /// false.
        /// </summary>
        public override bool Equals(Object obj)
        {
             
            if (obj is RSVRangeValue)
            {
                 
                RSVRangeValue o = ((RSVRangeValue)obj);
                 
                if (this.eq(o))
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
            else
            {
                 
                return false;
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Computes the hash once and caches it. The tag is spread by variant*(variant-79)+1601,
        /// giving 1601, 1523 and 1447 for tags 0, 1 and 2. With a payload, that base is xored with
        /// the payload's hash, and a string payload is hashed as a string; without one, it is xored
        /// with TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
             
            if (this.hash == 0)
            {
                 
                int result = variant * (variant - 79) + 1601;
                 
                if (value != null)
                {
                     
                    int result_ = result;
                     
                    object value_ = value;
                     
                    result = result_ ^ ((value_ is string)?vjp.StringImpl.hashCode((string)value_):vjp.ObjectImpl.hashCode(value_));
                     
                }
                 
                else
                {
                     
                    result ^= TYPE_HASH;
                     
                }
                 
                // A result of zero is replaced by TYPE_HASH, so the zero in hash keeps meaning not
                // yet computed.
                this.hash = ((result != 0)?result:TYPE_HASH);
                 
            }
             
             
            return this.hash;
             
             
        }
        
        
        /// <summary>
        /// Wraps a RangeValueTraverser over this instance for the schema runtime to walk.
        /// </summary>
        public virtual sys.accessors.traversers.SchemaTraverser traverser()
        {
             
            return new sys.accessors.traversers.SchemaTraverser(new RangeValueTraverser(this));
             
             
        }
        
        
        /// <summary>
        /// Returns a fresh builder each time; one builder yields at most one result.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
             
            return new Constr();
             
             
        }
        
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            vjp.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder driven by the schema runtime: asUntyped exposes it, the caller picks exactly one
        /// variant by name and calls done on the variant constructor, and then dispose returns the
        /// built value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Sub-constructor for the double payload, created only when the value variant is
            /// picked and read back in done.
            /// </summary>
            private sys.accessors.constructors.SimpleConstr valueConstr;
            /// <summary>
            /// Picked variant tag, or -1 while none is picked; both selection methods require -1,
            /// so a second pick fails.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Built result, null until done runs; done refuses to run once it is set.
            /// </summary>
            private RSVRangeValue resultOrNull;
            
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                 
                valueConstr = null;
                 
                chosen = -1;
                 
                resultOrNull = null;
                 
                 
            }
            
            
            /// <summary>
            /// Each call creates a new RangeValueVariantConstr, but all of them share this
            /// builder's state.
            /// </summary>
            public virtual sys.accessors.constructors.UntypedConstr asUntyped()
            {
                 
                return new sys.accessors.constructors.UntypedConstr(new RangeValueVariantConstr(this));
                 
                 
            }
            
            
            /// <summary>
            /// Fails until done has produced a result; repeated calls return the same object.
            /// </summary>
            public virtual RSVRangeValue dispose()
            {
                 
                sys.err.SchemaException.ensure(this.resultOrNull != null);
                 
                return this.resultOrNull;
                 
                 
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                vjp.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return vjp.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that the schema runtime calls to choose a variant and finish building; it
            /// writes straight into the owning Constr.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class RangeValueVariantConstr : sys.accessors.constructors.VariantConstr
            { 
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private RSVRangeValue.Constr owner;
                
                
                /// <summary>
                /// Handles variants that carry data: only "value" is accepted. It records tag 1 and
                /// returns a fresh double sub-constructor, which must be filled before done. Any
                /// other name throws.
                /// </summary>
                public virtual sys.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
                {
                     
                    sys.err.SchemaException.ensure(this.owner.chosen == (-1));
                     
                     
                    if (vjp.StringImpl.equals(variantName, "value"))
                    {
                         
                        this.owner.chosen = 1;
                         
                         
                        this.owner.valueConstr = sys.accessors.constructors.SimpleConstr.create();
                         
                        return new sys.accessors.constructors.UntypedConstr(owner.valueConstr);
                         
                    }
                     
                     
                    throw sys.err.SchemaException.err();
                     
                     
                }
                
                
                /// <summary>
                /// Handles variants without data: "auto" records tag 0 and "unknownVariant" tag 2.
                /// Any other name, "value" included, throws, since "value" is chosen through
                /// typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                     
                    sys.err.SchemaException.ensure(this.owner.chosen == (-1));
                     
                     
                    if (vjp.StringImpl.equals(variantName, "auto"))
                    {
                         
                        this.owner.chosen = 0;
                         
                    }
                     
                     
                    else
                    {
                         
                        if (vjp.StringImpl.equals(variantName, "unknownVariant"))
                        {
                             
                            this.owner.chosen = 2;
                             
                        }
                         
                         
                        else
                        {
                             
                            throw sys.err.SchemaException.err();
                             
                        }
                         
                    }
                     
                     
                }
                
                
                /// <summary>
                /// Turns the picked tag into the result: tags 0 and 2 reuse the shared constants,
                /// and tag 1 disposes the double sub-constructor and wraps its number. If no
                /// variant was picked, the tag is still -1 and the default branch throws.
                /// </summary>
                public virtual void done()
                {
                     
                    sys.err.SchemaException.ensure(this.owner.resultOrNull == null);
                     
                     
                    switch (this.owner.chosen)
                    {
                         
                        case 0:
                            
                            {
                                 
                                this.owner.resultOrNull = RSVRangeValue.createAuto();
                                 
                                break;
                                 
                            }
                        case 1:
                            
                            {
                                 
                                // The payload is read only here, so the double sub-constructor
                                // must be complete by the time done is called.
                                this.owner.resultOrNull = RSVRangeValue.createValue(owner.valueConstr.dispose().asDouble());
                                 
                                break;
                                 
                            }
                        case 2:
                            
                            {
                                 
                                this.owner.resultOrNull = RSVRangeValue.createUnknownVariant();
                                 
                                break;
                                 
                            }
                        default:
                            
                            {
                                 
                                throw sys.err.SchemaException.err();
                                 
                            }
                        
                    }
                     
                     
                }
                public RangeValueVariantConstr(RSVRangeValue.Constr owner)
                {
                    this.owner = owner;

                    if (owner == null)
                    {
                        vjp.ObjectImpl.getClass(owner); 
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone()
                {
                    vjp.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }


                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return vjp.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only view of an instance for the schema runtime's variant traversal: it reports the
        /// variant name and, for the value variant only, a traverser over the double.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class RangeValueTraverser : sys.accessors.traversers.VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSVRangeValue owner;
            
            
            /// <summary>
            /// Returns null for auto and unknownVariant, since they have no payload; for value it
            /// wraps the double as a schema SimpleVal. An unrecognised tag throws.
            /// </summary>
            public virtual sys.accessors.traversers.SchemaTraverser tryGetValue()
            {
                 
                if (this.owner.isAuto())
                {
                    return null;
                }
                 
                 
                if (this.owner.isValue())
                {
                    return new sys.accessors.traversers.SchemaTraverser(sys.accessors.types.SimpleVal.createDouble(owner.asValue()));
                }
                 
                 
                if (this.owner.isUnknownVariant())
                {
                    return null;
                }
                 
                 
                throw sys.err.SchemaException.err();
                 
                 
            }
            
            
            /// <summary>
            /// These names match the ones Constr's variant methods accept, so a name read here
            /// selects the same variant when building.
            /// </summary>
            public virtual String getVariantName()
            {
                 
                if (this.owner.isAuto())
                {
                    return "auto";
                }
                 
                 
                if (this.owner.isValue())
                {
                    return "value";
                }
                 
                 
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                 
                 
                throw sys.err.SchemaException.err();
                 
                 
            }
            public RangeValueTraverser(RSVRangeValue owner)
            {
                this.owner = owner;

                if (owner == null)
                {
                    vjp.ObjectImpl.getClass(owner); 
                }
            }


            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                vjp.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return vjp.ObjectImpl.jloToString(this);
            }
        }
    }
}
