/*
 * Holds an immutable grid column made of an optional width Length and a required RSCell detail,
 * with value equality, a cached hash and a readable string. create and the set methods are the
 * only ways to make one; detail is checked for null on every path, while width may be null
 * throughout. FieldTraverser exposes width as index 0 and detail as index 1, and returns null for
 * an absent width. Constr.FieldConstr fills the two in that order, letting the caller either build
 * the width through a nested builder or skip it with skipNextOptField.
 */
using System;

namespace genrap.fileformatold.types.document
{
    using System.ComponentModel;
    using schema.runtime.accessors;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSGridColumn : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSGridColumn));
        public const String TYPE_NAME = "RSGridColumn";
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private Int32 hash;
        // May be null
        private readonly genrap.fileformatold.types.@base.Length width;
        /// <summary>
        /// Never null once built: create and setDetail both reject null.
        /// </summary>
        private readonly RSCell detail;
        private const Int32 TYPE_HASH = 1104349021;
        
        /// <summary>
        /// Private so every instance goes through create or a set method; it does no checks itself.
        /// </summary>
        private RSGridColumn(genrap.fileformatold.types.@base.Length width, RSCell detail) 
        
        {
            
            this.hash = (Int32) 0;
            this.width = width;
            this.detail = detail;
            
        }
        
        /// <summary>
        /// Accepts a null width, meaning the column has none, but rejects a null detail.
        /// </summary>
        public static RSGridColumn create(genrap.fileformatold.types.@base.Length widthOrNull, RSCell detail)
        {
            SchemaException.ensure(detail != null);
            return new RSGridColumn(widthOrNull, detail);
        }
        
        /// <summary>
        /// Returns null when no width was given, so callers must check before using it.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Length tryGetWidth() 
        {
            return this.width;
        }
        
        public virtual RSCell getDetail() 
        {
            return this.detail;
        }
        
        /// <summary>
        /// Returns a new column with width replaced; null is allowed and removes it. This instance
        /// is left as it was.
        /// </summary>
        public virtual RSGridColumn setWidth(genrap.fileformatold.types.@base.Length widthOrNull) 
        {
            return new RSGridColumn(widthOrNull, this.detail);
        }
        
        /// <summary>
        /// Returns a copy with a new detail, which must not be null.
        /// </summary>
        public virtual RSGridColumn setDetail(RSCell detail) 
        {
            SchemaException.ensure(detail != null);
            return new RSGridColumn(this.width, detail);
        }
        
        public override Boolean Equals(Object obj) 
        {
            return (obj is RSGridColumn && this.eq((RSGridColumn) obj)) ? true : false;
        }
        /// <summary>
        /// null gives false and the same reference gives true; otherwise both the width and the
        /// detail must match, width checked first.
        /// </summary>
        public virtual Boolean eq(RSGridColumn obj) 
        {
            if (obj == null) 
            {
                return false;
            } 
            if ((Object) this == (Object) obj) 
            {
                return true;
            } 
            return RSGridColumn.eqWidth(this, obj) && RSGridColumn.eqDetail(this, obj) ? true : false;
        }
        /// <summary>
        /// Two absent widths compare equal, one absent and one present compare unequal, and two
        /// present ones are compared with Length.eq.
        /// </summary>
        private static Boolean eqWidth(RSGridColumn o1, RSGridColumn o2) 
        {
            genrap.fileformatold.types.@base.Length obj1 = o1.tryGetWidth();
            genrap.fileformatold.types.@base.Length obj2 = o2.tryGetWidth();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        private static Boolean eqDetail(RSGridColumn o1, RSGridColumn o2) 
        {
            RSCell obj1 = o1.getDetail();
            RSCell obj2 = o2.getDetail();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        
        /// <summary>
        /// Gives text of the form {width=..., detail=...} built from the parts' own string forms.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer retval = new java.lang.StringBuffer();
            retval.append("{");
            retval.append("width=");
            retval.append((Object) this.tryGetWidth());
            retval.append(", ");
            retval.append("detail=");
            retval.append((Object) this.getDetail());
            return retval.append("}").ToString();
        }
        
        /// <summary>
        /// Computes the hash once and then serves it from the cache. When width is null, only its
        /// offset constant is XORed in, so no null width is ever dereferenced; the detail hash is
        /// always used, since detail is never null. A result of 0 is stored as TYPE_HASH so the
        /// cache never holds the "not computed" marker.
        /// </summary>
        public override Int32 GetHashCode() 
        {
            if (this.hash == (Int32) 0) 
            {
                int hash = TYPE_HASH;
                hash ^= (this.width == null) ? -1592165770 : (this.width.GetHashCode() + -1592165770);
                hash ^= this.detail.GetHashCode() + 1635279265;
                this.hash = (hash != (int) 0 ? hash : TYPE_HASH);
            } 
            
            return this.hash;
        }
        
        /// <summary>
        /// Returns a traverser over this instance's two fields, new on each call.
        /// </summary>
        public virtual SchemaTraverser traverser() 
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        /// <summary>
        /// Maps index 0 to width and index 1 to detail, the same order Constr fills them.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private readonly RSGridColumn owner;
            public FieldTraverser(RSGridColumn owner) 
            {
                this.owner = owner;
                
            }
            
            /// <summary>
            /// For index 0 it returns null when the column has no width, so callers must treat null
            /// as an absent optional field; any index other than 0 or 1 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(Int32 fieldIndex) 
            {
                switch (fieldIndex) 
                {
                    case (int) 0: 
                    {
                        return (this.owner.tryGetWidth() == null) ? null : this.owner.tryGetWidth().traverser();
                    }

                    case (int) 1: 
                    {
                        return this.owner.getDetail().traverser();
                    }

                    default: 
                    {
                        throw SchemaException.err();
                    }
                    
                } 
                
            }
            
            /// <summary>
            /// Reports no field as default, for any index.
            /// </summary>
            public virtual Boolean isDefault(Int32 fieldIndex) 
            {
                return false;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() 
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() 
            {
                return ObjectImpl.jloToString(this);
            }
        }
        
        /// <summary>
        /// Starts a fresh builder; see Constr for the call order.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor() 
        {
            return new Constr();
        }
        /// <summary>
        /// The shallow copy shares the width and detail references and copies the cached hash as it
        /// stands.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Stateful builder for an RSGridColumn. Through a FieldConstr from asUntyped the caller
        /// first handles width, either with nextFieldConstr and filling the returned nested
        /// builder, or with skipNextOptField. It then handles detail with nextFieldConstr, then
        /// calls done, and finally dispose. next counts the fields handled so far.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private Int32 next;
            private Boolean isDone;
            private genrap.fileformatold.types.@base.Length.Constr widthConstrOrNull;
            private RSCell.Constr detailConstrOrNull;
            private genrap.fileformatold.types.@base.Length widthVal;
            /// <summary>
            /// Stays null until detail's builder is disposed; create then rejects a null detail,
            /// while a null widthVal is accepted.
            /// </summary>
            private RSCell detailVal;
            
            [JavaFlags(2)]
            public Constr() 
            {
                this.next = 0;
                this.isDone = false;
                this.widthConstrOrNull = null;
                this.detailConstrOrNull = null;
            }
            
            /// <summary>
            /// All FieldConstr objects made here share this builder's counter and values.
            /// </summary>
            public virtual UntypedConstr asUntyped() 
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Needs done first; a missing width passes through as null, while a missing detail
            /// makes create throw.
            /// </summary>
            public virtual RSGridColumn dispose() 
            {
                SchemaException.ensure(this.isDone);
                return RSGridColumn.create(this.widthVal, this.detailVal);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() 
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() 
            {
                return ObjectImpl.jloToString(this);
            }
            
            

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class FieldConstr : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private readonly RSGridColumn.Constr owner;
                
                /// <summary>
                /// Finishes the field at index next - 1. For width the builder may be null, because
                /// the width was skipped rather than started; widthVal then keeps the null set by
                /// the skip. For detail a builder must exist. A next of 0 means there is nothing to
                /// finish.
                /// </summary>
                private void disposePrevious() 
                {
                    switch (this.owner.next - 1) 
                    {
                        case (int) -1: 
                        {
                            break;
                        }

                        case (int) 0: 
                        {
                            if (this.owner.widthConstrOrNull != null) 
                            {
                                this.owner.widthVal = this.owner.widthConstrOrNull.dispose();
                                this.owner.widthConstrOrNull = null;
                            } 
                            break;
                        }

                        case (int) 1: 
                        {
                            SchemaException.ensure(this.owner.detailConstrOrNull != null);
                            this.owner.detailVal = this.owner.detailConstrOrNull.dispose();
                            this.owner.detailConstrOrNull = null;
                            break;
                        }

                        default: 
                        {
                            throw SchemaException.err();
                        }
                        
                    } 
                    
                }
                /// <summary>
                /// Finishes the previous field, then starts the one at index next and advances.
                /// Example: two calls in a row give next 1 with a width builder open, then next 2
                /// with width disposed into widthVal and a detail builder open.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() 
                {
                    this.disposePrevious();
                    switch (this.owner.next++) 
                    {
                        case (int) 0: 
                        {
                            this.owner.widthConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return this.owner.widthConstrOrNull.asUntyped();
                        }

                        case (int) 1: 
                        {
                            this.owner.detailConstrOrNull = RSCell.constructor();
                            return this.owner.detailConstrOrNull.asUntyped();
                        }

                        default: 
                        {
                            throw SchemaException.err();
                        }
                        
                    } 
                }
                /// <summary>
                /// Only width, at index 0, may be skipped: its value becomes null and next moves to
                /// 1. Trace: after a skip at next 0, nextFieldConstr finds widthConstrOrNull null,
                /// disposes nothing, starts detail and sets next to 2. done then disposes detail,
                /// and dispose yields a column with no width. Calling this at index 1 first
                /// disposes width and then throws, since detail is required.
                /// </summary>
                public virtual void skipNextOptField() 
                {
                    this.disposePrevious();
                    switch (this.owner.next++) 
                    {
                        case (int) 0: 
                        {
                            this.owner.widthVal = null;
                            break;
                        }

                        default: 
                        {
                            throw SchemaException.err();
                        }
                        
                    } 
                    
                }
                /// <summary>
                /// No field has a default, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() 
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Runs once, only after both fields were handled (next equals 2); it disposes
                /// detail and marks the builder done so that dispose may run.
                /// </summary>
                public virtual void done() 
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public FieldConstr(Constr owner) 
                {
                    this.owner = owner;
                    
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone() 
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString() 
                {
                    return ObjectImpl.jloToString(this);
                }
                
                
                
            } // End of class: FieldConstr
            
        } // End of class: Constr
        
        
    } // End of class: RSGridColumn
    
} // End of namespace: genrap.fileformatold.types.document
