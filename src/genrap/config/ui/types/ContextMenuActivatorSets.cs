/*
 * Holds an immutable ordered list of context-menu activator sets on top of ObjectArray. Every edit
 * (add, put, insert, remove, move) returns a new wrapper around the array that the matching
 * ObjectArray call returns, and the receiver keeps its own array. The add methods reject null
 * elements. Equality and hashing are delegated to the wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContextMenuActivatorSets : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// A shared empty list built on ObjectArray.ZERO, the same as calling the public
        /// constructor.
        /// </summary>
        public static readonly ContextMenuActivatorSets EMPTY = new ContextMenuActivatorSets();
        private readonly ObjectArray arr;
        private ContextMenuActivatorSets(ObjectArray arr) {
            this.arr = arr;
        }

        public ContextMenuActivatorSets()
            : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Compares the wrapped arrays through ObjectArray.Equals. Equals has already screened out
        /// null and other types before calling this.
        /// </summary>
        public virtual bool eq(ContextMenuActivatorSets obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return ((obj is ContextMenuActivatorSets) && eq((ContextMenuActivatorSets)obj));
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Rejects a null element, then wraps the array returned by arr.add in a new list.
        /// </summary>
        public virtual ContextMenuActivatorSets add(ContextMenuActivatorSet elem) {
            SchemaException.ensure(elem != null);
            return new ContextMenuActivatorSets(arr.add(elem));
        }

        public virtual ContextMenuActivatorSets put(int i, ContextMenuActivatorSet elem) {
            SchemaException.ensure(elem != null);
            return new ContextMenuActivatorSets(arr.put(i, elem));
        }

        public virtual ContextMenuActivatorSets insert(int pos, ContextMenuActivatorSet elem) {
            SchemaException.ensure(elem != null);
            return new ContextMenuActivatorSets(arr.insert(pos, elem));
        }

        public virtual ContextMenuActivatorSets remove(int index) {
            return new ContextMenuActivatorSets(arr.remove(index));
        }

        public virtual ContextMenuActivatorSets move(int oldpos, int newpos) {
            return new ContextMenuActivatorSets(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, creating a new wrapper at each
        /// step. An empty obj returns this instance unchanged.
        /// </summary>
        public virtual ContextMenuActivatorSets concat(ContextMenuActivatorSets obj) {
            ContextMenuActivatorSets r = this;
            for (int i = 0; i < obj.size(); i++) {
                r = r.add(obj.get(i));
            }
            return r;
        }

        public virtual ContextMenuActivatorSet get(int ix) {
            return (ContextMenuActivatorSet)arr.get(ix);
        }

        public virtual int find(ContextMenuActivatorSet elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Writes the elements' strings between brackets, separated by ", ". For example, two
        /// elements give "[a, b]" and the empty list gives "[]".
        /// </summary>
        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("[");
            for (int i = 0; i < size(); i++) {
                s.append(get(i));
                if (i < size() - 1) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
