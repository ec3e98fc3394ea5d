/*
 * Holds an immutable pair of an EnvRef and a LinkPath, both required to be non-null, and gives it
 * value equality, a cached hash, a text form and two schema accessors. setEnvRef and setLinkPath
 * return new instances and leave the receiver as it was. FieldTraverser exposes the pair for
 * reading as field 0 and field 1. Constr and its FieldConstr build an instance field by field. The
 * caller takes field 0's sub-builder, then field 1's, then calls done, and only after that may
 * Constr.dispose produce the IdentExpr through create.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.query
{
/*
 * normalny wezel
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class IdentExpr:ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(IdentExpr));

    public const System.String TYPE_NAME = "IdentExpr";

    /// <summary>
    /// Seed for GetHashCode. It is also the value stored whenever the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 2089252837;

    /// <summary>
    /// Lazily filled cache for GetHashCode; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly EnvRef envRef;
    private readonly LinkPath linkPath;

    /// <summary>
    /// Private, so every instance comes from create, a setter or Constr.dispose. Each of these
    /// passes its arguments through non-null checks, so neither field is ever null.
    /// </summary>
    private IdentExpr(EnvRef envRef,LinkPath linkPath):base()
    {
        hash = 0;
        this.envRef = envRef;
        this.linkPath = linkPath;
    }

    /// <summary>
    /// The only public way to make a new instance; a null part is rejected by
    /// SchemaException.ensure before any object is built.
    /// </summary>
    public static IdentExpr create(EnvRef envRef,
                                               LinkPath linkPath)
    {
        SchemaException.ensure(envRef != null);
        SchemaException.ensure(linkPath != null);
        return new IdentExpr
                (envRef,
                 linkPath
                 );
    }

    public virtual EnvRef getEnvRef()
    {
        return this.envRef;
    }

    public virtual LinkPath getLinkPath()
    {
        return this.linkPath;
    }

    /// <summary>
    /// Copies the unchanged linkPath into a fresh instance. The new object starts with hash 0 and
    /// computes its own hash instead of sharing this one's cache.
    /// </summary>
    public virtual IdentExpr setEnvRef(EnvRef envRef)
    {
        SchemaException.ensure(envRef != null);
        return new IdentExpr
                (envRef,
                 this.linkPath
                 );
    }

    public virtual IdentExpr setLinkPath(LinkPath linkPath)
    {
        SchemaException.ensure(linkPath != null);
        return new IdentExpr
                (this.envRef,
                 linkPath
                 );
    }

    public override bool Equals(System.Object obj)
    {
        return obj is IdentExpr && this.eq((IdentExpr)obj);
    }

    /// <summary>
    /// Reference equality short-circuits. Otherwise both parts must match by their own eq, envRef
    /// first, so linkPath is not compared when envRef already differs.
    /// </summary>
    public virtual bool eq(IdentExpr obj)
    {
        if (obj ==  null)
            return false;
        if (this == obj)
            return true;
        return
               eqEnvRef(this,obj) &&
               eqLinkPath(this,obj);
    }

    /// <summary>
    /// Treats two nulls as equal and null against non-null as unequal. For instances built here
    /// neither side is null, so this reduces to v1.eq(v2).
    /// </summary>
    private static bool eqEnvRef(IdentExpr o1,IdentExpr o2)
    {
        EnvRef v1 = o1.getEnvRef();
        EnvRef v2 = o2.getEnvRef();
        return v1 == null ?v2 == null:v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Same null rule as eqEnvRef, applied to the link path.
    /// </summary>
    private static bool eqLinkPath(IdentExpr o1,IdentExpr o2)
    {
        LinkPath v1 = o1.getLinkPath();
        LinkPath v2 = o2.getLinkPath();
        return v1 == null ?v2 == null:v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Renders as {envRef=..., linkPath=...}, using each part's own text form.
    /// </summary>
    public override System.String ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("envRef=");
        buf.append(this.getEnvRef());
        buf.append(", ");
        buf.append("linkPath=");
        buf.append(this.getLinkPath());
        buf.append("}");
        return buf.ToString();
    }

    public  override int GetHashCode()
    {
        // Computed on the first call and reused afterwards.
        if (this.hash == 0)
        {
            int hash = IdentExpr.TYPE_HASH;
            hash ^= this.envRef.GetHashCode() + 1672265142;
            hash ^= this.linkPath.GetHashCode() + -305319793;
            // A zero result is replaced by TYPE_HASH because a zero in the cache field would force
            // recomputation on every call.
            this.hash = hash == 0 ?IdentExpr.TYPE_HASH:hash;
        }
        return this.hash;
    }

    /// <summary>
    /// Wraps a FieldTraverser over this instance so schema code can walk field 0 (envRef) and field
    /// 1 (linkPath).
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new IdentExpr.FieldTraverser(this));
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
    /// Mutable builder. next counts the fields started, the OrNull fields hold the sub-builder of
    /// the field in progress, and the Val fields hold finished parts. It cannot be finished twice,
    /// because done refuses a second call.
    /// </summary>
    [JavaFlags(41)]
    public class Constr
    {
        private int next;

        private bool isDone; // czy juz na pewno skonstruowane

        private EnvRef.Constr envRefConstrOrNull;

        private LinkPath.Constr linkPathConstrOrNull;

        private EnvRef envRefVal;

        private LinkPath linkPathVal;

        [JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.envRefConstrOrNull = null;
            this.linkPathConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new IdentExpr.Constr.FieldConstr(this));
        }

        /// <summary>
        /// Valid only after FieldConstr.done has set isDone. The two values then go through create,
        /// so its null checks still apply.
        /// </summary>
        public virtual IdentExpr dispose()
        {
            SchemaException.ensure(this.isDone);
            return IdentExpr.create(this.envRefVal,this.linkPathVal);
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

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [JavaFlags(32)]
        public class FieldConstr:StructConstr
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private IdentExpr.Constr outer;

            /// <summary>
            /// Finishes the field started last, index next - 1: its sub-builder is disposed into
            /// the matching Val field and then cleared. At next 0 nothing was started, so it
            /// returns, and any index past 1 throws. Example: after field 0 is handed out next is
            /// 1, so case 0 stores envRefVal.
            /// </summary>
            private void disposePrevious()
            {
                switch (this.outer.next - 1)
                {
                    case  -1:
                        return;

                    case  0:
                        SchemaException.ensure(this.outer.envRefConstrOrNull !=  null);
                        this.outer.envRefVal = this.outer.envRefConstrOrNull.dispose();
                        this.outer.envRefConstrOrNull = null;
                        break;

                    case  1:
                        SchemaException.ensure(this.outer.linkPathConstrOrNull != null);
                        this.outer.linkPathVal = this.outer.linkPathConstrOrNull.dispose();
                        this.outer.linkPathConstrOrNull = null;
                        break;

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Closes the previous field, then starts field next and post-increments it. Trace: the
            /// first call at next 0 returns an EnvRef builder and leaves next at 1. The second call
            /// stores envRefVal, returns a LinkPath builder and leaves next at 2. A third call
            /// throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                switch (this.outer.next++)
                {
                    case  0:
                        this.outer.envRefConstrOrNull = EnvRef.constructor();
                        return this.outer.envRefConstrOrNull.asUntyped();

                    case  1:
                        this.outer.linkPathConstrOrNull = LinkPath.constructor();
                        return this.outer.linkPathConstrOrNull.asUntyped();

                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Neither field is optional. After closing the previous field and incrementing next,
            /// the switch has only a default branch, so this always throws.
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
            /// No field has a default value, so this throws at once.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw SchemaException.err();
            }

            /// <summary>
            /// Requires that done has not run yet, since isDone XOR true holds only while isDone is
            /// false. It also requires both fields to have been started (next is 2). It then closes
            /// field 1 and marks the builder finished.
            /// </summary>
            public virtual void done()
            {
                System.Boolean c = true;
                SchemaException.ensure(this.outer.isDone ^ c);
                SchemaException.ensure(this.outer.next == 2);
                this.disposePrevious();
                this.outer.isDone = true;
            }

            public FieldConstr(IdentExpr.Constr outer)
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

    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [JavaFlags(32)]
    public class FieldTraverser:StructTraverser
    {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private IdentExpr outer;

        /// <summary>
        /// Maps field 0 to the envRef traverser and field 1 to the linkPath traverser; any other
        /// index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0:
                    return this.outer.getEnvRef().traverser();

                case 1:
                    return this.outer.getLinkPath().traverser();

                default:
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// No field of this type has a default, so every index is reported as non-default.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }

        public FieldTraverser(IdentExpr outer)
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
