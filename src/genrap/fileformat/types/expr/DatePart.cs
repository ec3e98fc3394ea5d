/*
 * DatePart is a closed set of eleven date-and-time units, each stored as an integer code from 0 to
 * 10 with one shared immutable instance per code. The is methods test that code. ToString and
 * Traverser.getVariantName turn a code into a name, and the builder's VariantConstrImpl turns a
 * name back into a code. A builder run must go in order: untypedVariantConstr once, then done
 * once, then dispose any number of times. Equality and hashing look only at the code, so any two
 * values with the same code are interchangeable.
 */
using genrap.fileformat.types.expr;
using schema.runtime.datatypes;

namespace genrap.fileformat.types.expr
{
    /// <summary>
    /// Closed set of date parts, with one shared instance per variant; the create methods return
    /// these shared instances instead of new objects.
    /// </summary>
    public class DatePart : ImmObject
    {
        /// <summary>
        /// Built from the runtime type of this class, and shared by every DatePart value.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DatePart));
        public const string TYPE_NAME = "DatePart";
        /// <summary>
        /// Mixed by xor into every hash this class returns, so changing it changes every DatePart
        /// hash code.
        /// </summary>
        private const int TYPE_HASH = 1857266913;
        /// <summary>
        /// Created once when the type is initialised. The number passed is the variant code, and it
        /// must agree with the matching is method, the name in ToString and getVariantName, and the
        /// case in done.
        /// </summary>
        private static readonly DatePart CONST_YEAR = new DatePart(0);
        private static readonly DatePart CONST_QUARTER = new DatePart(1);
        private static readonly DatePart CONST_MONTH = new DatePart(2);
        private static readonly DatePart CONST_DAYOFYEAR = new DatePart(3);
        private static readonly DatePart CONST_DAY = new DatePart(4);
        private static readonly DatePart CONST_WEEK = new DatePart(5);
        private static readonly DatePart CONST_HOUR = new DatePart(6);
        private static readonly DatePart CONST_MINUTE = new DatePart(7);
        private static readonly DatePart CONST_SECOND = new DatePart(8);
        private static readonly DatePart CONST_MILIS = new DatePart(9);
        /// <summary>
        /// Code 10 is a real, accepted variant with its own name, not an error marker.
        /// </summary>
        private static readonly DatePart CONST_UNKNOWNVARIANT = new DatePart(10);
        /// <summary>
        /// Variant code from 0 to 10; the is methods, ToString, the builder and the traverser all
        /// use this same numbering and must change together.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private, so outside code can get values only through the create methods or the builder,
        /// which keeps variant within 0 to 10.
        /// </summary>
        private DatePart(int variant)
        {
            this.variant = variant;
        }

        public static DatePart createYear()
        {
            // Each create method returns the same instance every time, so two calls to createYear
            // give one object, and reference comparison also works between shared values.
            return CONST_YEAR;
        }

        public static DatePart createQuarter()
        {
            return CONST_QUARTER;
        }

        public static DatePart createMonth()
        {
            return CONST_MONTH;
        }

        public static DatePart createDayofyear()
        {
            return CONST_DAYOFYEAR;
        }

        public static DatePart createDay()
        {
            return CONST_DAY;
        }

        public static DatePart createWeek()
        {
            return CONST_WEEK;
        }

        public static DatePart createHour()
        {
            return CONST_HOUR;
        }

        public static DatePart createMinute()
        {
            return CONST_MINUTE;
        }

        public static DatePart createSecond()
        {
            return CONST_SECOND;
        }

        public static DatePart createMilis()
        {
            return CONST_MILIS;
        }

