/*
 * Holds an immutable set of four border line values for a grid (top, middle, bottom and vertical)
 * and gives it value equality, a cached hash and a readable string. Instances come only from
 * create, the set methods or a Constr builder, and each of these paths goes through a non-null
 * check, so every field is non-null once built. FieldTraverser exposes the four parts by index 0
 * to 3. Constr.FieldConstr fills them in that same order, one nested RSBorderLines builder at a
 * time, before dispose assembles the result. The shared order top, middle, bottom, vertical ties
 * the traverser and the builder together.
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
    public class RSGridBorder : ImmObject
    {
        /// <summary>
        /// Built from four fresh RSBorderLines instances, as many as this type has fields.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(new RSBorderLines(), new RSBorderLines(), new RSBorderLines(), new RSBorderLines());
        public const String TYPE_NAME = "RSGridBorder";
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private Int32 hash;
        private readonly RSBorderLines top;
        private readonly RSBorderLines middle;
        private readonly RSBorderLines bottom;
        private readonly RSBorderLines vertical;
        /// <summary>
        /// Seed for GetHashCode, also used in place of a computed hash that comes out as 0.
        /// </summary>
        private const Int32 TYPE_HASH = 1075882035;
        
        /// <summary>
        /// Private so that every instance passes the non-null checks in create or the set methods;
        /// the constructor itself checks nothing and leaves the hash cache at 0.
        /// </summary>
        private RSGridBorder(RSBorderLines top, RSBorderLines middle, RSBorderLines bottom, RSBorderLines vertical) 
        
        {
            
            this.hash = (Int32) 0;
            this.top = top;
            this.middle = middle;
            this.bottom = bottom;
            this.vertical = vertical;
            
        }
        
        /// <summary>
        /// Only public factory: it rejects any null part through SchemaException.ensure before
        /// building, so the getters and GetHashCode can use the fields without null checks.
        /// </summary>
        public static RSGridBorder create
            (
                RSBorderLines top, RSBorderLines middle, RSBorderLines bottom, RSBorderLines vertical)
        {
            SchemaException.ensure(top != null);
            SchemaException.ensure(middle != null);
            SchemaException.ensure(bottom != null);
            SchemaException.ensure(vertical != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }
        public virtual RSBorderLines getTop() 
        {
            return this.top;
        }
        
        public virtual RSBorderLines getMiddle() 
        {
            return this.middle;
        }
        
        public virtual RSBorderLines getBottom() 
        {
            return this.bottom;
        }
        
        public virtual RSBorderLines getVertical() 
        {
            return this.vertical;
        }
        
        /// <summary>
        /// Returns a new instance with only top replaced and leaves this one untouched; setMiddle,
        /// setBottom and setVertical follow the same copy-with-one-change pattern, and each rejects
        /// null.
        /// </summary>
        public virtual RSGridBorder setTop(RSBorderLines top) 
        {
            SchemaException.ensure(top != null);
            return new RSGridBorder(top, this.middle, this.bottom, this.vertical);
        }
        
        public virtual RSGridBorder setMiddle(RSBorderLines middle) 
        {
            SchemaException.ensure(middle != null);
            return new RSGridBorder(this.top, middle, this.bottom, this.vertical);
        }
        
        public virtual RSGridBorder setBottom(RSBorderLines bottom) 
        {
            SchemaException.ensure(bottom != null);
            return new RSGridBorder(this.top, this.middle, bottom, this.vertical);
        }
        
        public virtual RSGridBorder setVertical(RSBorderLines vertical) 
        {
            SchemaException.ensure(vertical != null);
            return new RSGridBorder(this.top, this.middle, this.bottom, vertical);
        }
        
        /// <summary>
        /// Accepts any object that is an RSGridBorder, subclasses included since the is test lets
        /// them through, and then defers to eq for the field comparison.
        /// </summary>
        public override Boolean Equals(Object obj) 
        {
            return (obj is RSGridBorder && this.eq((RSGridBorder) obj)) ? true : false;
        }
        /// <summary>
        /// Compares in three steps: null gives false, the same reference gives true without
        /// touching the fields, and otherwise all four parts must be equal through their own eq,
        /// checked in the order top, middle, bottom, vertical and stopping at the first difference.
        /// </summary>
        public virtual Boolean eq(RSGridBorder obj) 
        {
            if (obj == null) 
            {
                return false;
            } 
            if ((Object) this == (Object) obj) 
            {
                return true;
            } 
            return RSGridBorder.eqTop(this, obj) && RSGridBorder.eqMiddle(this, obj) && RSGridBorder.eqBottom(this, obj) && RSGridBorder.eqVertical(this, obj) ? true : false;
        }
        /// <summary>
        /// Treats two null parts as equal and one null part as unequal; with both present it calls
        /// RSBorderLines.eq. The other three helpers apply the same rule to their own field.
        /// </summary>
        private static Boolean eqTop(RSGridBorder o1, RSGridBorder o2) 
        {
            RSBorderLines obj1 = o1.getTop();
            RSBorderLines obj2 = o2.getTop();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        private static Boolean eqMiddle(RSGridBorder o1, RSGridBorder o2) 
        {
            RSBorderLines obj1 = o1.getMiddle();
            RSBorderLines obj2 = o2.getMiddle();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        private static Boolean eqBottom(RSGridBorder o1, RSGridBorder o2) 
        {
            RSBorderLines obj1 = o1.getBottom();
            RSBorderLines obj2 = o2.getBottom();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        private static Boolean eqVertical(RSGridBorder o1, RSGridBorder o2) 
        {
            RSBorderLines obj1 = o1.getVertical();
            RSBorderLines obj2 = o2.getVertical();
            return (obj1 == null) ? ((obj2 == null) ? true : false) : ((obj2 != null && obj1.eq(obj2)) ? true : false);
        }
        
        /// <summary>
        /// Builds text of the form {top=..., middle=..., bottom=..., vertical=...}, where each part
        /// is rendered through its own string form.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer retval = new java.lang.StringBuffer();
            retval.append("{");
            retval.append("top=");
            retval.append((Object) this.getTop());
            retval.append(", ");
            retval.append("middle=");
            retval.append((Object) this.getMiddle());
            retval.append(", ");
            retval.append("bottom=");
            retval.append((Object) this.getBottom());
            retval.append(", ");
            retval.append("vertical=");
            retval.append((Object) this.getVertical());
            return retval.append("}").ToString();
        }
        
        /// <summary>
        /// Computes the hash once and then serves it from this.hash. The hash of each part, plus
        /// that part's own fixed offset, is XORed into the TYPE_HASH seed. Equal instances get
        /// equal hashes as long as RSBorderLines hashes agree with its eq.
        /// </summary>
        public override Int32 GetHashCode() 
        {
            if (this.hash == (Int32) 0) 
            {
                int hash = TYPE_HASH;
                hash ^= this.top.GetHashCode() + 1227389445;
                hash ^= this.middle.GetHashCode() + 1896162021;
                hash ^= this.bottom.GetHashCode() + 1587274619;
                hash ^= this.vertical.GetHashCode() + 811441350;
                // If the XOR chain happens to give 0, the cache gets TYPE_HASH instead; storing 0
                // would look like "not computed" and force the work again on every call.
                this.hash = (hash != (int) 0 ? hash : TYPE_HASH);
            } 
            
            return this.hash;
        }
        
        /// <summary>
        /// Wraps a FieldTraverser bound to this instance; a new one is made on each call.
        /// </summary>
        public virtual SchemaTraverser traverser() 
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        /// <summary>
        /// Read-side view that maps field indexes to the traversers of the matching parts: 0 top, 1
        /// middle, 2 bottom, 3 vertical, the same order Constr uses to build them.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private readonly RSGridBorder owner;
            public FieldTraverser(RSGridBorder owner) 
            {
                this.owner = owner;
                
            }
            
            /// <summary>
            /// Any index outside 0 to 3 throws from SchemaException.err. No case returns null,
            /// since all four parts are non-null.
            /// </summary>
            public virtual SchemaTraverser tryGetField(Int32 fieldIndex) 
            {
                switch (fieldIndex) 
                {
                    case (int) 0: 
                    {
                        return this.owner.getTop().traverser();
                    }

                    case (int) 1: 
                    {
                        return this.owner.getMiddle().traverser();
                    }

                    case (int) 2: 
                    {
                        return this.owner.getBottom().traverser();
                    }

                    case (int) 3: 
                    {
                        return this.owner.getVertical().traverser();
                    }

                    default: 
                    {
                        throw SchemaException.err();
                    }
                    
                } 
                
            }
            
            /// <summary>
            /// Reports no field as holding a default value, for every index, including ones
            /// tryGetField would reject.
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
        /// Starts a fresh builder; see Constr for the call order it requires.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor() 
        {
            return new Constr();
        }
        /// <summary>
        /// base.MemberwiseClone makes a shallow copy, so the copy shares the same four part
        /// references and keeps the cached hash value as it stands.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Stateful builder that assembles an RSGridBorder field by field. A caller gets a
        /// FieldConstr through asUntyped and calls nextFieldConstr four times, filling each
        /// returned nested builder before the next call. It then calls done, and finally dispose to
        /// get the result. next counts the fields started so far, and each ...ConstrOrNull field
        /// holds the builder of a part in progress until that builder is disposed into the matching
        /// ...Val.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private Int32 next;
            /// <summary>
            /// Set only by FieldConstr.done; dispose refuses to build until it is true.
            /// </summary>
            private Boolean isDone;
            private RSBorderLines.Constr topConstrOrNull;
            private RSBorderLines.Constr middleConstrOrNull;
            private RSBorderLines.Constr bottomConstrOrNull;
            private RSBorderLines.Constr verticalConstrOrNull;
            /// <summary>
            /// Filled one by one as each part's nested builder is disposed; they stay null until
            /// then, and create rejects any that are still null.
            /// </summary>
            private RSBorderLines topVal;
            private RSBorderLines middleVal;
            private RSBorderLines bottomVal;
            private RSBorderLines verticalVal;
            
            [JavaFlags(2)]
            public Constr() 
            {
                this.next = 0;
                this.isDone = false;
                this.topConstrOrNull = null;
                this.middleConstrOrNull = null;
                this.bottomConstrOrNull = null;
                this.verticalConstrOrNull = null;
            }
            
            /// <summary>
            /// Every call creates a new FieldConstr, but all of them share this builder's state, so
            /// using two of them advances one common field counter.
            /// </summary>
            public virtual UntypedConstr asUntyped() 
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; the four values then pass through create, which throws if
            /// any is still null.
            /// </summary>
            public virtual RSGridBorder dispose() 
            {
                SchemaException.ensure(this.isDone);
                return RSGridBorder.create(this.topVal, this.middleVal, this.bottomVal, this.verticalVal);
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
                private readonly RSGridBorder.Constr owner;
                
                /// <summary>
                /// Finishes the field started most recently, the one at index next - 1, by
                /// disposing its nested builder into the stored value and clearing the builder
                /// reference. With next at 0 nothing has started yet, so case -1 does nothing; any
                /// index past 3 throws.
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
                            // A started field must still have its builder here; if it is missing,
                            // the ensure throws.
                            SchemaException.ensure(this.owner.topConstrOrNull != null);
                            this.owner.topVal = this.owner.topConstrOrNull.dispose();
                            this.owner.topConstrOrNull = null;
                            break;
                        }

                        case (int) 1: 
                        {
                            SchemaException.ensure(this.owner.middleConstrOrNull != null);
                            this.owner.middleVal = this.owner.middleConstrOrNull.dispose();
                            this.owner.middleConstrOrNull = null;
                            break;
                        }

                        case (int) 2: 
                        {
                            SchemaException.ensure(this.owner.bottomConstrOrNull != null);
                            this.owner.bottomVal = this.owner.bottomConstrOrNull.dispose();
                            this.owner.bottomConstrOrNull = null;
                            break;
                        }

                        case (int) 3: 
                        {
                            SchemaException.ensure(this.owner.verticalConstrOrNull != null);
                            this.owner.verticalVal = this.owner.verticalConstrOrNull.dispose();
                            this.owner.verticalConstrOrNull = null;
                            break;
                        }

                        default: 
                        {
                            throw SchemaException.err();
                        }
                        
                    } 
                    
                }
                /// <summary>
                /// Finishes the previous field first, then starts the field at index next and
                /// advances the counter. Example: the first call sees next 0, disposes nothing,
                /// starts top and leaves next at 1. The second call disposes top into topVal,
                /// starts middle and leaves next at 2. A fifth call disposes vertical and then
                /// throws, since index 4 has no field.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() 
                {
                    this.disposePrevious();
                    switch (this.owner.next++) 
                    {
                        case (int) 0: 
                        {
                            this.owner.topConstrOrNull = RSBorderLines.constructor();
                            return this.owner.topConstrOrNull.asUntyped();
                        }

                        case (int) 1: 
                        {
                            this.owner.middleConstrOrNull = RSBorderLines.constructor();
                            return this.owner.middleConstrOrNull.asUntyped();
                        }

                        case (int) 2: 
                        {
                            this.owner.bottomConstrOrNull = RSBorderLines.constructor();
                            return this.owner.bottomConstrOrNull.asUntyped();
                        }

                        case (int) 3: 
                        {
                            this.owner.verticalConstrOrNull = RSBorderLines.constructor();
                            return this.owner.verticalConstrOrNull.asUntyped();
                        }

                        default: 
                        {
                            throw SchemaException.err();
                        }
                        
                    } 
                }
                /// <summary>
                /// No part of this type is optional, so every call ends in SchemaException.err,
                /// after the previous field has been disposed and the counter moved on.
                /// </summary>
                public virtual void skipNextOptField() 
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }
                /// <summary>
                /// No field has a default value, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() 
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Allowed once, and only after all four fields were started (next equals 4). It
                /// disposes the last one, vertical, and marks the builder done so that
                /// Constr.dispose may run. Calling it twice, or early, throws.
                /// </summary>
                public virtual void done() 
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 4);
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
        
        
    } // End of class: RSGridBorder
    
} // End of namespace: genrap.fileformatold.types.document
