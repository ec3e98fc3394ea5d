/*
 * Defines an immutable record with one required field, cols, a list of result columns. It caches
 * its hash code, compares by column content, and prints as {cols=[...]}. Its Constr builds an
 * instance field by field. FieldConstr starts the cols list constructor on the first
 * nextFieldConstr call, finishes it in done(), and only then lets dispose create the record.
 * FieldTraverser exposes that single field under index 0.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.erschema
{
    public class SPResultDef : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(SPResultDef));
        public const string TYPE_NAME = "SPResultDef";
        /// <summary>
        /// Seeds the hash mix, and also stands in for a computed hash of 0.
        /// </summary>
        private const int TYPE_HASH = -1474895669;
        /// <summary>
        /// A value of 0 means the hash has not been computed yet; GetHashCode never stores 0 here.
        /// </summary>
        private int hash;
        private readonly SPResultColArray cols;
        /// <summary>
        /// Only create and setCols call this, and both reject a null cols first.
        /// </summary>
        private SPResultDef(SPResultColArray cols)
        {
            this.hash = 0;
            this.cols = cols;
        }
        /// <summary>
        /// Constr.dispose also builds through here, so every way to get an instance goes through
        /// this null check.
        /// </summary>
        public static SPResultDef create(SPResultColArray cols)
        {
            int condition = (cols == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SPResultDef(cols);
        }
        public virtual SPResultColArray getCols()
        {
            return this.cols;
        }
        /// <summary>
        /// Returns a new record rather than changing this one; its hash starts at 0 and is computed
        /// again when first asked for.
        /// </summary>
        public virtual SPResultDef setCols(SPResultColArray cols)
        {
            int condition = (cols == null) ? 0 : 1;
            schema.runtime.err.SchemaException.ensure(condition != 0);
            return new SPResultDef(cols);
        }
        public override bool Equals(object obj)
        {
            return ((obj is SPResultDef) && this.eq((SPResultDef)obj)) ? true : false;
        }
        /// <summary>
        /// The reference check skips the column comparison when both sides are the same instance.
        /// </summary>
        public virtual bool eq(SPResultDef obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqCols(this, obj);
        }
        static bool eqCols(SPResultDef o1, SPResultDef o2)
        {
            SPResultColArray val1 = (SPResultColArray)o1.getCols();
            SPResultColArray val2 = (SPResultColArray)o2.getCols();
            // Treats two null lists as equal and a null against a non-null list as unequal, before
            // calling eq on the lists.
            return ((val1 != null) ? ((val2 != null) ? val1.eq(val2) : false) : (val2 == null)) ? true : false;
        }
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append('{');
            result.Append("cols=");
            result.Append((object)this.getCols());
            result.Append('}');
            return result.ToString();
        }
        /// <summary>
        /// The hash is computed once and then cached. Example: TYPE_HASH ^ (cols.GetHashCode() +
        /// -606139325) is stored, and if that happens to be 0, TYPE_HASH is stored instead, so
        /// later calls still see a cached value.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.cols.GetHashCode() + -606139325;
                this.hash = result;
                this.hash = ((this.hash != 0) ? this.hash : TYPE_HASH);
            }
            return this.hash;
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new SPResultDef.FieldTraverser(this));
        }
        public static SPResultDef.Constr constructor()
        {
            return new SPResultDef.Constr();
        }
        /// <summary>
        /// next counts how many fields have been started, colsConstrOrNull holds the cols
        /// constructor while it is still open, and colsVal receives its finished value.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private SPResultColArray.Constr colsConstrOrNull;
            private SPResultColArray colsVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.colsConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new SPResultDef.Constr.FieldConstr(this));
            }
            /// <summary>
            /// create runs its null check again, so a finished constructor still cannot give a
            /// record with null cols.
            /// </summary>
            public virtual SPResultDef dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return SPResultDef.create(this.colsVal);
            }
            public class FieldConstr : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private SPResultDef.Constr owner;
                /// <summary>
                /// Uses next to tell which field is still open: 0 means none has been started, and
                /// 1 means cols was started and is finished here. It clears the reference
                /// afterwards so the same constructor is not disposed twice.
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
                                int condition = (this.owner.colsConstrOrNull != null) ? 1 : 0;
                                schema.runtime.err.SchemaException.ensure(condition != 0);
                                this.owner.colsVal = (SPResultColArray)this.owner.colsConstrOrNull.dispose();
                                this.owner.colsConstrOrNull = null;
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }

                    }
                }
                /// <summary>
                /// The switch sees next before the increment. The first call starts cols; a second
                /// call first finishes cols, then finds no case for 1 and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            {
                                this.owner.colsConstrOrNull = SPResultColArray.constructor();
                                return this.owner.colsConstrOrNull.asUntyped();
                            }

                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Whatever the switch does, the method ends by throwing, after the previous field
                /// has been finished and next advanced.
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
                /// The order matters. The first check rejects a second done(), the second requires
                /// that cols was started (next == 1), and only then is cols finished so that
                /// dispose can use colsVal.
                /// </summary>
                public virtual void done()
                {
                    bool condition = true;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone) ^ condition);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 1 ? true : false);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(SPResultDef.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        public class FieldTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private SPResultDef target;
            /// <summary>
            /// Index 0 is the only field; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return this.target.getCols().traverser();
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
            public FieldTraverser(SPResultDef target)
            {
                this.target = target;
            }
        }
    }
}
