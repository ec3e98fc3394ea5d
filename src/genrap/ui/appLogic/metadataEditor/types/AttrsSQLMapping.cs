/*
 * Immutable, typed list of AttrSQLMapping built on ObjectArray. Each changing operation returns a
 * new wrapper around the ObjectArray returned by the matching call, and the null element checks
 * run here first. get casts the stored object back to AttrSQLMapping. Equality and hashing are
 * delegated wholly to the underlying ObjectArray.
 */
using System;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
namespace genrap.ui.appLogic.metadataEditor.types {
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrsSQLMapping : ImmObject {
        
        /// <summary>
        /// Shared empty list. Building from it with add yields new lists and leaves EMPTY
        /// unchanged.
        /// </summary>
        public static readonly AttrsSQLMapping EMPTY = new AttrsSQLMapping();
        
        private readonly ObjectArray arr;
        
        private AttrsSQLMapping(ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Starts from ObjectArray.ZERO, so this wrapper begins as the empty list.
        /// </summary>
        public AttrsSQLMapping() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Compares the two underlying arrays with ObjectArray.Equals.
        /// </summary>
        public virtual bool eq(AttrsSQLMapping obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            if ((obj is AttrsSQLMapping) 
                        && this.eq(((AttrsSQLMapping)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// add, put and insert all reject a null element before delegating. Index rules for put,
        /// insert, remove and move are those of ObjectArray.
        /// </summary>
        public virtual AttrsSQLMapping add(AttrSQLMapping elem) {
            SchemaException.ensure(elem != null);
            return new AttrsSQLMapping(this.arr.add(elem));
        }
        
        public virtual AttrsSQLMapping put(int i, AttrSQLMapping elem) {
            SchemaException.ensure(elem != null);
            return new AttrsSQLMapping(this.arr.put(i, elem));
        }
        
        public virtual AttrsSQLMapping insert(int pos, AttrSQLMapping elem) {
            SchemaException.ensure(elem != null);
            return new AttrsSQLMapping(this.arr.insert(pos, elem));
        }
        
        public virtual AttrsSQLMapping remove(int index) {
            return new AttrsSQLMapping(this.arr.remove(index));
        }
        
        public virtual AttrsSQLMapping move(int oldpos, int newpos) {
            return new AttrsSQLMapping(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order, one add per element, each producing a new intermediate
        /// list. If obj is empty, this same instance is returned. For example, [a] concat [b, c]
        /// gives [a, b, c] after two adds.
        /// </summary>
        public virtual AttrsSQLMapping concat(AttrsSQLMapping obj) {
            AttrsSQLMapping res = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                {
                    res = res.add(obj.get(i));
                }
            }
            return res;
        }
        
        /// <summary>
        /// The cast relies on the list holding only AttrSQLMapping, which add, put and insert
        /// enforce by their parameter types.
        /// </summary>
        public virtual AttrSQLMapping get(int ix) {
            return ((AttrSQLMapping)(this.arr.get(ix)));
        }
        
        public virtual int find(AttrSQLMapping elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Separators go only between elements: three elements give "[x, y, z]" and an empty list
        /// gives "[]".
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                {
                    a.append(this.get(i));
                    if ((i < (this.size() - 1))) {
                        a.append(", ");
                    }
                }
            }
            a.append("]");
            return a.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
