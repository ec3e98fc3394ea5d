/*
 * Describes one entry of a condition selection list as an immutable record of two integers, ix and
 * ixx, plus a title and condition code. create and every set method refuse a null title or
 * condition and return a new item, leaving the receiver untouched. Equality compares all four
 * fields. The hash is built from the same fields and cached after the first call.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers {



    public class CondSelItem : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 102995179;
    
        
        /// <summary>
        /// Cached hash; a value of 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        
        /// <summary>
        /// ix and ixx are stored as given, with no range or sign check on either.
        /// </summary>
        private readonly int ix;
        
        
        private readonly int ixx;
        
        
        /// <summary>
        /// title for the condition
        /// </summary>
        private readonly String title;
        
        
        /// <summary>
        /// condition code
        /// </summary>
        private readonly String condition;
        
        
        private CondSelItem(
            int ix,
            int ixx,
            String title,
            String condition
            ){
            this.hash = 0;
            this.ix = ix;
            this.ixx = ixx;
            this.title = title;
            this.condition = condition;
        }
        
        
        /// <summary>
        /// Only title and condition are checked; the two ensure(true) calls place no condition on
        /// ix or ixx.
        /// </summary>
        public static CondSelItem create(
                int ix,
                int ixx,
                String title,
                String condition){
            
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(title!=null);
            SchemaException.ensure(condition!=null);
            
            return new CondSelItem(
                     ix,
                     ixx,
                     title,
                     condition);
        }
        
        
        
        
        public virtual int getIx(){
            return ix;
        }
 
        
        public virtual int getIxx(){
            return ixx;
        }
        
        
        public virtual String getTitle(){
            return title;
        }
     
        
        public virtual String getCondition(){
            return condition;
        }
        
        
        /// <summary>
        /// Returns a new item with only ix replaced. title and condition come from the receiver,
        /// which already passed the null checks.
        /// </summary>
        public virtual CondSelItem setIx(
                int ix){
            
            SchemaException.ensure(true);
            return new CondSelItem(
                            ix,
                            ixx,
                            title,
                            condition);
        }
        
        
        public virtual CondSelItem setIxx(
                int ixx){
 
           SchemaException.ensure(true);
           return new CondSelItem(
                            ix,
                            ixx,
                            title,
                            condition);
        }
        
        
        /// <summary>
        /// Checks the new title for null, so a null cannot enter through this path either. The
        /// other three fields are copied.
        /// </summary>
        public virtual CondSelItem setTitle(
                String title){
            
            SchemaException.ensure(title!=null);
            return new CondSelItem(
                            ix,
                            ixx,
                            title,
                            condition);
        }
         
        
        public virtual CondSelItem setCondition(
                String condition){
            
            SchemaException.ensure(condition!=null);
            return new CondSelItem(
                            ix,
                            ixx,
                            title,
                            condition);
        }
         
        
        public override bool Equals(object obj) {
            return (obj is CondSelItem) && eq((CondSelItem)obj);
        }
    
        
        /// <summary>
        /// Returns true at once for the same reference. Otherwise it compares ix, ixx, title and
        /// condition in that order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(CondSelItem obj) {
            if (obj == null) {
                return false;
            } else if (this==obj) {
                return true; 
            } else {
                return
                        eqIx(this, obj)
                     && eqIxx(this, obj)
                     && eqTitle(this, obj)
                     && eqCondition(this, obj);
            }
        }
        
        
        private static bool eqIx(CondSelItem o1, CondSelItem o2) {
            int a = o1.getIx();
            int b = o2.getIx();
            return a==b;
        }
        
        
        private static bool eqIxx(CondSelItem o1, CondSelItem o2) {
            int a = o1.getIxx();
            int b = o2.getIxx();
            return a==b;
        }
        
        
        /// <summary>
        /// Uses String.Equals, so titles must match character for character, case included.
        /// </summary>
        private static bool eqTitle(CondSelItem o1, CondSelItem o2) {
            String a = o1.getTitle();
            String b = o2.getTitle();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.Equals(b);
            }
        }
        
        
        private static bool eqCondition(CondSelItem o1, CondSelItem o2) {
            String a = o1.getCondition();
            String b = o2.getCondition();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.Equals(b);
            }
        }
        
        
        
        /// <summary>
        /// Produces text such as {ix=1, ixx=2, title=Total, condition=x&gt;0}, with the strings
        /// appended without quotes.
        /// </summary>
        public override String ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            
            sb.Append("ix=");
            sb.Append(getIx());
            sb.Append(", ");
            
            sb.Append("ixx=");
            sb.Append(getIxx());
            sb.Append(", ");
            
            sb.Append("title=");
            sb.Append(getTitle());
            sb.Append(", ");
            
            sb.Append("condition=");
            sb.Append(getCondition());
            sb.Append("}");
            return sb.ToString();
        }
       
        /// <summary>
        /// XORs each field, offset by its own constant, into TYPE_HASH; strings are hashed through
        /// StringImpl.hashCode. A result of 0 is replaced by TYPE_HASH so the value is not
        /// recomputed on every call.
        /// </summary>
        public override int GetHashCode() {
            if (hash==0) {
                int h=TYPE_HASH;
                h ^= ix + -1345880449;
                h ^= ixx + 1227379161;
                h ^= StringImpl.hashCode(title) + -1594921208;
                h ^= StringImpl.hashCode(condition) + -97590837;
                hash = (h!=0?h:TYPE_HASH);
            }
            return hash;
        }
        
        
    
        
        /// <summary>
        /// Shallow copy through object.MemberwiseClone. It keeps the same string references and the
        /// cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        
        
    
    }
    
    

}
