/*
 * Represents an immutable tagged value that selects one kind of element: a paragraph, a table row,
 * a grid row, an iteration, a page break or a chart. An integer tag is kept in variant and an
 * optional boxed payload in value. Values are made directly by the create* factories, or step by
 * step through Constr, whose VariantConstrImpl records one chosen variant, hands out a
 * sub-constructor for its payload, and builds the result in done() for dispose() to return.
 * Readers test the tag with is* and unpack it with as*, and VariantTraverserImpl exposes the
 * variant name and payload to generic schema traversal. The page-break and chart values carry no
 * payload and are shared singletons created in the static constructor.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using java.lang;

namespace genrap.fileformatold.types.document
{
    /** <p>Signature: RSSelElemPtr</p> */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class RSSelElemPtr : ImmObject
    {
        /** See {@link RSSelElemPtr#mkSchema()} */
        public static readonly Schema SCHEMA;

        /// <summary>
        /// Shared instances for the two variants without payload. createPageBr and createChart
        /// return them, so every page-break value is one reference, and eq matches it through its
        /// identity test even though value is null.
        /// </summary>
        private static readonly RSSelElemPtr CONST_PAGEBR;
        private static readonly RSSelElemPtr CONST_CHART;

        /// <summary>
        /// Tag that fixes the variant: 0 par, 1 tableRow, 2 gridRow, 3 iter, 4 pageBr, 5 chart.
        /// Constr.chosen and the is* methods use the same numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload: an RSSelParPtr for par, a boxed Integer for tableRow, an RSIterRow for gridRow
        /// and iter, and null for pageBr and chart.
        /// </summary>
        private readonly object value;

        /** A choice among the following variants:
         *  <dl>
         *    <dt>{@link RSSelElemPtr#createPar}}
         *    <dd>A paragraph
         *    <dt>{@link RSSelElemPtr#createTableRow}}
         *    <dd>Table row number
         *    <dt>{@link RSSelElemPtr#createGridRow}}
         *    <dt>{@link RSSelElemPtr#createIter}}
         *    <dd>Iteration 
         *    <dt>{@link RSSelElemPtr#createPageBr}}
         *    <dd>A page break
         *    <dt>{@link RSSelElemPtr#createChart}}
         *    <dd>A chart
         *  </dl> */
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Sub-constructors for the payload of the chosen variant. typedVariantConstr sets only
            /// the one that matches chosen, and done() reads it back through its dispose().
            /// </summary>
            private RSSelParPtr.Constr parConstr;
            private SimpleConstr tableRowConstr;
            private RSIterRow.Constr gridRowConstr, iterConstr;
            /// <summary>
            /// Variant tag picked so far, using the numbering of RSSelElemPtr.variant. It stays -1
            /// until typedVariantConstr or untypedVariantConstr runs, and both of those refuse to
            /// run again once it is set.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Built value, set once by done() and read by dispose(). Null means done() has not run
            /// yet.
            /// </summary>
            private RSSelElemPtr resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                parConstr = null;
                tableRowConstr = null;
                gridRowConstr = null;
                iterConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps this builder in a new VariantConstrImpl, but every wrapper writes to
            /// the same fields here, so the variant can be chosen only once across all of them.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails through SchemaException.ensure if done() has not built a value yet. Repeated
            /// calls return the same instance because the field is never cleared.
            /// </summary>
            public virtual RSSelElemPtr dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Handles the four variants that carry a payload. It records the tag and returns
                /// an untyped view of a fresh sub-constructor, which the caller must fill before
                /// calling done(). It fails if a variant was already chosen. Names without payload,
                /// such as pageBr, throw here and must go through untypedVariantConstr.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "par"))
                    {
                        owner.chosen = 0;
                        owner.parConstr = RSSelParPtr.constructor();
                        return owner.parConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "tableRow"))
                    {
                        owner.chosen = 1;
                        // tableRow carries a plain int, so a SimpleConstr collects it and done()
                        // reads it back with asInt().
                        owner.tableRowConstr = SimpleConstr.create();
                        return new UntypedConstr(owner.tableRowConstr);
                    }
                    if (StringImpl.equals(variantName, "gridRow"))
                    {
                        owner.chosen = 2;
                        owner.gridRowConstr = RSIterRow.constructor();
                        return owner.gridRowConstr.asUntyped();
                    }
                    // By this point iter is the only name left that is accepted; any other name
                    // throws.
                    if (!StringImpl.equals(variantName, "iter"))
                    {
                        throw SchemaException.err();
                    }
                    owner.chosen = 3;
                    owner.iterConstr = RSIterRow.constructor();
                    return owner.iterConstr.asUntyped();
                }

                /// <summary>
                /// Counterpart for the variants without payload. Only pageBr (tag 4) and chart (tag
                /// 5) are accepted, and nothing is returned because there is nothing to fill.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "pageBr"))
                    {
                        owner.chosen = 4;
                        return;
                    }
                    if (!StringImpl.equals(variantName, "chart"))
                    {
                        throw SchemaException.err();
                    }
                    owner.chosen = 5;
                }

                /// <summary>
                /// Builds the value from the recorded tag. It must come after the variant is chosen
                /// and its sub-constructor filled, because each branch disposes that
                /// sub-constructor. A second call fails the ensure, and a call with no variant
                /// chosen (chosen still -1) reaches default and throws.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = RSSelElemPtr.createPar(owner.parConstr.dispose());
                            break;
                        case 1:
                            owner.resultOrNull = RSSelElemPtr.createTableRow(owner.tableRowConstr.dispose().asInt());
                            break;
                        case 2:
                            owner.resultOrNull = RSSelElemPtr.createGridRow(owner.gridRowConstr.dispose());
                            break;
                        case 3:
                            owner.resultOrNull = RSSelElemPtr.createIter(owner.iterConstr.dispose());
                            break;
                        case 4:
                            // No payload to dispose: the shared singletons are returned.
                            owner.resultOrNull = RSSelElemPtr.createPageBr();
                            break;
                        case 5:
                            owner.resultOrNull = RSSelElemPtr.createChart();
                            break;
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
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public new virtual object MemberwiseClone()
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

        /// <summary>
        /// Entry point for step-wise building. The returned Constr starts with no variant chosen
        /// and is driven through asUntyped().
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /** Creates a 'par' variant */
        public static RSSelElemPtr createPar(RSSelParPtr value)
        {
            return new RSSelElemPtr(0, value);
        }

        /** Creates a 'tableRow' variant */
        public static RSSelElemPtr createTableRow(int value)
        {
            // The int is boxed because value holds objects. asTableRow unboxes it, and eq compares
            // it through the Integer's value equality.
            return new RSSelElemPtr(1, new Integer(value));
        }

        /** Creates a 'gridRow' variant */
        public static RSSelElemPtr createGridRow(RSIterRow value)
        {
            return new RSSelElemPtr(2, value);
        }

        /** Creates a 'iter' variant */
        public static RSSelElemPtr createIter(RSIterRow value)
        {
            return new RSSelElemPtr(3, value);
        }

        /** Creates a 'pageBr' variant */
        public static RSSelElemPtr createPageBr()
        {
            return RSSelElemPtr.CONST_PAGEBR;
        }

        /** Creates a 'chart' variant */
        public static RSSelElemPtr createChart()
        {
            return RSSelElemPtr.CONST_CHART;
        }

        /** Checks if this is a 'par' variant */
        public virtual bool isPar()
        {
            return variant == 0;
        }

        /** Returns the value of this, assuming it's a 'par' variant */
        public virtual RSSelParPtr asPar()
        {
            // Calling an as* accessor on the wrong variant fails in SchemaException.ensure before
            // the cast is reached.
            SchemaException.ensure(isPar());
            return (RSSelParPtr)value;
        }

        /** Checks if this is a 'tableRow' variant */
        public virtual bool isTableRow()
        {
            return variant == 1;
        }

        /** Returns the value of this, assuming it's a 'tableRow' variant */
        public virtual int asTableRow()
        {
            SchemaException.ensure(isTableRow());
            return ((Integer)value).intValue();
        }

        /** Checks if this is a 'gridRow' variant */
        public virtual bool isGridRow()
        {
            return variant == 2;
        }

        /** Returns the value of this, assuming it's a 'gridRow' variant */
        public virtual RSIterRow asGridRow()
        {
            SchemaException.ensure(isGridRow());
            return (RSIterRow)value;
        }

        /** Checks if this is a 'iter' variant */
        public virtual bool isIter()
        {
            return variant == 3;
        }

        /** Returns the value of this, assuming it's a 'iter' variant */
        public virtual RSIterRow asIter()
        {
            SchemaException.ensure(isIter());
            return (RSIterRow)value;
        }

        /** Checks if this is a 'pageBr' variant */
        public virtual bool isPageBr()
        {
            return variant == 4;
        }

        /** Checks if this is a 'chart' variant */
        public virtual bool isChart()
        {
            return variant == 5;
        }

        /** Matches a value of type {@link RSSelElemPtr}. */
        public virtual void match()
        {
            // Fails only if variant holds a tag outside 0 to 5. The private constructors here are
            // only ever called with 0 to 5.
            if (!isPar() && !isTableRow() && !isGridRow() && !isIter() && !isPageBr() && !isChart())
            {
                throw Err.errM(this);
            }
        }

        /** Matches a value of type {@link RSSelElemPtr}. */
        public virtual void matchUnpack()
        {
            // Visits each payload through its as* accessor, which checks the tag again. pageBr and
            // chart have nothing to unpack and pass without error.
            if (isPar())
            {
                asPar();
                return;
            }
            if (isTableRow())
            {
                asTableRow();
                return;
            }
            if (isGridRow())
            {
                asGridRow();
                return;
            }
            if (isIter())
            {
                asIter();
                return;
            }
            if (!isPageBr() && !isChart())
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isPar())
            {
                // Variants with a payload print as name(payload) and use the payload's own string
                // form. The ones without payload print their bare name.
                return new StringBuffer().append("par(").append(asPar()).append(")").ToString();
            }
            if (isTableRow())
            {
                return new StringBuffer().append("tableRow(").append(asTableRow()).append(")").ToString();
            }
            if (isGridRow())
            {
                return new StringBuffer().append("gridRow(").append(asGridRow()).append(")").ToString();
            }
            if (isIter())
            {
                return new StringBuffer().append("iter(").append(asIter()).append(")").ToString();
            }
            if (isPageBr())
            {
                return "pageBr";
            }
            if (isChart())
            {
                return "chart";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RSSelElemPtr obj)
        {
            // Two values are equal when they share a tag and have equal payloads. For example, two
            // separate createTableRow(3) values are equal because their boxed Integers compare by
            // value. The null branch covers pageBr and chart, whose payload is null.
            return obj != null && ((this == obj) || (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))));
        }
        public override bool Equals(object obj)
        {
            return obj is RSSelElemPtr && eq((RSSelElemPtr)obj);
        }

        /// <summary>
        /// Mixed into the hash of values without payload, and used as the hash whenever the
        /// computed result is zero.
        /// </summary>
        private const int TYPE_HASH = 1123466310;
        public const string TYPE_NAME = "RSSelElemPtr";

        /// <summary>
        /// Cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Called only by the static constructor, to build the singletons that have no payload.
        /// </summary>
        private RSSelElemPtr(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RSSelElemPtr(int variant, object value)
        {
            hash = 0;
            // Variants with a payload must have a non-null one, because null is kept for pageBr
            // and chart.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seed that depends on the tag. For tableRow (1) it is 1*(1-79)+1601 = 1523. For
                // pageBr (4) it is 4*(4-79)+1601 = 1301, which is then XORed with TYPE_HASH
                // because there is no payload.
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int valKey = result;
                    object valValue = value;
                    // Strings are hashed with StringImpl.hashCode and other payloads with
                    // ObjectImpl.hashCode, and the result is XORed into the seed.
                    result = valKey ^ ((!(valValue is string)) ? ObjectImpl.hashCode(valValue) : StringImpl.hashCode((string)valValue));
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so the cache test above keeps working.
                hash = (result == 0) ? TYPE_HASH : result;
            }
            return hash;
        }

        /// <summary>
        /// Exposes this value to generic schema traversal. The wrapper reads the variant name and
        /// payload from this instance on demand.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSSelElemPtr owner;

            /// <summary>
            /// Returns a traverser over the payload: the nested traverser for par, gridRow and
            /// iter, an int SimpleVal for tableRow, and null for pageBr and chart, which carry
            /// nothing.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isPar())
                {
                    return owner.asPar().traverser();
                }
                if (owner.isTableRow())
                {
                    return new SchemaTraverser(SimpleVal.createInt(owner.asTableRow()));
                }
                if (owner.isGridRow())
                {
                    return owner.asGridRow().traverser();
                }
                if (owner.isIter())
                {
                    return owner.asIter().traverser();
                }
                if (owner.isPageBr())
                {
                    return null;
                }
                if (owner.isChart())
                {
                    return null;
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Gives the same names that Constr's variant methods accept, checked in the same tag
            /// order as everywhere else in the class.
            /// </summary>
            public virtual string getVariantName()
            {
                if (owner.isPar())
                {
                    return "par";
                }
                if (owner.isTableRow())
                {
                    return "tableRow";
                }
                if (owner.isGridRow())
                {
                    return "gridRow";
                }
                if (owner.isIter())
                {
                    return "iter";
                }
                if (owner.isPageBr())
                {
                    return "pageBr";
                }
                if (owner.isChart())
                {
                    return "chart";
                }
                throw SchemaException.err();
            }

            public VariantTraverserImpl(RSSelElemPtr owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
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
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Runs before any factory or CONST_ field is used, so createPageBr and createChart return
        /// initialized singletons built with null payloads.
        /// </summary>
        [JavaFlags(262169)]
        static RSSelElemPtr()
        {
            SCHEMA = new Schema(typeof(RSSelElemPtr));
            CONST_PAGEBR = new RSSelElemPtr(4);
            CONST_CHART = new RSSelElemPtr(5);
        }
    }
}
