/*
 * Holds an immutable pair of a ValueExpr path element and a separator string, and offers two ways
 * in and out of it. Values come from create or from setters that return modified copies. They can
 * also be built field by field through Constr, whose StructConstr view takes field 0 (pathElem)
 * and then field 1 (sep), and builds the result with create once done has been called.
 * TypeUsageStructTraverser reads the same two fields back by the same indices. Equality is
 * structural, and the hash is computed lazily and cached.
 */
using System;
using genrap.fileformatold.types.query;

namespace genrap.fileformatold.types.query
{

using System;
using System.ComponentModel;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PathExpr : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Mutable builder that collects the two field values before the immutable PathExpr exists. It
    /// is driven only through the StructConstr returned by asUntyped, which reads and writes these
    /// private fields directly.
    /// </summary>
    public class Constr
    {

        /*
            These fields keep track of the constructor state:
            - 'next' is the index of the next field to be constructed,
              'next - 1' is the latest started field
            - 'isDone' becomes 'true' once 'done()' has been called
            - while a child constructor is pending, '*ConstrOrNull' is not 'null' and '*Val' is undefined;
              otherwise '*Val' keeps the value of the field
            */
        private int next;
        private bool isDone;
        private ValueExpr.Constr pathElemConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr sepConstrOrNull;
        private ValueExpr pathElemVal;
        private System.String sepVal;

        /// <summary>
        /// Starts before field 0, with no child pending and not done; the *Val fields hold nothing
        /// meaningful until a child is disposed into them.
        /// </summary>
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.pathElemConstrOrNull = null;
            this.sepConstrOrNull = null;
        }

