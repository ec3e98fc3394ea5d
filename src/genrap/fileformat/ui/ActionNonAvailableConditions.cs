/*
 * An immutable list of ActionNonAvailableCondition values backed by an ObjectArray: every edit
 * returns a new instance that wraps the array returned by the matching ObjectArray call, and the
 * receiver is left unchanged. Constr builds a list step by step. Its asUntyped method exposes an
 * ElementArrayConstr that hands out one element constructor at a time and adds each finished
 * element to the owner's list when the next element is requested or done is called. The dispose
 * method returns that list only after done has been called. ElementTraverser walks a list in index
 * order and yields each element's own traverser.
 */
namespace genrap.fileformat.ui
{
    #region Imports

    using global::System;
    using global::System.ComponentModel;
    using global::schema.runtime.accessors.constructors;
    using global::schema.runtime.accessors.traversers;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    using global::schema.runtime.types;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using global::schema.runtime.@internal.datatypes;
    using java.lang;


    #endregion
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionNonAvailableConditions : ImmObject
    {
        /// <summary>
        /// Shared empty list wrapping ObjectArray.ZERO, the same contents the public constructor
        /// gives; every Constr starts from it.
        /// </summary>
        public static readonly ActionNonAvailableConditions EMPTY = new ActionNonAvailableConditions();
        public static readonly Schema SCHEMA = new Schema(typeof(ActionNonAvailableConditions));
        public const string TYPE_NAME = "ActionNonAvailableConditions";
        /// <summary>
        /// Backing store; add, put and insert reject null first, so elements stored through them
        /// are non-null.
        /// </summary>
        private readonly ObjectArray arr;
        private ActionNonAvailableConditions(ObjectArray arr) {
            this.arr = arr;
        }
        
        public ActionNonAvailableConditions() : this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Compares the backing arrays with ObjectArray.Equals; obj must be non-null because its
        /// arr field is read directly.
        /// </summary>
        public virtual bool eq(ActionNonAvailableConditions obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            int num;
            // A null or foreign-typed obj fails the type test, so eq is never reached with it and
            // the result is false.
            if (!(obj is ActionNonAvailableConditions) || !this.eq(((ActionNonAvailableConditions)obj))) {
                num = 0;
            }
            else {
                num = 1;
            }
            return (num != 0);
        }

        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// SchemaException.ensure fails on a null elem before anything is stored; on success the
        /// new list holds the old elements plus elem.
        /// </summary>
        public virtual ActionNonAvailableConditions add(ActionNonAvailableCondition elem) {
            int num;
            if (elem == null) {
                num = 0;
            }
            else {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ActionNonAvailableConditions(this.arr.add(((object)elem)));
        }
        
        /// <summary>
        /// Same null check as add; the index i goes straight to ObjectArray.put, which decides what
        /// happens when it is out of range.
        /// </summary>
        public virtual ActionNonAvailableConditions put(int i, ActionNonAvailableCondition elem) {
            int num;
            if (elem == null) {
                num = 0;
            }
            else {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ActionNonAvailableConditions(this.arr.put(i, ((object)elem)));
        }
        
        /// <summary>
        /// Same null check as add; pos is passed unchanged to ObjectArray.insert.
        /// </summary>
        public virtual ActionNonAvailableConditions insert(int pos, ActionNonAvailableCondition elem) {
            int num;
            if (elem == null) {
                num = 0;
            }
            else {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ActionNonAvailableConditions(this.arr.insert(pos, ((object)elem)));
        }
        
        /// <summary>
        /// No checks here; index validation is left to ObjectArray.remove, and the receiver keeps
        /// its element.
        /// </summary>
        public virtual ActionNonAvailableConditions remove(int index) {
            return new ActionNonAvailableConditions(this.arr.remove(index));
        }
        
        public virtual ActionNonAvailableConditions move(int oldpos, int newpos) {
            return new ActionNonAvailableConditions(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends through add, so each of obj's elements is null-checked and each step builds an
        /// intermediate list: [a] concat [b, c] gives [a, b], then [a, b, c]. An empty obj returns
        /// this itself.
        /// </summary>
        public virtual ActionNonAvailableConditions concat(ActionNonAvailableConditions obj) {
            ActionNonAvailableConditions actionNonAvailableConditions = this;
            for (int i = 0; i < obj.size(); i++) {
                actionNonAvailableConditions = actionNonAvailableConditions.add(obj.get(i));
            }
            return actionNonAvailableConditions;
        }
        
        /// <summary>
        /// Casts the stored object back; the element type holds because only the typed mutators
        /// store values.
        /// </summary>
        public virtual ActionNonAvailableCondition get(int ix) {
            return ((ActionNonAvailableCondition)(this.arr.get(ix)));
        }
        
        public virtual int find(ActionNonAvailableCondition elem) {
            return this.arr.find(((object)elem));
        }
        
        /// <summary>
        /// The separator is skipped after index size() - 1, so elements x and y give "[x, y]" and
        /// an empty list gives "[]".
        /// </summary>
        public override string ToString() {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++) {
                stringBuffer.append(((object)this.get(i)));
                if (i < this.size() - 1) {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }
        
        /// <summary>
        /// Hashes the backing array, matching Equals, which also compares only arr.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Each call starts a fresh ElementTraverser at position 0, so traversals never share
        /// progress.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ElementTraverser(this));
        }
        
        [JavaFlags(25)]
        public static ActionNonAvailableConditions.Constr constructor() {
            return new ActionNonAvailableConditions.Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(((object)this));
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Grows as ElementArrayConstr adds finished elements; because lists are immutable,
            /// each add replaces this reference.
            /// </summary>
            private ActionNonAvailableConditions constructed;
            /// <summary>
            /// Set once by ElementArrayConstr.done; dispose refuses to return before that.
            /// </summary>
            private bool isDone;
            [JavaFlags(2)]
            public Constr() {
                this.constructed = ActionNonAvailableConditions.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                // Each call makes a new ElementArrayConstr with no pending element, but all of
                // them write into this same Constr.
                return new UntypedConstr(new ElementArrayConstr(this));
            }
            
            /// <summary>
            /// Calling dispose before done fails the ensure check, so a partly built list is never
            /// returned.
            /// </summary>
            public virtual ActionNonAvailableConditions dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(((object)this));
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(((object)this));
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [InnerAttribute()]
            [JavaFlags(32)]
            public class ElementArrayConstr : ArrayConstr
            {
                /// <summary>
                /// Element constructor handed out most recently whose result has not yet been
                /// added; null until the first nextElemConstr.
                /// </summary>
                private ActionNonAvailableCondition.Constr nextOrNull;
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private ActionNonAvailableConditions.Constr owner;
                /// <summary>
                /// Disposes the pending element constructor and adds its result to the owner's
                /// list. It does nothing when no element was requested yet.
                /// </summary>
                private void disposePrevious() {
                    if (this.nextOrNull != null) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Finishes the previous element before creating the next one, so the caller must
                /// fill each returned constructor before asking again. Three calls followed by done
                /// add three elements in request order.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    ActionNonAvailableConditions.Constr.ElementArrayConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = ActionNonAvailableCondition.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done() {
                    bool flag = true;
                    ActionNonAvailableConditions.Constr.ElementArrayConstr self = this;
                    // isDone ^ true equals !isDone, so a second done call fails this check.
                    SchemaException.ensure(this.owner.isDone ^ flag);
                    // The last requested element is added here, since no later nextElemConstr call
                    // will add it.
                    self.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public ElementArrayConstr(ActionNonAvailableConditions.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(((object)owner));
                    }
                    this.nextOrNull = null;
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(((object)this));
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(((object)this));
                }
            }
        }

        [InnerAttribute()]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElementTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the element the next call to next will yield; it runs from 0 up to
            /// list.size().
            /// </summary>
            private int position;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ActionNonAvailableConditions list;
            
            public virtual SchemaTraverser next() {
                // Calling next when hasNext is false fails this check.
                SchemaException.ensure(this.hasNext());
                this.position++;
                // position was already advanced, so position - 1 is the current element: the first
                // call moves 0 to 1 and returns element 0's traverser.
                return this.list.get(this.position - 1).traverser();
            }
            
            public virtual bool hasNext() {
                // True while unvisited elements remain; an empty list gives false at once.
                return ((this.position < this.list.size()?1:0) != 0);
            }
            
            public ElementTraverser(ActionNonAvailableConditions list) {
                this.list = list;
                if (list == null) {
                    ObjectImpl.getClass(((object)list));
                }
                this.position = 0;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(((object)this));
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(((object)this));
            }
        }
    }
}
