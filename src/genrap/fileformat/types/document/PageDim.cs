/*
 * Describes a page size as an immutable value made of a width, a height and an orientation, with
 * value equality, a cached hash and a text form. The `create` factory and each `set...` method
 * reject nulls and return a new instance instead of changing this one. The nested `FieldTraverser`
 * exposes the three fields by index 0, 1 and 2, in the same order `Constr` fills them. `Constr` is
 * a builder: a caller starts or skips each field in turn, calls `done` on the untyped view, then
 * `dispose` to get the finished `PageDim`.
 */
using System;
using System.Text;
using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    public class PageDim : ImmObject
    {
        private const int TYPE_HASH = 861078361;

        public static readonly Schema SCHEMA = new Schema(typeof(PageDim));

        public const string TYPE_NAME = "PageDim";

        /// <summary>
        /// Lazily computed hash; 0 means not yet computed, which is why `GetHashCode` never stores
        /// 0.
        /// </summary>
        private int HashCode;

        private readonly Length width;
        private readonly Length height;
        private readonly RSPageOrient orient;
        /// <summary>
        /// Portrait orientation treated as the default: `isDefault` compares against it and
        /// `skipNextDefField` stores it.
        /// </summary>
        private static readonly RSPageOrient DEFAULT_ORIENT_VALUE = RSPageOrient.createPortrait();

        /// <summary>
        /// Does no null checks; `create` and the setters check arguments before calling it.
        /// </summary>
        private PageDim(Length width, Length height, RSPageOrient orient)
        {
            this.HashCode = 0;
            this.width = width;
            this.height = height;
            this.orient = orient;
        }

        /// <summary>
        /// Every argument must be non-null, otherwise `SchemaException.ensure` fails.
        /// </summary>
        public static PageDim create(Length width, Length height, RSPageOrient orient)
        {
            SchemaException.ensure(width != null);
            SchemaException.ensure(height != null);
            SchemaException.ensure(orient != null);
            return new PageDim(width, height, orient);
        }

        public virtual Length getWidth()
        {
            return this.width;
        }

        public virtual Length getHeight()
        {
            return this.height;
        }

        public virtual RSPageOrient getOrient()
        {
            return this.orient;
        }

        /// <summary>
        /// Returns a new `PageDim` with only the width replaced; the receiver keeps its old values,
        /// and the new instance starts with an uncomputed hash.
        /// </summary>
        public virtual PageDim setWidth(Length width)
        {
            SchemaException.ensure(width != null);
            return new PageDim(width, this.height, this.orient);
        }

        public virtual PageDim setHeight(Length height)
        {
            SchemaException.ensure(height != null);
            return new PageDim(this.width, height, this.orient);
        }

        public virtual PageDim setOrient(RSPageOrient orient)
        {
            SchemaException.ensure(orient != null);
            return new PageDim(this.width, this.height, orient);
        }

        public override bool Equals(object obj)
        {
            return obj is PageDim ? this.eq((PageDim)obj) : false;
        }

        public virtual bool eq(PageDim obj)
        {
            // The same reference is equal at once; otherwise width, height and orientation must
            // all match by their own `eq`.
            return obj != null && (this == obj || eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj));
        }

        private static bool eqWidth(PageDim o1, PageDim o2)
        {
            Length first = o1.getWidth();
            Length second = o2.getWidth();
            // Two nulls count as equal; one null against a non-null is unequal.
            return first == null ? second == null : second != null && first.eq(second);
        }

        private static bool eqHeight(PageDim o1, PageDim o2)
        {
            Length first = o1.getHeight();
            Length second = o2.getHeight();
            return first == null ? second == null : second != null && first.eq(second);
        }

        private static bool eqOrient(PageDim o1, PageDim o2)
        {
            RSPageOrient first = o1.getOrient();
            RSPageOrient second = o2.getOrient();
            return first == null ? second == null : second != null && first.eq(second);
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            text.Append("{");
            text.Append("width=");
            text.Append(this.getWidth());
            text.Append(", ");
            text.Append("height=");
            text.Append(this.getHeight());
            text.Append(", ");
            text.Append("orient=");
            text.Append(this.getOrient());
            text.Append("}");
            return text.ToString();
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                // Binary `+` binds tighter than `^`, so each field hash is offset by its own
                // constant before the terms are XORed together with the type constant.
                this.HashCode = 861078361 ^ this.width.GetHashCode() + -1592165770 ^ this.height.GetHashCode() + 1749473911 ^ this.orient.GetHashCode() + 1961882005;
                // A result of 0 is replaced by the type constant, because 0 marks the cache as
                // empty and would otherwise force a recomputation on every call.
                this.HashCode = this.HashCode != 0 ? this.HashCode : 861078361;
            }

            return this.HashCode;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new PageDim.FieldTraverser(this));
        }

        public static PageDim.Constr constructor()
        {
            return new PageDim.Constr();
        }

        /// <summary>
        /// Maps field index to traverser: 0 is width, 1 is height and 2 is orientation.
        /// </summary>
        public class FieldTraverser : StructTraverser
        {
            private PageDim owner;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.owner.getWidth().traverser();
                    case 1:
                        return this.owner.getHeight().traverser();
                    case 2:
                        return this.owner.getOrient().traverser();
                    default:
                        // Any index outside 0 to 2 throws.
                        throw SchemaException.err();
                }
            }

            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 2:
                        // Only orientation has a default; it is default when it is non-null and
                        // `eq` to the portrait value. Width and height are never reported as
                        // default.
                        return PageDim.DEFAULT_ORIENT_VALUE == null ? this.owner.getOrient() == null : this.owner.getOrient() != null && PageDim.DEFAULT_ORIENT_VALUE.eq(this.owner.getOrient());
                    default:
                        return false;
                }
            }

            public FieldTraverser(PageDim owner)
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Builds a `PageDim` field by field; `next` counts fields already started or skipped, and
        /// each finished value is parked in the `...Val` fields until `dispose`.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private Length.Constr widthConstrOrNull;
            private Length.Constr heightConstrOrNull;
            private RSPageOrient.Constr orientConstrOrNull;
            private Length widthVal;
            private Length heightVal;
            private RSPageOrient orientVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.widthConstrOrNull = null;
                this.heightConstrOrNull = null;
                this.orientConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new PageDim.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Valid only after `done`; `create` then re-checks that all three values are non-null.
            /// </summary>
            public virtual PageDim dispose()
            {
                SchemaException.ensure(this.isDone);
                return PageDim.create(this.widthVal, this.heightVal, this.orientVal);
            }

            public class FieldConstr : StructConstr
            {
                private PageDim.Constr owner;

                /// <summary>
                /// Finishes the field at index `next - 1`, the one started by the previous call.
                /// For example, with `next` at 1, case 0 disposes the width builder into
                /// `widthVal`. With `next` at 0 nothing has been started yet, so case -1 does
                /// nothing.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.widthConstrOrNull != null);
                            this.owner.widthVal = this.owner.widthConstrOrNull.dispose();
                            this.owner.widthConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.heightConstrOrNull != null);
                            this.owner.heightVal = this.owner.heightConstrOrNull.dispose();
                            this.owner.heightConstrOrNull = null;
                            break;
                        case 2:
                            // The orientation builder may be null here because `skipNextDefField`
                            // fills `orientVal` directly without creating one.
                            if (this.owner.orientConstrOrNull != null)
                            {
                                this.owner.orientVal = this.owner.orientConstrOrNull.dispose();
                                this.owner.orientConstrOrNull = null;
                            }
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: the switch sees the old index, and `next` advances even when
                    // the default case throws.
                    switch (this.owner.next++)
                    {
                        case 0:
                            return (this.owner.widthConstrOrNull = Length.constructor()).asUntyped();
                        case 1:
                            return (this.owner.heightConstrOrNull = Length.constructor()).asUntyped();
                        case 2:
                            return (this.owner.orientConstrOrNull = RSPageOrient.constructor()).asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // The switch has no cases, so every call throws after finishing the previous
                    // field.
                    switch (this.owner.next++)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        // Only orientation, index 2, may be skipped; it then takes the portrait
                        // default.
                        case 2:
                            this.owner.orientVal = PageDim.DEFAULT_ORIENT_VALUE;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    // Fails on a second `done` or if fewer than three fields were started or
                    // skipped, then finishes the last field. A typical run is width, height, then
                    // `skipNextDefField`, which leaves `next` at 3.
                    SchemaException.ensure(this.owner.isDone ^ true);
                    SchemaException.ensure(this.owner.next == 3);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(PageDim.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
    }
}
