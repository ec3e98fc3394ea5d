/*
 * Pairs a non-null string key with a non-null Image as an immutable value, and Icons files each
 * Icon under that key. Setters return new instances. Equality compares the key as a string and the
 * image through Image.eq. The hash mixes both fields and is cached after its first computation.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Icon : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2273433;
        /// <summary>
        /// Zero until GetHashCode first runs; the constructor resets it for every new copy.
        /// </summary>
        private int hash;
        private readonly string iconKey;
        private readonly Image image;
        /// <summary>
        /// Private, so every instance comes from create or a setter, each of which checks its
        /// argument for null first.
        /// </summary>
        private Icon(string iconKey,Image image){
            this.hash = 0;
            this.iconKey = iconKey;
            this.image = image;
        }
        /// <summary>
        /// Both the key and the image must be non-null; an empty key string is accepted.
        /// </summary>
        public static Icon create(string iconKey,Image image){
            schema.runtime.err.SchemaException.ensure(!(iconKey == (string)null));
            schema.runtime.err.SchemaException.ensure(!(image == (Image)null));
            return new Icon(iconKey, image);
        }
        public virtual string getIconKey(){
            return iconKey;
        }
        public virtual Image getImage(){
            return image;
        }
        /// <summary>
        /// Changing the key yields a new Icon; an Icons set holding the old one keeps it under the
        /// old key.
        /// </summary>
        public virtual Icon setIconKey(string iconKey){
            schema.runtime.err.SchemaException.ensure(!(iconKey == (string)null));
            return new Icon(iconKey, image);
        }
        /// <summary>
        /// The key is carried over unchanged, so the new Icon still files under the same key in an
        /// Icons set.
        /// </summary>
        public virtual Icon setImage(Image image){
            schema.runtime.err.SchemaException.ensure(!(image == (Image)null));
            return new Icon(iconKey, image);
        }
        public override bool Equals(Object obj){
            return (obj is Icon) && eq((Icon)obj);
        }
        /// <summary>
        /// Identical references match at once. Otherwise both the key and the image must match.
        /// </summary>
        public virtual bool eq(Icon obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqIconKey(this, obj) && eqImage(this, obj);
        }
        private static bool eqIconKey(Icon o1,Icon o2){
            {string v1 = o1.getIconKey();
            string v2 = o2.getIconKey();
            // string.Equals is ordinal and case-sensitive, so icons keyed "Save" and "save" are
            // different.
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
            }
        }
        private static bool eqImage(Icon o1,Icon o2){
            {Image v1 = o1.getImage();
            Image v2 = o2.getImage();
            // Both images are non-null by construction, so this comes down to Image.eq.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            }
        }
        public override string ToString(){
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("iconKey=");
            // The key is appended as raw text with no quoting, giving output such as
            // "{iconKey=save, image=...}".
            sb.Append(this.getIconKey());
            sb.Append(", ");
            sb.Append("image=");
            sb.Append((System.Object)(this.getImage()));
            sb.Append("}");
            return (sb.ToString());
        }
        /// <summary>
        /// Zero means not yet computed, so a zero result is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                int hashCode = TYPE_HASH;
                // Each field's hash gets its own fixed offset before the XOR, so the key and the
                // image do not feed in the same way.
                hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.iconKey) + unchecked((int)(-764916778));
                hashCode ^= this.image.GetHashCode() + unchecked((int)(-1604979189));
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            // Returns a shallow copy that shares the key string, the image and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
