/*
 * Carries only a static Schema built from its own type. Instances hold no state, and besides the
 * empty constructor the class offers just a member-wise clone and the runtime's default ToString.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.types;
using ocean.common;

namespace genrap.fileformatold.types.document
{
    /**
     * Schema-based java implementation.
     */

    public class MetaSchemaDocument
    {
        // ------- STATIC

        public static readonly Schema SCHEMA = new Schema(typeof(MetaSchemaDocument));

        public MetaSchemaDocument()
        {
        }


        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
