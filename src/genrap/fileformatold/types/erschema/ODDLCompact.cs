using genrap.fileformatold.types.erschema;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using Type = schema.runtime.types.Type;

namespace genrap.fileformatold.types.erschema
{
    /// <summary>
    /// Immutable record of three required parts: entities, relations and function mappings.
    /// Instances are built only through create, the setters or Constr, and each of these rejects a
    /// null part, so every field of a live instance is non-null.
    /// </summary>
    public class ODDLCompact : ImmObject
    {
        /// <summary>
        /// The schema for the type that this declared class represents. Can be used to allocate and inspect type objects at runtime.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ODDLCompact));

        /// <summary>
        /// The name of the type that this declared class represents.
        /// </summary>
        public const string TYPE_NAME = "ODDLCompact";
        /// <summary>
        /// Seed for GetHashCode, so two types whose fields happen to hash alike still tend to
        /// produce different hashes.
        /// </summary>
        private const int TYPE_HASH = -1426335930;
        /// <summary>
        /// Cached hash code. Zero means "not yet computed", which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        private readonly EntitiesCompact entities;
        private readonly RelsCompact rels;
        private readonly FunctionMapping functions;
        /// <summary>
        /// Value used for functions when a Constr skips that field as defaulted. The Constr also
        /// compares against it in FieldTraverser.isDefault.
        /// </summary>
        private static readonly FunctionMapping DEFAULT_FUNCTIONS_VALUE = FunctionMapping.EMPTY;
        /// <summary>
        /// Private so that construction always passes through the null checks in create and the
        /// setters.
        /// </summary>
        private ODDLCompact(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
        {
            this.hash = 0;
            this.entities = entities;
            this.rels = rels;
            this.functions = functions;
        }

        /// <summary>
        /// Create and return a new instance of type <code>ODDLCompact</code> with its governing constructor parameters set to the specified values.
        /// </summary>
        /// <param name="entities">The constructor parameter that governs the value of the <see cref="ODDLCompact.getEntities()">entities</see> field.</param>
        /// <param name="rels">The constructor parameter that governs the value of the <see cref="ODDLCompact.getRels()">rels</see> field.</param>
        /// <param name="functions">The constructor parameter that governs the value of the <see cref="ODDLCompact.getFunctions()">functions</see> field.</param>
        /// <returns>A new instance of type <code>ODDLCompact</code> with its governing constructor parameters set to the specified values.</returns>
        /// <exception cref="SchemaException">Thrown when the specified params do not meet their constraint or when the specified params cannot be used to construct an instance that meets the <code>ODDLCompact</code> invariant.</exception>
        public static ODDLCompact create(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
        {
            // All three parts are required. A null part throws SchemaException rather than
            // building a partial record.
            SchemaException.ensure(entities != null);
            SchemaException.ensure(rels != null);
            SchemaException.ensure(functions != null);
            return new ODDLCompact(entities, rels, functions);
        }

        /// <summary>
        /// Return a reference to the value of the <code>entities</code> field in this object. The value of this field is initialized by the primary constructor parameter governing its value.
        /// </summary>
        /// <returns>The value of field <code>entities</code> in this object.</returns>
        public virtual EntitiesCompact getEntities()
        {
            return this.entities;
        }

        /// <summary>
        /// Return a reference to the value of the <code>rels</code> field in this object. The value of this field is initialized by the primary constructor parameter governing its value.
        /// </summary>
        /// <returns>The value of field <code>rels</code> in this object.</returns>
        public virtual RelsCompact getRels()
        {
            return this.rels;
        }

        /// <summary>
        /// Return a reference to the value of the <code>functions</code> field in this object. The value of this field is initialized by the primary constructor parameter governing its value.
        /// </summary>
        /// <returns>The value of field <code>functions</code> in this object.</returns>
        public virtual FunctionMapping getFunctions()
        {
            return this.functions;
        }

        /// <summary>
        /// Create and return a new <code>ODDLCompact</code> instance that differs from this one only in field <code>entities</code>. If both the <code>entities</code> field of this object instance and the specified value refer to arrays, the returned object instance will refer to the same arrays as this object instance.
        /// </summary>
        /// <param name="entities">The new value of field <code>entities</code> in the object instance to be returned.</param>
        /// <returns>Object instance that differs from this one only in the value of field <code>entities</code>, set to the specified value.</returns>
        /// <exception cref="SchemaException">Thrown when the specified value does not meet the constraint of field <code>entities</code> or when the resulting instance does not meet the <code>ODDLCompact</code> invariant.</exception>
        public virtual ODDLCompact setEntities(EntitiesCompact entities)
        {
            // Each setter returns a new instance and leaves this one unchanged. The other two
            // fields are shared by reference, not copied.
            SchemaException.ensure(entities != null);
            return new ODDLCompact(entities, this.rels, this.functions);
        }

        /// <summary>
        /// Create and return a new <code>ODDLCompact</code> instance that differs from this one only in field <code>rels</code>. If both the <code>rels</code> field of this object instance and the specified value refer to arrays, the returned object instance will refer to the same arrays as this object instance.
        /// </summary>
        /// <param name="rels">The new value of field <code>rels</code> in the object instance to be returned.</param>
        /// <returns>Object instance that differs from this one only in the value of field <code>rels</code>, set to the specified value.</returns>
        /// <exception cref="SchemaException">Thrown when the specified value does not meet the constraint of field <code>rels</code> or when the resulting instance does not meet the <code>ODDLCompact</code> invariant.</exception>
        public virtual ODDLCompact setRels(RelsCompact rels)
        {
            SchemaException.ensure(rels != null);
            return new ODDLCompact(this.entities, rels, this.functions);
        }

        /// <summary>
        /// Create and return a new <code>ODDLCompact</code> instance that differs from this one only in field <code>functions</code>. If both the <code>functions</code> field of this object instance and the specified value refer to arrays, the returned object instance will refer to the same arrays as this object instance.
        /// </summary>
        /// <param name="functions">The new value of field <code>functions</code> in the object instance to be returned.</param>
        /// <returns>Object instance that differs from this one only in the value of field <code>functions</code>, set to the specified value.</returns>
        /// <exception cref="SchemaException">Thrown when the specified value does not meet the constraint of field <code>functions</code> or when the resulting instance does not meet the <code>ODDLCompact</code> invariant.</exception>
        public virtual ODDLCompact setFunctions(FunctionMapping functions)
        {
            SchemaException.ensure(functions != null);
            return new ODDLCompact(this.entities, this.rels, functions);
        }

        /// <summary>
        /// Returns true iff <code>obj</code> is a non-null reference to a <code>ODDLCompact</code> object with the same field values as this one.
        /// </summary>
        /// <param name="obj">Reference to the object to compare.</param>
        /// <returns><code>true</code> iff <code>obj</code> is a reference to an object of this type with the same field values as this one.</returns>
        public override bool Equals(object obj)
        {
            // A null obj or an obj of another type fails the type test and yields false without
            // calling eq.
            return (obj is ODDLCompact && this.eq((ODDLCompact) obj));
        }

        /// <summary>
        /// Returns true iff <code>obj</code> is a non-null reference to a <code>ODDLCompact</code> object with the same field values as this one.
        /// </summary>
        /// <param name="obj">Reference to the object to compare.</param>
        /// <returns><code>true</code> iff <code>obj</code> is a reference to an object of this type with the same field values as this one.</returns>
        public virtual bool eq(ODDLCompact obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A reference-equal instance short-circuits to true, skipping the field comparisons.
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in declaration order, and the first mismatch stops the rest.
            return (eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj));
        }

        private static bool eqEntities(ODDLCompact o1, ODDLCompact o2)
        {
            EntitiesCompact v1 = o1.getEntities();
            EntitiesCompact v2 = o2.getEntities();
            // This null-tolerant comparison treats two nulls as equal. create already forbids null
            // fields, so in practice the v1.eq(v2) path decides.
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqRels(ODDLCompact o1, ODDLCompact o2)
        {
            RelsCompact v1 = o1.getRels();
            RelsCompact v2 = o2.getRels();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqFunctions(ODDLCompact o1, ODDLCompact o2)
        {
            FunctionMapping v1 = o1.getFunctions();
            FunctionMapping v2 = o2.getFunctions();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2)));
        }