        public static DatePart createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Throws if the variant is not one of the eleven known codes; with the shown constructors
        /// this cannot happen, because only the static instances exist.
        /// </summary>
        public virtual void match()
        {
            if (!(this.isYear() || this.isQuarter() || this.isMonth() || this.isDayofyear() || this.isDay() || this.isWeek() || this.isHour() || this.isMinute() || this.isSecond() || this.isMilis() || this.isUnknownVariant()))
            {
                // Reached only if the code is outside 0 to 10, which the private constructor and
                // the fixed set of instances rule out.
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isYear()
        {
            // Each is method tests exactly one code, so exactly one of the eleven holds for any
            // shared instance.
            return (this.variant == 0) ? true : false;
        }

        public virtual bool isQuarter()
        {
            return (this.variant == 1) ? true : false;
        }

        public virtual bool isMonth()
        {
            return (this.variant == 2) ? true : false;
        }

        public virtual bool isDayofyear()
        {
            return (this.variant == 3) ? true : false;
        }

        public virtual bool isDay()
        {
            return (this.variant == 4) ? true : false;
        }

        public virtual bool isWeek()
        {
            return (this.variant == 5) ? true : false;
        }

        public virtual bool isHour()
        {
            return (this.variant == 6) ? true : false;
        }

        public virtual bool isMinute()
        {
            return (this.variant == 7) ? true : false;
        }

        public virtual bool isSecond()
        {
            return (this.variant == 8) ? true : false;
        }

        public virtual bool isMilis()
        {
            return (this.variant == 9) ? true : false;
        }

        public virtual bool isUnknownVariant()
        {
            return (this.variant == 10) ? true : false;
        }

        /// <summary>
        /// Returns the same names that untypedVariantConstr accepts, so a printed value can be read
        /// back.
        /// </summary>
        public override string ToString()
        {
            // The checks run in code order and the first match returns, so each code yields
            // exactly one name.
            if (this.isYear())
            {
                return "year";
            }
            if (this.isQuarter())
            {
                return "quarter";
            }
            if (this.isMonth())
            {
                return "month";
            }
            if (this.isDayofyear())
            {
                return "dayofyear";
            }
            if (this.isDay())
            {
                return "day";
            }
            if (this.isWeek())
            {
                return "week";
            }
            if (this.isHour())
            {
                return "hour";
            }
            if (this.isMinute())
            {
                return "minute";
            }
            if (this.isSecond())
            {
                return "second";
            }
            if (this.isMilis())
            {
                return "milis";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            // Reached only for a code outside 0 to 10. Unlike match, it throws a SchemaException.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares by variant code rather than by reference, so equality holds even if an instance
        /// other than the shared one were made.
        /// </summary>
        public virtual bool eq(DatePart obj)
        {
            if (obj == null)
            {
                // A null argument gives false instead of throwing.
                return false;
            }
            return (this.variant == obj.variant) ? true : false;
        }

        public override bool Equals(object obj)
        {
            // The cast runs only after the type test has passed, so null or any other type gives
            // false and never an invalid cast.
            return ((obj is DatePart) && this.eq((DatePart)obj)) ? true : false;
        }

        /// <summary>
        /// The hash is recomputed on each call and not cached. Another example: unknownVariant (10)
        /// gives 10 * (10 - 79) + 1601 = 911, then xor TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            // Depends only on the variant, which matches eq. For example, year (0) gives 0x641 xor
            // TYPE_HASH and quarter (1) gives (1 * -78 + 0x641) xor TYPE_HASH.
            return (((this.variant * (this.variant - 0x4f)) + 0x641) ^ TYPE_HASH);
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Each call wraps a new Traverser around this value. The traverser reads the code only
            // through the is methods.
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.VariantTraverser)new Traverser(this));
        }

        public static Constr constructor()
        {
            // Returns a fresh builder each time. A builder keeps state and produces one value, so
            // it is not reused across values.
            return new Constr();
        }

        /// <summary>
        /// Builder for the schema runtime: choose exactly one variant by name, call done, then
        /// dispose gives the shared instance.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Minus one means no variant chosen yet; done throws while it stays that way.
            /// </summary>
            private int chosen = -1;
            /// <summary>
            /// Set only by done. dispose refuses to return while it is null.
            /// </summary>
            private DatePart resultOrNull = null;

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call wraps a new view around this same builder, so every view shares chosen
                // and resultOrNull, and a choice made through one view is visible to the others.
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.VariantConstr)new VariantConstrImpl(this));
            }

            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                /// <summary>
                /// The builder whose chosen field this view writes and whose result done fills in.
                /// </summary>
                private readonly Constr owner;

                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {
                    // The variants carry no value, so a typed variant is never valid here.
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// A variant can be chosen only once; a second call, or an unknown name, throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    // The once-only check runs before any name is compared, so a second call fails
                    // even with a valid name.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"year"))
                    {
                        // Each name maps to the code its create method uses. For example, "week"
                        // sets 5, and done turns 5 into createWeek().
                        this.owner.chosen = 0;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"quarter"))
                    {
                        this.owner.chosen = 1;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"month"))
                    {
                        this.owner.chosen = 2;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"dayofyear"))
                    {
                        this.owner.chosen = 3;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"day"))
                    {
                        this.owner.chosen = 4;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"week"))
                    {
                        this.owner.chosen = 5;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"hour"))
                    {
                        this.owner.chosen = 6;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"minute"))
                    {
                        this.owner.chosen = 7;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"second"))
                    {
                        this.owner.chosen = 8;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"milis"))
                    {
                        this.owner.chosen = 9;
                    }
                    else
                    {
                        // "unknownVariant" is an ordinary accepted name and maps to code 10; any
                        // name outside the list throws.
                        if (!com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"unknownVariant"))
                        {
                            // Throws without touching chosen, so it stays -1 and a later call with
                            // a valid name can still succeed.
                            throw schema.runtime.err.SchemaException.err();
                        }
                        this.owner.chosen = 10;
                    }
                }

                /// <summary>
                /// Can run only once, because a second call finds resultOrNull already set and
                /// throws.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                    // Maps the chosen code to its shared instance, so the builder never allocates
                    // a new DatePart.
                    switch (this.owner.chosen)
                    {
                        case 0:
                            this.owner.resultOrNull = DatePart.createYear();
                            return;

                        case 1:
                            this.owner.resultOrNull = DatePart.createQuarter();
                            return;

                        case 2:
                            this.owner.resultOrNull = DatePart.createMonth();
                            return;

                        case 3:
                            this.owner.resultOrNull = DatePart.createDayofyear();
                            return;

                        case 4:
                            this.owner.resultOrNull = DatePart.createDay();
                            return;

                        case 5:
                            this.owner.resultOrNull = DatePart.createWeek();
                            return;

                        case 6:
                            this.owner.resultOrNull = DatePart.createHour();
                            return;

                        case 7:
                            this.owner.resultOrNull = DatePart.createMinute();
                            return;

                        case 8:
                            this.owner.resultOrNull = DatePart.createSecond();
                            return;

                        case 9:
                            this.owner.resultOrNull = DatePart.createMilis();
                            return;

                        case 10:
                            this.owner.resultOrNull = DatePart.createUnknownVariant();
                            return;
                    }
                    // Reached when chosen is still -1, meaning done was called before any variant
                    // was chosen. resultOrNull then stays null, so dispose would also throw.
                    throw schema.runtime.err.SchemaException.err();
                }

                public VariantConstrImpl(Constr owner)
                {
                    // The view keeps no state of its own. Everything lives in the owner builder.
                    this.owner = owner;
                }
            }

            public Constr()
            {
                // Repeats the field initialisers, so a new builder starts with no choice and no
                // result.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Throws until done has produced a result; afterwards it may be called again and
            /// returns the same instance.
            /// </summary>
            public virtual DatePart dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                // Returns the shared instance chosen in done, so repeated calls, and separate
                // builders that chose the same name, return the same object.
                return this.resultOrNull;
            }
        }

        public class Traverser : schema.runtime.accessors.traversers.VariantTraverser
        {
            /// <summary>
            /// The value whose variant name this traverser reports.
            /// </summary>
            private readonly DatePart owner;

            /// <summary>
            /// Variants carry no data, so there is never a value to traverse.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                return null;
            }

            public virtual string getVariantName()
            {
                // The names match ToString and the names untypedVariantConstr accepts. Traversing
                // a value and feeding its name back into a builder therefore returns the same
                // instance: for example, "dayofyear" gives 3, which gives the shared day-of-year
                // instance.
                if (this.owner.isYear())
                {
                    return "year";
                }
                if (this.owner.isQuarter())
                {
                    return "quarter";
                }
                if (this.owner.isMonth())
                {
                    return "month";
                }
                if (this.owner.isDayofyear())
                {
                    return "dayofyear";
                }
                if (this.owner.isDay())
                {
                    return "day";
                }
                if (this.owner.isWeek())
                {
                    return "week";
                }
                if (this.owner.isHour())
                {
                    return "hour";
                }
                if (this.owner.isMinute())
                {
                    return "minute";
                }
                if (this.owner.isSecond())
                {
                    return "second";
                }
                if (this.owner.isMilis())
                {
                    return "milis";
                }
                // The last branch checks explicitly, so an unknown code throws instead of being
                // written as unknownVariant.
                if (!this.owner.isUnknownVariant())
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                return "unknownVariant";
            }

            public Traverser(DatePart owner)
            {
                // Holds the value itself, so the traverser always reports that value's current
                // code, which is fixed because variant is readonly.
                this.owner = owner;
            }
        }
    }
}
