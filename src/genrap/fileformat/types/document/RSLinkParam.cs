/*
 * Represents an immutable record with three required parts: a parameter name string, an id string
 * and an RSLinkParamExpr. Instances come only from create and the setX methods, which reject null
 * and return new objects. Equality, hashing and ToString cover all three fields. The nested
 * traverser reads the fields by index 0 to 2. The nested Constr builds a record field by field in
 * that same order: each nextFieldConstr call finalizes the previous field, done finalizes the last
 * one, and dispose then produces the record.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using genrap.fileformat.types.@base;

namespace genrap.fileformat.types.document
{
	/// <summary>
	/// Schema class RSLinkParam
	/// </summary>
    public class RSLinkParam : ImmObject
    {
        public static readonly Schema SCHEMA;
        public const System.String TYPE_NAME = "RSLinkParam";
        private const int TYPE_HASH = -86609038;

        // Statically initialize
        static RSLinkParam()
        {
            SCHEMA = new Schema(TYPE_NAME, 3, RSLinkParamExpr.SCHEMA);
        }
        #region Objects
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly System.String paramName;
        private readonly System.String id;
        private readonly RSLinkParamExpr expr;

        /// <summary>
        /// Does no null checks itself. Its only callers, create and the setters, check every new
        /// argument, so every instance holds three non-null fields.
        /// </summary>
        private RSLinkParam(System.String paramName, System.String id, RSLinkParamExpr expr)
        {
            this.hash = 0;
            this.paramName = paramName;
            this.id = id;
            this.expr = expr;
        }

        public static RSLinkParam create(System.String paramName, System.String id, RSLinkParamExpr expr)
        {
            SchemaException.ensure(paramName != null);
            SchemaException.ensure(id != null);
            SchemaException.ensure(expr != null);
            return new RSLinkParam(paramName, id, expr);
        }

        public virtual System.String getParamName()
        {
            return paramName;
        }

        public virtual System.String getId()
        {
            return id;
        }

        public virtual RSLinkParamExpr getExpr()
        {
            return this.expr;
        }

        /// <summary>
        /// Each setter returns a new instance and leaves this one unchanged; the new object starts
        /// with an uncomputed hash.
        /// </summary>
        public virtual RSLinkParam setParamName(System.String paramName)
        {
            SchemaException.ensure(paramName != null);
            return new RSLinkParam(paramName, id, this.expr);
        }

        public virtual RSLinkParam setId(System.String id)
        {
            SchemaException.ensure(id != null);
            return new RSLinkParam(paramName, id, this.expr);
        }

        public virtual RSLinkParam setExpr(RSLinkParamExpr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSLinkParam(paramName, id, expr);
        }

        public override System.Boolean Equals(System.Object obj)
        {
            return obj is RSLinkParam && this.eq((RSLinkParam)obj);
        }

        public virtual bool eq(RSLinkParam obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;

            // Compares paramName, then id, then expr, and stops at the first mismatch; expr is
            // compared with its own eq rather than Equals.
            return eqParamName(this, obj) && eqId(this, obj) && eqExpr(this, obj);
        }

        private static bool eqParamName(RSLinkParam o1, RSLinkParam o2)
        {
            System.String v1 = o1.getParamName();
            System.String v2 = o2.getParamName();
            // Handles null on either side, so the comparison never dereferences a null value.
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        private static bool eqId(RSLinkParam o1, RSLinkParam o2)
        {
            System.String v1 = o1.getId();
            System.String v2 = o2.getId();
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        private static bool eqExpr(RSLinkParam o1, RSLinkParam o2)
        {
            RSLinkParamExpr v1 = o1.getExpr();
            RSLinkParamExpr v2 = o2.getExpr();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }

        public override System.String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("paramName=");
            sb.Append(this.getParamName());
            sb.Append(", ");
            sb.Append("id=");
            sb.Append(this.getId());
            sb.Append(", ");
            sb.Append("expr=");
            // Produces text such as {paramName=a, id=b, expr=...}, where expr uses the
            // expression's own ToString.
            sb.Append(this.getExpr());
            sb.Append("}");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Each field's hash gets a different fixed offset before the XOR. A record with
                // paramName and id swapped therefore usually hashes differently, while plain XOR
                // of the field hashes alone would give the same result.
                int hashAcc = TYPE_HASH;
                hashAcc ^= StringImpl.hashCode(paramName) + - 1577489048;
                hashAcc ^= StringImpl.hashCode(id) + - 1345880469;
                hashAcc ^= this.expr.GetHashCode() + - 606070971;
                // 0 is reserved to mean "not computed", so a result of 0 is replaced by TYPE_HASH.
                this.hash = (hashAcc != 0 ? hashAcc : TYPE_HASH);
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }

        public static RSLinkParam.Constr constructor()
        {
            return new RSLinkParam.Constr();
        }

        public class StructTraverserImpl : StructTraverser
        {
            private RSLinkParam enclosing;

            public StructTraverserImpl(RSLinkParam enclosing)
            {
                this.enclosing = enclosing;
            }

            /// <summary>
            /// Field indices 0, 1 and 2 match the order in which Constr builds the fields; any
            /// other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                case 0:
                    return new SchemaTraverser(SimpleVal.createString(this.enclosing.getParamName()));
                case 1:
                    return new SchemaTraverser(SimpleVal.createString(this.enclosing.getId()));
                case 2:
                    return this.enclosing.getExpr().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// No field of this record has a default value, so this returns false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// A constructor for RSLinkParam
        /// 
        /// See Also:
        /// RSLinkParam
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open. It is also one more than the index of the field
            /// whose constructor may still be open.
            /// </summary>
            private int next;
            /// <summary>
            /// Set once by done; dispose refuses to run until it is set.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Each ...ConstrOrNull field is non-null only while that field is being built, and it
            /// is cleared once its value is taken.
            /// </summary>
            private SimpleConstr paramNameConstrOrNull;
            private SimpleConstr idConstrOrNull;
            private RSLinkParamExpr.Constr exprConstrOrNull;
            /// <summary>
            /// These hold the finished field values after disposePrevious has taken them from their
            /// constructors.
            /// </summary>
            private System.String paramNameVal;
            private System.String idVal;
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
                return new UntypedConstr(new StructConstrImpl(this));
            }

            public virtual RSLinkParam dispose()
            {
                SchemaException.ensure(isDone);
                // create checks that all three values are non-null, so a field that never received
                // a value makes this throw. Each call builds a new instance.
                return RSLinkParam.create(paramNameVal, idVal, exprVal);
            }

            public class StructConstrImpl : StructConstr
            {
                private RSLinkParam.Constr enclosing;

                public StructConstrImpl(RSLinkParam.Constr enclosing)
                {
                    this.enclosing = enclosing;
                }

                /// <summary>
                /// Finalizes the field at index next-1, if any. For -1, meaning no field has been
                /// opened yet, it does nothing.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.enclosing.next - 1)
                    {
                    case - 1:
                        {
                            break;
                        }

                    case 0:
                        {
                            SchemaException.ensure(this.enclosing.paramNameConstrOrNull != null);
                            this.enclosing.paramNameVal = this.enclosing.paramNameConstrOrNull.dispose().asString();
                            this.enclosing.paramNameConstrOrNull = null;
                            break;
                        }

                    case 1:
                        {
                            SchemaException.ensure(this.enclosing.idConstrOrNull != null);
                            this.enclosing.idVal = this.enclosing.idConstrOrNull.dispose().asString();
                            this.enclosing.idConstrOrNull = null;
                            break;
                        }

                    case 2:
                        {
                            SchemaException.ensure(this.enclosing.exprConstrOrNull != null);
                            this.enclosing.exprVal = this.enclosing.exprConstrOrNull.dispose();
                            this.enclosing.exprConstrOrNull = null;
                            break;
                        }

                    default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Trace: the first call sees next 0, disposes nothing and opens paramName. The
                    // second call stores paramNameVal and opens id. The third call stores idVal
                    // and opens expr, leaving next at 3. A fourth call would store exprVal and
                    // then throw at default.
                    switch (this.enclosing.next++)
                    {
                    case 0:
                        {
                            this.enclosing.paramNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.enclosing.paramNameConstrOrNull);
                        }

                    case 1:
                        {
                            this.enclosing.idConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.enclosing.idConstrOrNull);
                        }

                    case 2:
                        {
                            this.enclosing.exprConstrOrNull = RSLinkParamExpr.constructor();
                            return this.enclosing.exprConstrOrNull.asUntyped();
                        }

                    default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// The record has no optional fields, so this always throws. It still disposes the
                /// previous field and advances next before throwing.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.enclosing.next++)
                    {
                    default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual void skipNextDefField()
                {
                    // The record has no fields with defaults, so skipping one is always an error.
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.enclosing.isDone);
                    // Requires that all three fields have been opened. disposePrevious then takes
                    // case 2 and stores exprVal.
                    SchemaException.ensure(this.enclosing.next == 3);
                    this.disposePrevious();
                    this.enclosing.isDone = true;
                }
            }
        }
        #endregion
    }
}
