/*
 * Holds one EntityRef together with one ValueExpr condition as an immutable value, which can be
 * reached in three ways: the create factory and copy-style setters, a FieldTraverser that exposes
 * the two fields by index, and a Constr builder that assembles a value field by field. Equality
 * compares the entity and then the condition through their own eq methods, and the hash is
 * computed on first use and cached in the instance. All builder progress lives in Constr, and its
 * nested FieldConstr only drives it: nextFieldConstr commits the previous field's builder before
 * starting the next, done commits the last one, and dispose passes the collected values to create.
 * The expected sequence is nextFieldConstr twice, then done, then dispose; calling done early or
 * twice, a third nextFieldConstr, or dispose before done raises a SchemaException.
 */
namespace genrap.fileformatold.types.query
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Immutable pair of an entity reference and its filter condition. Both are non-null when the
    /// instance is built through create or a setter.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class WhereDomain : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Struct schema with fields in a fixed order: index 0 is EntityRef and index 1 is the
        /// ValueExpr condition. The traverser and constructor depend on this order.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(WhereDomain));

        public const string TYPE_NAME = "WhereDomain";

        /// <summary>
        /// GetHashCode starts its mix from this same value and stores it as the hash when the mix
        /// comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -234709909;

        /// <summary>
        /// Lazily computed hash. 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly genrap.fileformatold.types.erschema.EntityRef entity;

        private readonly ValueExpr condition;

        /// <summary>
        /// Does no checks of its own, so every caller tests for null first; a new instance always
        /// starts with hash 0, so a copy made by a setter never inherits the cached hash of the
        /// instance it came from.
        /// </summary>
        private WhereDomain(genrap.fileformatold.types.erschema.EntityRef entity, ValueExpr condition)
        {
            this.hash = 0;
            this.entity = entity;
            this.condition = condition;
        }

        /// <summary>
        /// The only public factory. It rejects a null entity or condition with a SchemaException.
        /// </summary>
        public static WhereDomain create(genrap.fileformatold.types.erschema.EntityRef entity, ValueExpr condition)
        {
            // Each ensure below throws when its flag is 0, and the entity is tested before the
            // condition, so when both are null it is the entity check that fails.
            int x;

            if (entity == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);

            int y;

            if (condition == null)
            {
                y = 0;
            }
            else
            {
                y = 1;
            }

            schema.runtime.err.SchemaException.ensure(y != 0);

            return new WhereDomain(entity, condition);
        }

        public virtual genrap.fileformatold.types.erschema.EntityRef getEntity()
        {
            return this.entity;
        }

        public virtual ValueExpr getCondition()
        {
            return this.condition;
        }

        /// <summary>
        /// Returns a copy with the entity replaced. The condition is shared with this instance.
        /// </summary>
        public virtual WhereDomain setEntity(genrap.fileformatold.types.erschema.EntityRef entity)
        {
            int x;

            if (entity == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new WhereDomain(entity, this.condition);
        }

        /// <summary>
        /// Works like setEntity: the entity is shared with this instance and only the new condition
        /// is checked.
        /// </summary>
        public virtual WhereDomain setCondition(ValueExpr condition)
        {
            int x;

            if (condition == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new WhereDomain(this.entity, condition);
        }

        public override bool Equals(object obj)
        {
            int x;

            // A null obj fails the is test, so Equals returns false without calling eq; only
            // non-null WhereDomain values reach eq.
            if (!(obj is WhereDomain) || !this.eq((WhereDomain)obj))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        /// <summary>
        /// Compares entity first and condition second. The same instance always compares equal, and
        /// null never does.
        /// </summary>
        public virtual bool eq(WhereDomain obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                // Same-reference shortcut that skips both field comparisons.
                if ((object)this == (object)obj)
                {
                    return true;
                }

                int x;

                // The || short-circuits, so eqCondition is not called once the entities are found
                // to differ.
                if (!WhereDomain.eqEntity(this, obj) || !WhereDomain.eqCondition(this, obj))
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }

                return x != 0;
            }
        }

        /// <summary>
        /// Null-tolerant, although create never lets a null entity through.
        /// </summary>
        private static bool eqEntity(WhereDomain o1, WhereDomain o2)
        {
            // Two null entities count as equal, one null against a non-null counts as unequal, and
            // any other case is decided by EntityRef.eq.
            genrap.fileformatold.types.erschema.EntityRef entity1 = o1.getEntity();
            genrap.fileformatold.types.erschema.EntityRef entity2 = o2.getEntity();
            int x;

            if (entity1 == null)
            {
                if (entity2 != null)
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }
            }
            else if (entity2 == null || !entity1.eq(entity2))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        /// <summary>
        /// Same null rules as eqEntity, applied to the condition, with the final decision made by
        /// ValueExpr.eq.
        /// </summary>
        private static bool eqCondition(WhereDomain o1, WhereDomain o2)
        {
            ValueExpr condition1 = o1.getCondition();
            ValueExpr condition2 = o2.getCondition();
            int x;

            if (condition1 == null)
            {
                if (condition2 != null)
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }
            }
            else if (condition2 == null || !condition1.eq(condition2))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        public override string ToString()
        {
            // Output has the form {entity=E, condition=C}, where E and C are whatever appending
            // each field object to the StringBuffer produces.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("entity=");
            stringBuffer.append((object)this.getEntity());
            stringBuffer.append(", ");
            stringBuffer.append("condition=");
            stringBuffer.append((object)this.getCondition());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// The type hash is mixed by XOR with each field hash plus a per-field offset. If the
        /// result is 0, the type hash is stored instead, so 0 keeps meaning "not computed".
        /// </summary>
        public override int GetHashCode()
        {
            // The value stored below is never 0, so this block runs once per instance and later
            // calls return the cached value.
            if (this.hash == 0)
            {
                // Each field hash gets its own constant added before the XOR, so equal entity and
                // condition hashes do not cancel: with both hashes equal to h, (h + 1672228147)
                // XOR (h - 97590837) is nonzero because the two sums differ.
                int num = -234709909;
                // Dereferences both fields, relying on them being non-null.
                num ^= this.entity.GetHashCode() + 1672228147;
                num ^= this.condition.GetHashCode() + -97590837;

                int x;

                if (num != 0)
                {
                    x = 1;
                }
                else
                {
                    x = 0;
                }

                if (x != 0)
                {
                    this.hash = num;
                }
                else
                {
                    this.hash = -234709909;
                }
            }

            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // The traverser reads fields through the getters, so the field order 0 then 1 is fixed
            // by tryGetField rather than here.
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new WhereDomain.FieldTraverser(this));
        }

        [JavaFlags(25)]
        public static WhereDomain.Constr constructor()
        {
            // Each call returns an independent builder, so separate builders never share progress.
            return new WhereDomain.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // base.MemberwiseClone makes a shallow copy, so the copy shares the entity, the
            // condition and the cached hash value.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private WhereDomain owner;

            /// <summary>
            /// Field order matches the schema: 0 is the entity and 1 is the condition. Any other
            /// index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                // Both getters are dereferenced directly, relying on the non-null fields that
                // create and the setters enforce.
                int x = fieldIndex;

                switch (x)
                {
                    case 0:
                        return this.owner.getEntity().traverser();
                    case 1:
                        return this.owner.getCondition().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// No field has a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(WhereDomain owner)
            {
                this.owner = owner; 
                
                // The owner is assigned before this test, and the getClass(null) call runs only
                // when owner is null.
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Step-by-step builder. The entity must be supplied first, then the condition, then done,
        /// and only after that dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Count of field constructors handed out, from 0 to 2. next - 1 indexes the pending
            /// field.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done and read by dispose; once it is true, a further done fails.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Pending entity builder: it is set when field 0 starts and cleared to null once
            /// disposePrevious commits it.
            /// </summary>
            private genrap.fileformatold.types.erschema.EntityRef.Constr entityConstrOrNull;
            /// <summary>
            /// Pending condition builder: it is set when field 1 starts and cleared to null once
            /// disposePrevious commits it.
            /// </summary>
            private ValueExpr.Constr conditionConstrOrNull;
            /// <summary>
            /// Committed values stay at their default null until disposePrevious stores the result
            /// of the matching builder.
            /// </summary>
            private genrap.fileformatold.types.erschema.EntityRef entityVal;
            private ValueExpr conditionVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.entityConstrOrNull = null;
                this.conditionConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call makes a new FieldConstr, but every one of them reads and writes this
                // Constr's fields, so several untyped views of one builder share the same
                // progress.
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new WhereDomain.Constr.FieldConstr(this));
            }

            public virtual WhereDomain dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                // Fails through create's null checks if either field was never built.
                return WhereDomain.create(this.entityVal, this.conditionVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private WhereDomain.Constr owner;

                /// <summary>
                /// Commits whichever field constructor is still pending. Case -1 means no field has
                /// started yet.
                /// </summary>
                private void disposePrevious()
                {
                    // Turns progress into the pending field: next 0 gives -1 (nothing pending), 1
                    // gives 0 (entity) and 2 gives 1 (condition); next 3, reached only after a
                    // third nextFieldConstr or skipNextOptField advanced it and then threw, falls
                    // into default.
                    int x = this.owner.next - 1;

                    switch (x)
                    {
                        case -1:
                            break;
                        case 0:
                            int y;

                            if (this.owner.entityConstrOrNull == null)
                            {
                                y = 0;
                            }
                            else
                            {
                                y = 1;
                            }

                            // Example: if skipNextOptField moved next from 0 to 1 without creating
                            // a builder, the next call lands here with no entity builder and this
                            // ensure fails.
                            schema.runtime.err.SchemaException.ensure(y != 0);
                            // The constructor is cleared after commit, so a repeated call cannot
                            // dispose it twice.
                            this.owner.entityVal = this.owner.entityConstrOrNull.dispose();
                            this.owner.entityConstrOrNull = null;
                            break;
                        case 1:
                            int z;

                            if (this.owner.conditionConstrOrNull == null)
                            {
                                z = 0;
                            }
                            else
                            {
                                z = 1;
                            }

                            // This also fails after done has already committed the condition, for
                            // example when nextFieldConstr is called after done.
                            schema.runtime.err.SchemaException.ensure(z != 0);
                            this.owner.conditionVal = this.owner.conditionConstrOrNull.dispose();
                            this.owner.conditionConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    WhereDomain.Constr.FieldConstr fieldConstr = this;
                    // Trace: the first call commits nothing, sets next to 1 and returns an
                    // EntityRef builder; the second commits the entity, sets next to 2 and returns
                    // a ValueExpr builder; a third commits the condition, sets next to 3 and
                    // throws in default.
                    fieldConstr.disposePrevious();
                    int x;
                    // Post-increment: y is the field being started now.
                    this.owner.next = (x = this.owner.next) + 1;
                    int y = x;

                    switch (y)
                    {
                        case 0:
                            this.owner.entityConstrOrNull = genrap.fileformatold.types.erschema.EntityRef.constructor();
                            return this.owner.entityConstrOrNull.asUntyped();
                        case 1:
                            this.owner.conditionConstrOrNull = ValueExpr.constructor();
                            return this.owner.conditionConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Neither field is optional, so this always throws after committing the pending
                /// field.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    WhereDomain.Constr.FieldConstr fieldConstr = this;
                    fieldConstr.disposePrevious();
                    // next is advanced before the throw, so the builder's state has moved on even
                    // though the call failed, and later calls follow the trace in disposePrevious.
                    ++this.owner.next;
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    // Throws without changing any state, unlike skipNextOptField.
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done()
                {
                    // The checks run in this order so that a second done fails on the first
                    // ensure, and a done after only one nextFieldConstr fails on the second,
                    // before anything is committed.
                    bool x = true;
                    WhereDomain.Constr.FieldConstr fieldConstr = this;
                    // This is owner.isDone XOR true, which makes a second call to done fail.
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ x);
                    // Both fields must have been started before done, otherwise an incomplete
                    // struct would be accepted.
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2 ? 1 : 0) != 0);
                    // Commits the condition, since next is 2 at this point; the entity was already
                    // committed by the second nextFieldConstr.
                    fieldConstr.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(WhereDomain.Constr owner)
                {
                    this.owner = owner;

                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