        /// <summary>
        /// Display string for this object describing its type and the values of its user-visible fields.
        /// </summary>
        /// <returns>Display string for this object describing its type and the values of its user-visible fields</returns>
        public override string ToString()
        {
            // Output looks like {entities=..., rels=..., functions=...}, with each part rendered
            // by its own ToString.
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("entities=");
            buf.append((object) getEntities());
            buf.append(", ");
            buf.append("rels=");
            buf.append((object) getRels());
            buf.append(", ");
            buf.append("functions=");
            buf.append((object) getFunctions());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed lazily once and then reused. This is sound only because the
            // fields are readonly and never change after construction.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // Each field's hash is offset by its own constant before the XOR. This stops equal
                // field hashes in different positions from cancelling out.
                v = (v ^ (this.entities.GetHashCode() + 693468433));
                v = (v ^ (this.rels.GetHashCode() + -605702070));
                v = (v ^ (this.functions.GetHashCode() + 623148107));
                // If the mix comes out as exactly zero, TYPE_HASH is stored instead. A stored zero
                // would look uncomputed and the hash would be recomputed on every call.
                this.hash = (v != 0) ? v : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Return an <see cref="SchemaTraverser">SchemaTraverser</see> over the fields of this object.
        /// </summary>
        /// <returns>A <see cref="SchemaTraverser">SchemaTraverser</see> over the fields of this object.</returns>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        /// <summary>
        /// Create and return a <see cref="Constr">Constr</see> instance, with which one may define the values of a new instance of type <code>ODDLCompact</code> in an incremental and step-by-step manner.
        /// </summary>
        /// <returns>A <see cref="Constr">Constr</see> instance.</returns>
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <exception cref="CloneNotSupportedException"> yes</exception>
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called first so that its checks apply before the shallow base
            // copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Type declared as a
        /// <code>backing</code>
        /// constructor type among the struct constr's for
        /// <code>ODDLCompact</code>
        /// .
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open: 0 is entities, 1 is rels, 2 is functions. The value
            /// 3 means all fields have been visited.
            /// </summary>
            private int next;
            /// <summary>
            /// Set once by done(). dispose() refuses to build until it is set, and done() refuses
            /// to run twice.
            /// </summary>
            private bool isDone;
            private EntitiesCompact.Constr entitiesConstrOrNull;
            private RelsCompact.Constr relsConstrOrNull;
            private FunctionMapping.Constr functionsConstrOrNull;
            private EntitiesCompact entitiesVal;
            private RelsCompact relsVal;
            private FunctionMapping functionsVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.entitiesConstrOrNull = null;
                this.relsConstrOrNull = null;
                this.functionsConstrOrNull = null;
            }

