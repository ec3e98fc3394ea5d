/*
 * Holds an immutable triple of SQL column name, SQL type and an optional ordinal position, with
 * value equality, a lazily cached hash, and adapters for the schema runtime. Instances come from
 * create or from the setters. Each of these rejects a null column or type and returns a new object
 * instead of changing this one. FieldTraverser exposes the three values by index 0, 1 and 2.
 * Constr and its FieldConstr rebuild an instance field by field in that same order, keep the
 * finished values, and pass them to create when dispose is called after done.
 */
namespace genrap.fileformat.types.erschema
{
    using System.ComponentModel;
    using global::com.ms.vjsharp.cor;
    using global::com.ms.vjsharp.lang;
    using global::schema.runtime.accessors.constructors;
    using global::schema.runtime.accessors.traversers;
    using global::schema.runtime.accessors.types;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    using global::schema.runtime.@internal.datatypes;
    using global::schema.runtime.types;
    using global::java.lang;

    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrSQLMapping : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(AttrSQLMapping));

        public const string TYPE_NAME = "AttrSQLMapping";

        /// <summary>
        /// Seed for GetHashCode, and also the value used when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1065714671;

        /// <summary>
        /// Lazily filled hash cache, where zero means not computed yet; GetHashCode never stores
        /// zero, so a computed value is never recomputed.
        /// </summary>
        private int hash;

        private readonly string sqlColumn;

        private readonly string sqlType;

        /// <summary>
        /// Null means the mapping has no ordinal position; the boxed Integer is what makes that
        /// absence representable.
        /// </summary>
        private readonly Integer ordinalPos;

        /// <summary>
        /// Performs no checks: create and the setters enforce a non-null column and type before
        /// calling it, while the ordinal position passes through even when null.
        /// </summary>
        private AttrSQLMapping(string sqlColumn, string sqlType, Integer ordinalPos)
        {
            this.hash = 0;
            this.sqlColumn = sqlColumn;
            this.sqlType = sqlType;
            this.ordinalPos = ordinalPos;

        }

        /// <summary>
        /// SchemaException.ensure throws when the column or type is null; a null ordinal position
        /// is accepted and means absent.
        /// </summary>
        public static AttrSQLMapping create(string sqlColumn, string sqlType, Integer ordinalPosOrNull)
        {
            SchemaException.ensure(sqlColumn != null);
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);

        }

        public virtual string getSqlColumn()
        {
            return this.sqlColumn;
        }

        public virtual string getSqlType()
        {
            return this.sqlType;
        }

        /// <summary>
        /// Returns null when no ordinal position was given.
        /// </summary>
        public virtual Integer tryGetOrdinalPos()
        {
            return this.ordinalPos;
        }

        /// <summary>
        /// Copies the other two fields into a new instance whose hash cache starts again at zero.
        /// </summary>
        public virtual AttrSQLMapping setSqlColumn(string sqlColumn)
        {
            SchemaException.ensure(sqlColumn != null);
            return new AttrSQLMapping(sqlColumn, this.sqlType, this.ordinalPos);

        }

        public virtual AttrSQLMapping setSqlType(string sqlType)
        {
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(this.sqlColumn, sqlType, this.ordinalPos);

        }

        /// <summary>
        /// Unlike the other two setters, accepts null, which clears the ordinal position in the
        /// copy.
        /// </summary>
        public virtual AttrSQLMapping setOrdinalPos(Integer ordinalPosOrNull)
        {
            return new AttrSQLMapping(this.sqlColumn, this.sqlType, ordinalPosOrNull);

        }

        /// <summary>
        /// The as-cast makes null or any other type compare unequal without throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            var attrSQLMapping = obj as AttrSQLMapping;
            return attrSQLMapping != null && eq(attrSQLMapping);
        }

        /// <summary>
        /// A reference-equality shortcut runs first; otherwise all three fields must match, checked
        /// in order column, type, position and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(AttrSQLMapping obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            else
            {
                return eqSqlColumn(this, obj) && eqSqlType(this, obj) && eqOrdinalPos(this, obj);
            }
        }

        /// <summary>
        /// Null-safe: two nulls are equal and one null is unequal. Instances built through create
        /// or the setters never hold a null column, so normally only the StringImpl.equals branch
        /// runs.
        /// </summary>
        private static bool eqSqlColumn(AttrSQLMapping o1, AttrSQLMapping o2)
        {
            string str = o1.getSqlColumn();
            var str2 = o2.getSqlColumn();
            if (str == null)
            {
                return str2 == null;
            }
            else
            {
                return ((str2 != null) && StringImpl.equals(str, str2));
            }
        }

        private static bool eqSqlType(AttrSQLMapping o1, AttrSQLMapping o2)
        {
            string str = o1.getSqlType();
            var str2 = o2.getSqlType();
            if (str == null)
            {
                return str2 == null;
            }
            else
            {
                return ((str2 != null) && StringImpl.equals(str, str2));
            }
        }

        /// <summary>
        /// Two absent positions are equal and an absent position never equals a present one;
        /// present ones are compared by Integer value.
        /// </summary>
        private static bool eqOrdinalPos(AttrSQLMapping o1, AttrSQLMapping o2)
        {
            Integer integer = o1.tryGetOrdinalPos();
            var integer2 = o2.tryGetOrdinalPos();
            if (integer == null)
            {
                return integer2 == null;
            }
            else
            {
                return ((integer2 != null) && integer.Equals(integer2));
            }
        }

        /// <summary>
        /// Produces text of the form {sqlColumn=ID, sqlType=INT, ordinalPos=3}, with the fields in
        /// declaration order.
        /// </summary>
        public override string ToString()
        {
            var buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("sqlColumn=");
            buffer.append(getSqlColumn());
            buffer.append(", ");
            buffer.append("sqlType=");
            buffer.append(getSqlType());
            buffer.append(", ");
            buffer.append("ordinalPos=");
            buffer.append(tryGetOrdinalPos());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash shifted by a fixed offset. An absent
        /// ordinal position contributes only its offset, so it hashes differently from most present
        /// values. Equal objects get equal hashes because the same three fields drive eq.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                num ^= StringImpl.hashCode(this.sqlColumn) + 1819074420;
                num ^= StringImpl.hashCode(this.sqlType) - 82507048;
                num ^= (this.ordinalPos != null) ? (this.ordinalPos.GetHashCode() + 2099036019) : 2099036019;
                // Replaces a zero result with TYPE_HASH so that the check above still recognises
                // the cache as filled.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Read-only view used by the schema runtime to walk the three fields by index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();

        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder state. next counts fields started or skipped, each SimpleConstr field holds the
        /// builder of a field still in progress, and the Val fields hold finished values until
        /// dispose hands them to create.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start, from 0 to 3; after field i is started or skipped,
            /// next is i + 1.
            /// </summary>
            private int next;

            private bool isDone;

            private SimpleConstr sqlColumnConstrOrNull;

            private SimpleConstr sqlTypeConstrOrNull;

            private SimpleConstr ordinalPosConstrOrNull;

            private string sqlColumnVal;

            private string sqlTypeVal;
            
            private Integer ordinalPosVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.sqlColumnConstrOrNull = null;
                this.sqlTypeConstrOrNull = null;
                this.ordinalPosConstrOrNull = null;
   
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));

            }

            /// <summary>
            /// Only valid after FieldConstr.done. create then throws if the column or type was
            /// never filled in.
            /// </summary>
            public virtual AttrSQLMapping dispose()
            {
                SchemaException.ensure(this.isDone);
                return AttrSQLMapping.create(this.sqlColumnVal, this.sqlTypeVal, this.ordinalPosVal);

            }

            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaFlags(0x20)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr
            {
                [JavaFlags(0x8002)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private AttrSQLMapping.Constr owner;

                /// <summary>
                /// Finishes the field started most recently, found as next - 1. For example, after
                /// the column's builder was handed out, next is 1, so case 0 reads that builder's
                /// string into sqlColumnVal and drops the builder. Case -1 means nothing has
                /// started yet. The ordinal case tolerates a missing builder because
                /// skipNextOptField leaves none. The default case is reached once next has gone
                /// past 3.
                /// </summary>
                private void disposePrevious()
                {
                    AttrSQLMapping.Constr constr = this.owner;

                    switch (constr.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.sqlColumnConstrOrNull != null);
                            this.owner.sqlColumnVal = this.owner.sqlColumnConstrOrNull.dispose().asString();
                            // Clearing the builder makes a second finish of the same field fail
                            // the ensure check above.
                            this.owner.sqlColumnConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.sqlTypeConstrOrNull != null);
                            this.owner.sqlTypeVal = this.owner.sqlTypeConstrOrNull.dispose().asString();
                            this.owner.sqlTypeConstrOrNull = null;
                            break;
                        case 2:
                            if (this.owner.ordinalPosConstrOrNull != null)
                            {
                                this.owner.ordinalPosVal = new Integer(this.owner.ordinalPosConstrOrNull.dispose().asInt());
                                this.owner.ordinalPosConstrOrNull = null;
                            }
                            break;
                        default:
                            throw SchemaException.err();
                    }

                }

                /// <summary>
                /// Finishes the previous field, then creates a SimpleConstr for the field at next
                /// and advances next. For example, the third call returns the ordinal position
                /// builder and leaves next at 3. A fourth call still advances next before it
                /// throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    int index = this.owner.next++;

                    switch (index)
                    {
                        case 0:
                            {
                                this.owner.sqlColumnConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.sqlColumnConstrOrNull);
                            }
                        case 1:
                            {
                                this.owner.sqlTypeConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.sqlTypeConstrOrNull);
                            }
                        case 2:
                            {
                                this.owner.ordinalPosConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.ordinalPosConstrOrNull);
                            }

                    }
                    throw SchemaException.err();

                }

                /// <summary>
                /// Only field 2, the ordinal position, may be skipped; skipping it records an
                /// absent position. At any other index the call throws after next has already
                /// advanced.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    int index = this.owner.next++;
                    if (index != 2)
                    {
                        throw SchemaException.err();
                    }
                    this.owner.ordinalPosVal = null;

                }

                /// <summary>
                /// No field here has a default value, so this always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();

                }

                /// <summary>
                /// Requires that this has not run before and that all three fields were started or
                /// skipped (next == 3), then finishes the last one. A valid sequence is
                /// nextFieldConstr, nextFieldConstr, then nextFieldConstr or skipNextOptField, then
                /// done.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 3);
                    disposePrevious();
                    this.owner.isDone = true;

                }

                public FieldConstr(AttrSQLMapping.Constr owner)
                 {
                    this.owner = owner;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(0x408005)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();

                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only struct view over one instance. Each call builds a new SchemaTraverser over a
        /// fresh SimpleVal.
        /// </summary>
        [JavaFlags(0x20)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private AttrSQLMapping owner;

            /// <summary>
            /// Index 0 gives the column and index 1 the type, both as strings. Index 2 gives the
            /// ordinal position as an int, or null when it is absent, which is how the optional
            /// field reads as missing. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int index = fieldIndex;
                switch (index)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlColumn()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getSqlType()));
                    case 2:
                        {
                            if (this.owner.tryGetOrdinalPos() == null)
                            {
                                return null;
                            }
                            return new SchemaTraverser(SimpleVal.createInt(this.owner.tryGetOrdinalPos().intValue()));
                        }
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// No field has a default, so this is false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(AttrSQLMapping owner)
            {
                this.owner = owner;
            }

            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

    }
}
