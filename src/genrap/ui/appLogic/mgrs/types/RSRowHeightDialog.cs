/*
 * Immutable pair of a StringInput height and an automatic flag. create and setHeight check through
 * SchemaException.ensure that height is non-null. Each setter builds a new instance that copies
 * the other field rather than changing this one. Equality compares the height with StringInput.eq
 * and the flag by value, and the hash is computed on first use and cached in the only non-readonly
 * field.
 */
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
    
namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSRowHeightDialog : ImmObject
    {
        
        private const int TYPE_HASH = -156001336;
        /// <summary>
        /// The value 0 marks the hash as not yet computed.
        /// </summary>
        private int hash = 0;
        
        private readonly genrap.ui.appLogic.dialog.types.StringInput height;
        
        private readonly bool automatic;
        
        private RSRowHeightDialog(genrap.ui.appLogic.dialog.types.StringInput height, bool automatic)
        {
            this.height = height;
            this.automatic = automatic;
        }
        
        public static RSRowHeightDialog create(genrap.ui.appLogic.dialog.types.StringInput height, bool automatic)
        {
            SchemaException.ensure((height != null));
            SchemaException.ensure(true);
            return new RSRowHeightDialog(height, automatic);
        }
        
        public virtual genrap.ui.appLogic.dialog.types.StringInput getHeight()
        {
            return height;
        }
        
        public virtual bool getAutomatic()
        {
            return automatic;
        }
        
        /// <summary>
        /// Returns a copy with the new height and the same flag, leaving this instance unchanged.
        /// </summary>
        public virtual RSRowHeightDialog setHeight(genrap.ui.appLogic.dialog.types.StringInput height)
        {
            SchemaException.ensure((height != null));
            return new RSRowHeightDialog(height, automatic);
        }
        
        /// <summary>
        /// Returns a copy with the new flag and the same height.
        /// </summary>
        public virtual RSRowHeightDialog setAutomatic(bool automatic)
        {
            SchemaException.ensure(true);
            return new RSRowHeightDialog(height, automatic);
        }
        
        public override bool Equals(System.Object obj)
        {
            if ((!(obj is genrap.ui.appLogic.mgrs.types.RSRowHeightDialog) || !eq(((genrap.ui.appLogic.mgrs.types.RSRowHeightDialog)obj))))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true before any field is
        /// compared; otherwise both the height and the flag must match.
        /// </summary>
        public virtual bool eq(RSRowHeightDialog obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if (!eqHeight(this, obj) || !eqAutomatic(this, obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Two null heights count as equal and a null against a non-null as different; otherwise
        /// StringInput.eq decides.
        /// </summary>
        private static bool eqHeight(RSRowHeightDialog o1, RSRowHeightDialog o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getHeight();
            genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getHeight();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else if (((v2 == null) || (!v1.eq(v2))))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqAutomatic(RSRowHeightDialog o1, RSRowHeightDialog o2)
        {
            bool v1 = o1.getAutomatic();
            bool v2 = o2.getAutomatic();
            if ((v1 != v2))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Output has the form {height=&lt;height text&gt;, automatic=&lt;flag&gt;}, using the
        /// height's own string form.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("height=");
            buf.append(getHeight());
            buf.append(", ");
            buf.append("automatic=");
            buf.append(getAutomatic());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH, XORs in the height hash plus a fixed offset, then one of two flag
        /// constants. These constants are bitwise complements, since ~1857575204 is -1857575205, so
        /// toggling automatic flips every bit of that term. The height is dereferenced without a
        /// null test, which relies on create and setHeight having checked it. A zero total becomes
        /// TYPE_HASH so the cache marker 0 is never stored.
        /// </summary>
        public override int GetHashCode()
        {
            if ((hash == 0))
            {
                int code = TYPE_HASH;
                code = (code ^ (height.GetHashCode() + 1749473911));
                code = (code ^ (!automatic ? 1857575204 : -1857575205));
                hash = ((code != 0) ? code : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone is called before the shallow copy, and the copy carries the cached
            // hash along.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
}