            /// <summary>
            /// Return an <see cref="schema.runtime.accessors.constructors.UntypedConstr">UntypedConstr</see> that represents this <see cref="Constr">Constr</see> instance.
            /// </summary>
            /// <returns>An <see cref="schema.runtime.accessors.constructors.UntypedConstr">UntypedConstr</see> that represents this <see cref="Constr">Constr</see> instance.</returns>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Returns the value being constructed, a non-null reference to an instance of type <code> ODDLCompact </code>.
            /// </summary>
            /// <returns>An instance of type <code> ODDLCompact </code>.</returns>
            public virtual ODDLCompact dispose()
            {
                // Building before done() has finalized the last field throws SchemaException.
                SchemaException.ensure(this.isDone);
                return ODDLCompact.create(this.entitiesVal, this.relsVal, this.functionsVal);
            }

            /// <exception cref="CloneNotSupportedException"> yes</exception>
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Class that implements an unsafe StructConstr interface for <code>this</code> instance containing step-by-step mutation methods for incrementally defining the values of <code>this</code> instance.
            /// </summary>
            public class FieldConstr : StructConstr
            {
                /// <summary>
                ///  Reference to the <see cref="Constr">Constr</see> instance being mutated.
                /// </summary>
                private Constr etc;

                private void disposePrevious()
                {
                    // Finalizes the field opened by the previous step, which has index next - 1. A
                    // value of -1 means nothing has been opened yet.
                    switch (this.etc.next - 1)
                    {
                        default:
                            throw SchemaException.err();
                        case -1:
                            // do nothing
                            break;
                        case 0:
                            // Entities and rels must have been opened through nextFieldConstr.
                            // Skipping either one leaves no constructor to finish here, so this
                            // check fails.
                            SchemaException.ensure(this.etc.entitiesConstrOrNull != null);
                            this.etc.entitiesVal = this.etc.entitiesConstrOrNull.dispose();
                            this.etc.entitiesConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.etc.relsConstrOrNull != null);
                            this.etc.relsVal = this.etc.relsConstrOrNull.dispose();
                            this.etc.relsConstrOrNull = null;
                            break;
                        case 2:
                            // Functions may instead have been filled by skipNextDefField, which
                            // sets functionsVal directly. In that case there is no pending
                            // constructor to dispose.
                            if (this.etc.functionsConstrOrNull != null)
                            {
                                this.etc.functionsVal = this.etc.functionsConstrOrNull.dispose();
                                this.etc.functionsConstrOrNull = null;
                            }
                            break;
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increments next and branches on the old value. For example, if next is
                    // 1, the rels constructor is opened and next becomes 2.
                    switch ((this.etc.next += 1) - 1)
                    {
                        default:
                            throw SchemaException.err();
                        case 0:
                            this.etc.entitiesConstrOrNull = EntitiesCompact.constructor();
                            return this.etc.entitiesConstrOrNull.asUntyped();
                        case 1:
                            this.etc.relsConstrOrNull = RelsCompact.constructor();
                            return this.etc.relsConstrOrNull.asUntyped();
                        case 2:
                            this.etc.functionsConstrOrNull = FunctionMapping.constructor();
                            return this.etc.functionsConstrOrNull.asUntyped();
                    }
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // None of this type's fields is optional, so any optional skip throws. next
                    // has still been advanced before the throw.
                    switch ((this.etc.next += 1) - 1)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch ((this.etc.next += 1) - 1)
                    {
                        // Only functions, at index 2, has a default. Skipping it sets functionsVal
                        // to DEFAULT_FUNCTIONS_VALUE.
                        case 2:
                            this.etc.functionsVal = DEFAULT_FUNCTIONS_VALUE;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.etc.isDone);
                    // All three fields must have been visited, opened or skipped, before
                    // finishing. After the last step next equals 3.
                    SchemaException.ensure(this.etc.next == 3);
                    // Finalizes the last opened field. If functions was opened rather than
                    // defaulted, this disposes its constructor.
                    this.disposePrevious();
                    this.etc.isDone = true;
                }

