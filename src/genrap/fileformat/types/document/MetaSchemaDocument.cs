/*
 * Exposes one static Schema, built from typeof(MetaSchemaDocument) when the class is initialised.
 * No instance is needed to reach it.
 */
namespace genrap.fileformat.types.document {
    
    
    /// <summary>
    /// Holds the Schema describing this document's types. It has no instance state.
    /// </summary>
    public class MetaSchemaDocument {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaDocument));

        public MetaSchemaDocument() {
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The clone result is dropped, and the shallow copy from base.MemberwiseClone is
            // returned instead.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
