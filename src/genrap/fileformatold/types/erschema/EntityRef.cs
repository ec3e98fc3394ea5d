/*
 * Defines an immutable record holding a single non-null entity name, and an immutable list of such
 * records. Both types offer value equality, hash codes, a read-only traverser and a step-by-step
 * constructor that is driven through the untyped constructor interface. To build an EntityRef,
 * callers make exactly one nextFieldConstr call, then done, then dispose. EntityRefs.Constr builds
 * each element with an EntityRef.Constr. It appends the finished element to the list when the next
 * element starts or when done is called, and dispose succeeds only after done.
 */
using System;
using System.Text;
using System.ComponentModel;


namespace genrap.fileformatold.types.erschema
{
    ///<summary>
    ///<para>Type: struct</para>
    ///<para>Schema Name: EntityRef</para>
    ///</summary>
    public class EntityRef : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema descriptor for this type, built from the runtime type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntityRef));
        public const String TYPE_NAME = "EntityRef";
        /// <summary>
        /// Seed that GetHashCode mixes into the hash of the name.
        /// </summary>
        private const int TYPE_HASH = 1263390096;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so the
        /// cache is filled at most once.
        /// </summary>
        private int hash;
        private readonly String entityName;
        /// <summary>
        /// Private, so instances come only from create or setEntityName, which both check the name
        /// for null first.
        /// </summary>
        private EntityRef(String entityName)
        {
            this.hash = 0;
            this.entityName = entityName;
        }
        public static EntityRef create(String entityName)
        {
            // Requires a non-null name; stringHash later reads entityName.Length and depends on
            // this.
            schema.runtime.err.SchemaException.ensure((entityName != null ? 1 : 0) != 0);
            return new EntityRef(entityName);
        }
        public virtual String getEntityName()
        {
            return this.entityName;
        }
        /// <summary>
        /// Leaves this instance as it is and returns a new EntityRef with the given name, checked
        /// for null the same way as create.
        /// </summary>
        public virtual EntityRef setEntityName(String entityName)
        {
            schema.runtime.err.SchemaException.ensure((entityName != null ? 1 : 0) != 0);
            return new EntityRef(entityName);
        }
        public override bool Equals(Object obj)
        {
            // Rejects null and objects of other types before the typed comparison runs.
            return (obj is EntityRef && this.eq(((EntityRef)obj)) ? 1 : 0) != 0;
        }
        public virtual bool eq(EntityRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same-reference shortcut that skips the string comparison.
            if (((object)(this))==((object)(obj)))
            {
                return true;
            }
            return EntityRef.eqEntityName(this, obj);
        }
        private static bool eqEntityName(EntityRef o1, EntityRef o2)
        {
            String v1 = o1.getEntityName();
            String v2 = o2.getEntityName();
            // Null-safe comparison in which two null names count as equal and a single null counts
            // as unequal; otherwise ordinal String.Equals decides.
            return ((v1 == null ? v2 == null : ((v2 != null) && (v1.Equals((v2))))) ? 1 : 0) != 0;
        }
        public override String ToString()
        {
            StringBuilder b = new StringBuilder();
            b.Append("{");
            b.Append("entityName=");
            b.Append(this.getEntityName());
            b.Append("}");
            return b.ToString();
        }
        public override int GetHashCode()
        {
            // Lazy computation, repeated only while the cache still holds 0.
            if (this.hash == 0)
            {
                int h = EntityRef.TYPE_HASH;
                // Mixes the polynomial string hash, offset by a constant, into the seed with XOR.
                // For the name "ab", stringHash gives 31*97+98 = 3105.
                h ^= (EntityRef.stringHash(this.entityName)) + 717310558;
                // A result of exactly 0 would look like an empty cache, so it is replaced by the
                // seed.
                this.hash = h != 0 ? h : EntityRef.TYPE_HASH;
            }
            return this.hash;
        }
        private static int stringHash(String s)
        {
            int h = 0;
            unchecked
            {
                // Polynomial hash over UTF-16 chars; the unchecked block lets 31*h wrap on long
                // names instead of throwing.
                for (int i = 0; i < s.Length; i++)
                {
                    h = 31 * h + s[i];
                }
            }
            return h;
        }
        /// <summary>
        /// Exposes the single field to generic schema code through FieldTraverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EntityRef.FieldTraverser(this));
        }
        public static EntityRef.Constr constructor()
        {
            return new EntityRef.Constr();
        }
        /// <summary>
        /// Incremental builder. next counts the fields started so far, entityNameConstrOrNull is
        /// the nested builder in progress, and entityNameVal receives its result once it is
        /// finished.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr entityNameConstrOrNull;
            private String entityNameVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.entityNameConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new EntityRef.Constr.FieldConstr(this));
            }
            /// <summary>
            /// Valid only after FieldConstr.done; builds through create, so a null name is still
            /// rejected.
            /// </summary>
            public virtual EntityRef dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return EntityRef.create(this.entityNameVal);
            }
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private EntityRef.Constr owner;
                /// <summary>
                /// Finishes whichever field builder was started last. Index -1 means nothing has
                /// been started; index 0 turns the nested simple value into a string and clears the
                /// slot.
                /// </summary>
                private void disposePrevious()
                {
                    int index = this.owner.next - 1;
                    if ((index == -1))
                    {
                        return;
                    }
                    else
                    {
                        if ((index == 0))
                        {
                            schema.runtime.err.SchemaException.ensure((this.owner.entityNameConstrOrNull != null ? 1 : 0) != 0);
                            this.owner.entityNameVal = this.owner.entityNameConstrOrNull.dispose().asString();
                            this.owner.entityNameConstrOrNull = null;
                        }
                        else
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Closes the previous field, then hands out the builder for field index next. Only
                /// index 0 exists, so a second call stores the name and then throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    int index = (this.owner.next)++;
                    if ((index == 0))
                    {
                        this.owner.entityNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.entityNameConstrOrNull);
                    }
                    else
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// The record has no optional field, so the call throws after closing the previous
                /// field and advancing.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    (this.owner.next)++;
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// The record has no field with a default value, so skipping one always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that done has not already run and that exactly one field has been
                /// started. It finishes that field before marking the builder complete, so dispose
                /// sees entityNameVal.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 1 ? 1 : 0) != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                /// <summary>
                /// The owner is assigned before the null check, but a null owner still throws
                /// NullReferenceException before the object can be used.
                /// </summary>
                public FieldConstr(EntityRef.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        throw new NullReferenceException();
                    }
                }
            }
        }
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntityRef owner;
            /// <summary>
            /// Field 0 is the name, wrapped as a simple string value; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                if ((fieldIndex == 0))
                {
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getEntityName()));
                }
                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field of this record has a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(EntityRef owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    throw new NullReferenceException();
                }
            }
        }
    }
    ///<summary>
    ///<para>Type: array</para>
    ///<para>Schema Name: EntityRefs</para>
    ///</summary>
    public class EntityRefs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, also used as the starting state of every EntityRefs.Constr.
        /// </summary>
        public static readonly EntityRefs EMPTY = new EntityRefs();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntityRefs));
        public const String TYPE_NAME = "EntityRefs";
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Wraps an existing backing array; the public API reaches it only through EMPTY, the
        /// no-argument constructor and the mutators below.
        /// </summary>
        private EntityRefs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        public EntityRefs()
            : 
            this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Expects a non-null argument, since obj.arr is read directly; equality is delegated to
        /// the backing array.
        /// </summary>
        public virtual bool eq(EntityRefs obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj)
        {
            return (obj is EntityRefs && this.eq(((EntityRefs)obj)) ? 1 : 0) != 0;
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// Rejects null elements, then wraps the array's result in a new EntityRefs instance.
        /// </summary>
        public virtual EntityRefs add(EntityRef elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EntityRefs(arr.add(elem));
        }
        public virtual EntityRefs put(int i, EntityRef elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EntityRefs(this.arr.put(i, elem));
        }
        public virtual EntityRefs insert(int pos, EntityRef elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new EntityRefs(this.arr.insert(pos, elem));
        }
        public virtual EntityRefs remove(int index)
        {
            return new EntityRefs(this.arr.remove(index));
        }
        public virtual EntityRefs move(int oldpos, int newpos)
        {
            return new EntityRefs(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Adds each element of obj in order, one add per element. For example, [a] concat [b, c]
        /// gives [a, b, c], and an empty obj returns this same instance.
        /// </summary>
        public virtual EntityRefs concat(EntityRefs obj)
        {
            EntityRefs entityrefss = this;
            for (int ix = 0; (ix) < (obj.size()); ix++)
            {
                entityrefss = entityrefss.add(obj.get(ix));
            }
            return entityrefss;
        }
        /// <summary>
        /// The cast holds because elements enter only through the typed, null-checked mutators.
        /// </summary>
        public virtual EntityRef get(int ix)
        {
            return (EntityRef)(this.arr.get(ix));
        }
        public virtual int find(EntityRef elem)
        {
            return this.arr.find(elem);
        }
        public override String ToString()
        {
            StringBuilder b = new StringBuilder();
            b.Append("[");
            for (int i = 0; (i) < (this.size()); i++)
            {
                b.Append(this.get(i));
                // Writes a separator after every element except the last, so two elements render
                // as "[{entityName=a}, {entityName=b}]".
                if ((i) < ((this.size()) - (1)))
                {
                    b.Append(", ");
                }
            }
            b.Append("]");
            return b.ToString();
        }
        public override int GetHashCode()
        {
            return (this.arr.GetHashCode());
        }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EntityRefs.ElemTraverser(this));
        }
        public static EntityRefs.Constr constructor()
        {
            return new EntityRefs.Constr();
        }
        /// <summary>
        /// Builder that starts from EMPTY and grows by one element per finished nested EntityRef
        /// builder.
        /// </summary>
        public class Constr
        {
            private EntityRefs constructed;
            private bool isDone;
            public Constr()
            {
                this.constructed = EntityRefs.EMPTY;
                this.isDone = false;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new EntityRefs.Constr.ElemConstr(this));
            }
            /// <summary>
            /// Valid only after ElemConstr.done has run.
            /// </summary>
            public virtual EntityRefs dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Builder of the element currently in progress, or null before the first
                /// nextElemConstr.
                /// </summary>
                private EntityRef.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private EntityRefs.Constr owner;
                /// <summary>
                /// Appends the pending element. Its dispose requires that the element's own done
                /// has already been called.
                /// </summary>
                private void disposePrevious()
                {
                    if ((this.nextOrNull != null))
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                /// <summary>
                /// Each call closes the previous element before starting a fresh EntityRef builder,
                /// so elements keep the order in which they were started.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = EntityRef.constructor();
                    return this.nextOrNull.asUntyped();
                }
                /// <summary>
                /// Appends the last pending element, if any, and blocks a second done. With no
                /// elements started, the result stays EMPTY.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public ElemConstr(EntityRefs.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        throw new NullReferenceException();
                    }
                    this.nextOrNull = null;
                }
            }
        }
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to return, from 0 up to size().
            /// </summary>
            private int position;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntityRefs owner;
            public ElemTraverser(EntityRefs owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    throw new NullReferenceException();
                }
                this.position = 0;
            }
            /// <summary>
            /// Checks that an element remains, advances position, and returns a traverser over the
            /// element it just passed.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                (this.position)++;
                return (this.owner.get((this.position) - 1)).traverser();
            }
            public virtual bool hasNext()
            {
                return ((this.position) < (this.owner.size()) ? 1 : 0) != 0;
            }
        }
    }
}
