/*
 * Immutable value holding a file name and two flags, highResPic and wmf. create and setFileName
 * check through SchemaException.ensure that the name is non-null. Every setter returns a new
 * instance with one field replaced and the other two copied. Two values are equal when the names
 * match by StringImpl.equals and both flags match. The hash combines all three fields and is
 * cached after its first computation.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
    
namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFComplexOptions : ImmObject
    {
        
        private const int TYPE_HASH = -1223043278;
        /// <summary>
        /// A value of 0 means the hash is not computed yet.
        /// </summary>
        private int hash = 0;
        
        private readonly System.String fileName;
        
        private readonly bool highResPic;
        
        private readonly bool wmf;
        
        private RTFComplexOptions(System.String fileName, bool highResPic, bool wmf)
        {
            this.fileName = fileName;
            this.highResPic = highResPic;
            this.wmf = wmf;
        }
        
        /// <summary>
        /// Only fileName has a real precondition. The two ensure(true) calls check nothing for the
        /// flags.
        /// </summary>
        public static RTFComplexOptions create(System.String fileName, bool highResPic, bool wmf)
        {
            SchemaException.ensure((fileName != null));
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new RTFComplexOptions(fileName, highResPic, wmf);
        }
        
        public virtual System.String getFileName()
        {
            return fileName;
        }
        
        public virtual bool getHighResPic()
        {
            return highResPic;
        }
        
        public virtual bool getWmf()
        {
            return wmf;
        }
        
        /// <summary>
        /// Returns a copy with the new name and both flags kept; this instance is not modified.
        /// </summary>
        public virtual RTFComplexOptions setFileName(System.String fileName)
        {
            SchemaException.ensure((fileName != null));
            return new RTFComplexOptions(fileName, highResPic, wmf);
        }
        
        /// <summary>
        /// Returns a copy in which only highResPic differs.
        /// </summary>
        public virtual RTFComplexOptions setHighResPic(bool highResPic)
        {
            SchemaException.ensure(true);
            return new RTFComplexOptions(fileName, highResPic, wmf);
        }
        
        /// <summary>
        /// Returns a copy in which only wmf differs.
        /// </summary>
        public virtual RTFComplexOptions setWmf(bool wmf)
        {
            SchemaException.ensure(true);
            return new RTFComplexOptions(fileName, highResPic, wmf);
        }
        
        public override bool Equals(System.Object obj)
        {
            if ((!(obj is genrap.ui.appLogic.mgrs.types.RTFComplexOptions) || !eq(((genrap.ui.appLogic.mgrs.types.RTFComplexOptions)obj))))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// A null argument is never equal and the same reference always is. Otherwise the file
        /// name, highResPic and wmf are compared in that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RTFComplexOptions obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if (!eqFileName(this, obj) || !eqHighResPic(this, obj) || !eqWmf(this, obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Both names null counts as equal and one null as different; otherwise StringImpl.equals
        /// compares the text.
        /// </summary>
        private static bool eqFileName(RTFComplexOptions o1, RTFComplexOptions o2)
        {
            System.String v1 = o1.getFileName();
            System.String v2 = o2.getFileName();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else if (((v2 == null) || (!StringImpl.equals(v1, v2))))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqHighResPic(RTFComplexOptions o1, RTFComplexOptions o2)
        {
            bool v1 = o1.getHighResPic();
            bool v2 = o2.getHighResPic();
            if ((v1 != v2))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqWmf(RTFComplexOptions o1, RTFComplexOptions o2)
        {
            bool v1 = o1.getWmf();
            bool v2 = o2.getWmf();
            if ((v1 != v2))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Produces {fileName=&lt;name&gt;, highResPic=&lt;flag&gt;, wmf=&lt;flag&gt;} with the
        /// fields in declaration order.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("fileName=");
            buf.append(getFileName());
            buf.append(", ");
            buf.append("highResPic=");
            buf.append(getHighResPic());
            buf.append(", ");
            buf.append("wmf=");
            buf.append(getWmf());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in three terms: the file name's hash plus a fixed offset,
        /// then one constant per flag. The two constants for each flag are bitwise complements, for
        /// example ~(-1810097757) is 1810097756. Flipping either flag therefore inverts every bit
        /// of its term. A zero total is replaced by TYPE_HASH so the cache marker 0 is never
        /// stored.
        /// </summary>
        public override int GetHashCode()
        {
            if ((hash == 0))
            {
                int code = TYPE_HASH;
                // StringImpl.hashCode is given fileName directly, which relies on create and
                // setFileName having checked it non-null.
                code = (code ^ (StringImpl.hashCode(this.fileName) + 2059860855));
                code = (code ^ (!highResPic ? -1810097757 : 1810097756));
                code = (code ^ (!wmf ? -1227392257 : 1227392256));
                hash = ((code != 0) ? code : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone is called first, then a shallow copy of all fields, including the
            // cached hash, is returned.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
}
