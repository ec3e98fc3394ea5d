/*
 * Holds a schema descriptor built from this type in a static field, set when the class is
 * initialized. Instances carry no state, and their string form and cloning come from the
 * ObjectImpl runtime helpers.
 */
namespace genrap.fileformatold {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    public class MetaSchemaFileFormatOld {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaFileFormatOld));
        
        public MetaSchemaFileFormatOld() {
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
