/*
 * Holds an immutable record of three references, the entities, rels and functions mappings, where
 * create and every setter reject null and each setter returns a new SQLMapping. The hash is
 * computed lazily from the three parts and cached in the instance. Constr with FieldsConstr builds
 * a record field by field in the fixed order 0 entities, 1 rels, 2 functions: each step closes the
 * constructor of the field opened before it and stores its value, then opens or skips the next.
 * Only functions may be skipped, taking its default FunctionMapping.EMPTY; done checks that all
 * three positions were used, and dispose then builds the result through create. FieldsTraverser
 * exposes the same three fields by index and reports whether functions holds its default.
 */
using System;
using System.ComponentModel;
using imp = com.ms.vjsharp.lang.ObjectImpl;
using jlo = object;

using com.ms.vjsharp.cor;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLMapping : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(SQLMapping));
        public const string TYPE_NAME = "SQLMapping";
        private const int TYPE_HASH = -1988833472;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly EntitiesSQLMapping entities;
        private readonly RelsSQLMapping rels;
        private readonly FunctionMapping functions;
        /// <summary>
        /// Default for the functions field, used both by skipNextDefField and by
        /// FieldsTraverser.isDefault.
        /// </summary>
        private static readonly FunctionMapping DEFAULT_FUNCTIONS_VALUE = FunctionMapping.EMPTY;

        /// <summary>
        /// Performs no null checks itself; create and the setters do them before calling it.
        /// </summary>
        private SQLMapping(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions)
        {
            this.hash = 0;
            this.entities = entities;
            this.rels = rels;
            this.functions = functions;
        }

        public static SQLMapping create(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions)
        {
            SchemaException.ensure(entities != null);
            SchemaException.ensure(rels != null);
            SchemaException.ensure(functions != null);
            return new SQLMapping(entities, rels, functions);
        }
        public virtual EntitiesSQLMapping getEntities()
        {
            return this.entities;
        }
        public virtual RelsSQLMapping getRels()
        {
            return this.rels;
        }
        public virtual FunctionMapping getFunctions()
        {
            return this.functions;
        }

        /// <summary>
        /// The other two references are passed on unchanged, and the new instance starts with an
        /// uncomputed hash.
        /// </summary>
        public virtual SQLMapping setEntities(EntitiesSQLMapping entities)
        {
            SchemaException.ensure(entities != null);
            return new SQLMapping(entities, rels, functions);
        }
        public virtual SQLMapping setRels(RelsSQLMapping rels)
        {
            SchemaException.ensure(rels != null);
            return new SQLMapping(entities, rels, functions);
        }
        public virtual SQLMapping setFunctions(FunctionMapping functions)
        {
            SchemaException.ensure(functions != null);
            return new SQLMapping(entities, rels, functions);
        }

        public override bool Equals(object obj)
        {
            return obj is SQLMapping && eq((SQLMapping)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference without comparing fields;
        /// otherwise each part is compared with its own eq, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(SQLMapping obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqEntities(this, obj)
                && eqRels(this, obj)
                && eqFunctions(this, obj);
        }
        /// <summary>
        /// Null-aware: two nulls count as equal, one null as unequal, though create and the setters
        /// never let a null in.
        /// </summary>
        private static bool eqEntities(SQLMapping o1, SQLMapping o2)
        {
            return o1.getEntities() != null ?
                o2.getEntities() != null && o1.getEntities().eq(o2.getEntities()) :
                o2.getEntities() == null;
        }
        private static bool eqRels(SQLMapping o1, SQLMapping o2)
        {
            return o1.getRels() != null ?
                o2.getRels() != null && o1.getRels().eq(o2.getRels()) :
                o2.getRels() == null;
        }

        private static bool eqFunctions(SQLMapping o1, SQLMapping o2)
        {
            return o1.getFunctions() != null ?
                o2.getFunctions() != null && o1.getFunctions().eq(o2.getFunctions()) :
                o2.getFunctions() == null;
        }

        /// <summary>
        /// Produces text shaped like "{entities=..., rels=..., functions=...}" from each part's own
        /// string.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("entities=");
            sb.append(getEntities());
            sb.append(", ");
            sb.append("rels=");
            sb.append(getRels());
            sb.append(", ");
            sb.append("functions=");
            sb.append(getFunctions());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int res = -1988833472;
                // Each part's hash is offset by its own constant and then XORed into the running
                // result, starting from the type seed.
                res = res ^ (this.entities.GetHashCode() + 693468433);
                res = res ^ (this.rels.GetHashCode() + -605702070);
                res = res ^ (this.functions.GetHashCode() + 623148107);
                // A zero result would look uncomputed and be recalculated on every call, so
                // TYPE_HASH is stored in its place.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldsTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            imp.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Count of fields already opened or skipped, which is also the index of the field the
            /// next step handles.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Constructor of the field currently open; each is null when that field is not open.
            /// </summary>
            private EntitiesSQLMapping.Constr entitiesConstrOrNull;
            private RelsSQLMapping.Constr relsConstrOrNull;
            private FunctionMapping.Constr functionsConstrOrNull;
            /// <summary>
            /// Finished field values, filled by disposePrevious or, for functions, by
            /// skipNextDefField.
            /// </summary>
            private EntitiesSQLMapping entitiesVal;
            private RelsSQLMapping relsVal;
            private FunctionMapping functionsVal;
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.entitiesConstrOrNull = null;
                this.relsConstrOrNull = null;
                this.functionsConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldsConstr(this));
            }
            /// <summary>
            /// Requires done to have run; create then rejects the build if entities or rels never
            /// got a value.
            /// </summary>
            public virtual SQLMapping dispose()
            {
                SchemaException.ensure(this.isDone);
                return SQLMapping.create(this.entitiesVal, this.relsVal, this.functionsVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                imp.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return imp.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class FieldsConstr : StructConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private SQLMapping.Constr owner;
                private void disposePrevious()
                {
                    // next - 1 is the index of the field handled by the last step, or -1 when none
                    // has been handled yet. For example, after entities is opened next is 1, so
                    // num is 0 and the entities constructor is closed.
                    int num = this.owner.next - 1;
                    if (num == -1)
                        return;
                    switch (num)
                    {
                        case 0:
                            // Entities cannot be skipped, so an open constructor must exist here.
                            SchemaException.ensure(this.owner.entitiesConstrOrNull != null);
                            this.owner.entitiesVal = this.owner.entitiesConstrOrNull.dispose();
                            this.owner.entitiesConstrOrNull = null;
                            return;

                        case 1:
                            SchemaException.ensure(this.owner.relsConstrOrNull != null);
                            this.owner.relsVal = this.owner.relsConstrOrNull.dispose();
                            this.owner.relsConstrOrNull = null;
                            return;

                        // Functions may have been skipped through skipNextDefField, which sets its
                        // value directly and leaves no constructor, so a null constructor is not
                        // an error here.
                        case 2:
                            if (this.owner.functionsConstrOrNull != null)
                            {
                                this.owner.functionsVal = this.owner.functionsConstrOrNull.dispose();
                                this.owner.functionsConstrOrNull = null;
                            }
                            return;
                    }
                    // Reached only when more steps were taken than there are fields.
                    throw SchemaException.err();
                }
                /// <summary>
                /// Closes the previous field first, then claims the current next value and advances
                /// it. For example, with next at 1 it closes entities, sets next to 2 and opens
                /// rels.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    FieldsConstr constr = this;
                    constr.disposePrevious();
                    int num = owner.next;
                    owner.next = num + 1;
                    int num2 = num;
                    switch (num2)
                    {
                        case 0:
                            owner.entitiesConstrOrNull = EntitiesSQLMapping.constructor();
                            return owner.entitiesConstrOrNull.asUntyped();

                        case 1:
                            owner.relsConstrOrNull = RelsSQLMapping.constructor();
                            return owner.relsConstrOrNull.asUntyped();

                        case 2:
                            owner.functionsConstrOrNull = FunctionMapping.constructor();
                            return owner.functionsConstrOrNull.asUntyped();

                    }
                    // A fourth call throws after next has already advanced.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Every call throws SchemaException after advancing next, since none of the three
                /// fields is handled as optional here.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    FieldsConstr constr = this;
                    constr.disposePrevious();
                    int num = owner.next;
                    owner.next = num + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    FieldsConstr constr = this;
                    constr.disposePrevious();
                    int num = owner.next;
                    owner.next = num + 1;
                    int num2 = num;
                    // Only index 2, functions, has a default; skipping entities or rels throws.
                    if (num2 != 2)
                    {
                        throw SchemaException.err();
                    }
                    else
                    {
                        // The value is set directly and no constructor is opened, which is why
                        // disposePrevious tolerates a null functions constructor.
                        owner.functionsVal = SQLMapping.DEFAULT_FUNCTIONS_VALUE;
                    }
                }

                public virtual void done()
                {
                    bool flag = true;
                    FieldsConstr constr = this;
                    // Fails if done already ran, so the last field is not closed twice.
                    SchemaException.ensure(owner.isDone ^ flag);
                    // All three fields must have been opened or skipped before the build can
                    // finish.
                    SchemaException.ensure(owner.next == 3);
                    // Closes the functions constructor if that field was opened rather than
                    // skipped.
                    constr.disposePrevious();
                    owner.isDone = true;
                }
                public FieldsConstr(SQLMapping.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        imp.getClass(owner);
                    }
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    imp.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return imp.jloToString(this);
                }
            }
        }
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class FieldsTraverser : StructTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private SQLMapping mapping;
            /// <summary>
            /// Maps field indexes 0, 1 and 2 to the traversers of entities, rels and functions; any
            /// other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return mapping.getEntities().traverser();
                    case 1:
                        return mapping.getRels().traverser();
                    case 2:
                        return mapping.getFunctions().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Only field 2 has a default; it counts as default when the functions mapping equals
            /// FunctionMapping.EMPTY by eq. Every other index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 2:
                        return DEFAULT_FUNCTIONS_VALUE == null ?
                            mapping.getFunctions() == null :
                            mapping.getFunctions() != null && DEFAULT_FUNCTIONS_VALUE.eq(mapping.getFunctions());
                }
                return false;
            }

            public FieldsTraverser(SQLMapping mapping)
            {
                this.mapping = mapping;
                if (mapping == null)
                {
                    imp.getClass(mapping);
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                imp.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return imp.jloToString(this);
            }
        }

    }
}
