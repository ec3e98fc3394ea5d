/*
 * Holds an immutable record of four fields (name, parameters, kind and an advExprs flag) and lets
 * the schema runtime read it and rebuild it field by field. Instances come only from create, which
 * rejects null references, and each set method returns a new instance with one field replaced.
 * Equality compares all four fields, and the hash is computed once and cached. FieldsTraverser
 * exposes the fields by index 0 to 3. Constr rebuilds an instance when the same indices are fed in
 * that order through FieldsConstr, then done is called, then dispose.
 */
namespace genrap.fileformat.types.config
{
    using System;

    using schema.runtime.err;
    using schema.runtime.types;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;

    public class ODBCDriverInfo : ImmObject
    {
        public static readonly Schema SCHEMA;

        public const String TYPE_NAME = "ODBCDriverInfo";
        private const int TYPE_HASH = -1675667860;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
        /// 0 as a real result.
        /// </summary>
        private int hash = 0;

        private readonly String name;
        private readonly ODBCParameters parameters;
        private readonly ODBCDriverKind kind;
        private readonly bool advExprs;

        /// <summary>
        /// Performs no checks of its own; create and every setter validate their arguments before
        /// calling it.
        /// </summary>
        private ODBCDriverInfo(String name
            , ODBCParameters parameters
            , ODBCDriverKind kind
            , bool advExprs)
        {
            this.name = name;
            this.parameters = parameters;
            this.kind = kind;
            this.advExprs = advExprs;
        }

        public static ODBCDriverInfo create(
            String name
            , ODBCParameters parameters
            , ODBCDriverKind kind
            , bool advExprs)
        {
            // Each ensure throws a SchemaException on a null reference, so every instance from
            // create has non-null name, parameters and kind, which GetHashCode relies on when it
            // calls their hash methods.
            SchemaException.ensure(name != null);
            SchemaException.ensure(parameters != null);
            SchemaException.ensure(kind != null);
            SchemaException.ensure(true);

            return new ODBCDriverInfo(name, parameters, kind, advExprs);
        }

        public virtual String getName()
        {
            return name;
        }

        public virtual ODBCParameters getParameters()
        {
            return parameters;
        }

        public virtual ODBCDriverKind getKind()
        {
            return kind;
        }

        public virtual bool getAdvExprs()
        {
            return advExprs;
        }

        /// <summary>
        /// The setters leave this instance unchanged and return a copy with one field replaced,
        /// applying the same null check that create applies to that field.
        /// </summary>
        public virtual ODBCDriverInfo setName(String name)
        {
            SchemaException.ensure(name != null);

            return new ODBCDriverInfo(name, parameters, kind, advExprs);
        }

        public virtual ODBCDriverInfo setParameters(ODBCParameters parameters)
        {
            SchemaException.ensure(parameters != null);

            return new ODBCDriverInfo(name, parameters, kind, advExprs);
        }

        public virtual ODBCDriverInfo setKind(ODBCDriverKind kind)
        {
            SchemaException.ensure(kind != null);

            return new ODBCDriverInfo(name, parameters, kind, advExprs);
        }

        public virtual ODBCDriverInfo setAdvExprs(bool advExprs)
        {
            SchemaException.ensure(true);

            return new ODBCDriverInfo(name, parameters, kind, advExprs);
        }

        public override bool Equals(Object obj)
        {
            // The type test makes a null or foreign-typed argument return false before eq is
            // reached.
            return obj is ODBCDriverInfo && eq((ODBCDriverInfo)obj);
        }

        public virtual bool eq(ODBCDriverInfo obj_)
        {
            if (obj_ == null)
            {
                return false;
            }
            // Comparing an instance with itself returns at once, without visiting any field.
            if ((object)this == (object)obj_)
            {
                return true;
            }
            // Fields are compared in declaration order and && stops at the first mismatch;
            // parameters and kind compare by their own eq, not by reference.
            return eqName(this, obj_)
                && eqParameters(this, obj_)
                && eqKind(this, obj_)
                && eqAdvExprs(this, obj_);
        }

