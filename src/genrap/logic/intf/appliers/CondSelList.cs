/*
 * Represents the state of a condition selection list: the CondSelItems offered, the selected
 * index, whether conditions are shown, and a ContentModifierDataArrays of selections. The list is
 * immutable: create checks the inputs, and each set method returns a new list with one field
 * replaced and the others copied. CondSelComp holds one of these as its list, and its equality and
 * hash build on the eq and GetHashCode defined here.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
using genrap.reportschema.document;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers {



    public class CondSelList : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 103074422;
    
        
        /// <summary>
        /// Cached hash; a value of 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly CondSelItems items;
        /// <summary>
        /// Stored as given. No check ties it to the range 0 to items.size() - 1.
        /// </summary>
        private readonly int selected;
        private readonly bool showCondition;
        private readonly ContentModifierDataArrays selections;
        
        
        private CondSelList(
            CondSelItems items,
            int selected,
            bool showCondition,
            ContentModifierDataArrays selections
            ){
            this.hash=0;
            this.items = items;
            this.selected = selected;
            this.showCondition = showCondition;
            this.selections = selections;
        }
        
        
        
        /// <summary>
        /// items and selections must be non-null. The ensure calls for selected and showCondition
        /// hold for any value.
        /// </summary>
        public static CondSelList create(
                CondSelItems items,
                int selected,
                bool showCondition,
                ContentModifierDataArrays selections
                ){
        
            SchemaException.ensure(items!=null);
            SchemaException.ensure(true);
            SchemaException.ensure(showCondition==true || showCondition==false);
            SchemaException.ensure(selections!=null);
            
            return new CondSelList(
                    items,
                    selected,
                    showCondition,
                    selections
                    );
        }
        
        
        
        


        public virtual CondSelItems getItems(){
            return items;
        }
        public virtual int getSelected(){
            return selected;
        }
        public virtual bool getShowCondition(){
            return showCondition;
        }
        public virtual ContentModifierDataArrays getSelections(){
            return selections;
        }
        
        
        
        /// <summary>
        /// Only the replaced field is checked; the copied fields already passed create.
        /// </summary>
        public virtual CondSelList setItems(CondSelItems items){
            
            SchemaException.ensure(items!=null);
            
            return new CondSelList(
                    items,
                    selected,
                    showCondition,
                    selections
                    );
            
        }
        
        public virtual CondSelList setSelected(int selected){
            
            SchemaException.ensure(true);
            
            return new CondSelList(
                    items,
                    selected,
                    showCondition,
                    selections
                    );
        }
        
        public virtual CondSelList setShowCondition(bool showCondition){
            
            SchemaException.ensure(showCondition==true || showCondition==false);
            
            return new CondSelList(
                    items,
                    selected,
                    showCondition,
                    selections
                    );
        }
        
        public virtual CondSelList setSelections(ContentModifierDataArrays selections){
            
            SchemaException.ensure(selections!=null);
           
            return new CondSelList(
                    items,
                    selected,
                    showCondition,
                    selections
                    );
        }
        
         
        public override bool Equals(object obj) {
            return (obj is CondSelList) && eq((CondSelList)obj);
        }
    
        
        /// <summary>
        /// Returns true at once for the same reference. Otherwise it compares items, selected,
        /// showCondition and selections in that order and stops at the first difference.
        /// </summary>
        public virtual bool eq(CondSelList obj) {
            if (obj == null) {
                return false;
            } else if (this==obj) {
                return true; 
            } else {
                return
                        eqItems(this, obj)
                     && eqSelected(this, obj)
                     && eqShowCondition(this, obj)
                     && eqSelections(this, obj);
            }
        }
        

        /// <summary>
        /// Delegates to CondSelItems.eq, which compares the underlying arrays.
        /// </summary>
        private static bool eqItems(CondSelList o1, CondSelList o2) {
            CondSelItems a = o1.getItems();
            CondSelItems b = o2.getItems();
            if (a==null) {
                return (b==null);
            } else if (b==null) {
                return false;
            } else {
                return a.eq(b);    
            }
        }
        
        
        
        private static bool eqSelected(CondSelList o1, CondSelList o2) {
            int a = o1.getSelected();
            int b = o2.getSelected();
            return a==b;
        }
        
        
        private static bool eqShowCondition(CondSelList o1, CondSelList o2) {
            bool a = o1.getShowCondition();
            bool b = o2.getShowCondition();
            return a==b;
        }
        
        
        private static bool eqSelections(CondSelList o1, CondSelList o2) {
            ContentModifierDataArrays a = o1.getSelections();
            ContentModifierDataArrays b = o2.getSelections();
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
            
            sb.Append("items=");
            sb.Append(getItems());
            sb.Append(", ");
            
            sb.Append("selected=");
            sb.Append(getSelected());
            sb.Append(", ");
            
            sb.Append("showCondition=");
            // Writes lower-case true or false, instead of the True and False that bool.ToString
            // would give.
            sb.Append(getShowCondition() ? "true" : "false");
            sb.Append(", ");

            sb.Append("selections=");
            sb.Append(getSelections());
            
            sb.Append("}");
            return sb.ToString();
        }
       
        /// <summary>
        /// XORs each part into TYPE_HASH: the items and selections hashes plus fixed offsets,
        /// selected plus its offset, and one of two constants depending on showCondition. A result
        /// of 0 is replaced by TYPE_HASH, so later calls see a computed value.
        /// </summary>
        public override int GetHashCode() {
            if (hash==0) {
                int h=TYPE_HASH;
                h ^= items.GetHashCode() + -1604766608;
                h ^= selected + -307812373;
                h ^= (!showCondition?171222193:-171222194);
                h ^= selections.GetHashCode() + 545186231;
                hash = (h!=0?h:TYPE_HASH);
            }
            return hash;
        }
        
        
    
        
        /// <summary>
        /// Shallow copy through object.MemberwiseClone. items and selections are shared, and the
        /// cached hash comes along.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        
        
    
    
    }
    
    

}
