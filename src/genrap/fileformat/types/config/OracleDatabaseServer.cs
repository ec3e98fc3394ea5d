/*
 * Defines an immutable record of three required fields: a descriptor choosing how the Oracle
 * server is reached, a user name string and a SQLCommands value. It also registers the record in
 * the schema runtime as a struct type whose fields are in that order. Instances come only through
 * create, the setX copies or the nested Constr, and each of these checks that the fields it takes
 * in are non-null. Constr builds a value field by field from schema-driven reading:
 * nextFieldConstr hands out sub-constructors for fields 0, 1 and 2 in turn, each field is finished
 * when the next is requested or done is called, and dispose then returns the record.
 * StructTraverserAdapter walks the same three fields by index in the other direction, while eq and
 * the cached hash compare and mix all three fields.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using System.ComponentModel;
using schema.runtime;
using schema.runtime.err;

namespace genrap.fileformat.types.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleDatabaseServer : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema holding this struct definition, built in the static constructor and resolved
        /// against the schemas of OracleDatabaseServerDescriptor, SQLCommands and the predefined
        /// types.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA;
        public const string TYPE_NAME = "OracleDatabaseServer";
        /// <summary>
        /// Seed for GetHashCode and the value it falls back to when the mixed hash comes out as 0;
        /// the same number is written literally in GetHashCode and in the static constructor.
        /// </summary>
        private const int TYPE_HASH = 1862757852;
        /// <summary>
        /// Lazily computed hash where 0 means not yet computed, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        private readonly genrap.fileformat.types.config.OracleDatabaseServerDescriptor descriptor;
        private readonly string user;
        private readonly genrap.fileformat.types.config.SQLCommands commands;
        /// <summary>
        /// Private so that every instance passes through create, a setX method or Constr, which do
        /// the null checks.
        /// </summary>
        private OracleDatabaseServer(genrap.fileformat.types.config.OracleDatabaseServerDescriptor descriptor, string user, genrap.fileformat.types.config.SQLCommands commands)
        {
            this.hash = 0;
            this.descriptor = descriptor;
            this.user = user;
            this.commands = commands;
        }
        /// <summary>
        /// Rejects a null in any of the three fields with a SchemaException via ensure before
        /// building; the object is never changed afterwards.
        /// </summary>
        public static genrap.fileformat.types.config.OracleDatabaseServer create(genrap.fileformat.types.config.OracleDatabaseServerDescriptor descriptor, string user, genrap.fileformat.types.config.SQLCommands commands)
        {
            schema.runtime.err.SchemaException.ensure(descriptor != null);
            schema.runtime.err.SchemaException.ensure(user != null);
            schema.runtime.err.SchemaException.ensure(commands != null);
            return new genrap.fileformat.types.config.OracleDatabaseServer(descriptor, user, commands);
        }
        public virtual genrap.fileformat.types.config.OracleDatabaseServerDescriptor getDescriptor()
        {
            return this.descriptor;
        }
        public virtual string getUser()
        {
            return this.user;
        }
        public virtual genrap.fileformat.types.config.SQLCommands getCommands()
        {
            return this.commands;
        }
        /// <summary>
        /// Returns a new instance with only the descriptor replaced and leaves this one unchanged,
        /// so callers must use the return value. The other two fields come from an existing
        /// instance and were already checked, so only the new argument is checked.
        /// </summary>
        public virtual genrap.fileformat.types.config.OracleDatabaseServer setDescriptor(genrap.fileformat.types.config.OracleDatabaseServerDescriptor descriptor)
        {
            schema.runtime.err.SchemaException.ensure(descriptor != null);
            return new genrap.fileformat.types.config.OracleDatabaseServer(descriptor, this.user, this.commands);
        }
        /// <summary>
        /// Same copy-on-set rule as setDescriptor, applied to the user string.
        /// </summary>
        public virtual genrap.fileformat.types.config.OracleDatabaseServer setUser(string user)
        {
            schema.runtime.err.SchemaException.ensure(user != null);
            return new genrap.fileformat.types.config.OracleDatabaseServer(this.descriptor, user, this.commands);
        }
        public virtual genrap.fileformat.types.config.OracleDatabaseServer setCommands(genrap.fileformat.types.config.SQLCommands commands)
        {
            schema.runtime.err.SchemaException.ensure(commands != null);
            return new genrap.fileformat.types.config.OracleDatabaseServer(this.descriptor, this.user, commands);
        }
        /// <summary>
        /// Accepts only OracleDatabaseServer instances, subclasses included by the is test, and
        /// delegates the field comparison to eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is genrap.fileformat.types.config.OracleDatabaseServer && this.eq((genrap.fileformat.types.config.OracleDatabaseServer)obj);
        }
        /// <summary>
        /// Reference-equal objects match at once; otherwise all three fields must match, compared
        /// in the order descriptor, user, commands and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.config.OracleDatabaseServer obj)
        {
            if(obj == null)
            {
                return false;
            }
            if(this == obj)
            {
                return true;
            }
            return genrap.fileformat.types.config.OracleDatabaseServer.eqDescriptor(this, obj) && genrap.fileformat.types.config.OracleDatabaseServer.eqUser(this, obj) && genrap.fileformat.types.config.OracleDatabaseServer.eqCommands(this, obj);
        }
        /// <summary>
        /// Two null descriptors count as equal and a null against a non-null as unequal; otherwise
        /// the descriptor's own eq decides, comparing variant and payload.
        /// </summary>
        private static bool eqDescriptor(genrap.fileformat.types.config.OracleDatabaseServer o1, genrap.fileformat.types.config.OracleDatabaseServer o2)
        {
            genrap.fileformat.types.config.OracleDatabaseServerDescriptor m1 = o1.getDescriptor();
            genrap.fileformat.types.config.OracleDatabaseServerDescriptor m2 = o2.getDescriptor();
            if(m1 == null)
            {
                if(m2 != null)
                {
                    return false;
                }
            }
            else
            {
                if(m2 == null || !m1.eq(m2))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Compares user names by string content through StringImpl.equals, with the same null
        /// rules as eqDescriptor.
        /// </summary>
        private static bool eqUser(genrap.fileformat.types.config.OracleDatabaseServer o1, genrap.fileformat.types.config.OracleDatabaseServer o2)
        {
            string m1 = o1.getUser();
            string m2 = o2.getUser();
            if(m1 == null)
            {
                if(m2 != null)
                {
                    return false;
                }
            }
            else
            {
                if(m2 == null || !StringImpl.equals(m1, m2))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same pattern as eqDescriptor, with SQLCommands.eq deciding the non-null case.
        /// </summary>
        private static bool eqCommands(genrap.fileformat.types.config.OracleDatabaseServer o1, genrap.fileformat.types.config.OracleDatabaseServer o2)
        {
            genrap.fileformat.types.config.SQLCommands m1 = o1.getCommands();
            genrap.fileformat.types.config.SQLCommands m2 = o2.getCommands();
            if(m1 == null)
            {
                if(m2 != null)
                {
                    return false;
                }
            }
            else
            {
                if(m2 == null || !m1.eq(m2))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Produces text such as {descriptor=unknownVariant, user=app, commands=...}, where each
        /// part is the field's own ToString, so the descriptor prints as jdbcThin(...),
        /// oracleClient(...) or unknownVariant.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("descriptor=");
            buffer.append(this.getDescriptor());
            buffer.append(", ");
            buffer.append("user=");
            buffer.append(this.getUser());
            buffer.append(", ");
            buffer.append("commands=");
            buffer.append(this.getCommands());
            buffer.append("}");
            return buffer.ToString();
        }
        /// <summary>
        /// Computed once and cached in hash: it starts from the type constant and XORs in each
        /// field's hash plus a fixed offset per field. A result of 0 is replaced by the type
        /// constant, so 0 keeps meaning that the hash has not been computed.
        /// </summary>
        public override int GetHashCode()
        {
            if(this.hash == 0)
            {
                int result = 1862757852;
                result ^= this.descriptor.GetHashCode() + 1452143807;
                // The user name is hashed by content through StringImpl.hashCode, matching the
                // content comparison in eqUser.
                result ^= StringImpl.hashCode(this.user) + -605599461;
                result ^= this.commands.GetHashCode() + -2101919784;
                this.hash = ((result == 0) ? 1862757852 : result);
            }
            return this.hash;
        }
        /// <summary>
        /// Wraps this record in a StructTraverserAdapter so that generic schema code can read its
        /// fields by index.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.config.OracleDatabaseServer.StructTraverserAdapter(this));
        }
        [JavaFlags(25)]
        public static genrap.fileformat.types.config.OracleDatabaseServer.Constr constructor()
        {
            return new genrap.fileformat.types.config.OracleDatabaseServer.Constr();
        }
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Number of field sub-constructors handed out so far, from 0 to 3; index next-1 is the
            /// field still open.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done; dispose refuses to run until it is true, and done refuses to run a
            /// second time.
            /// </summary>
            private bool isDone;
            private genrap.fileformat.types.config.OracleDatabaseServerDescriptor.Constr descriptorConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;
            private genrap.fileformat.types.config.SQLCommands.Constr commandsConstrOrNull;
            private genrap.fileformat.types.config.OracleDatabaseServerDescriptor descriptorVal;
            private string userVal;
            private genrap.fileformat.types.config.SQLCommands commandsVal;
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.descriptorConstrOrNull = null;
                this.userConstrOrNull = null;
                this.commandsConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.config.OracleDatabaseServer.Constr.StructConstrAdapter(this));
            }
            /// <summary>
            /// Requires done to have run first; create then re-checks that all three collected
            /// values are non-null.
            /// </summary>
            public virtual genrap.fileformat.types.config.OracleDatabaseServer dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return genrap.fileformat.types.config.OracleDatabaseServer.create(this.descriptorVal, this.userVal, this.commandsVal);
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), InnerAttribute()]
            public class StructConstrAdapter : schema.runtime.accessors.constructors.StructConstr
            {
                [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                private genrap.fileformat.types.config.OracleDatabaseServer.Constr outer;
                /// <summary>
                /// Finishes the field handed out last, at index next-1, by taking its
                /// sub-constructor's result and clearing the reference. For example, after the
                /// second nextFieldConstr next is 2, so case 1 turns the user SimpleConstr's value
                /// into a string. With next at 0 there is nothing to finish, and a value above 3
                /// lands in default and throws.
                /// </summary>
                private void disposePrevious()
                {
                    switch(this.outer.next - 1)
                    {
                        case -1:
                        {
                        }
                        break;
                        case 0:
                        {
                            // Fails if the sub-constructor was already taken, so a field cannot be
                            // finished twice.
                            schema.runtime.err.SchemaException.ensure(this.outer.descriptorConstrOrNull != null);
                            this.outer.descriptorVal = this.outer.descriptorConstrOrNull.dispose();
                            this.outer.descriptorConstrOrNull = null;
                        }
                        break;
                        case 1:
                        {
                            schema.runtime.err.SchemaException.ensure(this.outer.userConstrOrNull != null);
                            // The user field is built as a generic simple value and read back as a
                            // string.
                            this.outer.userVal = this.outer.userConstrOrNull.dispose().asString();
                            this.outer.userConstrOrNull = null;
                        }
                        break;
                        case 2:
                        {
                            schema.runtime.err.SchemaException.ensure(this.outer.commandsConstrOrNull != null);
                            this.outer.commandsVal = this.outer.commandsConstrOrNull.dispose();
                            this.outer.commandsConstrOrNull = null;
                        }
                        break;
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Closes the previous field first, then opens the field at index next and advances
                /// next. Calls one, two and three return constructors for descriptor, user and
                /// commands. A fourth call still closes commands but then throws because there is
                /// no field 3.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch(this.outer.next++)
                    {
                        case 0:
                        {
                            this.outer.descriptorConstrOrNull = genrap.fileformat.types.config.OracleDatabaseServerDescriptor.constructor();
                            return this.outer.descriptorConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            this.outer.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.outer.userConstrOrNull);
                        }
                        case 2:
                        {
                            this.outer.commandsConstrOrNull = genrap.fileformat.types.config.SQLCommands.constructor();
                            return this.outer.commandsConstrOrNull.asUntyped();
                        }
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// After closing the previous field and advancing next, every index falls to
                /// default and throws, since none of the three fields can be skipped.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch(this.outer.next++)
                    {
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// There are no default fields to skip, so this always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Allowed once and only after all three fields were opened (next is 3); it then
                /// closes the commands field, which the last nextFieldConstr left open.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(this.outer.isDone ^ true);
                    schema.runtime.err.SchemaException.ensure(this.outer.next == 3);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                public StructConstrAdapter(Constr a)
                {
                    this.outer = a;
                    if(a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }
                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32), InnerAttribute()]
        public class StructTraverserAdapter : schema.runtime.accessors.traversers.StructTraverser
        {
            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private genrap.fileformat.types.config.OracleDatabaseServer outer;
            /// <summary>
            /// Nested types return their own traverser, and the user string is wrapped as a simple
            /// string value; any index outside 0 to 2 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch(fieldIndex)
                {
                    case 0:
                    {
                        return this.outer.getDescriptor().traverser();
                    }
                    case 1:
                    {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.outer.getUser()));
                    }
                    case 2:
                    {
                        return this.outer.getCommands().traverser();
                    }
                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Reports no field as holding a default, for any index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public StructTraverserAdapter(OracleDatabaseServer a)
            {
                this.outer = a;
                if(a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builds SCHEMA. Reading the imported SCHEMA fields initialises those types first, so the
        /// resolver can find OracleDatabaseServerDescriptor and SQLCommands by name. One struct
        /// definition lists the field types and names in the same order as the constructor and both
        /// adapters, and its two flag arrays are all false.
        /// </summary>
        static OracleDatabaseServer()
        {
            schema.runtime.types.Schema.Builder builder = schema.runtime.types.Schema.builder();
            schema.runtime.types.Schema[] imports = new schema.runtime.types.Schema[4];
            imports[0] = OracleDatabaseServerDescriptor.SCHEMA;
            imports[1] = SQLCommands.SCHEMA;
            imports[2] = schema.runtime.types.Schema.PREDEF;
            schema.runtime.types.Schema.Builder resolvedBuilder = builder.typeResolver(new schema.runtime.types.TypeResolver(imports));
            schema.runtime.types.TypeDef[] typeDefs = new schema.runtime.types.TypeDef[1];
            typeDefs[0] = new schema.runtime.types.StructTypeDef(genrap.fileformat.types.config.OracleDatabaseServer.TYPE_NAME, new schema.runtime.types.TypeRef[] { new schema.runtime.types.TypeRef(genrap.fileformat.types.config.OracleDatabaseServerDescriptor.TYPE_NAME), new schema.runtime.types.TypeRef(schema.runtime.types.PredefTypes.String), new schema.runtime.types.TypeRef(genrap.fileformat.types.config.SQLCommands.TYPE_NAME) }, new string[] { "descriptor", "user", "commands" }, new bool[3], new bool[3]);
            // Caches the same constant that GetHashCode uses as the hash of the type definition.
            typeDefs[0].setCachedHash(1862757852);
            new schema.runtime.types.Schema(resolvedBuilder.defineTypeDefs(typeDefs));
            genrap.fileformat.types.config.OracleDatabaseServer.SCHEMA = resolvedBuilder.build();
        }
    }
}
