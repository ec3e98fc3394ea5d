/*
 * Represents a conditional selection as a tagged union of six variants. Normal, grid, table, iter
 * and gridCells each wrap a payload object, while unknownVariant carries nothing and is a single
 * shared instance. Values are made through the create or mk factories and read with the is and as
 * accessors. They are compared and hashed by tag plus payload, and the hash is cached after its
 * first computation. For generic schema code, VariantTraverserImpl exposes the variant name and
 * the payload's own traverser. Constr rebuilds a value in the reverse order: constructor(),
 * asUntyped(), one typedVariantConstr or untypedVariantConstr call, filling any nested builder,
 * then done() and dispose().
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSCondSel : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSCondSel));

        public const string TYPE_NAME = "RSCondSel";

        /// <summary>
        /// XORed into the hash of the payload-free variant, and used in place of a zero result so
        /// that the cached hash is nonzero once computed.
        /// </summary>
        private const int TYPE_HASH = -942318505;

        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed. It is the only field that changes
        /// after construction.
        /// </summary>
        private int hash;

        /// <summary>
        /// Built with the one-argument constructor, so its value is null. Every other variant goes
        /// through the two-argument constructor, which rejects null.
        /// </summary>
        private static readonly RSCondSel CONST_UNKNOWNVARIANT = new RSCondSel(5);

        /// <summary>
        /// The tags are 0 normal, 1 grid, 2 table, 3 iter, 4 gridCells and 5 unknownVariant.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The payload's type follows the tag, and each as accessor casts it to that type. Grid and
        /// gridCells both store an RSGridCondSel, so only the tag tells them apart.
        /// </summary>
        private readonly object value;

        private RSCondSel(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Checks the payload for null before storing anything, so a null from a factory argument
        /// or from a nested builder is caught here.
        /// </summary>
        private RSCondSel(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each call makes a new instance, unlike createUnknownVariant, which returns the shared
        /// constant.
        /// </summary>
        public static RSCondSel createNormal(RSNormalCondSel value)
        {
            return new RSCondSel(0, value);
        }

        public static RSCondSel createGrid(RSGridCondSel value)
        {
            return new RSCondSel(1, value);
        }

        public static RSCondSel createTable(RSTableCondSel value)
        {
            return new RSCondSel(2, value);
        }

        public static RSCondSel createIter(RSIterCondSel value)
        {
            return new RSCondSel(3, value);
        }

        /// <summary>
        /// Takes the same payload type as createGrid but tags it 4. A gridCells value and a grid
        /// value with equal payloads are therefore not equal under eq.
        /// </summary>
        public static RSCondSel createGridCells(RSGridCondSel value)
        {
            return new RSCondSel(4, value);
        }

        public static RSCondSel createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Builds the payload with its own create method and wraps it in one step. mkGrid and
        /// mkGridCells pass identical arguments to RSGridCondSel.create and differ only in the
        /// resulting tag.
        /// </summary>
        public static RSCondSel mkNormal(RSSelPtr begin, RSSelPtr end)
        {
            return createNormal(RSNormalCondSel.create(begin, end));
        }

        public static RSCondSel mkGrid(int pos, RSGridSelPtr begin, RSGridSelPtr end)
        {
            return createGrid(RSGridCondSel.create(pos, begin, end));
        }

        public static RSCondSel mkTable(int pos, RSTableSelPtr begin, RSTableSelPtr end)
        {
            return createTable(RSTableCondSel.create(pos, begin, end));
        }

        public static RSCondSel mkIter(int pos, RSIterRow begin, RSIterRow end)
        {
            return createIter(RSIterCondSel.create(pos, begin, end));
        }

        public static RSCondSel mkGridCells(int pos, RSGridSelPtr begin, RSGridSelPtr end)
        {
            return createGridCells(RSGridCondSel.create(pos, begin, end));
        }

        public virtual bool isNormal()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through ensure if the tag is not normal. The other as accessors work the same way,
        /// so asGrid on a gridCells value also fails even though the payload type matches.
        /// </summary>
        public virtual RSNormalCondSel asNormal()
        {
            SchemaException.ensure(isNormal());
            return (RSNormalCondSel)value;
        }

        public virtual bool isGrid()
        {
            return variant == 1;
        }

        public virtual RSGridCondSel asGrid()
        {
            SchemaException.ensure(isGrid());
            return (RSGridCondSel)value;
        }

        public virtual bool isTable()
        {
            return variant == 2;
        }

        public virtual RSTableCondSel asTable()
        {
            SchemaException.ensure(isTable());
            return (RSTableCondSel)value;
        }

        public virtual bool isIter()
        {
            return variant == 3;
        }

        public virtual RSIterCondSel asIter()
        {
            SchemaException.ensure(isIter());
            return (RSIterCondSel)value;
        }

        public virtual bool isGridCells()
        {
            return variant == 4;
        }

        public virtual RSGridCondSel asGridCells()
        {
            SchemaException.ensure(isGridCells());
            return (RSGridCondSel)value;
        }

        public virtual bool isUnknownVariant()
        {
            return variant == 5;
        }

        /// <summary>
        /// Returns for any of the six known tags. It throws via Err.errM only if the tag is outside
        /// 0 to 5, and the constructors are called only with those tags in this class.
        /// </summary>
        public virtual void match()
        {
            if (isNormal())
            {
                return;
            }
            if (isGrid())
            {
                return;
            }
            if (isTable())
            {
                return;
            }
            if (isIter())
            {
                return;
            }
            if (isGridCells())
            {
                return;
            }
            if (isUnknownVariant())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Like match, but each payload-carrying variant also calls its as accessor, which
        /// re-checks the tag and casts the payload. The result of that call is discarded.
        /// unknownVariant returns without unpacking, and any other tag throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNormal())
            {
                asNormal();
            }
            else
            {
                if (isGrid())
                {
                    asGrid();
                }
                else
                {
                    if (isTable())
                    {
                        asTable();
                    }
                    else
                    {
                        if (isIter())
                        {
                            asIter();
                        }
                        else
                        {
                            if (isGridCells())
                            {
                                asGridCells();
                            }
                            else
                            {
                                if (isUnknownVariant())
                                {
                                    return;
                                }
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the payload's own text in the variant name, so a grid value prints as grid(
        /// followed by the payload's string form and a closing parenthesis. unknownVariant prints
        /// just its name.
        /// </summary>
        public override string ToString()
        {
            if (isNormal())
            {
                return new java.lang.StringBuffer().append("normal(").append(asNormal()).append(")").ToString();
            }
            if (isGrid())
            {
                return new java.lang.StringBuffer().append("grid(").append(asGrid()).append(")").ToString();
            }
            if (isTable())
            {
                return new java.lang.StringBuffer().append("table(").append(asTable()).append(")").ToString();
            }
            if (isIter())
            {
                return new java.lang.StringBuffer().append("iter(").append(asIter()).append(")").ToString();
            }
            if (isGridCells())
            {
                return new java.lang.StringBuffer().append("gridCells(").append(asGridCells()).append(")").ToString();
            }
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Requires equal tags and equal payloads, and delegates the payload comparison to the
        /// payload's Equals. The null-value branch applies only to unknownVariant, whose instances
        /// are always equal. The identity check returns early for the same object.
        /// </summary>
        public virtual bool eq(RSCondSel obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (variant == obj.variant)
            {
                if (value == null)
                {
                    return obj.value == null;
                }
                return obj.value != null && value.Equals(obj.value);
            }
            return false;
        }

        /// <summary>
        /// An argument that is not an RSCondSel, including null, gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RSCondSel && eq((RSCondSel)obj);
        }

        /// <summary>
        /// Computes the hash once and caches it in hash. The base is variant * (variant - 79) +
        /// 1601, for example 1601 for normal and 5 * -74 + 1601 = 1231 for unknownVariant. The
        /// payload's hash is XORed in, or TYPE_HASH when there is no payload. A result of 0 is
        /// replaced by TYPE_HASH so the cache is not recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object o = value;
                    result ^= (o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Traversal descends into the payload through tryGetValue, so nested values are walked by
        /// their own traversers.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSCondSel.VariantTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSCondSel.Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Only the nested builder for the chosen variant is created, by typedVariantConstr;
            /// the other slots stay null.
            /// </summary>
            private RSNormalCondSel.Constr normalConstr;

            private RSGridCondSel.Constr gridConstr;

            private RSTableCondSel.Constr tableConstr;

            private RSIterCondSel.Constr iterConstr;

            /// <summary>
            /// Filled only when gridCells is chosen. done() reads this slot for tag 4 and
            /// gridConstr for tag 1, although both hold the same builder type.
            /// </summary>
            private RSGridCondSel.Constr gridCellsConstr;

            /// <summary>
            /// Stays -1 until a variant name is accepted, and is 0 to 5 afterwards, matching the
            /// variant tags.
            /// </summary>
            private int chosen;

            private RSCondSel resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                normalConstr = null;
                gridConstr = null;
                tableConstr = null;
                iterConstr = null;
                gridCellsConstr = null;
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSCondSel.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails until done() has stored a result. The result is not cleared, so repeated calls
            /// return the same instance.
            /// </summary>
            public virtual RSCondSel dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private RSCondSel.Constr owner;

                /// <summary>
                /// Accepts the five payload-carrying names, records the tag and creates a nested
                /// builder for the payload. It returns that builder's untyped form, which the
                /// caller must fill before calling done(). It fails if a variant was already
                /// chosen, and unknownVariant or any unlisted name throws here. For example, iter
                /// sets chosen to 3 and returns the RSIterCondSel builder.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "normal"))
                    {
                        owner.chosen = 0;
                        owner.normalConstr = RSNormalCondSel.constructor();
                        return owner.normalConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "grid"))
                    {
                        owner.chosen = 1;
                        owner.gridConstr = RSGridCondSel.constructor();
                        return owner.gridConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "table"))
                    {
                        owner.chosen = 2;
                        owner.tableConstr = RSTableCondSel.constructor();
                        return owner.tableConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "iter"))
                    {
                        owner.chosen = 3;
                        owner.iterConstr = RSIterCondSel.constructor();
                        return owner.iterConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "gridCells"))
                    {
                        owner.chosen = 4;
                        owner.gridCellsConstr = RSGridCondSel.constructor();
                        return owner.gridCellsConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// unknownVariant is the only variant without a payload, so it is the only name
                /// accepted here. The payload-carrying names throw, as does a second choice.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 5;
                        return;
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Fails if a result already exists. For tags 0 to 4 it takes the nested builder's
                /// dispose() result and passes it to the matching create factory, whose constructor
                /// rejects a null payload. Tag 5 stores the shared constant. If no name was chosen,
                /// chosen is still -1 and the final throw is reached.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                        {
                            owner.resultOrNull = RSCondSel.createNormal(owner.normalConstr.dispose());
                            return;
                        }

                        case 1:
                        {
                            owner.resultOrNull = RSCondSel.createGrid(owner.gridConstr.dispose());
                            return;
                        }

                        case 2:
                        {
                            owner.resultOrNull = RSCondSel.createTable(owner.tableConstr.dispose());
                            return;
                        }

                        case 3:
                        {
                            owner.resultOrNull = RSCondSel.createIter(owner.iterConstr.dispose());
                            return;
                        }

                        case 4:
                        {
                            owner.resultOrNull = RSCondSel.createGridCells(owner.gridCellsConstr.dispose());
                            return;
                        }

                        case 5:
                        {
                            owner.resultOrNull = RSCondSel.createUnknownVariant();
                            return;
                        }
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Keeps the builder by reference, so choices made through this adapter update that
                /// Constr's fields directly.
                /// </summary>
                public VariantConstrImpl(RSCondSel.Constr constr)
                {
                    owner = constr;
                    if (constr == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSCondSel owner;

            /// <summary>
            /// Returns the payload's traverser for the five payload variants and null for
            /// unknownVariant. This mirrors the split between typedVariantConstr and
            /// untypedVariantConstr.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (owner.isNormal())
                {
                    return owner.asNormal().traverser();
                }
                if (owner.isGrid())
                {
                    return owner.asGrid().traverser();
                }
                if (owner.isTable())
                {
                    return owner.asTable().traverser();
                }
                if (owner.isIter())
                {
                    return owner.asIter().traverser();
                }
                if (owner.isGridCells())
                {
                    return owner.asGridCells().traverser();
                }
                if (owner.isUnknownVariant())
                {
                    return null;
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// These are the same strings the builder accepts and ToString prints before the
            /// parenthesis. A name read here therefore selects the same variant when passed back to
            /// a Constr.
            /// </summary>
            public virtual string getVariantName()
            {
                if (owner.isNormal())
                {
                    return "normal";
                }
                if (owner.isGrid())
                {
                    return "grid";
                }
                if (owner.isTable())
                {
                    return "table";
                }
                if (owner.isIter())
                {
                    return "iter";
                }
                if (owner.isGridCells())
                {
                    return "gridCells";
                }
                if (owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Keeps the value by reference. Its tag and payload fields are readonly, so the names
            /// and traversers it returns stay fixed.
            /// </summary>
            public VariantTraverserImpl(RSCondSel condSel)
            {
                owner = condSel;
                if (condSel == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(condSel);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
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
    }
}
