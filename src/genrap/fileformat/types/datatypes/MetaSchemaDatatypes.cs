/*
 * Holds a static Schema built from this class's own type, and routes cloning and ToString through
 * ObjectImpl helpers.
 */
using schema.runtime.types;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.datatypes
{
    using com.ms.vjsharp.cor;
    public class MetaSchemaDatatypes
    {
        /// <summary>
        /// Schema handle for this datatype group.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaDatatypes));

        public MetaSchemaDatatypes()
        {
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs first and its result is discarded; the shallow copy from the
            // base class is what gets returned.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
