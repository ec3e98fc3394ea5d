/*
 * Holds a user id paired with an RSRowsHeight as an immutable value: create and each set method
 * check that their arguments are non-null, and the set methods return a fresh instance rather than
 * altering this one. Equality compares the id ordinally and the height through its own eq. The
 * hash is computed lazily once and kept in the only writable field.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using System.Runtime.CompilerServices;

namespace genrap.logic.intf.types {
    public class ChangeTableRowHeight : ImmObject {
        private const int TYPE_HASH = -1167727805;
        private int hash;
        private readonly string userId;
        private readonly RSRowsHeight height;
        private ChangeTableRowHeight(string userId, RSRowsHeight height){
            hash = 0;
            this.userId = userId;
            this.height = height;
        }
        /// <summary>
        /// The constructor is private, so this is the only public way in and every instance here
        /// has passed both null checks.
        /// </summary>
        public static ChangeTableRowHeight create(string userId, RSRowsHeight height){
            SchemaException.ensure(userId != null);
            SchemaException.ensure(height != null);
            return new ChangeTableRowHeight(userId, height);
        }
        public virtual string getUserId(){
            return userId;
        }
        public virtual RSRowsHeight getHeight(){
            return height;
        }
        /// <summary>
        /// Returns a copy with the new id and the same height object; the receiver keeps its old
        /// values.
        /// </summary>
        public virtual ChangeTableRowHeight setUserId(string userId){
            SchemaException.ensure(userId != null);
            return new ChangeTableRowHeight(userId, this.height);
        }
        public virtual ChangeTableRowHeight setHeight(RSRowsHeight height){
            SchemaException.ensure(height != null);
            return new ChangeTableRowHeight(this.userId, height);
        }
        public override bool Equals(object obj){
            return obj is ChangeTableRowHeight && eq((ChangeTableRowHeight)obj);
        }
        public virtual bool eq(ChangeTableRowHeight obj){
            if (obj == null){
                return false;
            }
            if (this==obj){
                return true;
            }
            // Past the identity short-cut, both fields must match. The null branches in the
            // helpers do not arise for instances built through create or the setters.
            return eqUserId(this, obj) && eqHeight(this, obj);
        }
        private static bool eqUserId(ChangeTableRowHeight o1, ChangeTableRowHeight o2){
            string f1 = o1.getUserId();
            string f2 = o2.getUserId();
            return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
        }
        private static bool eqHeight(ChangeTableRowHeight o1, ChangeTableRowHeight o2){
            RSRowsHeight f1 = o1.getHeight();
            RSRowsHeight f2 = o2.getHeight();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        public override string ToString(){
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("userId=");
            str.Append(getUserId());
            str.Append(", ");
            str.Append("height=");
            str.Append(getHeight());
            str.Append("}");
            return str.ToString();
        }
        /// <summary>
        /// A stored 0 means not yet computed. Each field's hash is offset by its constant and XORed
        /// into TYPE_HASH. If the result comes out as 0 it is replaced by TYPE_HASH, so later calls
        /// still hit the cache instead of recomputing.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0){
                int h = TYPE_HASH;
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
                h = h ^ (height.GetHashCode() + 1749473911);
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }
        public new virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
