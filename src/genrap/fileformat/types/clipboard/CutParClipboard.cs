/*
 * Holds an immutable pair of a clipboard context and a document content value, plus the pieces a
 * schema runtime uses to build and read it field by field. Callers get instances from create,
 * which checks both fields with ensure, and the setters return new instances instead of changing
 * this one. Equality compares both fields through their own eq methods, and the hash is computed
 * once and then cached. Constr builds an instance in steps: its FieldConstr hands out a
 * sub-constructor for field 0 (context), then field 1 (content), finishing each before starting
 * the next. done must be called before dispose returns the result, while FieldTraverser exposes
 * the same two fields by index for reading.
 */
namespace genrap.fileformat.types.clipboard
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CutParClipboard : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(CutParClipboard));
        
        public const string TYPE_NAME = "CutParClipboard";
        
        /// <summary>
        /// Starting value for GetHashCode, and also the value cached whenever the mixed result
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -2062111433;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed; GetHashCode never stores zero, so a
        /// computed value is never mistaken for an empty cache.
        /// </summary>
        private int hash = 0;
        
        private readonly ClipboardDataContextOld context;
        
        private readonly genrap.fileformat.types.document.RSContent content;
        
        /// <summary>
        /// Does no null checks itself; create, setContext and setContent run the ensure checks
        /// before calling it.
        /// </summary>
        private CutParClipboard(ClipboardDataContextOld context, genrap.fileformat.types.document.RSContent content)
        {
            hash = 0;
            this.context = context;
            this.content = content;
        }
        
        /// <summary>
        /// Requires both arguments to be non-null, checked by ensure, before building the instance.
        /// </summary>
        public static CutParClipboard create(ClipboardDataContextOld context, genrap.fileformat.types.document.RSContent content)
        {
            schema.runtime.err.SchemaException.ensure(context != null);
            schema.runtime.err.SchemaException.ensure(content != null);
            return new CutParClipboard(context, content);
        }
        
        public virtual ClipboardDataContextOld getContext()
        {
            return context;
        }
        
        public virtual genrap.fileformat.types.document.RSContent getContent()
        {
            return content;
        }
        
        /// <summary>
        /// Builds a new instance that keeps the current content and starts with an empty hash
        /// cache; this instance stays unchanged.
        /// </summary>
        public virtual CutParClipboard setContext(ClipboardDataContextOld context)
        {
            schema.runtime.err.SchemaException.ensure(context != null);
            return new CutParClipboard(context, content);
        }
        
        /// <summary>
        /// Counterpart of setContext: keeps the current context and replaces only the content in a
        /// new instance.
        /// </summary>
        public virtual CutParClipboard setContent(genrap.fileformat.types.document.RSContent content)
        {
            schema.runtime.err.SchemaException.ensure(content != null);
            return new CutParClipboard(context, content);
        }
        
        public override bool Equals(object obj)
        {
            // Anything that is not a CutParClipboard, null included, compares unequal; the rest
            // goes to eq.
            return obj is CutParClipboard && eq(((CutParClipboard)obj));
        }
        
        public virtual bool eq(CutParClipboard obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same reference means equal without comparing the fields.
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            return eqContext(this, obj) && eqContent(this, obj);
        }
        
        /// <summary>
        /// Two null contexts count as equal, a null against a non-null as unequal, and otherwise
        /// the context's own eq decides.
        /// </summary>
        private static bool eqContext(CutParClipboard o1, CutParClipboard o2)
        {
            ClipboardDataContextOld f1 = o1.getContext();
            ClipboardDataContextOld f2 = o2.getContext();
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
        /// Same null handling as eqContext, applied to the content field.
        /// </summary>
        private static bool eqContent(CutParClipboard o1, CutParClipboard o2)
        {
            genrap.fileformat.types.document.RSContent f1 = o1.getContent();
            genrap.fileformat.types.document.RSContent f2 = o2.getContent();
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
        /// Produces text of the form {context=..., content=...}, using each field's own string
        /// form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer bld = new java.lang.StringBuffer();
            bld.append("{");
            bld.append("context=");
            bld.append(((object)(getContext())));
            bld.append(", ");
            bld.append("content=");
            bld.append(((object)(getContent())));
            bld.append("}");
            return bld.ToString();
        }
        
        public override int GetHashCode()
        {
            // Hash is built on the first call only; the instance is immutable, so the cached value
            // stays valid.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field's hash is offset by its own constant before being XORed in, so the
                // two fields feed in differently even when their hashes are equal.
                h ^= context.GetHashCode() + -1452140961;
                h ^= content.GetHashCode() + -1452141271;
                // A zero result is replaced by TYPE_HASH so that the zero test above keeps meaning
                // "not yet computed".
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Reading goes through a FieldTraverser over this instance, which serves field 0 as the
        /// context and field 1 as the content.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new CutParClipboard.FieldTraverser(this));
        }
        
        /// <summary>
        /// Each call returns a fresh builder with its own step state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static CutParClipboard.Constr constructor()
        {
            return new CutParClipboard.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The shallow copy comes from the base MemberwiseClone; the result of ObjectImpl.clone
            // is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start: 0 before any call, 1 while the context is being
            /// built, and 2 once the content has been started.
            /// </summary>
            private int next = 0;
            
            /// <summary>
            /// Set by FieldConstr.done; dispose will not build an instance until it is true.
            /// </summary>
            private bool isDone = false;
            
            /// <summary>
            /// Sub-constructor for the field currently being built; nextFieldConstr sets it and
            /// disposePrevious clears it once it has been turned into contextVal.
            /// </summary>
            private ClipboardDataContextOld.Constr contextConstrOrNull = null;
            
            private genrap.fileformat.types.document.RSContent.Constr contentConstrOrNull = null;
            
            /// <summary>
            /// Finished field values, filled in by disposePrevious and read by dispose.
            /// </summary>
            private ClipboardDataContextOld contextVal;
            
            private genrap.fileformat.types.document.RSContent contentVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                contextConstrOrNull = null;
                contentConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new CutParClipboard.Constr.FieldConstr(this));
            }
            
            /// <summary>
            /// Can only run after done; create then checks again that both finished values are
            /// non-null.
            /// </summary>
            public virtual CutParClipboard dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return CutParClipboard.create(contextVal, contentVal);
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
                private CutParClipboard.Constr owner;
                
                /// <summary>
                /// Finishes the field started by the last nextFieldConstr, found as next minus one.
                /// Example: after the first nextFieldConstr, next is 1, so case 0 disposes the
                /// context sub-constructor into contextVal and clears it.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        // next is 0, so no field has been started and nothing needs finishing.
                        case -1:
                        {
                            break;
                        }

                        case 0:
                        {
                            schema.runtime.err.SchemaException.ensure(owner.contextConstrOrNull != null);
                            owner.contextVal = owner.contextConstrOrNull.dispose();
                            owner.contextConstrOrNull = null;
                            break;
                        }

                        case 1:
                        {
                            schema.runtime.err.SchemaException.ensure(owner.contentConstrOrNull != null);
                            owner.contentVal = owner.contentConstrOrNull.dispose();
                            owner.contentConstrOrNull = null;
                            break;
                        }

                        // next is beyond 2, meaning more fields were started than the type has.
                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Finishes the previous field, then starts the next one in order: the first call
                /// returns the context's untyped constructor, the second the content's, and a third
                /// throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    // Post-increment: index is the field being started, while next already points
                    // past it, which the next disposePrevious relies on.
                    int index = owner.next++;
                    switch (index)
                    {
                        case 0:
                        {
                            owner.contextConstrOrNull = ClipboardDataContextOld.constructor();
                            return owner.contextConstrOrNull.asUntyped();
                        }

                        case 1:
                        {
                            owner.contentConstrOrNull = genrap.fileformat.types.document.RSContent.constructor();
                            return owner.contentConstrOrNull.asUntyped();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Neither field is optional, so the cursor advances and the call then always
                /// throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public virtual void skipNextDefField()
                {
                    // No field has a default value, so skipping to a default always throws.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public virtual void done()
                {
                    // Both fields must have been started (next == 2) and done must not already
                    // have run; disposePrevious then finishes the content through case 1.
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    schema.runtime.err.SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }
                
                public FieldConstr(CutParClipboard.Constr owner)
                {
                    // Keeps the builder whose next, sub-constructor and value fields it reads and
                    // updates.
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
            private CutParClipboard owner;
            
            /// <summary>
            /// Uses the same indices as Constr: 0 returns the context's traverser and 1 the
            /// content's; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return owner.getContext().traverser();
                    }

                    case 1:
                    {
                        return owner.getContent().traverser();
                    }

                    default:
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// No field of this type has a default, so this is false for every index, including
            /// ones out of range.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldTraverser(CutParClipboard owner)
            {
                // Keeps the instance whose fields tryGetField reads.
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
