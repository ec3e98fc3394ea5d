using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.util;
using java.lang;
using schema.runtime.@internal.datatypes;
namespace genrap.reportschema.document
{
    #pragma warning disable 108
    
    /// <summary>
    /// <para>
    /// ParameterPrompts<br/>
    /// Implements the ParameterPrompts schema type.
    /// <br/>
    /// This type contains 1 instance variant.
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// </para>
    /// </summary>
    public class ParameterPrompts : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The empty instance of ParameterPrompts.
        /// </summary>
        public static readonly ParameterPrompts EMPTY = new ParameterPrompts();

        /// <summary>
        /// The type hash constant.
        /// </summary>
        private static readonly int TYPE_HASH = + 1180122054;
        /// <summary>
        /// This maps each prompt's name to the prompt itself. The key is always derived from the
        /// element, so a name appears at most once.
        /// </summary>
        private readonly ObjectRecord map;
        private int hash;
        private ParameterPrompts(ObjectRecord map) {
            this.map = map;
        }
        /// <summary>
        /// This constructor is private, so every empty container is built as EMPTY, and create()
        /// returns that shared instance.
        /// </summary>
        private ParameterPrompts() : this(ObjectRecord.ZERO) {
        }
        
        /// <summary>
        /// Creates an instance of ParameterPrompts.
        /// </summary>
        [JavaFlags(25)] 
        public static ParameterPrompts create(){
            return ParameterPrompts.EMPTY;
        }
        
        /// <summary>
        /// Implements partial equivalence relation on ParameterPrompts objects. It holds that
        /// <code>x.equals(y)</code> iff <code>x.eq(y)</code>.
        /// @param obj A ParameterPrompts object to compare to.
        /// @return Whether this and argument match.
        /// </summary>
        public virtual bool eq(ParameterPrompts obj) {
            ParameterPrompts f = this;
            if(obj == null){
                return false;
            }
            if(this == obj){
                return true;
            }
            // Matching sizes plus every key of this resolving to an equal prompt in obj means both
            // maps hold the same set of keys.
            if(this.map.size() != obj.map.size()){
                return false;
            }
            Iterator enumif = this.map.iterator();
            
            while(enumif.hasNext()){
                object obj1 = ((ObjectRecord.Entry)(enumif.next())).value;
                ParamPrompt elem1 = ParameterPrompts.castElem(obj1);
                // The lookup goes by key, not by position, so the iteration order of the two maps
                // does not affect the result.
                ParamPrompt elem2 = obj.tryGet(f.getKey(elem1));
                if(elem2 == null){
                    return false;
                }
                if(!ParameterPrompts.eqElem(elem1, elem2)){
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(ParamPrompt o1, ParamPrompt o2) {
            return (o1 == null ? o2 == null : o2 != null && o1.eq((ParamPrompt)o2) ? true : false);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ParameterPrompts && eq((ParameterPrompts)obj) ? true : false);
        }
        
        /// <summary>
        /// Tests whether a mapping from key to value exists.
        /// </summary>
        public virtual bool hasKey(string key){
            return this.map.hasField(key);
        }
        private static ParamPrompt castElem(object obj) {
            return (ParamPrompt)obj;
        }
        
        /// <summary>
        /// Tries to retrieve an element. If there is no element in this
        /// container with the given key, null is returned.
        /// </summary>
        public virtual ParamPrompt tryGet(string key){
            return (ParamPrompt)this.map.@get(key);
        }
        
        /// <summary>
        /// Selector method for all elements of the map.
        /// </summary>
        public virtual ParamPrompt[] getAll(){
            // The array is sized before iterating, so its length equals the number of mappings.
            // The order follows the map's iterator.
            ParamPrompt[] arr = new ParamPrompt[this.map.size()];
            int i = 0;
            Iterator enumif = this.map.iterator();
            
            while(enumif.hasNext()){
                object obj1 = ((ObjectRecord.Entry)(enumif.next())).value;
                arr[i++] = ParameterPrompts.castElem(obj1);
            }
            return arr;
        }
        
        /// <summary>
        /// Returns the size of this container. This is the number of mappings from key to
        /// value that exists.
        /// </summary>
        public virtual int size(){
            return this.map.size();
        }
        
        /// <summary>
        /// Adds a new mapping from the element's name to 'elem'. Returns an updated copy
        /// of this container.
        /// </summary>
        public virtual ParameterPrompts put(ParamPrompt elem){
            ParameterPrompts f = this;
            // The key comes from the prompt's name. A prompt whose name matches an existing one
            // replaces that entry instead of adding a second one.
            SchemaException.ensure(elem != null && f.getKey(elem) != null);
            return new ParameterPrompts(this.map.put(f.getKey(elem), (object)elem));
        }
        private string getKey(ParamPrompt elem) {
            return elem.getName();
        }
        
        /// <summary>
        /// Removes a mapping from this container. Returns an updated copy of this container.
        /// </summary>
        public virtual ParameterPrompts remove(string key){
            SchemaException.ensure(key != null);
            return new ParameterPrompts(this.map.removeKey(key));
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            ParamPrompt[] all = this.getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            
            for(int i = 0; i < all.Length; i++){
                sb.append((object)all[i]);
                // The comparison is against size() - 1, which equals all.Length - 1 because the
                // array is sized from the map.
                if(i < this.size() - 1){
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0){
                // The XOR starts at 0, because this.hash is 0 inside this branch. XOR of the
                // values does not depend on order, so equal maps hash the same whatever their
                // iteration order.
                int h = this.hash;
                Iterator enumif = this.map.iterator();
                
                while(enumif.hasNext()){
                    object obj1 = ((ObjectRecord.Entry)(enumif.next())).value;
                    h ^= (obj1 is string ? StringImpl.hashCode((string)obj1) : ObjectImpl.hashCode(obj1));
                }
                // A zero mix, which is what the empty map gives, is stored as TYPE_HASH so that
                // the cached value is never zero.
                this.hash = h != 0 ? h : ParameterPrompts.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [JavaFlags(4227077)] 
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        public virtual new object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
