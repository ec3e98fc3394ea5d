/*
 * Represents one XPath step as an immutable tagged value with three variants: thisStep (variant 0)
 * with no payload, nameTest (variant 1) carrying an XPathNameTest, and unknownVariant (variant 2)
 * with no payload. Steps come from the static factories, which reuse shared instances for the two
 * payload-less variants and allocate a new object only for nameTest. The nested Constr and
 * VariantBuilder build a step through the schema runtime's untyped constructor protocol: pick a
 * variant, fill any payload, call done, then dispose. StepTraverser exposes an existing step to
 * the runtime's traversal API, and it reports the same variant names that the builder accepts.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;

namespace genrap.fileformat.types.xml
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XPathStep : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathStep));
        public const String TYPE_NAME = "XPathStep";
        private const int TYPE_HASH = 1156829449;
        /// <summary>
        /// Lazily computed hash, where 0 means not yet computed; this is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
      
        /// <summary>
        /// Shared instance returned by every createThisStep call, so all thisStep values are the
        /// same object and eq's reference check handles them at once.
        /// </summary>
        private static readonly XPathStep CONST_THISSTEP = new XPathStep(0);

        private static readonly XPathStep CONST_UNKNOWNVARIANT = new XPathStep(2);

        /// <summary>
        /// Variant tag: 0 is thisStep, 1 is nameTest and 2 is unknownVariant. Only the private
        /// constructors set it, and the factories and shared instances pass only these three
        /// values.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Holds an XPathNameTest for variant 1 and stays null for the other two variants.
        /// </summary>
        private readonly Object value;

        private XPathStep(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private XPathStep(int variant, Object value)
        {
            hash = 0;
            // A variant with a payload must carry a value, so a null payload fails here at
            // construction rather than later in asNameTest or in hashing.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static XPathStep createThisStep()
        {
            return CONST_THISSTEP;
        }

        /// <summary>
        /// Unlike the payload-less factories, this allocates a new step on each call, and a null
        /// name test is rejected by the two-argument constructor.
        /// </summary>
        public static XPathStep createNameTest(XPathNameTest value)
        {
            return new XPathStep(1, (Object)value);
        }
    
        public static XPathStep createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        public virtual bool isThisStep()
        {
            return variant == 0;
        }

        public virtual bool isNameTest()
        {
            return variant == 1;
        }

        public virtual XPathNameTest asNameTest()
        {
            // Guards the cast, so calling this on a thisStep or unknownVariant step raises a
            // SchemaException instead of returning null.
            SchemaException.ensure(isNameTest());
            return (XPathNameTest)value;
        }

        public virtual bool isUnknownVariant()
        {
            return variant == 2;
        }

        /// <summary>
        /// Checks that the step is one of the known variants without reading its payload; the throw
        /// is reached only for a variant outside 0..2.
        /// </summary>
        public virtual void match()
        {
            if (isThisStep())
            {
                return;
            }

            if (!isNameTest() && !isUnknownVariant())
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isThisStep())
            {
                return;
            }

            if (isNameTest())
            {
                // Called only for its checks: asNameTest verifies the tag and casts the payload,
                // so a payload of the wrong type fails here.
                asNameTest();
                return;
            }
            
            if (!isUnknownVariant())
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (isThisStep())
            {
                return "thisStep";
            }
           
            if (isNameTest())
            {
                // Wraps the name test's own string form, so a name test that prints as foo gives
                // nameTest(foo).
                return new java.lang.StringBuffer().append("nameTest(").append((Object)asNameTest()).append(")")
                    .ToString();
            }
           
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            
            throw SchemaException.err();
        }

        public virtual bool eq(XPathStep obj)
        {
            if (obj == null)
            {
                return false;
            }
           
            if (this == obj)
            {
                return true;
            }

            // Requires the same variant and equal payloads. The value is null for both
            // payload-less variants, so two thisStep steps compare equal, while nameTest steps
            // compare their XPathNameTest objects with Equals.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is XPathStep && eq((XPathStep)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seeds the hash from the variant: 0 gives 1601, 1 gives 1523 and 2 gives 1447, so
                // the payload-less variants still hash differently.
                int val = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // String payloads use StringImpl.hashCode and other payloads use
                    // ObjectImpl.hashCode; the factories here only ever store an XPathNameTest.
                    val ^= (value is String)
                        ? StringImpl.hashCode((String)value)
                        : ObjectImpl.hashCode(value);
                }
                else
                {
                    // With no payload, the type constant is mixed in, so thisStep hashes to 1601
                    // XOR TYPE_HASH.
                    val ^= TYPE_HASH;
                }

                // A zero result is replaced so that the cache check above does not recompute on
                // every call.
                hash = (val != 0) ? val : TYPE_HASH;
            }
          
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            // Wraps a StepTraverser, which reports the variant name and, for nameTest, hands over
            // the name test's own traverser.
            return new SchemaTraverser(new StepTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual
            Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // Constr
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Nested constructor for the name test payload; it is set only when nameTest is chosen
            /// and is disposed in done.
            /// </summary>
            private XPathNameTest.Constr nameTestConstr;

            /// <summary>
            /// Chosen variant tag, which stays -1 until typedVariantConstr or untypedVariantConstr
            /// picks one; it uses the same numbering as XPathStep.variant.
            /// </summary>
            private int chosen;

            /// <summary>
            /// The built step, set by done; dispose fails while this is still null.
            /// </summary>
            private XPathStep resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                nameTestConstr = null;
               
                chosen = -1;
               
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                // Each call creates a new builder, but every builder writes into this Constr's
                // fields.
                return new UntypedConstr(new VariantBuilder(this));
            }

            /// <summary>
            /// Must follow done, because calling it earlier fails the ensure.
            /// </summary>
            public virtual XPathStep dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            // Constr.VariantBuilder
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantBuilder : VariantConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(
                    System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;

                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    // A variant may be chosen only once, so a second choice through either method
                    // fails here.
                    SchemaException.ensure(owner.chosen == -1);

                    if (StringImpl.equals(variantName, "nameTest"))
                    {
                        owner.chosen = 1;
                        // The caller fills the payload through the returned untyped constructor
                        // before calling done, which disposes it.
                        owner.nameTestConstr = XPathNameTest.constructor();
                        return owner.nameTestConstr.asUntyped();
                    }

                    // Only nameTest carries a payload, so thisStep, unknownVariant or any other
                    // name passed here raises a SchemaException.
                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);

                    if (StringImpl.equals(variantName, "thisStep"))
                    {
                        owner.chosen = 0;
                        return;
                    }

                    if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 2;
                        return;
                    }

                    // nameTest is rejected here because it needs the payload constructor that only
                    // typedVariantConstr provides.
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    // done runs once only: a second call finds resultOrNull already set and fails.
                    SchemaException.ensure(owner.resultOrNull == null);
                   
                    // If chosen is still -1, no variant was picked, and control falls out of the
                    // switch to the error below.
                    switch (owner.chosen)
                    {
                        case 0:
                            // Reuses the shared instance instead of allocating a new one.
                            owner.resultOrNull = createThisStep();
                            return;
                        
                        case 1:
                            // Finishes the payload constructor and wraps its result in a new step.
                            owner.resultOrNull = createNameTest(owner.nameTestConstr.dispose());
                            return;
                        
                        case 2:
                            owner.resultOrNull = createUnknownVariant();
                            return;
                    }

                    throw SchemaException.err();
                }

                public VariantBuilder(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual
                    Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        // XPathStep.StepTraverser
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class StepTraverser : VariantTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private XPathStep step;

            /// <summary>
            /// Returns the payload's traverser for nameTest and null for the two variants that have
            /// no payload.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (step.isThisStep())
                {
                    return null;
                }

                if (step.isNameTest())
                {
                    return step.asNameTest().traverser();
                }

                if (step.isUnknownVariant())
                {
                    return null;
                }

                throw SchemaException.err();
            }

            /// <summary>
            /// Returns the same names that VariantBuilder accepts, so a traversal can drive
            /// rebuilding a step by name.
            /// </summary>
            public virtual String getVariantName()
            {
                if (step.isThisStep())
                {
                    return "thisStep";
                }

                if (step.isNameTest())
                {
                    return "nameTest";
                }

                if (step.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                
                throw SchemaException.err();
            }

            public StepTraverser(XPathStep step)
            {
                this.step = step;
                if (step == null)
                {
                    ObjectImpl.getClass(step);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        } 
    }
}