        /// <summary>
        /// Each call wraps this same builder in a new StructConstr view, so every view shares and
        /// advances the one state held here.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrAnonymousClass(this));
        }

        /// <summary>
        /// Only valid after done(). The gathered values go through create, which repeats the
        /// non-null checks; calling this again builds another, separate PathExpr from the same
        /// values.
        /// </summary>
        public virtual PathExpr dispose()
        {
            schema.runtime.err.SchemaException.ensure(isDone);
            return PathExpr.create(pathElemVal, sepVal);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class StructConstrAnonymousClass : schema.runtime.accessors.constructors.StructConstr
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private PathExpr.Constr _this;

            /// <summary>
            /// Finishes the child builder of the field started last, at index next - 1, and stores
            /// its result in the matching *Val field. With next at 0 nothing has started yet (case
            /// -1). Example: after the first nextFieldConstr, next is 1, so case 0 disposes the
            /// ValueExpr child into pathElemVal and clears the pending reference. Any index past
            /// the last field throws.
            /// </summary>
            private void  disposePrevious()
            {
                switch (_this.next - 1)
                {

                    case -1:
                        break;

                    case 0:
                        schema.runtime.err.SchemaException.ensure(_this.pathElemConstrOrNull != null);
                        _this.pathElemVal = _this.pathElemConstrOrNull.dispose();
                        _this.pathElemConstrOrNull = null;
                        break;

                    case 1:
                        schema.runtime.err.SchemaException.ensure(_this.sepConstrOrNull != null);
                        _this.sepVal = _this.sepConstrOrNull.dispose().asString();
                        _this.sepConstrOrNull = null;
                        break;

                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /**
            Starts the next field constructor. Each next child constructor can be
            started only after the previous one has been finished (by calling 'dispose()' on it).
            */
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
                // Runs before the switch so the previous child is completed first: on the second
                // call (next 1) it stores pathElem, then next becomes 2 and the sep builder
                // starts.
                disposePrevious();
                // Post-increment: the switch sees the index being started, while next already
                // points at the field after it.
                switch ((_this.next++))
                {

                    case 0:
                        _this.pathElemConstrOrNull = ValueExpr.constructor();
                        return _this.pathElemConstrOrNull.asUntyped();

                    case 1:
                        // The separator is a simple value built by SimpleConstr and read back as a
                        // string in disposePrevious.
                        _this.sepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(_this.sepConstrOrNull);

                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /**
            Since the PathExpr has no optional fields, this method is undefined and will throw exception.
            */
            public virtual void skipNextOptField()
            {
                disposePrevious();
                switch ((_this.next++))
                {
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /**
            There are no constructors with default values for their omitted fields.
            This method will always throw exception.
            */
            public virtual void skipNextDefField()
            {
                throw schema.runtime.err.SchemaException.err();
            }

            /**
            Finishes the building; the constructed value is then returned
            by 'dispose()' of the owning constructor.
            Necessary checks are performed before.
            */
            public virtual void done()
            {

                /* checking all fields */
                schema.runtime.err.SchemaException.ensure(!_this.isDone);
                // Both fields must have been started, so a done with next at 0 or 1 throws before
                // any state changes; disposePrevious then completes the sep child through case 1.
                schema.runtime.err.SchemaException.ensure(_this.next == 2);

                disposePrevious();
                // Set only after the last child is stored, so dispose() never builds from a
                // half-filled builder.
                _this.isDone = true;
            }

            /// <summary>
            /// Binds the view to its owning builder; all construction state lives in that builder,
            /// not in the view.
            /// </summary>
            public StructConstrAnonymousClass(PathExpr.Constr paramThis)
            {
                _this = paramThis;
                if (paramThis == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(paramThis);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(PathExpr));
    public const System.String TYPE_NAME = "PathExpr";
    private const int TYPE_HASH = 1298619354;

    /*
        Hashcode cache.
    */
    private int hash;

    /// <summary>
    /// Both fields are never null: create and the setters reject null, and the private constructor
    /// is reached only through them.
    /// </summary>
    private readonly ValueExpr pathElem;
    private readonly System.String sep;

    /*- private constructor -*/

    private PathExpr(ValueExpr pathElem, System.String sep)
    {
        // A hash of 0 means not computed yet; GetHashCode fills it in on first use.
        this.hash = 0;
        this.pathElem = pathElem;
        this.sep = sep;
    }

    /*- public methods -*/

    public static PathExpr create(ValueExpr pathElem, System.String sep)
    {
        // Rejects a null for either field through SchemaException.ensure before anything is built.
        schema.runtime.err.SchemaException.ensure(pathElem != null);
        schema.runtime.err.SchemaException.ensure(sep != null);

        return new PathExpr(pathElem, sep);
    }

    public virtual ValueExpr getPathElem()
    {
        return pathElem;
    }

    public virtual System.String getSep()
    {
        return sep;
    }

    /// <summary>
    /// Returns a new PathExpr with one field replaced and its hash cache reset; this instance is
    /// left unchanged, as it is by setSep.
    /// </summary>
    public virtual PathExpr setPathElem(ValueExpr pathElem)
    {
        schema.runtime.err.SchemaException.ensure(pathElem != null);
        return new PathExpr(pathElem, sep);
    }

    public virtual PathExpr setSep(System.String sep)
    {
        schema.runtime.err.SchemaException.ensure(sep != null);
        return new PathExpr(pathElem, sep);
    }

    /*- public System.Object methods -*/

    /* Equals() */
    public  override bool Equals(System.Object obj)
    {
        // A null or a non-PathExpr object fails the is test, so eq only ever receives a PathExpr
        // from here.
        return obj is PathExpr && this.eq((PathExpr)obj);
    }

    /** Structural test for equality. */
    public virtual bool eq(PathExpr obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;

        // The same reference has already returned true above; otherwise both fields must match,
        // pathElem through ValueExpr.eq and sep through string equality.
        return eqPathElem(this, obj) && eqSep(this, obj);
    }

    private static bool eqPathElem(PathExpr o1, PathExpr o2)
    {
        ValueExpr m1 = o1.getPathElem();
        ValueExpr m2 = o2.getPathElem();
        // Null-tolerant comparison: two nulls count as equal, and a single null counts as unequal.
        return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
    }

    private static bool eqSep(PathExpr o1, PathExpr o2)
    {
        System.String m1 = o1.getSep();
        System.String m2 = o2.getSep();
        return m1 == null ? m2 == null : m2 != null && m1.Equals(m2);
    }

    public  override System.String ToString()
    {
        // Builds text such as {pathElem=..., sep=/} for a sep of "/", with pathElem rendered by
        // its own ToString.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("pathElem=");
        buf.append((System.Object)getPathElem());
        buf.append(", ");
        buf.append("sep=");
        buf.append(getSep());
        buf.append("}");
        return buf.ToString();
    }

    /* hashCode() */
    public  override int GetHashCode()
    {
        // Computed on the first call and cached, which holds up because the fields are readonly.
        // Each field's hash, plus its own constant, is XORed into TYPE_HASH.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;

            h ^= (this.pathElem.GetHashCode() + -265421148);

            h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.sep) + 1227388174);

            // A computed 0 is replaced by TYPE_HASH, because 0 is the not-cached marker and would
            // force a recompute on every call.
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        return this.hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        // Exposes the fields by index for schema-driven reading, through TypeUsageStructTraverser.
        return new schema.runtime.accessors.traversers.SchemaTraverser(new TypeUsageStructTraverser(this));
    }

    /* Creates a constructor for building an instance field by field */
    public static PathExpr.Constr constructor()
    {
        // Returns a fresh builder positioned at field 0; its StructConstr view comes from
        // asUntyped.
        return new PathExpr.Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.InnerAttribute()]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class TypeUsageStructTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PathExpr _this;

        /// <summary>
        /// Index 0 delegates to the ValueExpr's own traverser, and index 1 wraps sep as a string
        /// SimpleVal. These indices match the order in which Constr builds the fields, and any
        /// other index throws.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {

                case 0:
                    return _this.getPathElem().traverser();

                case 1:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(_this.getSep()));

                default:
                    throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Neither field has a default value, so this reports false for every index.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }

        public TypeUsageStructTraverser(PathExpr paramThis)
        {
            _this = paramThis;
            if (paramThis == null)
                com.ms.vjsharp.lang.ObjectImpl.getClass(paramThis);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
}
