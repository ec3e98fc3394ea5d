/*
 * Defines an immutable record for a named function with three required fields: a name string, a
 * Function definition and a FunctKind. Each field can be replaced only by making a copy, and each
 * is checked for null on entry. Equality compares all three fields; the hash is computed once and
 * cached, and it uses its own string hash for the name. The nested Constr builds a record in a
 * fixed field order (name, def, kind) through FieldConstr, where each nextFieldConstr call
 * finishes the field opened by the call before it. FieldTraverser reads the same three fields back
 * by index.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.erschema
{
    public class SQLFunction : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(SQLFunction));
        public const string TYPE_NAME = "SQLFunction";
        /// <summary>
        /// Seeds the hash mix, and also stands in for a computed hash of 0.
        /// </summary>
        private const int TYPE_HASH = -337802330;
        /// <summary>
        /// A value of 0 means the hash has not been computed yet; GetHashCode never stores 0 here.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly Function def;
        private readonly FunctKind kind;
        /// <summary>
        /// Only create and the three setters call this, and each of them checks its arguments for
        /// null first.
        /// </summary>
        private SQLFunction(string name, Function def, FunctKind kind)
        {
            this.hash = 0;
            this.name = name;
            this.def = def;
            this.kind = kind;
        }
        /// <summary>
        /// The three checks run in field order, so with several null arguments the first failure is
        /// on name. Constr.dispose also builds through here.
        /// </summary>
        public static SQLFunction create(string name, Function def, FunctKind kind)
        {
            int condition = (name == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            int condition1 = (def == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition1 != 0);
            int condition2 = (kind == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition2 != 0);
            return new SQLFunction(name, def, kind);
        }
        public virtual string getName()
        {
            return this.name;
        }
        public virtual Function getDef()
        {
            return this.def;
        }
        public virtual FunctKind getKind()
        {
            return this.kind;
        }
        /// <summary>
        /// Each setter replaces one field, keeps the other two, and returns a new record whose hash
        /// starts at 0 again.
        /// </summary>
        public virtual SQLFunction setName(string name)
        {
            int condition = (name == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SQLFunction(name, this.def, this.kind);
        }
        public virtual SQLFunction setDef(Function def)
        {
            int condition = (def == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SQLFunction(this.name, def, this.kind);
        }
        public virtual SQLFunction setKind(FunctKind kind)
        {
            int condition = (kind == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SQLFunction(this.name, this.def, kind);
        }
        public override bool Equals(object obj)
        {
            return ((obj is SQLFunction) && this.eq((SQLFunction)obj)) ? true : false;
        }
        /// <summary>
        /// Compares the fields in order name, def, kind, and &amp;&amp; stops at the first field
        /// that differs.
        /// </summary>
        public virtual bool eq(SQLFunction obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqName(this, obj) && eqDef(this, obj) && eqKind(this, obj)) ? true : false;
        }
        static bool eqName(SQLFunction o1, SQLFunction o2)
        {
            string val1 = o1.getName();
            string val2 = o2.getName();
            // string.Equals compares ordinally and is case-sensitive, so "F" and "f" count as
            // different names.
            return ((val1 != null) ? ((val2 != null) ? val1.Equals(val2) : false) : (val2 == null)) ? true : false;
        }
        static bool eqDef(SQLFunction o1, SQLFunction o2)
        {
            Function val1 = (Function)o1.getDef();
            Function val2 = (Function)o2.getDef();
            return ((val1 != null) ? ((val2 != null) ? val1.eq(val2) : false) : (val2 == null)) ? true : false;
        }
        static bool eqKind(SQLFunction o1, SQLFunction o2)
        {
            FunctKind val1 = (FunctKind)o1.getKind();
            FunctKind val2 = (FunctKind)o2.getKind();
            return ((val1 != null) ? ((val2 != null) ? val1.eq(val2) : false) : (val2 == null)) ? true : false;
        }
        /// <summary>
        /// Uses the polynomial result = 31 * result + ch, with unchecked letting the value wrap on
        /// overflow. Example: "ab" gives 31 * 97 + 98 = 3105, and "" gives 0. Unlike
        /// string.GetHashCode on .NET Core, which is randomized per process, this gives the same
        /// value in every process.
        /// </summary>
        static int stringHash(string value)
        {
            int result = 0;
            foreach (char ch in value)
            {
                result = unchecked(31 * result + ch);
            }
            return result;
        }
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append('{');
            result.Append("name=");
            result.Append((object)this.getName());
            result.Append(", ");
            result.Append("def=");
            result.Append((object)this.getDef());
            result.Append(", ");
            result.Append("kind=");
            result.Append((object)this.getKind());
            result.Append('}');
            return result.ToString();
        }
        /// <summary>
        /// The three field hashes are each offset by their own constant and XORed into TYPE_HASH,
        /// then the result is cached. A result of 0 is replaced by TYPE_HASH so that later calls
        /// still see a cached value.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= stringHash(this.name) + -605825061;
                result ^= this.def.GetHashCode() + 1227373749;
                result ^= this.kind.GetHashCode() + -605906716;
                this.hash = result;
                this.hash = ((this.hash != 0) ? this.hash : TYPE_HASH);
            }
            return this.hash;
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new SQLFunction.FieldTraverser(this));
        }
        public static SQLFunction.Constr constructor()
        {
            return new SQLFunction.Constr();
        }
        /// <summary>
        /// next counts how many fields have been started (0 to 3). Each ...ConstrOrNull holds the
        /// constructor of the field that is still open, and each ...Val receives that field's
        /// finished value.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private SimpleConstr nameConstrOrNull;
            private Function.Constr defConstrOrNull;
            private FunctKind.Constr kindConstrOrNull;
            private string nameVal;
            private Function defVal;
            private FunctKind kindVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.defConstrOrNull = null;
                this.kindConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new SQLFunction.Constr.FieldConstr(this));
            }
            /// <summary>
            /// create checks all three values for null again, so a finished constructor cannot give
            /// a record with a missing field.
            /// </summary>
            public virtual SQLFunction dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return SQLFunction.create(this.nameVal, this.defVal, this.kindVal);
            }
            public class FieldConstr : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private SQLFunction.Constr owner;
                /// <summary>
                /// next is the number of fields started so far, so the open field is number next -
                /// 1: case 1 finishes name, case 2 finishes def, and case 3 finishes kind. The name
                /// comes out of the SimpleConstr as a plain string through asString. Each reference
                /// is cleared afterwards so the same constructor is not disposed twice.
                /// </summary>
                void disposePrevious()
                {
                    switch (this.owner.next)
                    {
                        case 0:
                            {
                                break;
                            }

                        case 1:
                            {
                                int condition = (this.owner.nameConstrOrNull != null) ? 1 : 0;
                                schema.runtime.err.SchemaException.ensure(condition != 0);
                                this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                                this.owner.nameConstrOrNull = null;
                                break;
                            }

                        case 2:
                            {
                                int condition = (this.owner.defConstrOrNull != null) ? 1 : 0;
                                schema.runtime.err.SchemaException.ensure(condition != 0);
                                this.owner.defVal = this.owner.defConstrOrNull.dispose();
                                this.owner.defConstrOrNull = null;
                                break;
                            }

                        case 3:
                            {
                                int condition = (this.owner.kindConstrOrNull != null) ? 1 : 0;
                                schema.runtime.err.SchemaException.ensure(condition != 0);
                                this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
                                this.owner.kindConstrOrNull = null;
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }

                    }
                }
                /// <summary>
                /// The switch sees next before the increment. Trace: the first call opens name
                /// (next becomes 1); the second finishes name and opens def (2); the third finishes
                /// def and opens kind (3). A fourth call finishes kind, then finds no case for 3
                /// and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            {
                                this.owner.nameConstrOrNull = SimpleConstr.create();
                                // The name field has no generated constructor of its own, so the
                                // SimpleConstr is wrapped directly instead of going through
                                // asUntyped.
                                return new UntypedConstr(this.owner.nameConstrOrNull);
                            }

                        case 1:
                            {
                                this.owner.defConstrOrNull = Function.constructor();
                                return this.owner.defConstrOrNull.asUntyped();
                            }

                        case 2:
                            {
                                this.owner.kindConstrOrNull = FunctKind.constructor();
                                return this.owner.kindConstrOrNull.asUntyped();
                            }

                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Whatever the switch does, the method ends by throwing, after the open field has
                /// been finished and next advanced.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            {
                                break;
                            }

                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// done() is accepted only once, and only after all three fields have been started
                /// (next == 3). The kind constructor, which is still open at that point, is then
                /// finished so that dispose can use kindVal.
                /// </summary>
                public virtual void done()
                {
                    bool condition = true;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone) ^ condition);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 3 ? true : false);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(SQLFunction.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        public class FieldTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private SQLFunction target;
            /// <summary>
            /// The indices follow the construction order: 0 is name, 1 is def and 2 is kind, and
            /// any other index throws. The name is wrapped as a SimpleVal string because it has no
            /// traverser of its own.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return new SchemaTraverser(SimpleVal.createString(this.target.getName()));
                        }

                    case 1:
                        {
                            return this.target.getDef().traverser();
                        }

                    case 2:
                        {
                            return this.target.getKind().traverser();
                        }

                }
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// No field of this record is reported as holding a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(SQLFunction target)
            {
                this.target = target;
            }
        }
    }
}
