/*
 * Holds an immutable pair of an entity tail and an optional selected-field array, with value
 * equality, a cached hash and a string form. Changes go through create, setTail and setFileds, and
 * each returns a new instance instead of altering the current one. Constr builds an instance slot
 * by slot through its FieldConstr view. It hands out a sub-builder for the tail, then either a
 * sub-builder for the fields or a skip, and finalizes each sub-builder when the next slot is
 * requested or done is called, after which dispose yields the value. FieldTraverser walks the same
 * two slots in order, exposes each as a SchemaTraverser, and reports an absent selection as null.
 */
namespace genrap.fileformat.types.clipboard
{
    /// <summary>
    /// Immutable clipboard value for a copied entity. The tail is required, and the selected-field
    /// array is optional and may be null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityClipboardExt : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// A schema descriptor built once from the class itself and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntityClipboardExt));
        
        public const string TYPE_NAME = "EntityClipboardExt";
        
        /// <summary>
        /// Seed for the cached hash, and its substitute when the mixed result is zero.
        /// </summary>
        private const int TYPE_HASH = 232750158;
        
        /// <summary>
        /// GetHashCode fills this lazily, and zero means it has not been computed yet, so a
        /// computed zero is never stored.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// Never null in any instance: create and setTail check it, and setFileds copies the
        /// existing one.
        /// </summary>
        private readonly EntityTail tail;
        
        /// <summary>
        /// Null means no field selection, and the equality, hash, string and traversal code each
        /// handle that case.
        /// </summary>
        private readonly SelectedEntityFieldArray fileds;
        
        /// <summary>
        /// Private, so every instance passes through create or a setter, and together they keep the
        /// tail non-null.
        /// </summary>
        private EntityClipboardExt(EntityTail tail, SelectedEntityFieldArray fileds)
        {
            hash = 0;
            this.tail = tail;
            this.fileds = fileds;
        }
        
        /// <summary>
        /// Only tail is checked. A null filedsOrNull is accepted and means no field selection.
        /// </summary>
        public static EntityClipboardExt create(EntityTail tail, SelectedEntityFieldArray filedsOrNull)
        {
            schema.runtime.err.SchemaException.ensure(tail != null);
            return new EntityClipboardExt(tail, filedsOrNull);
        }
        
        public virtual EntityTail getTail()
        {
            return tail;
        }
        
        public virtual SelectedEntityFieldArray tryGetFileds()
        {
            return fileds;
        }
        
        /// <summary>
        /// Returns a copy that shares the current selection, and the current instance is left
        /// unchanged.
        /// </summary>
        public virtual EntityClipboardExt setTail(EntityTail tail)
        {
            schema.runtime.err.SchemaException.ensure(tail != null);
            return new EntityClipboardExt(tail, fileds);
        }
        
        /// <summary>
        /// No null check here, since this field is optional. Passing null clears the selection in
        /// the new instance.
        /// </summary>
        public virtual EntityClipboardExt setFileds(SelectedEntityFieldArray filedsOrNull)
        {
            return new EntityClipboardExt(tail, filedsOrNull);
        }
        
        public override bool Equals(object obj)
        {
            // The is test rejects null and other types, so eq only receives an EntityClipboardExt,
            // and instances of subclasses pass it too.
            return obj is EntityClipboardExt && eq(((EntityClipboardExt)obj));
        }
        
        public virtual bool eq(EntityClipboardExt obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Reference identity skips the field-by-field comparison.
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            // Both parts must match, and a tail mismatch returns before the selections are
            // compared.
            return eqTail(this, obj) && eqFileds(this, obj);
        }
        
