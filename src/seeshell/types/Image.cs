/*
 * Immutable record of three integers (heigth, width, data) with structural equality and a lazily
 * cached hash. The constructor is private, so instances come only from create or from the setters,
 * and each setter builds a fresh instance whose cached hash starts at zero. Equals defers to eq,
 * which compares the fields one by one, and GetHashCode mixes those same three fields, so equal
 * images always hash alike.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Image : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int)(70760763));
        /// <summary>
        /// Not readonly because GetHashCode fills it on first use. If two threads race on the first
        /// call, both compute and store the same value.
        /// </summary>
        private int hash;
        private readonly int heigth;
        private readonly int width;
        private readonly int data;
        private Image(int heigth,int width,int data){
            this.hash = 0;
            this.heigth = heigth;
            this.width = width;
            this.data = data;
        }
        /// <summary>
        /// Any integers are accepted, including zero or negative sizes.
        /// </summary>
        public static Image create(int heigth,int width,int data){
            // One ensure(true) per argument. Each always passes, so no argument is ever rejected.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Image(heigth, width, data);
        }
        public virtual int getHeigth(){
            return heigth;
        }
        public virtual int getWidth(){
            return width;
        }
        public virtual int getData(){
            return data;
        }
        /// <summary>
        /// Each setter returns a new instance; the receiver is unchanged.
        /// </summary>
        public virtual Image setHeigth(int heigth){
            schema.runtime.err.SchemaException.ensure(true);
            return new Image(heigth, width, data);
        }
        public virtual Image setWidth(int width){
            schema.runtime.err.SchemaException.ensure(true);
            return new Image(heigth, width, data);
        }
        public virtual Image setData(int data){
            schema.runtime.err.SchemaException.ensure(true);
            return new Image(heigth, width, data);
        }
        /// <summary>
        /// The is test fails for null and for any other type, so both give false without reaching
        /// eq.
        /// </summary>
        public override bool Equals(Object obj){
            return (obj is Image) && eq((Image)obj);
        }
        /// <summary>
        /// Equal only when all three integers match.
        /// </summary>
        public virtual bool eq(Image obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Short-circuit evaluation checks heigth first and stops at the first field that
            // differs.
            return eqHeigth(this, obj) && eqWidth(this, obj) && eqData(this, obj);
        }
        private static bool eqHeigth(Image o1,Image o2){
            {int v1 = o1.getHeigth();
            int v2 = o2.getHeigth();
            return (v1 == v2);
            }
        }
        private static bool eqWidth(Image o1,Image o2){
            {int v1 = o1.getWidth();
            int v2 = o2.getWidth();
            return (v1 == v2);
            }
        }
        private static bool eqData(Image o1,Image o2){
            {int v1 = o1.getData();
            int v2 = o2.getData();
            return (v1 == v2);
            }
        }
        /// <summary>
        /// For heigth=2, width=3, data=0 this yields {heigth=2, width=3, data=0}.
        /// </summary>
        public override string ToString(){
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("heigth=");
            sb.Append(this.getHeigth());
            sb.Append(", ");
            sb.Append("width=");
            sb.Append(this.getWidth());
            sb.Append(", ");
            sb.Append("data=");
            sb.Append(this.getData());
            sb.Append("}");
            return (sb.ToString());
        }
        /// <summary>
        /// Each field has its own salt before the XOR so that equal values in different fields do
        /// not cancel, for example heigth=4 and width=4. A computed zero is stored as TYPE_HASH
        /// because zero marks an uncomputed hash.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                int hashCode = TYPE_HASH;
                // When a field is near int.MaxValue, adding its salt wraps around in the default
                // unchecked context instead of throwing.
                hashCode ^= this.heigth + unchecked((int)(1749474271));
                hashCode ^= this.width + unchecked((int)(-1592165770));
                hashCode ^= this.data + unchecked((int)(-606122758));
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
