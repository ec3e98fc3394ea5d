/*
 * Holds an immutable pair of a non-null string ident and an int itemIx. create and the two setters
 * are the only routes to the private constructor, and each returns a new instance with the null
 * check on ident applied or carried over. Equality, hashing and ToString use both fields. The
 * nested Constr builds an instance field by field in the fixed order ident then itemIx:
 * FieldsConstr hands out one SimpleConstr per field and converts each finished one to a string or
 * int when the next field starts or when done runs, after which dispose calls create.
 * FieldsTraverser exposes the same two fields by index 0 and 1.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.clipboard;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TailIdentWithItemIx : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(TailIdentWithItemIx));
        public const string TYPE_NAME = "TailIdentWithItemIx";

        /// <summary>
        /// Seed for GetHashCode, and the replacement value when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -671387768;

        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash = 0;

        private readonly string ident;

        private readonly int itemIx;

        private TailIdentWithItemIx(string ident, int itemIx)
        {
            this.ident = ident;
            this.itemIx = itemIx;
        }

        /// <summary>
        /// ident must be non-null. itemIx is unconstrained, so ensure(true) always passes and any
        /// int, including a negative one, is accepted.
        /// </summary>
        public static TailIdentWithItemIx create(string ident, int itemIx)
        {
            int notNull;
            if (ident == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            SchemaException.ensure(true);
            return new TailIdentWithItemIx(ident, itemIx);
        }

        public virtual string getIdent()
        {
            return this.ident;
        }

        public virtual int getItemIx()
        {
            return this.itemIx;
        }

        /// <summary>
        /// Returns a new instance with the same itemIx. The null check matches create, so every
        /// instance keeps a non-null ident.
        /// </summary>
        public virtual TailIdentWithItemIx setIdent(string ident)
        {
            int notNull;
            if (ident == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new TailIdentWithItemIx(ident, this.itemIx);
        }

        public virtual TailIdentWithItemIx setItemIx(int itemIx)
        {
            SchemaException.ensure(true);
            return new TailIdentWithItemIx(this.ident, itemIx);
        }

        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is TailIdentWithItemIx) || !this.eq((TailIdentWithItemIx)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Equal only when both ident (by StringImpl.equals) and itemIx match; for example {a, 3}
        /// equals {a, 3} but not {a, 4}. A null argument gives false rather than an exception.
        /// </summary>
        public virtual bool eq(TailIdentWithItemIx obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            int result;
            if (!TailIdentWithItemIx.eqIdent(this, obj) || !TailIdentWithItemIx.eqItemIx(this, obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Handles null on either side and treats two nulls as equal, even though create and
        /// setIdent keep ident non-null.
        /// </summary>
        private static bool eqIdent(TailIdentWithItemIx o1, TailIdentWithItemIx o2)
        {
            string first = o1.getIdent();
            string second = o2.getIdent();
            int result;
            if (first == null)
            {
                if (second != null)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            else if (second == null || !StringImpl.equals(first, (object)second))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        private static bool eqItemIx(TailIdentWithItemIx o1, TailIdentWithItemIx o2)
        {
            int first = o1.getItemIx();
            int second = o2.getItemIx();
            return first == second;
        }

        /// <summary>
        /// Example: ident "a" and itemIx 3 give "{ident=a, itemIx=3}".
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("ident=");
            buffer.append(this.getIdent());
            buffer.append(", ");
            buffer.append("itemIx=");
            buffer.append(this.getItemIx());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Mixes both fields into TYPE_HASH by XOR, each offset by a fixed constant, and caches the
        /// result. A computed 0 is stored as TYPE_HASH instead, so the hash == 0 test does not
        /// force a recomputation on every call. The fields never change, so the cached value stays
        /// valid.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int code = TailIdentWithItemIx.TYPE_HASH;
                code ^= StringImpl.hashCode(this.ident) + -1605243232;
                code ^= this.itemIx + 1791841522;
                this.hash = code != 0 ? code : TailIdentWithItemIx.TYPE_HASH;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new TailIdentWithItemIx.FieldsTraverser(this));
        }

        public static TailIdentWithItemIx.Constr constructor()
        {
            return new TailIdentWithItemIx.Constr();
        }

        public virtual new object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// next is the index of the next field to start (0 ident, 1 itemIx, 2 all started). The
        /// OrNull fields hold the SimpleConstr of the field in progress, and identVal and itemIxVal
        /// receive the converted values.
        /// </summary>
        public class Constr
        {
            private int next;

            private bool isDone;

            private SimpleConstr identConstrOrNull;

            private SimpleConstr itemIxConstrOrNull;

            private string identVal;

            private int itemIxVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.identConstrOrNull = null;
                this.itemIxConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new TailIdentWithItemIx.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Requires done; create then checks again that identVal is not null.
            /// </summary>
            public virtual TailIdentWithItemIx dispose()
            {
                SchemaException.ensure(this.isDone);
                return TailIdentWithItemIx.create(this.identVal, this.itemIxVal);
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), InnerAttribute()]
            public class FieldsConstr : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                private TailIdentWithItemIx.Constr owner;

                /// <summary>
                /// Finishes the field started last, found at next - 1, where -1 means no field was
                /// started yet. That field's SimpleConstr must exist; its value is read with
                /// asString or asInt and the reference is then cleared.
                /// </summary>
                private void disposePrevious()
                {
                    int previous = this.owner.next - 1;
                    if (previous != -1)
                    {
                        switch (previous)
                        {
                            case 0:
                            {
                                int hasIdentConstr;
                                if ((object)this.owner.identConstrOrNull == null)
                                {
                                    hasIdentConstr = 0;
                                }
                                else
                                {
                                    hasIdentConstr = 1;
                                }

                                SchemaException.ensure(hasIdentConstr != 0);
                                this.owner.identVal = this.owner.identConstrOrNull.dispose().asString();
                                this.owner.identConstrOrNull = null;
                                break;
                            }

                            case 1:
                            {
                                int hasItemIxConstr;
                                if ((object)this.owner.itemIxConstrOrNull == null)
                                {
                                    hasItemIxConstr = 0;
                                }
                                else
                                {
                                    hasItemIxConstr = 1;
                                }

                                SchemaException.ensure(hasItemIxConstr != 0);
                                this.owner.itemIxVal = this.owner.itemIxConstrOrNull.dispose().asInt();
                                this.owner.itemIxConstrOrNull = null;
                                break;
                            }

                            default:
                                throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Disposes the previous field before starting the next. Trace: the first call
                /// moves next from 0 to 1 with nothing to dispose and returns ident's SimpleConstr.
                /// The second stores identVal, moves next from 1 to 2 and returns itemIx's. A third
                /// call stores itemIxVal, moves next to 3 and throws, because there is no field 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    TailIdentWithItemIx.Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    int current;
                    this.owner.next = (current = this.owner.next) + 1;
                    switch (current)
                    {
                        case 0:
                            this.owner.identConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.identConstrOrNull);
                        case 1:
                            this.owner.itemIxConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.itemIxConstrOrNull);
                    }

                    throw SchemaException.err();
                }

                /// <summary>
                /// Both fields are required, so skipping always ends in a schema error, although
                /// the previous field is disposed and next advanced first.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    TailIdentWithItemIx.Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    this.owner.next = this.owner.next + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default, so this is always rejected; FieldsTraverser.isDefault
                /// likewise always returns false.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Allowed once, and only after both fields were started (next == 2). It disposes
                /// itemIx, the field still in progress, before marking the owner done.
                /// </summary>
                public virtual void done()
                {
                    bool toggle = true;
                    TailIdentWithItemIx.Constr.FieldsConstr self = this;
                    SchemaException.ensure(this.owner.isDone ^ toggle);
                    SchemaException.ensure(this.owner.next == 2);
                    self.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsConstr(TailIdentWithItemIx.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                public virtual new object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute()]
        public class FieldsTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private TailIdentWithItemIx target;

            /// <summary>
            /// Index 0 gives ident as a string value and index 1 gives itemIx as an int value, in
            /// the same order FieldsConstr expects; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.target.getIdent()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createInt(this.target.getItemIx()));
                }

                throw SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldsTraverser(TailIdentWithItemIx target)
            {
                this.target = target;
                if (target == null)
                {
                    ObjectImpl.getClass(target);
                }
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
