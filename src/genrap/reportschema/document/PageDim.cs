using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.util;
using java.lang;
namespace genrap.reportschema.document
{
    #pragma warning disable 108
    
    /// <summary>
    /// <para>
    /// PageDim<br/>
    /// Implements the PageDim schema type.
    /// <br/>
    /// This type contains 1 instance variant.
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// </para>
    /// </summary>
    public class PageDim : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The type hash constant.
        /// </summary>
        private static readonly int TYPE_HASH = + 861078361;
        /// <summary>
        /// The hash is computed lazily and cached here. Zero means not yet computed, so GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.@base.Length width;
        private readonly genrap.reportschema.@base.Length height;
        private readonly RSPageOrient orient;
        private PageDim(genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height, RSPageOrient orient) {
            this.width = width;
            this.height = height;
            this.orient = orient;
        }
        
        /// <summary>
        /// Constructs an instance of the PageDim type.
        /// </summary>
        public static PageDim create(genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height, RSPageOrient orient){
            // All three parts are required. Only create and the set methods check for null; the
            // private constructor does not.
            SchemaException.ensure(width != null);
            SchemaException.ensure(height != null);
            SchemaException.ensure(orient != null);
            return new PageDim(width, height, orient);
        }
        
        /// <summary>
        /// Selector method for the 'width' component of the PageDim object.
        /// </summary>
        public virtual genrap.reportschema.@base.Length getWidth(){
            return this.width;
        }
        
        /// <summary>
        /// Selector method for the 'height' component of the PageDim object.
        /// </summary>
        public virtual genrap.reportschema.@base.Length getHeight(){
            return this.height;
        }
        
        /// <summary>
        /// Selector method for the 'orient' component of the PageDim object.
        /// </summary>
        public virtual RSPageOrient getOrient(){
            return this.orient;
        }
        
        /// <summary>
        /// Returns a new updated copy of this PageDim instance with given width.
        /// </summary>
        public virtual PageDim setWidth(genrap.reportschema.@base.Length width){
            SchemaException.ensure(width != null);
            return new PageDim(width, this.height, this.orient);
        }
        
        /// <summary>
        /// Returns a new updated copy of this PageDim instance with given height.
        /// </summary>
        public virtual PageDim setHeight(genrap.reportschema.@base.Length height){
            SchemaException.ensure(height != null);
            return new PageDim(this.width, height, this.orient);
        }
        
        /// <summary>
        /// Returns a new updated copy of this PageDim instance with given orient.
        /// </summary>
        public virtual PageDim setOrient(RSPageOrient orient){
            SchemaException.ensure(orient != null);
            return new PageDim(this.width, this.height, orient);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is PageDim && eq((PageDim)obj) ? true : false);
        }
        
        /// <summary>
        /// Implements partial equivalence relation on PageDim objects. It holds that
        /// <code>x.equals(y)</code> iff <code>x.eq(y)</code>.
        /// @param obj A PageDim object to compare to.
        /// @return Whether this and argument match.
        /// </summary>
        public virtual bool eq(PageDim obj) {
            if(obj == null){
                return false;
            }
            if(this == obj){
                return true;
            }
            // The comparison stops at the first part that differs. Each part is compared with its
            // own eq method, not with Equals.
            if(!eqWidth(this, obj) || !eqHeight(this, obj) || !eqOrient(this, obj)){
                return false;
            }
            return true;
        }
        private static bool eqWidth(PageDim o1, PageDim o2) {
            genrap.reportschema.@base.Length val1 = o1.getWidth();
            genrap.reportschema.@base.Length val2 = o2.getWidth();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((genrap.reportschema.@base.Length)val2) ? true : false);
        }
        private static bool eqHeight(PageDim o1, PageDim o2) {
            genrap.reportschema.@base.Length val1 = o1.getHeight();
            genrap.reportschema.@base.Length val2 = o2.getHeight();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((genrap.reportschema.@base.Length)val2) ? true : false);
        }
        private static bool eqOrient(PageDim o1, PageDim o2) {
            RSPageOrient val1 = o1.getOrient();
            RSPageOrient val2 = o2.getOrient();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((RSPageOrient)val2) ? true : false);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("width=");
            sb.append((object)this.getWidth());
            sb.append(", ");
            sb.append("height=");
            sb.append((object)this.getHeight());
            sb.append(", ");
            sb.append("orient=");
            sb.append((object)this.getOrient());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0){
                int h = TYPE_HASH;
                // Each part gets its own added offset before the XOR. This keeps equal width and
                // height values from cancelling each other out.
                h ^= width.GetHashCode() + -1592165770;
                h ^= height.GetHashCode() + 1749473911;
                h ^= orient.GetHashCode() + 1961882005;
                // When the mix comes out as exactly 0, TYPE_HASH is stored instead. Otherwise the
                // cache would look empty and the hash would be recomputed on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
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