        private static bool eqTail(EntityClipboardExt o1, EntityClipboardExt o2)
        {
            EntityTail f1 = o1.getTail();
            EntityTail f2 = o2.getTail();
            // Two null tails count as equal and a null tail against a non-null one as unequal, so
            // the comparison stays symmetric even though create never accepts a null tail.
            if (f1 == null)
            {
                if (f2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (f2 == null || !f1.eq(f2))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// A null selection equals only another null selection. Otherwise the array's eq decides.
        /// </summary>
        private static bool eqFileds(EntityClipboardExt o1, EntityClipboardExt o2)
        {
            SelectedEntityFieldArray f1 = o1.tryGetFileds();
            SelectedEntityFieldArray f2 = o2.tryGetFileds();
            if (f1 == null)
            {
                if (f2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (f2 == null || !f1.eq(f2))
                {
                    return false;
                }
            }
            return true;
        }
        
        public override string ToString()
        {
            // Produces text such as {tail=..., fileds=null} when there is no selection, using each
            // part's own string form.
            java.lang.StringBuffer bld = new java.lang.StringBuffer();
            bld.append("{");
            bld.append("tail=");
            bld.append(((object)(getTail())));
            bld.append(", ");
            bld.append("fileds=");
            bld.append(((object)(tryGetFileds())));
            bld.append("}");
            return bld.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // The addition wraps silently on overflow in C#'s default unchecked context, so
                // large hash codes cannot throw here.
                h ^= tail.GetHashCode() + -605646432;
                // A null selection still contributes its salt alone, so null and present
                // selections hash differently and the XOR chain stays well defined.
                h ^= ((fileds != null) ? (fileds.GetHashCode() + 1695997019) : 1695997019);
                // A zero result is replaced by TYPE_HASH so the lazy cache does not recompute
                // forever.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Each call wraps a fresh FieldTraverser, so separate traversals share no position
            // state.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EntityClipboardExt.FieldTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static EntityClipboardExt.Constr constructor()
        {
            // Each call returns an independent builder with its own slot counter, starting at slot
            // 0.
            return new EntityClipboardExt.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Ordered builder: tail (index 0) then the optional fields array (index 1). Index 1 is
        /// either opened or skipped before done.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Counts the slots already opened or skipped. disposePrevious uses next - 1 to find
            /// the slot whose sub-builder may still be open.
            /// </summary>
            private int next = 0;
            
            /// <summary>
            /// Only done sets this, and dispose refuses to build until it is set.
            /// </summary>
            private bool isDone = false;
            
            /// <summary>
            /// Holds the tail sub-builder from the moment nextFieldConstr hands it out until
            /// disposePrevious finalizes it into tailVal.
            /// </summary>
            private EntityTail.Constr tailConstrOrNull = null;
            
            private SelectedEntityFieldArray.Constr filedsConstrOrNull = null;
            
            /// <summary>
            /// Results of finalized sub-builders, which dispose passes to create.
            /// </summary>
            private EntityTail tailVal;
            
            private SelectedEntityFieldArray filedsVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                tailConstrOrNull = null;
                filedsConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // The returned view wraps this builder, so all untyped views of one Constr advance
                // the same counter and fill the same values.
                return new schema.runtime.accessors.constructors.UntypedConstr(new EntityClipboardExt.Constr.FieldConstr(this));
            }
            
            public virtual EntityClipboardExt dispose()
            {
                // dispose leaves the builder state as it is, so a second call builds another equal
                // instance from the same values.
                schema.runtime.err.SchemaException.ensure(isDone);
                // create checks again that the tail is non-null before the instance is made.
                return EntityClipboardExt.create(tailVal, filedsVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private EntityClipboardExt.Constr owner;
                
                private void disposePrevious()
                {
                    // Example: with next at 1, the tail sub-builder is open and case 0 finalizes
                    // it. With next at 0, nothing has been opened yet and case -1 does nothing.
                    switch (owner.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }

                        case 0:
                        {
                            // Slot 0 cannot be skipped, so reaching this case without its
                            // sub-builder means the calls came out of order.
                            schema.runtime.err.SchemaException.ensure(owner.tailConstrOrNull != null);
                            owner.tailVal = owner.tailConstrOrNull.dispose();
                            // Clearing the reference stops a later pass from disposing the same
                            // sub-builder a second time.
                            owner.tailConstrOrNull = null;
                            break;
                        }

                        // The fields slot may have been skipped instead of opened, so a missing
                        // sub-builder is normal here. filedsVal then stays as set by the skip.
                        case 1:
                        {
                            if (owner.filedsConstrOrNull != null)
                            {
                                owner.filedsVal = owner.filedsConstrOrNull.dispose();
                                owner.filedsConstrOrNull = null;
                            }
                            break;
                        }

                        default:
                        {
                            // Any counter value beyond the two slots is rejected.
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    // The previous slot is finalized first, so a caller must finish filling one
                    // sub-builder before asking for the next slot.
                    disposePrevious();
                    // After the post-increment, index is the slot being opened and next already
                    // points past it, which is the position disposePrevious expects on the
                    // following call.
                    int index = owner.next++;
                    switch (index)
                    {
                        case 0:
                        {
                            // On the first call, next moves from 0 to 1, and the tail sub-builder
                            // is created and returned in untyped form for the caller to fill.
                            owner.tailConstrOrNull = EntityTail.constructor();
                            return owner.tailConstrOrNull.asUntyped();
                        }

                        case 1:
                        {
                            // On the second call, disposePrevious has already finalized the tail.
                            // next becomes 2, and the fields sub-builder is handed out.
                            owner.filedsConstrOrNull = SelectedEntityFieldArray.constructor();
                            return owner.filedsConstrOrNull.asUntyped();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Only index 1 is optional. Skipping it leaves the array null, and skipping index
                /// 0 throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    int index = owner.next++;
                    switch (index)
                    {
                        case 1:
                        {
                            // Set explicitly so that dispose passes no selection.
                            // filedsConstrOrNull stays null, so disposePrevious later leaves this
                            // value alone.
                            owner.filedsVal = null;
                        }
                        break;

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                public virtual void skipNextDefField()
                {
                    // Neither slot has a default value, which matches isDefault returning false
                    // for every index.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public virtual void done()
                {
                    // A second call to done fails here.
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    // Both slots must be handled, either opened or skipped, before the value
                    // counts as complete.
                    schema.runtime.err.SchemaException.ensure(owner.next == 2);
                    // Finalizes the last open sub-builder, which is the fields one if it was
                    // opened. After a skip this step does nothing.
                    disposePrevious();
                    owner.isDone = true;
                }
                
                public FieldConstr(EntityClipboardExt.Constr owner)
                {
                    this.owner = owner;
                    if ((owner) == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntityClipboardExt owner;
            
            /// <summary>
            /// Field 1 returns null when there is no selection, which tells the serializer the
            /// optional field is absent.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        // Slot 0 is always present, so its traverser is returned without a null
                        // check.
                        return owner.getTail().traverser();
                    }

                    case 1:
                    {
                        return (owner.tryGetFileds() == null) ? null : owner.tryGetFileds().traverser();
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            public virtual bool isDefault(int fieldIndex)
            {
                // No slot has a default value, whatever index is asked for.
                return false;
            }
            
            public FieldTraverser(EntityClipboardExt owner)
            {
                this.owner = owner;
                if ((owner) == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
