/*
 * Pairs an expression text with a GroupItemKind, and both are required to be non-null. create and
 * the two setters check their input through SchemaException.ensure and then build a new instance,
 * so an item never changes after construction apart from its cached hash. eq compares the text
 * ordinally and the kind through its own eq. GetHashCode caches a XOR mix of the two in hash.
 */
using System;
using System.Text;




    
namespace genrap.ui.appLogic.mgrs.types {
    // KONIEC IMPORTOW

    // DEKLARACJA KLASY
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByDialogItem : schema.runtime.datatypes.ImmObject {
        
        // BEGIN STATIC

        
        private const int TYPE_HASH = -603425743;

        // END STATIC

        // PROPERTIES

        
        private int hash = 0;
        
        /// <summary>
        /// Never null on any public path: create and setExprText both refuse null.
        /// </summary>
        private readonly string exprText;
        
        private readonly genrap.ui.appLogic.mgrs.types.GroupItemKind kind;
        
        // END PROPERTIES


        // CONSTRUCTORS

        private GroupByDialogItem(string exprText, genrap.ui.appLogic.mgrs.types.GroupItemKind kind) : base() {
            
            // Checks nothing itself. create, setExprText and setKind run their ensure calls before
            // reaching this.
            this.exprText = exprText;
            
            this.kind = kind;
        }
        
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public static genrap.ui.appLogic.mgrs.types.GroupByDialogItem create(string exprText, genrap.ui.appLogic.mgrs.types.GroupItemKind kind) {
            // Only null is refused. The text's content is not parsed or checked here.
            schema.runtime.err.SchemaException.ensure(exprText != ((object) null));
            schema.runtime.err.SchemaException.ensure(kind != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItem(exprText, kind);
        }
        // END CONSTRUCTORS


        // METHODS

        public virtual string getExprText() {
            return this.exprText;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.GroupItemKind getKind() {
            return this.kind;
        }
        
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItem setExprText(string exprText) {
            schema.runtime.err.SchemaException.ensure(exprText != ((object) null));
            // kind is carried over unchanged, and the new instance starts with an uncomputed hash.
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItem(exprText, this.kind);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GroupByDialogItem setKind(genrap.ui.appLogic.mgrs.types.GroupItemKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GroupByDialogItem(this.exprText, kind);
        }
        
        public override bool Equals(Object obj) { 
            return 
                obj is genrap.ui.appLogic.mgrs.types.GroupByDialogItem && 
                this.eq((genrap.ui.appLogic.mgrs.types.GroupByDialogItem) obj); 
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.GroupByDialogItem obj) {
            // A null argument gives false and the same reference gives true, so neither field
            // helper runs in those cases.
            if (obj == null)
                return false;
            if ((Object) this == (Object) obj)
                return true;
            // The text is compared before the kind, so a text mismatch skips the kind check.
            return 
                genrap.ui.appLogic.mgrs.types.GroupByDialogItem.eqExprText(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GroupByDialogItem.eqKind(this, obj);
        }
        
        private static bool eqExprText(genrap.ui.appLogic.mgrs.types.GroupByDialogItem o1, genrap.ui.appLogic.mgrs.types.GroupByDialogItem o2) { 
            string v1 = o1.getExprText();
            string v2 = o2.getExprText();
            // string.Equals(string) is ordinal and case-sensitive, so "a" and "A" count as
            // different texts.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2)); 
        }
        private static bool eqKind(genrap.ui.appLogic.mgrs.types.GroupByDialogItem o1, genrap.ui.appLogic.mgrs.types.GroupByDialogItem o2) { 
            genrap.ui.appLogic.mgrs.types.GroupItemKind v1 = o1.getKind();
            genrap.ui.appLogic.mgrs.types.GroupItemKind v2 = o2.getKind();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        
        public override String ToString() {
            // Example: text x with kind k gives {exprText=x, kind=k}, with k rendered by its own
            // ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("exprText=");
            sb.Append(this.getExprText());
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append(this.getKind());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // A stored 0 means not yet computed. A mix that lands on 0 is stored as TYPE_HASH
            // (-603425743), so the cache never holds 0 after the first call.
            if (0 == this.hash) {
                int hash = genrap.ui.appLogic.mgrs.types.GroupByDialogItem.TYPE_HASH;
                // Hashes exprText through StringImpl.hashCode rather than string.GetHashCode, and
                // the text is non-null here because both entry points refuse null.
                hash = hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.exprText) + 871409170);
                hash = hash ^ (this.kind.GetHashCode() + -605906716);
                this.hash = hash == 0 ? genrap.ui.appLogic.mgrs.types.GroupByDialogItem.TYPE_HASH : hash;
            }
            return this.hash;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Runs ObjectImpl.clone(this) without using its result, and returns what
            // base.MemberwiseClone gives back.
            return base.MemberwiseClone();
        }
        // END METHODS
    }
    
    

    // KONIEC KLASY

}
