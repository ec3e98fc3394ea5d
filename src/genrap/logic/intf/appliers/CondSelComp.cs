/*
 * Holds an immutable snapshot of a condition selection component: a required CondSelList, an
 * optional CondSelModifierInfo clipboard and a required CondSelActionsEnabled. New instances come
 * only from create or from the set methods. Each of these builds a fresh object and leaves the
 * receiver unchanged, so callers must keep the returned value. Equality compares the three parts
 * one by one through their own eq methods. The hash is built from the same parts and cached on
 * first use.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using genrap.config;
using genrap.reportschema;
using genrap.reportschema.document;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers {



    public class CondSelComp : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 102811879;
    
        
        /// <summary>
        /// Cached hash code. A value of 0 means it has not been computed yet, which is why
        /// GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        
        private readonly CondSelList list;
        
        /// <summary>
        /// Only this field may be null. create and setClipboard accept null for it, while list and
        /// actionsEnabled are checked.
        /// </summary>
        private readonly genrap.reportschema.CondSelModifierInfo clipboard; // nullable

        
        private readonly CondSelActionsEnabled actionsEnabled;
        
        
        private CondSelComp(
            CondSelList  list,
            genrap.reportschema.CondSelModifierInfo clipboardOrNull,
            CondSelActionsEnabled  actionsEnabled        
            ){
            this.hash = 0;
            this.list = list;
            this.clipboard = clipboardOrNull;
            this.actionsEnabled = actionsEnabled;
        }
        
        
        
        /// <summary>
        /// Rejects a null list or actionsEnabled through SchemaException.ensure before the private
        /// constructor runs. The clipboard is passed through unchecked, so a null clipboard is a
        /// valid state.
        /// </summary>
        public static CondSelComp create(
            CondSelList  list,
            genrap.reportschema.CondSelModifierInfo clipboardOrNull,
            CondSelActionsEnabled  actionsEnabled) {
            
            
            SchemaException.ensure(list != null);
            SchemaException.ensure(actionsEnabled != null);
            
            return new CondSelComp(
                list,
                clipboardOrNull,
                actionsEnabled
                );
        }

        
        public virtual CondSelList  getList(){
            return list;
        }
        
        // NULLABLE
        public virtual genrap.reportschema.CondSelModifierInfo tryGetClipboard(){
            return clipboard;
        }
        
        public virtual CondSelActionsEnabled getActionsEnabled(){
            return actionsEnabled;
        }
        
         
        /// <summary>
        /// Copies clipboard and actionsEnabled unchanged into the new instance. The new instance
        /// starts with hash 0 and computes its own hash when first asked.
        /// </summary>
        public virtual CondSelComp setList(
            CondSelList  list
        ){
           SchemaException.ensure(list != null);
           return new CondSelComp(
                   list,
                   clipboard,
                   actionsEnabled
               );
           
        }
        
         
        /// <summary>
        /// Accepts null to clear the clipboard, so no check is made here.
        /// </summary>
        public virtual CondSelComp setClipboard(
            genrap.reportschema.CondSelModifierInfo clipboardOrNull
        ){
            return new CondSelComp(
                list,
                clipboardOrNull,
                actionsEnabled
                );
        }
                
        
        public virtual CondSelComp setActionsEnabled(
            CondSelActionsEnabled  actionsEnabled
        ){
            SchemaException.ensure(actionsEnabled != null);
            
            return new CondSelComp(
                list,
                clipboard,
                actionsEnabled
                );
        }
        
         
        public override bool Equals(object obj) {
            return (obj is CondSelComp) && eq((CondSelComp)obj);
        }
    
        
        /// <summary>
        /// Returns true at once for the same reference. Otherwise all three parts must match, and
        /// the comparison stops at the first part that differs.
        /// </summary>
        public virtual bool eq(CondSelComp obj) {
            if (obj == null) {
                return false;
            } else if (this==obj) {
                return true; 
            } else {
                return
                        eqList(this, obj)
                     && eqClipboard(this, obj)
                     && eqActionsEnabled(this, obj)
                ;
            }
        }
        
        
        private static bool eqList(CondSelComp o1, CondSelComp o2) {
            CondSelList a = o1.getList();
            CondSelList b = o2.getList();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.eq(b);    
            }
        }
        
        
        /// <summary>
        /// Two null clipboards count as equal, but a null clipboard against a non-null one does
        /// not.
        /// </summary>
        private static bool eqClipboard(CondSelComp o1, CondSelComp o2) {
            CondSelModifierInfo a = o1.tryGetClipboard();
            CondSelModifierInfo b = o2.tryGetClipboard();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.eq(b);    
            }
        }
        
        
        private static bool eqActionsEnabled(CondSelComp o1, CondSelComp o2) {
            CondSelActionsEnabled a = o1.getActionsEnabled();
            CondSelActionsEnabled b = o2.getActionsEnabled();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.eq(b);
            }
        }
        
        
        public override String ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("list=");
            sb.Append(getList());
            sb.Append(", ");
            sb.Append("clipboard=");
            // The cast to object lets the ?? operator print the text null when no clipboard is
            // held.
            sb.Append((object)tryGetClipboard() ?? "null");
            sb.Append(", ");
            sb.Append("actionsEnabled=");
            sb.Append(getActionsEnabled());
            sb.Append("}");
            return sb.ToString();
        }
       
        /// <summary>
        /// XORs each part's hash, offset by its own constant, into TYPE_HASH. An absent clipboard
        /// contributes its offset alone. If the result comes out 0, TYPE_HASH is stored instead, so
        /// later calls see a computed value and do not recompute.
        /// </summary>
        public override int GetHashCode() {
            if (hash==0) {
                int h=TYPE_HASH;
                h ^= list.GetHashCode() + -605876754;
                h ^= (clipboard!=null?clipboard.GetHashCode() + -836677050:-836677050);
                h ^= actionsEnabled.GetHashCode() + 1254632660;
                hash = (h!=0?h:TYPE_HASH);
            }
            return hash;
        }       
        
        /// <summary>
        /// The copy comes from object.MemberwiseClone. It shares the same list, clipboard and
        /// actionsEnabled references and carries over the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        }

}
