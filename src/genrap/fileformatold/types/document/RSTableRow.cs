/*
 * Represents an immutable table row with a single required field, a non-null RSTableCells value.
 * Rows come from create or setCells, both of which build a new instance, or step by step through
 * Constr. In that path, StructConstrImpl accepts exactly one field constructor and folds its
 * result into the owner's cellsVal, and dispose builds the row once done has run.
 * StructTraverserImpl walks a finished row the other way, exposing the cells as field 0. Equality
 * compares cells structurally, and the hash is computed lazily and cached in a mutable field.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using JavaStringBuffer = java.lang.StringBuffer;

namespace genrap.fileformatold.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableRow : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSTableRow));
        public const string TYPE_NAME = "RSTableRow";
        private const int TYPE_HASH = 540108941;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; that is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash;

        private readonly RSTableCells cells;

        private RSTableRow(RSTableCells cells)
        {
            hash = 0;
            this.cells = cells;
        }

        /// <summary>
        /// Factory that requires a non-null cells value, since the private constructor performs no
        /// check of its own.
        /// </summary>
        public static RSTableRow create(RSTableCells cells)
        {
            int num;
            if (cells == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            SchemaException.ensure(num != 0);
            return new RSTableRow(cells);
        }

        public virtual RSTableCells getCells()
        {
            return cells;
        }

        /// <summary>
        /// Leaves this row unchanged: it checks the new cells the same way create does and returns
        /// a fresh row, so callers must use the return value.
        /// </summary>
        public virtual RSTableRow setCells(RSTableCells cells)
        {
            int num;
            if (cells == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            SchemaException.ensure(num != 0);
            return new RSTableRow(cells);
        }

        public override bool Equals(object obj)
        {
            int num;
            if (!(obj is RSTableRow) || !eq((RSTableRow) obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        /// <summary>
        /// Reference identity short-circuits before the structural comparison of cells, and a null
        /// argument gives false rather than an error.
        /// </summary>
        public virtual bool eq(RSTableRow obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqCells(this, obj);
        }

        /// <summary>
        /// Two null cells compare equal and one null compares unequal; otherwise RSTableCells.eq
        /// decides.
        /// </summary>
        private static bool eqCells(RSTableRow o1, RSTableRow o2)
        {
            RSTableCells a = o1.getCells();
            RSTableCells b = o2.getCells();
            int num;
            if (a == null)
            {
                if (b != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if (b == null || !a.eq(b))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        public override string ToString()
        {
            JavaStringBuffer stringBuffer = new JavaStringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("cells=");
            // The cells object goes through the buffer's object append, so its own string form
            // appears inside {cells=...}.
            stringBuffer.append(getCells());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is seeded with the same value as TYPE_HASH, then the cells hash plus a
            // fixed offset is XORed in. If that result happens to be 0, the seed is stored
            // instead, so the 0 sentinel always means "not computed".
            if (hash == 0)
            {
                int num = 540108941;
                num ^= cells.GetHashCode() + -1610747903;
                hash = ((num != 0) ? num : 540108941);
            }

            return hash;
        }

        /// <summary>
        /// Each call wraps a new StructTraverserImpl over this row, so separate traversals do not
        /// share state.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Number of fields started so far; disposePrevious reads next - 1 as the index of the
            /// field still pending.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Constructor for the pending cells field, set by nextFieldConstr and cleared once
            /// disposePrevious has taken its result.
            /// </summary>
            private RSTableCells.Constr cellsConstrOrNull;
            /// <summary>
            /// Result of the finished cells constructor; dispose hands it to create, which rejects
            /// null.
            /// </summary>
            private RSTableCells cellsVal;

            [JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                cellsConstrOrNull = null;
            }

            /// <summary>
            /// The wrapper keeps all its progress on this Constr, so several asUntyped wrappers
            /// over one Constr share the same state.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new StructConstrImpl(this));
            }

            /// <summary>
            /// Requires that done ran first; create then enforces that the cells are non-null.
            /// </summary>
            public virtual RSTableRow dispose()
            {
                SchemaException.ensure(isDone);
                return RSTableRow.create(cellsVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString((object) this);
            }

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructConstrImpl : StructConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Finalises the field started last. With next 0 (index -1) nothing is pending.
                /// With next 1 (index 0), the cells constructor must still be present; it is
                /// disposed into cellsVal and cleared. Any other count has no matching field and
                /// throws SchemaException.err.
                /// </summary>
                private void disposePrevious()
                {
                    int num = owner.next - 1;
                    if (num != -1)
                    {
                        if (num == 0)
                        {
                            int num2;
                            if (owner.cellsConstrOrNull == null)
                            {
                                num2 = 0;
                            }
                            else
                            {
                                num2 = 1;
                            }

                            SchemaException.ensure(num2 != 0);
                            owner.cellsVal = owner.cellsConstrOrNull.dispose();
                            owner.cellsConstrOrNull = null;
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }

                    throw SchemaException.err();
                }

                /// <summary>
                /// With next 0, the first call disposes nothing, bumps next to 1 and hands out a
                /// fresh RSTableCells constructor. A second call first disposes that constructor,
                /// then bumps next to 2 and, finding no field 1, throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    int num;
                    owner.next = (num = owner.next) + 1;
                    int num2 = num;
                    if (num2 != 0)
                    {
                    }
                    else
                    {
                        owner.cellsConstrOrNull = RSTableCells.constructor();
                        return owner.cellsConstrOrNull.asUntyped();
                    }

                    throw SchemaException.err();
                }

                /// <summary>
                /// The row's only field is required, so this disposes any pending field and
                /// advances next, then always ends by throwing SchemaException.err.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    // No row field has a default value, so this always throws.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not been called yet (isDone XOR true) and that exactly
                /// one field was started (next == 1). It then stores the cells result before
                /// marking the Constr finished. A second done call fails the first check.
                /// </summary>
                public virtual void done()
                {
                    int num = 1;
                    SchemaException.ensure(owner.isDone ^ (num != 0));
                    SchemaException.ensure(((owner.next == 1) ? 1 : 0) != 0);
                    disposePrevious();
                    owner.isDone = true;
                }

                public StructConstrImpl(RSTableRow.Constr a)
                {
                    owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass((object) a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString((object) this);
                }
            }
        }


        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class StructTraverserImpl : StructTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSTableRow row;

            /// <summary>
            /// Only field index 0, the cells, exists; any other index throws instead of returning
            /// null.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int num = fieldIndex;
                if (num != 0)
                {
                }
                else
                {
                    return row.getCells().traverser();
                }

                throw SchemaException.err();
            }

            /// <summary>
            /// No field of a row has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public StructTraverserImpl(RSTableRow a)
            {
                row = a;
                if (a == null)
                {
                    ObjectImpl.getClass((object) a);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString((object) this);
            }
        }
    }
}
