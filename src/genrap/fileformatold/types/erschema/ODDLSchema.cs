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
    /// Immutable record pairing an ER schema with its mapping. Both parts are required and non-null
    /// in every instance built through create, the setters or Constr.
    /// </summary>
    public class ODDLSchema : ImmObject
    {
        /// <summary>
        /// The schema for the type that this declared class represents. Can be used to allocate and inspect type objects at runtime.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ODDLSchema));

        /// <summary>
        /// The name of the type that this declared class represents.
        /// </summary>
        public const string TYPE_NAME = "ODDLSchema";
        /// <summary>
        /// Seed for GetHashCode, so that types with equal field hashes still tend to differ.
        /// </summary>
        private const int TYPE_HASH = -1538848482;
        /// <summary>
        /// Zero means the hash has not been computed yet. GetHashCode never stores zero.
        /// </summary>
        private int hash;
        private readonly ERSchema er;
        private readonly Mapping mapping;
        private ODDLSchema(ERSchema er, Mapping mapping)
        {
            this.hash = 0;
            this.er = er;
            this.mapping = mapping;
        }

        /// <summary>
        /// Create and return a new instance of type <code>ODDLSchema</code> with its governing constructor parameters set to the specified values.
        /// </summary>
        /// <param name="er">The constructor parameter that governs the value of the <see cref="ODDLSchema.getEr()">er</see> field.</param>
        /// <param name="mapping">The constructor parameter that governs the value of the <see cref="ODDLSchema.getMapping()">mapping</see> field.</param>
        /// <returns>A new instance of type <code>ODDLSchema</code> with its governing constructor parameters set to the specified values.</returns>
        /// <exception cref="SchemaException">Thrown when the specified params do not meet their constraint or when the specified params cannot be used to construct an instance that meets the <code>ODDLSchema</code> invariant.</exception>
        public static ODDLSchema create(ERSchema er, Mapping mapping)
        {
            // Both parts are required. A null part throws SchemaException.
            SchemaException.ensure(er != null);
            SchemaException.ensure(mapping != null);
            return new ODDLSchema(er, mapping);
        }

        /// <summary>
        /// Return a reference to the value of the <code>er</code> field in this object. The value of this field is initialized by the primary constructor parameter governing its value.
        /// </summary>
        /// <returns>The value of field <code>er</code> in this object.</returns>
        public virtual ERSchema getEr()
        {
            return this.er;
        }

        /// <summary>
        /// Return a reference to the value of the <code>mapping</code> field in this object. The value of this field is initialized by the primary constructor parameter governing its value.
        /// </summary>
        /// <returns>The value of field <code>mapping</code> in this object.</returns>
        public virtual Mapping getMapping()
        {
            return this.mapping;
        }

        /// <summary>
        /// Create and return a new <code>ODDLSchema</code> instance that differs from this one only in field <code>er</code>. If both the <code>er</code> field of this object instance and the specified value refer to arrays, the returned object instance will refer to the same arrays as this object instance.
        /// </summary>
        /// <param name="er">The new value of field <code>er</code> in the object instance to be returned.</param>
        /// <returns>Object instance that differs from this one only in the value of field <code>er</code>, set to the specified value.</returns>
        /// <exception cref="SchemaException">Thrown when the specified value does not meet the constraint of field <code>er</code> or when the resulting instance does not meet the <code>ODDLSchema</code> invariant.</exception>
        public virtual ODDLSchema setEr(ERSchema er)
        {
            // Returns a new instance that shares mapping by reference and leaves this one
            // unchanged.
            SchemaException.ensure(er != null);
            return new ODDLSchema(er, this.mapping);
        }

        /// <summary>
        /// Create and return a new <code>ODDLSchema</code> instance that differs from this one only in field <code>mapping</code>. If both the <code>mapping</code> field of this object instance and the specified value refer to arrays, the returned object instance will refer to the same arrays as this object instance.
        /// </summary>
        /// <param name="mapping">The new value of field <code>mapping</code> in the object instance to be returned.</param>
        /// <returns>Object instance that differs from this one only in the value of field <code>mapping</code>, set to the specified value.</returns>
        /// <exception cref="SchemaException">Thrown when the specified value does not meet the constraint of field <code>mapping</code> or when the resulting instance does not meet the <code>ODDLSchema</code> invariant.</exception>
        public virtual ODDLSchema setMapping(Mapping mapping)
        {
            SchemaException.ensure(mapping != null);
            return new ODDLSchema(this.er, mapping);
        }

        /// <summary>
        /// Returns true iff <code>obj</code> is a non-null reference to a <code>ODDLSchema</code> object with the same field values as this one.
        /// </summary>
        /// <param name="obj">Reference to the object to compare.</param>
        /// <returns><code>true</code> iff <code>obj</code> is a reference to an object of this type with the same field values as this one.</returns>
        public override bool Equals(object obj)
        {
            return (obj is ODDLSchema && this.eq((ODDLSchema) obj));
        }

        /// <summary>
        /// Returns true iff <code>obj</code> is a non-null reference to a <code>ODDLSchema</code> object with the same field values as this one.
        /// </summary>
        /// <param name="obj">Reference to the object to compare.</param>
        /// <returns><code>true</code> iff <code>obj</code> is a reference to an object of this type with the same field values as this one.</returns>
        public virtual bool eq(ODDLSchema obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Compares er first, and skips the mapping comparison if er differs.
            return (eqEr(this, obj) && eqMapping(this, obj));
        }

        private static bool eqEr(ODDLSchema o1, ODDLSchema o2)
        {
            ERSchema v1 = o1.getEr();
            ERSchema v2 = o2.getEr();
            // Null-tolerant comparison in which two nulls are equal. create keeps the fields
            // non-null, so v1.eq(v2) normally decides.
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqMapping(ODDLSchema o1, ODDLSchema o2)
        {
            Mapping v1 = o1.getMapping();
            Mapping v2 = o2.getMapping();
            return ((v1 == null) ? v2 == null : ((v2 != null) && v1.eq(v2)));
        }

        /// <summary>
        /// Display string for this object describing its type and the values of its user-visible fields.
        /// </summary>
        /// <returns>Display string for this object describing its type and the values of its user-visible fields</returns>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("er=");
            buf.append((object) getEr());
            buf.append(", ");
            buf.append("mapping=");
            buf.append((object) getMapping());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // Per-field offsets keep er and mapping hashes from cancelling each other when
                // they are equal.
                v = (v ^ (this.er.GetHashCode() + -1345880579));
                v = (v ^ (this.mapping.GetHashCode() + -1566115458));
                // A mix of exactly zero is replaced by TYPE_HASH, because zero would be read as
                // uncomputed on every call.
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
        /// Create and return a <see cref="Constr">Constr</see> instance, with which one may define the values of a new instance of type <code>ODDLSchema</code> in an incremental and step-by-step manner.
        /// </summary>
        /// <returns>A <see cref="Constr">Constr</see> instance.</returns>
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <exception cref="CloneNotSupportedException"> yes</exception>
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Type declared as a
        /// <code>backing</code>
        /// constructor type among the struct constr's for
        /// <code>ODDLSchema</code>
        /// .
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Next field to open: 0 is er and 1 is mapping. The value 2 means both have been
            /// visited.
            /// </summary>
            private int next;
            private bool isDone;
            private ERSchema.Constr erConstrOrNull;
            private Mapping.Constr mappingConstrOrNull;
            private ERSchema erVal;
            private Mapping mappingVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.erConstrOrNull = null;
                this.mappingConstrOrNull = null;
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
            /// Returns the value being constructed, a non-null reference to an instance of type <code> ODDLSchema </code>.
            /// </summary>
            /// <returns>An instance of type <code> ODDLSchema </code>.</returns>
            public virtual ODDLSchema dispose()
            {
                // Building before done() throws SchemaException.
                SchemaException.ensure(this.isDone);
                return ODDLSchema.create(this.erVal, this.mappingVal);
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
                private Constr ete;

                private void disposePrevious()
                {
                    // Finalizes the field opened by the previous step. A value of -1 means nothing
                    // has been opened yet.
                    switch (this.ete.next - 1)
                    {
                        default:
                            throw SchemaException.err();
                        case -1:
                            // do nothing
                            break;
                        case 0:
                            // Both fields must have been opened through nextFieldConstr, since
                            // neither can be skipped.
                            SchemaException.ensure(this.ete.erConstrOrNull != null);
                            this.ete.erVal = this.ete.erConstrOrNull.dispose();
                            this.ete.erConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.ete.mappingConstrOrNull != null);
                            this.ete.mappingVal = this.ete.mappingConstrOrNull.dispose();
                            this.ete.mappingConstrOrNull = null;
                            break;
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: opens the constructor for the current index and advances
                    // next by one.
                    switch ((this.ete.next += 1) - 1)
                    {
                        default:
                            throw SchemaException.err();
                        case 0:
                            this.ete.erConstrOrNull = ERSchema.constructor();
                            return this.ete.erConstrOrNull.asUntyped();
                        case 1:
                            this.ete.mappingConstrOrNull = Mapping.constructor();
                            return this.ete.mappingConstrOrNull.asUntyped();
                    }
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // Neither field is optional, so this always throws after advancing next.
                    switch ((this.ete.next += 1) - 1)
                    {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField()
                {
                    // Neither field has a default, so this throws at once without touching next.
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.ete.isDone);
                    // Both fields must have been opened before finishing, which leaves next equal
                    // to 2.
                    SchemaException.ensure(this.ete.next == 2);
                    this.disposePrevious();
                    this.ete.isDone = true;
                }

                public FieldConstr(Constr enclosing_instance)
                {
                    this.ete = enclosing_instance;
                    if (enclosing_instance == null)
                    {
                        // getClass on null throws, which rejects a missing enclosing Constr.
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
            private ODDLSchema etf;

            /// <summary>
            /// Index 0 is er and index 1 is mapping. Any other index throws SchemaException.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.etf.getEr().traverser();

                    case 1:
                        return this.etf.getMapping().traverser();
                }
                throw SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Neither field has a default value, so no field is ever reported as default.
                return false;
            }

            public FieldTraverser(ODDLSchema enclosing_instance)
            {
                this.etf = enclosing_instance;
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