                public FieldConstr(Constr enclosing_instance)
                {
                    this.etc = enclosing_instance;
                    if (enclosing_instance == null)
                    {
                        // Calling getClass on a null reference throws here, which rejects a null
                        // enclosing Constr at construction time.
                        ObjectImpl.getClass(enclosing_instance);
                    }
                }

                /// <exception cref="CloneNotSupportedException"> yes</exception>
                public virtual object MemberwiseClone()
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

        /// <summary>
        /// Class that implements the SchemaTraverser over the fields of the enclosing instance.
        /// </summary>
        public class FieldTraverser : StructTraverser
        {
            /// <summary>
            ///  Reference to the object instance being traversed.
            /// </summary>
            private ODDLCompact etd;

            /// <summary>
            /// Field indexes follow declaration order. An index outside 0 to 2 throws
            /// SchemaException.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.etd.getEntities().traverser();

                    case 1:
                        return this.etd.getRels().traverser();

                    case 2:
                        return this.etd.getFunctions().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Only functions can equal a default. Entities and rels have none, so their indexes,
            /// like any unknown index, report false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 2:
                        return ((DEFAULT_FUNCTIONS_VALUE == null) ? this.etd.getFunctions() == null : (this.etd.getFunctions() != null && DEFAULT_FUNCTIONS_VALUE.eq(this.etd.getFunctions())));
                }
                return false;
            }

            public FieldTraverser(ODDLCompact enclosing_instance)
            {
                this.etd = enclosing_instance;
                if (enclosing_instance == null)
                {
                    ObjectImpl.getClass(enclosing_instance);
                }
            }

            /// <exception cref="CloneNotSupportedException"> yes</exception>
            public virtual object MemberwiseClone()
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
