/*
 * Defines two immutable schema values. HierarchyExpr is a two-field record that pairs an EnvRef
 * with a HierarchyExprKind. HierarchyExprKind is a three-way variant whose "path" case carries a
 * PathExpr, while "level" and "unknownVariant" carry nothing. Each type has a Constr builder that
 * a generic reader drives step by step through an UntypedConstr wrapper; it hands out child
 * builders, finishes them in order and yields the value from dispose(). Each type also has a
 * traverser that exposes its fields or chosen variant by index or name, and caches its hash code
 * lazily in a field where zero means not yet computed.
 */
namespace genrap.fileformat.types.expr
{
    using System;
    using System.ComponentModel;
    /// <summary>
    /// Immutable record of an environment reference and a hierarchy kind. Instances come only from
    /// create, the two set methods or the builder, and each of these checks that neither field is
    /// null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HierarchyExpr : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mutable builder for one HierarchyExpr that fills its fields in fixed order, envRef at
        /// index 0 and then kind at index 1. The progress lives here rather than in the wrapper, so
        /// every StructConstrImpl made by asUntyped shares and advances the same state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Adapter that exposes the owning Constr through the generic struct-building
            /// interface; every step reads and writes the owner's fields.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"),
             com.ms.vjsharp.cor.InnerAttribute]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never),
                 com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                /// <summary>
                /// Finishes the child builder handed out by the last nextFieldConstr call and
                /// stores its value, choosing the field by next - 1. With next at 0 nothing was
                /// handed out yet; at 1 the EnvRef builder is finished; at 2 the kind builder is
                /// finished; any other count throws. The builder reference is cleared after use, so
                /// finishing the same field twice fails its ensure check.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }

                        case 0:
                        {
                            // The child builder must still be open here; after it is finished and
                            // cleared, this check fails instead of disposing it again.
                            schema.runtime.err.SchemaException.ensure(this.owner.envRefConstrOrNull != (EnvRef.Constr) null);
                            this.owner.envRefVal = this.owner.envRefConstrOrNull.dispose();
                            this.owner.envRefConstrOrNull = (EnvRef.Constr) null;
                            break;
                        }

                        case 1:
                        {
                            schema.runtime.err.SchemaException.ensure(this.owner.kindConstrOrNull != (HierarchyExprKind.Constr) null);
                            this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
                            this.owner.kindConstrOrNull = (HierarchyExprKind.Constr) null;
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Closes the previous field's builder, then hands out a fresh builder for the next
                /// field and advances the counter. On the first call next goes from 0 to 1 and an
                /// EnvRef builder is returned. The second call closes that builder, next goes from
                /// 1 to 2 and a kind builder is returned. A third call closes the kind builder,
                /// finds 2 in the switch and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: the switch sees the index of the field being started, while
                    // next ends up as the number of fields started so far.
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            this.owner.envRefConstrOrNull = EnvRef.constructor();
                            return this.owner.envRefConstrOrNull.asUntyped();
                        }

                        case 1:
                        {
                            this.owner.kindConstrOrNull = HierarchyExprKind.constructor();
                            return this.owner.kindConstrOrNull.asUntyped();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Neither field has a default value, so skipping a defaulted field always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Completes the record. It may run only once and only after both fields were
                /// started (next is 2), and it closes the still-open kind builder so that kindVal
                /// is set before dispose reads it.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ true);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructConstrImpl(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
                 com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Number of fields whose builder has been handed out, from 0 to 2; disposePrevious
            /// uses next - 1 as the index of the field that is still open.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done(); dispose() refuses to build until it is true, and done() refuses to
            /// run a second time.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Open child builder for envRef, non-null only between being handed out and being
            /// finished by disposePrevious.
            /// </summary>
            private EnvRef.Constr envRefConstrOrNull;
            private HierarchyExprKind.Constr kindConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by disposePrevious and read by dispose().
            /// </summary>
            private EnvRef envRefVal;
            private HierarchyExprKind kindVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.envRefConstrOrNull = (EnvRef.Constr) null;
                this.kindConstrOrNull = (HierarchyExprKind.Constr) null;
            }

            /// <summary>
            /// Each call wraps this same builder in a new adapter, so all adapters share one
            /// progress state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }

            /// <summary>
            /// Builds the record from the finished field values once done() has run. Each call
            /// produces a new, equal instance, since create makes a fresh object every time.
            /// </summary>
            public virtual HierarchyExpr dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return HierarchyExpr.create(this.envRefVal, this.kindVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
             com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Read-side counterpart of the builder, exposing field 0 (envRef) and field 1 (kind) to
        /// generic walkers by index.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32),
         com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
        {
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never),
             com.ms.vjsharp.cor.JavaFlags(32770)]
            private HierarchyExpr target;
            /// <summary>
            /// Returns a traverser for the field's own value, using the same indices the builder
            /// uses; any index other than 0 or 1 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return this.target.getEnvRef().traverser();
                    }

                    case 1:
                    {
                        return this.target.getKind().traverser();
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// No field of this record has a default value, so every field is reported as
            /// explicitly present.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public StructTraverserImpl(HierarchyExpr a)
            {
                this.target = a;
                if (a == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
             com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Hash seed; the same value appears as a literal in GetHashCode, both as the starting
        /// value and as the replacement for a zero result.
        /// </summary>
        private const int TYPE_HASH = 1629801898;
        /// <summary>
        /// Cached hash code, where zero means not computed yet; this is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;
        private readonly EnvRef envRef;
        private readonly HierarchyExprKind kind;
        /// <summary>
        /// Stores the fields without checks; the only callers are create and the set methods, which
        /// first ensure both are non-null.
        /// </summary>
        private HierarchyExpr(EnvRef envRef, HierarchyExprKind kind)
        {
            this.hash = 0;
            this.envRef = envRef;
            this.kind = kind;
        }

        /// <summary>
        /// Makes a new record directly; a null in either field fails the ensure check before any
        /// object is built.
        /// </summary>
        public static HierarchyExpr create(EnvRef envRef, HierarchyExprKind kind)
        {
            schema.runtime.err.SchemaException.ensure(envRef != (EnvRef) null);
            schema.runtime.err.SchemaException.ensure(kind != (HierarchyExprKind) null);
            return new HierarchyExpr(envRef, kind);
        }

        public virtual EnvRef getEnvRef()
        {
            return this.envRef;
        }

        public virtual HierarchyExprKind getKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Returns a new record with envRef replaced and kind kept; this instance stays unchanged,
        /// and the copy starts with an uncomputed hash.
        /// </summary>
        public virtual HierarchyExpr setEnvRef(EnvRef envRef)
        {
            schema.runtime.err.SchemaException.ensure(envRef != (EnvRef) null);
            return new HierarchyExpr(envRef, this.kind);
        }

        public virtual HierarchyExpr setKind(HierarchyExprKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != (HierarchyExprKind) null);
            return new HierarchyExpr(this.envRef, kind);
        }

        /// <summary>
        /// Accepts only HierarchyExpr instances (including subclasses, via is); null and any other
        /// type give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is HierarchyExpr) && this.eq((HierarchyExpr) obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both fields must be equal
        /// by their own eq methods.
        /// </summary>
        public virtual bool eq(HierarchyExpr obj)
        {
            if (obj == (HierarchyExpr) null)
            {
                return false;
            }
            else
            {
                if (Object.ReferenceEquals(this, obj))
                {
                    return true;
                }
                else
                {
                    return HierarchyExpr.eqEnvRef(this, obj) && HierarchyExpr.eqKind(this, obj);
                }
            }
        }

        /// <summary>
        /// Two null references count as equal and a single null as unequal; otherwise EnvRef.eq
        /// decides.
        /// </summary>
        private static bool eqEnvRef(HierarchyExpr o1, HierarchyExpr o2)
        {
            EnvRef a = o1.getEnvRef();
            EnvRef b = o2.getEnvRef();
            return (a == (EnvRef) null) ? b == (EnvRef) null : ((b != (EnvRef) null) && a.eq(b));
        }

        private static bool eqKind(HierarchyExpr o1, HierarchyExpr o2)
        {
            HierarchyExprKind a = o1.getKind();
            HierarchyExprKind b = o2.getKind();
            return (a == (HierarchyExprKind) null) ? b == (HierarchyExprKind) null : ((b != (HierarchyExprKind) null) && a.eq(b));
        }

        /// <summary>
        /// Produces text such as {envRef=..., kind=level}, with each part taken from the field's
        /// own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("envRef=");
            a.append((object) this.getEnvRef());
            a.append(", ");
            a.append("kind=");
            a.append((object) this.getKind());
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// XORs each field's hash, offset by its own constant, into the seed. The result is
        /// computed once and cached, and a zero result is replaced by the seed so the check at the
        /// top still recognises a computed value.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int a = 1629801898;
                a ^= this.envRef.GetHashCode() + 1672265142;
                a ^= this.kind.GetHashCode() + -605906716;
                this.hash = (a != 0) ? a : 1629801898;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps this record for generic walking; each call makes a new traverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }

        /// <summary>
        /// Schema descriptor built from this class's runtime type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(HierarchyExpr));
        public const string TYPE_NAME = "HierarchyExpr";
        /// <summary>
        /// Returns a fresh, empty builder; drive it through asUntyped and call dispose after done.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable tagged union. Variant 0 is "path" and holds a non-null PathExpr in value. Variant
    /// 1 is "level" and variant 2 is "unknownVariant"; both have a null value and each is a single
    /// shared instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HierarchyExprKind : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Builder for one HierarchyExprKind: a variant is chosen once by name, done() produces the
        /// value and dispose() returns it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), com.ms.vjsharp.cor.InnerAttribute]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never),
                 com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                /// <summary>
                /// Chooses the "path" variant, the only one with a payload, and returns a builder
                /// for its PathExpr. It fails if a variant was already chosen, and it throws for
                /// any other name, including "level" and "unknownVariant", which go through
                /// untypedVariantConstr.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "path"))
                    {
                        this.owner.chosen = 0;
                        this.owner.pathConstr = PathExpr.constructor();
                        return this.owner.pathConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Chooses a variant without payload: "level" sets chosen to 1 and "unknownVariant"
                /// sets it to 2. Any other name throws, and a second choice fails the ensure check.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "level"))
                    {
                        this.owner.chosen = 1;
                    }
                    else
                    {
                        if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                        {
                            this.owner.chosen = 2;
                        }
                        else
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Builds the result from the chosen variant, finishing the PathExpr builder for
                /// "path". It runs only once because resultOrNull must still be null, and with no
                /// variant chosen (chosen is -1) it throws.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == (HierarchyExprKind) null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                        {
                            this.owner.resultOrNull = HierarchyExprKind.createPath(this.owner.pathConstr.dispose());
                            break;
                        }

                        case 1:
                        {
                            this.owner.resultOrNull = HierarchyExprKind.createLevel();
                            break;
                        }

                        case 2:
                        {
                            this.owner.resultOrNull = HierarchyExprKind.createUnknownVariant();
                            break;
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                public VariantConstrImpl(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
                 com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// Payload builder, set only when "path" is chosen.
            /// </summary>
            private PathExpr.Constr pathConstr;
            /// <summary>
            /// -1 until a variant is chosen, then 0 for path, 1 for level or 2 for unknownVariant,
            /// matching the variant numbers of HierarchyExprKind.
            /// </summary>
            private int chosen;
            private HierarchyExprKind resultOrNull;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.pathConstr = (PathExpr.Constr) null;
                this.chosen = -1;
                this.resultOrNull = (HierarchyExprKind) null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Returns the value built by done() and fails if done() has not run; repeated calls
            /// return the same instance.
            /// </summary>
            public virtual HierarchyExprKind dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != (HierarchyExprKind) null);
                return this.resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
             com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Exposes the chosen variant to generic walkers: its name, plus a traverser for its
        /// payload if it has one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32),
         com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), com.ms.vjsharp.cor.InnerAttribute]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
        {
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never),
             com.ms.vjsharp.cor.JavaFlags(32770)]
            private HierarchyExprKind target;
            /// <summary>
            /// Path yields its PathExpr's traverser; level and unknownVariant have no payload and
            /// yield null.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                if (this.target.isPath())
                {
                    return this.target.asPath().traverser();
                }
                if (this.target.isLevel())
                {
                    return (schema.runtime.accessors.traversers.SchemaTraverser) null;
                }
                if (this.target.isUnknownVariant())
                {
                    return (schema.runtime.accessors.traversers.SchemaTraverser) null;
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Returns the same names that the builder accepts for each variant.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.target.isPath())
                {
                    return "path";
                }
                if (this.target.isLevel())
                {
                    return "level";
                }
                if (this.target.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantTraverserImpl(HierarchyExprKind a)
            {
                this.target = a;
                if (a == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
             com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(HierarchyExprKind));
        public const string TYPE_NAME = "HierarchyExprKind";
        /// <summary>
        /// XORed into the hash when there is no payload, and used in place of a zero hash result.
        /// </summary>
        private const int TYPE_HASH = -2122999714;
        private int hash;
        /// <summary>
        /// Shared instances for the payload-free variants; createLevel and createUnknownVariant
        /// return these, so every level value is the same reference.
        /// </summary>
        private static readonly HierarchyExprKind CONST_LEVEL = new HierarchyExprKind(1);
        private static readonly HierarchyExprKind CONST_UNKNOWNVARIANT = new HierarchyExprKind(2);
        /// <summary>
        /// 0 for path, 1 for level, 2 for unknownVariant. Value is non-null exactly for variant 0,
        /// because only createPath uses the two-argument constructor.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Used only for the two payload-free singletons, so value stays null.
        /// </summary>
        private HierarchyExprKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so createPath(null) fails here.
        /// </summary>
        private HierarchyExprKind(int variant, object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static HierarchyExprKind createPath(PathExpr value)
        {
            return new HierarchyExprKind(0, value);
        }

        public static HierarchyExprKind createLevel()
        {
            return HierarchyExprKind.CONST_LEVEL;
        }

        public static HierarchyExprKind createUnknownVariant()
        {
            return HierarchyExprKind.CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Builds the PathExpr from an element and a separator and wraps it as the path variant.
        /// </summary>
        public static HierarchyExprKind mkPath(ValueExpr pathElem, string sep)
        {
            return HierarchyExprKind.createPath(PathExpr.create(pathElem, sep));
        }

        public virtual bool isPath()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Fails unless this is the path variant, so callers check isPath first.
        /// </summary>
        public virtual PathExpr asPath()
        {
            schema.runtime.err.SchemaException.ensure(this.isPath());
            return (PathExpr) this.value;
        }

        public virtual bool isLevel()
        {
            return this.variant == 1;
        }

        public virtual bool isUnknownVariant()
        {
            return this.variant == 2;
        }

        /// <summary>
        /// Checks that the variant is one of the three known ones, throwing via Err.errM otherwise;
        /// no value is returned.
        /// </summary>
        public virtual void match()
        {
            if (this.isPath())
            {
                return;
            }
            if (this.isLevel())
            {
                return;
            }
            if (this.isUnknownVariant())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Works like match, but for path it also calls asPath, whose ensure check confirms the
        /// payload can be read.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isPath())
            {
                this.asPath();
                return;
            }
            if (this.isLevel())
            {
                return;
            }
            if (this.isUnknownVariant())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Prints path(&lt;PathExpr text&gt;), level or unknownVariant.
        /// </summary>
        public override string ToString()
        {
            if (this.isPath())
            {
                return new java.lang.StringBuffer().append("path(").append((object) this.asPath()).append(")").ToString();
            }
            if (this.isLevel())
            {
                return "level";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when the variant numbers match and the payloads are equal by Equals. The
        /// payload-free variants both have null payloads, so a matching variant is enough for them.
        /// </summary>
        public virtual bool eq(HierarchyExprKind obj)
        {
            if (obj == (HierarchyExprKind) null)
            {
                return false;
            }
            else
            {
                // The same reference also covers the shared level and unknownVariant instances.
                if (Object.ReferenceEquals(this, obj))
                {
                    return true;
                }
                else
                {
                    return (this.variant == obj.variant) && ((this.value == null) ? obj.value == null : ((obj.value != null) && this.value.Equals(obj.value)));
                }
            }
        }

        public override bool Equals(object obj)
        {
            return (obj is HierarchyExprKind) && this.eq((HierarchyExprKind) obj);
        }

        /// <summary>
        /// Seeds the hash with variant * (variant - 79) + 1601, giving 1601 for path, 1*(-78)+1601
        /// = 1523 for level and 2*(-77)+1601 = 1447 for unknownVariant. It then XORs in the
        /// payload's hash, or TYPE_HASH when there is no payload. A zero result is replaced by
        /// TYPE_HASH so that a cached zero keeps meaning "not computed".
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int a = (this.variant * (this.variant - 79)) + 1601;
                if (this.value != null)
                {
                    // String payloads are hashed with the string routine and all other objects
                    // with the general one.
                    object boxedValue = this.value;
                    a ^= (boxedValue is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) boxedValue) : com.ms.vjsharp.lang.ObjectImpl.hashCode(boxedValue);
                }
                else
                {
                    a ^= TYPE_HASH;
                }
                this.hash = (a != 0) ? a : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }

        /// <summary>
        /// Returns a fresh builder with no variant chosen.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
