/*
 * Stores one link parameter as an immutable record of three required fields: a parameter name, an
 * id and an RSLinkParamExpr. Instances come from create, which rejects nulls. Each setX returns a
 * modified copy and leaves the original unchanged. Constr fills the fields in a fixed order,
 * paramName, id, then expr, through per-field sub-constructors. Each field's value is collected
 * when the next field is requested or when done is called, and dispose then builds the record.
 * FieldTraverser exposes the same three fields by index for reading.
 */
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.document
{
    public class RSLinkParam : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSLinkParam));
        public const string TYPE_NAME = "RSLinkParam";
        private const int TYPE_HASH = (-86609038);
        /// <summary>
        /// Lazily cached hash code, with 0 meaning not yet computed.
        /// </summary>
        private int hash;
        private readonly string paramName;
        private readonly string id;
        private readonly RSLinkParamExpr expr;

        /// <summary>
        /// Performs no checks itself; the public create method and the setX methods enforce
        /// non-null values before calling it.
        /// </summary>
        private RSLinkParam(string paramName, string id, RSLinkParamExpr expr)
        {
            this.hash = 0;
            this.paramName = paramName;
            this.id = id;
            this.expr = expr;
        }

        public static RSLinkParam create(string paramName, string id, RSLinkParamExpr expr)
        {
            SchemaException.ensure(paramName != null);
            SchemaException.ensure(id != null);
            SchemaException.ensure(expr != null);
            return new RSLinkParam(paramName, id, expr);
        }

        public virtual string getParamName()
        {
            return this.paramName;
        }

        public virtual string getId()
        {
            return this.id;
        }

        public virtual RSLinkParamExpr getExpr()
        {
            return this.expr;
        }

        /// <summary>
        /// Copy-on-write setter: builds a new instance with one field replaced and shares the other
        /// two references.
        /// </summary>
        public virtual RSLinkParam setParamName(string paramName)
        {
            SchemaException.ensure(paramName != null);
            return new RSLinkParam(paramName, this.id, this.expr);
        }

        public virtual RSLinkParam setId(string id)
        {
            SchemaException.ensure(id != null);
            return new RSLinkParam(this.paramName, id, this.expr);
        }

        public virtual RSLinkParam setExpr(RSLinkParamExpr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSLinkParam(this.paramName, this.id, expr);
        }

        public override bool Equals(object obj)
        {
            return (obj is RSLinkParam) && this.eq((RSLinkParam) obj);
        }

        /// <summary>
        /// Fields are compared in order, name then id then expr. Strings use StringImpl.equals and
        /// the expression uses its own eq, so the comparison is by value.
        /// </summary>
        public virtual bool eq(RSLinkParam obj)
        {
            if (obj == null) return false;
            if ((object) this == (object) obj) return true;
            if (RSLinkParam.eqParamName(this, obj) && RSLinkParam.eqId(this, obj) && RSLinkParam.eqExpr(this, obj)) return true;
            return false;
        }

        private static bool eqParamName(RSLinkParam o1, RSLinkParam o2)
        {
            string a = o1.getParamName();
            string b = o2.getParamName();
            return (a == null) ? (b == null) : (b != null && StringImpl.equals(a, (object) b));
        }

        private static bool eqId(RSLinkParam o1, RSLinkParam o2)
        {
            string a = o1.getId();
            string b = o2.getId();
            return (a == null) ? (b == null) : (b != null && StringImpl.equals(a, (object) b));
        }

        private static bool eqExpr(RSLinkParam o1, RSLinkParam o2)
        {
            RSLinkParamExpr a = o1.getExpr();
            RSLinkParamExpr b = o2.getExpr();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        public override string ToString()
        {
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            builder.append("{");
            builder.append("paramName=");
            builder.append(this.getParamName());
            builder.append(", ");
            builder.append("id=");
            builder.append(this.getId());
            builder.append(", ");
            builder.append("expr=");
            builder.append((object) this.getExpr());
            builder.append("}");
            return builder.ToString();
        }

        /// <summary>
        /// C# gives + higher precedence than ^, so each line XORs the running result with the field
        /// hash plus its constant. Zero is kept as the "uncomputed" marker, so a result of 0 is
        /// replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = RSLinkParam.TYPE_HASH;
                result = result ^ StringImpl.hashCode(this.paramName) + (-1577489048);
                result = result ^ StringImpl.hashCode(this.id) + (-1345880469);
                result = result ^ this.expr.GetHashCode() + (-606070971);
                this.hash = (result != 0) ? (result) : (RSLinkParam.TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps this record for read-only schema traversal by field index through FieldTraverser.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Builder driven by the schema runtime through FieldConstr. The fields must be requested
        /// in the order 0, 1, 2, then done is called, then dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out. next - 1 is the field whose sub-constructor is
            /// still open.
            /// </summary>
            private int next;
            private bool isDone;
            private SimpleConstr paramNameConstrOrNull;
            private SimpleConstr idConstrOrNull;
            private RSLinkParamExpr.Constr exprConstrOrNull;
            /// <summary>
            /// Finished field values, filled in one at a time as each sub-constructor is closed.
            /// </summary>
            private string paramNameVal;
            private string idVal;
            private RSLinkParamExpr exprVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.paramNameConstrOrNull = null;
                this.idConstrOrNull = null;
                this.exprConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Only valid after done. Because it goes through create, a missing field still fails
            /// the null checks there.
            /// </summary>
            public virtual RSLinkParam dispose()
            {
                SchemaException.ensure(this.isDone);
                return RSLinkParam.create(this.paramNameVal, this.idVal, this.exprVal);
            }

            public class FieldConstr : StructConstr
            {
                private RSLinkParam.Constr owner;

                public FieldConstr(RSLinkParam.Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// Closes the sub-constructor of the most recently handed-out field (index next -
                /// 1), stores its value and clears the reference. Before the first field, next - 1
                /// is -1, so there is nothing to close.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;

                        case 0:
                            SchemaException.ensure((object) this.owner.paramNameConstrOrNull != null);
                            this.owner.paramNameVal = this.owner.paramNameConstrOrNull.dispose().asString();
                            this.owner.paramNameConstrOrNull = null;
                            break;

                        case 1:
                            SchemaException.ensure((object) this.owner.idConstrOrNull != null);
                            this.owner.idVal = this.owner.idConstrOrNull.dispose().asString();
                            this.owner.idConstrOrNull = null;
                            break;

                        case 2:
                            SchemaException.ensure(this.owner.exprConstrOrNull != null);
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Example trace: the first call sees next = 0, closes nothing, returns the
                /// paramName constructor and leaves next = 1. The second call stores paramNameVal,
                /// returns the id constructor and leaves next = 2. A call made after all three
                /// fields falls through and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // The post-increment moves the cursor past the field being returned, which is
                    // why disposePrevious looks at next - 1.
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.paramNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.paramNameConstrOrNull);

                        case 1:
                            this.owner.idConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.idConstrOrNull);

                        case 2:
                            this.owner.exprConstrOrNull = RSLinkParamExpr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that all three fields have been requested (next == 3). It then closes
                /// the expr sub-constructor, the last one still open, and marks the builder
                /// finished so that a second done fails.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.isDone == false);
                    SchemaException.ensure(this.owner.next == 3);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }

        /// <summary>
        /// Read-side mirror of FieldConstr, using the same field indexes: 0 is paramName, 1 is id
        /// and 2 is expr.
        /// </summary>
        public class FieldTraverser : StructTraverser
        {
            private RSLinkParam owner;

            public FieldTraverser(RSLinkParam owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// The two string fields are wrapped as simple string values. The expression field
            /// hands off to its own traverser, and any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getParamName()));

                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getId()));

                    case 2:
                        return this.owner.getExpr().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Every field is required and none has a default, so this reports false for every
            /// index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
    }
}
