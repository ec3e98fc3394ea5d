/*
 * Models a closed set of digit styles as immutable values and links them to the schema runtime in
 * both directions. The create methods hand out four static instances, and the one variant number
 * each holds drives every test, name, equality and hash. Reading goes through Constr: a schema
 * reader takes an adapter from asUntyped, names one variant with untypedVariantConstr, calls done
 * to store the matching constant, and then takes it with dispose. Writing goes through traverser,
 * whose VariantTraverserImpl reports the variant name and never a nested value.
 */
namespace genrap.fileformat.types.document;

using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

/// <summary>
/// Immutable enumeration of digit styles: 0 european, 1 arabicIndic, 2 easternArabicIndic, 3
/// unknownVariant. Every value is one of four shared constants and carries no payload.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NumberFormat : ImmObject
{
    /// <summary>
    /// Schema object for this type, created once during static initialisation.
    /// </summary>
    public static readonly Schema SCHEMA = new Schema(typeof(NumberFormat));
    public const string TYPE_NAME = "NumberFormat";
    /// <summary>
    /// GetHashCode repeats this number as a literal instead of reading the constant, so editing one
    /// does not change the other.
    /// </summary>
    private const int TYPE_HASH = 843036864;
    /// <summary>
    /// The four shared instances, numbered 0 to 3 in the same order that the is methods, ToString,
    /// done and getVariantName test them.
    /// </summary>
    private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);
    private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);
    private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);
    private static readonly NumberFormat CONST_UNKNOWNVARIANT = new NumberFormat(3);
    /// <summary>
    /// The only instance state. It is set once by the private constructor and read by every is
    /// method, so all behaviour follows from this number.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private, so outside code gets values only through the create methods. The constructor does
    /// no range check; only the four constants above call it.
    /// </summary>
    private NumberFormat(int variant)
    {
        this.variant = variant;
    }

    /// <summary>
    /// Returns the shared constant rather than allocating, so repeated calls give the same object.
    /// The other create methods work the same way.
    /// </summary>
    public static NumberFormat createEuropean()
    {
        return NumberFormat.CONST_EUROPEAN;
    }

    public static NumberFormat createArabicIndic()
    {
        return NumberFormat.CONST_ARABICINDIC;
    }

    public static NumberFormat createEasternArabicIndic()
    {
        return NumberFormat.CONST_EASTERNARABICINDIC;
    }

    public static NumberFormat createUnknownVariant()
    {
        return NumberFormat.CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Throws only for a variant number outside 0–3.
    /// </summary>
    public virtual void match()
    {
        if (this.isEuropean())
        {
        }
        else if (this.isArabicIndic())
        {
        }
        else if (this.isEasternArabicIndic())
        {
        }
        else
        {
            // Err.errM receives this instance, whereas ToString and the traverser throw
            // SchemaException.err with no argument.
            if (!this.isUnknownVariant())
                throw Err.errM((object)this);
        }
    }

    /// <summary>
    /// Each is method compares against a fixed number. These numbers must stay in step with the
    /// constants, the switch in done and the names in untypedVariantConstr, or a name would map to
    /// the wrong value.
    /// </summary>
    public virtual bool isEuropean()
    {
        return this.variant == 0;
    }

    public virtual bool isArabicIndic()
    {
        return this.variant == 1;
    }

    public virtual bool isEasternArabicIndic()
    {
        return this.variant == 2;
    }

    public virtual bool isUnknownVariant()
    {
        return this.variant == 3;
    }

    /// <summary>
    /// Checks run in variant order and return the exact names that untypedVariantConstr accepts.
    /// </summary>
    public override string ToString()
    {
        if (this.isEuropean())
            return "european";
        if (this.isArabicIndic())
            return "arabicIndic";
        if (this.isEasternArabicIndic())
            return "easternArabicIndic";
        if (this.isUnknownVariant())
            return "unknownVariant";
        // Reached only if the variant number is outside 0–3.
        throw SchemaException.err();
    }

    /// <summary>
    /// There is no reference-equality shortcut. Comparing the stored numbers gives the same answer
    /// for any two instances.
    /// </summary>
    public virtual bool eq(NumberFormat obj)
    {
        if (obj == null)
            return false;
        // Variant number alone decides equality, since no variant holds data.
        return this.variant == obj.variant;
    }

    /// <summary>
    /// Returns false for null or for any other type, because the is test fails before eq runs.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is NumberFormat && this.eq((NumberFormat)obj);
    }

    public override int GetHashCode()
    {
        // Computed on every call and never cached. The expression parses as (variant * (variant -
        // 79) + 1601) ^ TYPE_HASH, because ^ binds more loosely than +. For example, variant 1
        // gives 1523 ^ 843036864.
        return this.variant * (this.variant - 79) + 1601 ^ 843036864;
    }

    /// <summary>
    /// Each call wraps a new VariantTraverserImpl around this instance. The traverser keeps no
    /// state beyond that reference.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser((VariantTraverser)new NumberFormat.VariantTraverserImpl(this));
    }

    /// <summary>
    /// Each call gives a new empty builder with no variant chosen. A builder yields one value at
    /// most.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
        return new Constr();
    }

    /// <summary>
    /// ObjectImpl.clone runs before the shallow copy is made. A copy holds the same variant number,
    /// so eq treats it as equal to the original.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Holds -1 until untypedVariantConstr records a number from 0 to 3. done reads it to pick
        /// the constant, and resultOrNull stays null until done succeeds.
        /// </summary>
        private int chosen;
        private NumberFormat resultOrNull;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr()
        {
            this.chosen = -1;
            this.resultOrNull = null;
        }

        /// <summary>
        /// Every call creates a new adapter, but all adapters write to this builder's chosen and
        /// resultOrNull. The one-choice and one-done checks therefore hold across all of them.
        /// </summary>
        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr((VariantConstr)new NumberFormat.Constr.VariantConstrImpl(this));
        }

        public virtual NumberFormat dispose()
        {
            // Fails if done has not produced a result yet.
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantConstrImpl : VariantConstr
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Constr owner;

            /// <summary>
            /// No NumberFormat variant carries a payload, so a typed construction request always
            /// fails.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(string variantName)
            {
                throw SchemaException.err();
            }

            public virtual void untypedVariantConstr(string variantName)
            {
                // A second variant choice on the same builder fails.
                SchemaException.ensure(this.owner.chosen == -1);
                // For example, "arabicIndic" sets chosen to 1, and done later maps 1 to the
                // arabicIndic constant.
                if (StringImpl.equals(variantName, (object)"european"))
                    this.owner.chosen = 0;
                else if (StringImpl.equals(variantName, (object)"arabicIndic"))
                    this.owner.chosen = 1;
                else if (StringImpl.equals(variantName, (object)"easternArabicIndic"))
                    this.owner.chosen = 2;
                else
                {
                    // Names are matched exactly and case-sensitively; an unrecognised name throws.
                    if (!StringImpl.equals(variantName, (object)"unknownVariant"))
                        throw SchemaException.err();
                    this.owner.chosen = 3;
                }
            }

            public virtual void done()
            {
                // done may run only once per builder.
                SchemaException.ensure(this.owner.resultOrNull == null);
                // Worked case: after untypedVariantConstr("easternArabicIndic") chosen is 2, so
                // done stores the easternArabicIndic constant and dispose then returns it.
                switch (this.owner.chosen)
                {
                    case 0:
                        this.owner.resultOrNull = NumberFormat.createEuropean();
                        break;
                    case 1:
                        this.owner.resultOrNull = NumberFormat.createArabicIndic();
                        break;
                    case 2:
                        this.owner.resultOrNull = NumberFormat.createEasternArabicIndic();
                        break;
                    case 3:
                        this.owner.resultOrNull = NumberFormat.createUnknownVariant();
                        break;
                    // Reached when done is called before any variant was chosen.
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Stores the builder this adapter reports to. As in VariantTraverserImpl's
            /// constructor, calling getClass on a null owner throws.
            /// </summary>
            public VariantConstrImpl(NumberFormat.Constr owner)
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class VariantTraverserImpl : VariantTraverser
    {
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private NumberFormat owner;

        /// <summary>
        /// Always null, because no variant has a nested value.
        /// </summary>
        public virtual SchemaTraverser tryGetValue()
        {
            return (SchemaTraverser)null;
        }

        public virtual string getVariantName()
        {
            // Returns the same strings as ToString, and untypedVariantConstr accepts those strings
            // as names. A value read through a traverser can therefore be rebuilt through Constr.
            if (this.owner.isEuropean())
                return "european";
            if (this.owner.isArabicIndic())
                return "arabicIndic";
            if (this.owner.isEasternArabicIndic())
                return "easternArabicIndic";
            if (this.owner.isUnknownVariant())
                return "unknownVariant";
            throw SchemaException.err();
        }

        public VariantTraverserImpl(NumberFormat owner)
        {
            this.owner = owner;
            // Forces a NullPointerException for a null owner, matching Java inner-class null
            // checking.
            if (owner == null)
                ObjectImpl.getClass(owner);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
