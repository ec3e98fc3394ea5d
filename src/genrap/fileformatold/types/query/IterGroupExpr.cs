/*
 * Holds an immutable pair of an int ref and a ValueExpr filter, with value equality, a cached
 * hash, a text form and schema accessors. The filter must be non-null, while any int is accepted
 * for ref. Unlike IdentExpr, the filter has a default, a constant boolean true expression.
 * Constr's FieldConstr may skip the filter through skipNextDefField, and FieldTraverser.isDefault
 * reports it as default when the stored filter equals that constant. Building still runs in order:
 * field 0, then field 1 or its skip, then done, then Constr.dispose.
 */
using System;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.query
{
/*
 * iteracja po grupie
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class IterGroupExpr:ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(IterGroupExpr));

    public const System.String TYPE_NAME = "IterGroupExpr";

    /// <summary>
    /// Seed for GetHashCode and the value stored when the mixed hash yields zero.
    /// </summary>
    private const int TYPE_HASH = 634494140;

    /// <summary>
    /// Lazy GetHashCode cache; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly int @ref;
    private readonly ValueExpr filter;
    /// <summary>
    /// Used as the filter when the builder skips it as a default field.
    /// </summary>
    private static readonly ValueExpr DEFAULT_FILTER_VALUE = ValueExpr.createConstVal(genrap.fileformatold.types.datatypes.TypedValue.create("true", genrap.fileformatold.types.datatypes.DataType.createBoolean()));

    /// <summary>
    /// Reached only from create, the setters and Constr.dispose, so a built instance never has a
    /// null filter.
    /// </summary>
    private IterGroupExpr(int @ref,ValueExpr filter):base()
    {
        hash = 0;
        this.@ref = @ref;
        this.filter = filter;
    }

    /// <summary>
    /// The check on ref passes for every value, so only a null filter is rejected.
    /// </summary>
    public static IterGroupExpr create(int @ref,
                                               ValueExpr filter)
    {
        SchemaException.ensure(true);
        SchemaException.ensure(filter != null);
        return new IterGroupExpr
                (@ref,
                 filter
                 );
    }

    public virtual int getRef()
    {
        return this.@ref;
    }

    public virtual ValueExpr getFilter()
    {
        return this.filter;
    }

    /// <summary>
    /// Keeps the current filter and makes a new instance, leaving this one and its cached hash
    /// untouched.
    /// </summary>
    public virtual IterGroupExpr setRef(int @ref)
    {
        SchemaException.ensure(true);
        return new IterGroupExpr
                (@ref,
                 this.filter
                 );
    }

    public virtual IterGroupExpr setFilter(ValueExpr filter)
    {
        SchemaException.ensure(filter != null);
        return new IterGroupExpr
                (this.@ref,
                 filter
                 );
    }

    public override bool Equals(System.Object obj)
    {
        return obj is IterGroupExpr && this.eq((IterGroupExpr)obj);
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise ref is compared as an int and, only
    /// if it matches, the filter is compared by its own eq.
    /// </summary>
    public virtual bool eq(IterGroupExpr obj)
    {
        if (obj ==  null)
            return false;
        if (this == obj)
            return true;
        return
               eqRef(this,obj) &&
               eqFilter(this,obj);
    }

    private static bool eqRef(IterGroupExpr o1,IterGroupExpr o2)
    {
        System.Int32 v1 = o1.getRef();
        System.Int32 v2 = o2.getRef();
        return v1 == v2;
    }

    /// <summary>
    /// Two null filters count as equal and one null as unequal. Built instances always carry a
    /// filter, so in practice this is v1.eq(v2).
    /// </summary>
    private static bool eqFilter(IterGroupExpr o1,IterGroupExpr o2)
    {
        ValueExpr v1 = o1.getFilter();
        ValueExpr v2 = o2.getFilter();
        return v1 == null ?v2 == null:v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Renders as {ref=..., filter=...}, with the int appended as its decimal text.
    /// </summary>
    public override System.String ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("ref=");
        buf.append(this.getRef());
        buf.append(", ");
        buf.append("filter=");
        buf.append(this.getFilter());
        buf.append("}");
        return buf.ToString();
    }

    public  override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int hash = IterGroupExpr.TYPE_HASH;
            hash ^= this.@ref + 1227387203;
            hash ^= this.filter.GetHashCode() + 1696011464;
            // A zero result is swapped for TYPE_HASH so the cache never holds zero and the hash is
            // not recomputed on each call.
            this.hash = hash == 0 ?IterGroupExpr.TYPE_HASH:hash;
        }
        return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new IterGroupExpr.FieldTraverser(this));
    }

    [JavaFlags(25)]
    public static Constr constructor()
    {
        return new Constr();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
                return base.MemberwiseClone();
    }

    /// <summary>
    /// Builder that records fields in order. next is the index of the next field, refConstrOrNull
    /// and filterConstrOrNull hold the sub-builder of the field in progress, and refVal and
    /// filterVal hold the finished values.
    /// </summary>
    [JavaFlags(41)]
    public class Constr
    {
        private int next;

        private bool isDone; // czy juz na pewno skonstruowane

        private SimpleConstr refConstrOrNull;

        private ValueExpr.Constr filterConstrOrNull;

        private int refVal;

        private ValueExpr filterVal;

        [JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.refConstrOrNull = null;
            this.filterConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new IterGroupExpr.Constr.FieldConstr(this));
        }

        /// <summary>
        /// Allowed only after done. create then checks the filter, which was set either from its
        /// sub-builder or by skipNextDefField.
        /// </summary>
        public virtual IterGroupExpr dispose()
        {
            SchemaException.ensure(this.isDone);
            return IterGroupExpr.create(this.refVal,this.filterVal);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [JavaFlags(32)]
        public class FieldConstr:StructConstr
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private IterGroupExpr.Constr outer;

            /// <summary>
            /// Finishes field next - 1. For ref, the value from SimpleConstr is read with asInt.
            /// For filter the sub-builder may be missing, because skipNextDefField stored the
            /// default without one; in that case filterVal keeps the default. At next 0 nothing is
            /// pending.
            /// </summary>
            private void disposePrevious()
            {
                switch (this.outer.next - 1)
                {
                    case  -1:
                        return;

                    case  0:
                        SchemaException.ensure(this.outer.refConstrOrNull !=  null);
                        this.outer.refVal = this.outer.refConstrOrNull.dispose().asInt();
                        this.outer.refConstrOrNull = null;
                        break;

                    case  1:
                        if (this.outer.filterConstrOrNull != null)
                        {
                            this.outer.filterVal = this.outer.filterConstrOrNull.dispose();
                            this.outer.filterConstrOrNull = null;
                        }
                        break;

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Closes the pending field, then starts field next and increments it. Index 0 gives a
            /// SimpleConstr wrapped as UntypedConstr and index 1 a ValueExpr builder; any later
            /// call throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                switch (this.outer.next++)
                {
                    case  0:
                        this.outer.refConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(this.outer.refConstrOrNull);

                    case  1:
                        this.outer.filterConstrOrNull = ValueExpr.constructor();
                        return this.outer.filterConstrOrNull.asUntyped();

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Neither field is optional, so this always throws after closing the pending field and
            /// incrementing next.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                switch (this.outer.next++)
                {
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only field 1 has a default. Trace: after ref was started, next is 1. This call
            /// stores refVal, matches case 1, sets filterVal to DEFAULT_FILTER_VALUE and leaves
            /// next at 2, so done can follow. At next 0 or 2 it throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
                this.disposePrevious();
                switch (this.outer.next++)
                {
                    case  1:
                        this.outer.filterVal = IterGroupExpr.DEFAULT_FILTER_VALUE;
                        break;

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Refuses a second call, since isDone XOR true holds only while isDone is false. It
            /// requires both fields to be handled (next equal to 2). Closing field 1 here stores
            /// the filter only if it came from a sub-builder.
            /// </summary>
            public virtual void done()
            {
                System.Boolean c = true;
                SchemaException.ensure(this.outer.isDone ^ c);
                SchemaException.ensure(this.outer.next == 2);
                this.disposePrevious();
                this.outer.isDone = true;
            }

            public FieldConstr(IterGroupExpr.Constr outer)
            {
                this.outer = outer;
                if (outer == null)
                    ObjectImpl.getClass(outer);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [JavaFlags(32)]
    public class FieldTraverser:StructTraverser
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private IterGroupExpr outer;

        /// <summary>
        /// Field 0 is wrapped as an int SimpleVal because ref is a plain int; field 1 delegates to
        /// the filter's traverser; other indexes throw.
        /// </summary>
        public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0:
                    return new SchemaTraverser(SimpleVal.createInt(this.outer.getRef()));

                case 1:
                    return this.outer.getFilter().traverser();

                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// True only for field 1, and only when the stored filter equals DEFAULT_FILTER_VALUE by
        /// eq. Field 0 never counts as default, which matches skipNextDefField accepting index 1
        /// only.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return fieldIndex == 1 && (IterGroupExpr.DEFAULT_FILTER_VALUE == null ?this.outer.getFilter() == null:this.outer.getFilter() != null && IterGroupExpr.DEFAULT_FILTER_VALUE.eq(this.outer.getFilter()));
        }

        public FieldTraverser(IterGroupExpr outer)
        {
            this.outer = outer;
                if (outer == null)
                    ObjectImpl.getClass(outer);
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
