/*
 * Declares MetaSchemaExpr, a class with a static readonly SCHEMA field and a public parameterless
 * constructor. Its ToString delegates to ObjectImpl.jloToString.
 */
#pragma warning disable 109 //disable 'new' hides warning.
#pragma warning disable 69 //disable 'event is never used' warning
#pragma warning disable 108 //disable hides warning
#pragma warning disable 162 //disable 'Unreachable code'
#pragma warning disable 429 //disable 'Unreachable code'
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.expr {
    public class MetaSchemaExpr {
    public static readonly global::schema.runtime.types.Schema SCHEMA;
        public MetaSchemaExpr() {
        }

            /// <summary>
            /// Hides object.MemberwiseClone: it calls ObjectImpl.clone, then returns a member-wise
            /// copy.
            /// </summary>
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)] 
        public virtual  object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
			[com.ms.vjsharp.cor.JavaFlags(4227073)] 
		public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