        private static bool eqName(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {
            String a_ = o1.getName();
            String b_ = o2.getName();
            // Tolerates nulls even though create forbids a null name: two nulls count as equal,
            // while a single null counts as unequal.
            return a_ == null ? b_ == null : b_ != null && a_.Equals(b_);
        }

        private static bool eqParameters(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {
            ODBCParameters a_ = o1.getParameters();
            ODBCParameters b_ = o2.getParameters();
            return a_ == null ? b_ == null : b_ != null && a_.eq(b_);
        }

        private static bool eqKind(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {
            ODBCDriverKind a_ = o1.getKind();
            ODBCDriverKind b_ = o2.getKind();
            return a_ == null ? b_ == null : b_ != null && a_.eq(b_);
        }

        private static bool eqAdvExprs(ODBCDriverInfo o1, ODBCDriverInfo o2)
        {
            bool a_ = o1.getAdvExprs();
            bool b_ = o2.getAdvExprs();
            return a_ == b_;
        }

        public override String ToString()
        {
            // Gives text such as {name=x, parameters=..., kind=dsn, advExprs=false}, with kind
            // printed through ODBCDriverKind.ToString.
            return
               "{" +
                 "name=" + getName() + ", " +
                 "parameters=" + getParameters() + ", " +
                 "kind=" + getKind() + ", " +
                 "advExprs=" + (getAdvExprs() ? "true" : "false") +
                "}";
        }

        public override int GetHashCode()
        {
            // The mix is computed on the first call only, which is sound because every field is
            // readonly.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                h ^= parameters.GetHashCode() + -1635720390;
                h ^= kind.GetHashCode() + -605906716;
                h ^= !advExprs ? -2051197308 : 2051197307;
                // If the XOR mix happens to come out as 0, TYPE_HASH is stored instead, so the
                // cache still counts as filled and is not recomputed on every call.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(
              (StructTraverser)new FieldsTraverser(this)
            );
        }

        /// <summary>
        /// Each Constr keeps its own progress state, so a fresh one is needed for every instance to
        /// be built.
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }

        static ODBCDriverInfo()
        {
            Schema schema;
            SCHEMA = schema = new Schema();
        }

        /// <summary>
        /// Builds an instance in fixed field order: name (0), parameters (1), kind (2), advExprs
        /// (3). Each field's value comes from a sub-constructor that is opened by nextFieldConstr
        /// and emptied into the matching Val field once the next step begins.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out, and so also the count of fields started so far.
            /// </summary>
            private int next_ = 0;
            private bool isDone_ = false;
            /// <summary>
            /// Holds the open sub-constructor for a field until disposePrevious converts it into a
            /// value; it is then set back to null, so disposing the same field twice fails its
            /// ensure.
            /// </summary>
            private SimpleConstr nameConstrOrNull = null;
            private ODBCParameters.Constr parametersConstrOrNull = null;
            private ODBCDriverKind.Constr kindConstrOrNull = null;
            private SimpleConstr advExprsConstrOrNull = null;
            private String nameVal;
            private ODBCParameters parametersVal;
            private ODBCDriverKind kindVal;
            private bool advExprsVal;

            public Constr()
            {
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(
                  (StructConstr)new FieldsConstr(this)
                );
            }

            /// <summary>
            /// Only valid after done; create then checks the collected values for null once more.
            /// </summary>
            public virtual ODBCDriverInfo dispose()
            {
                SchemaException.ensure(isDone_);
                return create(nameVal, parametersVal, kindVal, advExprsVal);
            }

            public class FieldsConstr : StructConstr
            {
                private Constr constr;

                private void disposePrevious()
                {
                    // Finishes the field opened by the previous step. For example, with next_ at
                    // 2, prev_ is 1, so the parameters sub-constructor is disposed; with next_ at
                    // 0, prev_ is -1 and nothing has been started yet.
                    int prev_ = constr.next_ - 1;

                    switch (prev_)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(constr.nameConstrOrNull != null);
                            // The name arrives as a simple value and is read out with asString,
                            // just as advExprs is read out with asBool in case 3.
                            constr.nameVal = constr.nameConstrOrNull.dispose().asString();

                            constr.nameConstrOrNull = null; break;
                        case 1:
                            SchemaException.ensure(constr.parametersConstrOrNull != null);
                            constr.parametersVal = constr.parametersConstrOrNull.dispose();

                            constr.parametersConstrOrNull = null; break;
                        case 2:
                            SchemaException.ensure(constr.kindConstrOrNull != null);
                            constr.kindVal = constr.kindConstrOrNull.dispose();

                            constr.kindConstrOrNull = null; break;
                        case 3:
                            SchemaException.ensure(constr.advExprsConstrOrNull != null);
                            constr.advExprsVal = constr.advExprsConstrOrNull.dispose().asBool();

                            constr.advExprsConstrOrNull = null; break;
                        default: throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    // Closing the previous field first keeps at most one sub-constructor open at
                    // any time.
                    disposePrevious();
                    // The post-increment switches on the old value, so the first call opens field
                    // 0 and leaves next_ at 1.
                    switch (constr.next_++)
                    {
                        case 0:
                            {
                                constr.nameConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(constr.nameConstrOrNull);
                            }

                        case 1:
                            {
                                constr.parametersConstrOrNull = ODBCParameters.constructor();
                                return constr.parametersConstrOrNull.asUntyped();
                            }

                        case 2:
                            {
                                constr.kindConstrOrNull = ODBCDriverKind.constructor();
                                return constr.kindConstrOrNull.asUntyped();
                            }

                        case 3:
                            {
                                constr.advExprsConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(constr.advExprsConstrOrNull);
                            }
                    }
                    // Reached when a fifth field is requested after all four have been handed out.
                    throw SchemaException.err();
                }

                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    constr.next_++;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    // No field has a default, so this call always throws.
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!constr.isDone_);
                    // All four fields must already be started; the last one, advExprs, is disposed
                    // here because nextFieldConstr only ever closes the field before the one it
                    // opens.
                    SchemaException.ensure(constr.next_ == 4);
                    disposePrevious();
                    constr.isDone_ = true;
                }

                public FieldsConstr(ODBCDriverInfo.Constr constr)
                {
                    this.constr = constr;
                }
            }
        }

        public class FieldsTraverser : StructTraverser
        {
            private ODBCDriverInfo info;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Uses the same indices as Constr, so reading fields 0 to 3 and feeding them back
                // in that order rebuilds an equal instance.
                switch (fieldIndex)
                {
                    case 0: return new SchemaTraverser(SimpleVal.createString(info.getName()));
                    case 1: return info.getParameters().traverser();
                    case 2: return info.getKind().traverser();
                    case 3: return new SchemaTraverser(SimpleVal.createBool(info.getAdvExprs()));
                }
                throw SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Always false, which matches skipNextDefField rejecting every field.
                return false;
            }

            public FieldsTraverser(ODBCDriverInfo info)
            {
                this.info = info;
            }
        }
    }
}
