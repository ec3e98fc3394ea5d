/*
 * An immutable value pairing a text string with a data-format string. create and both setters
 * reject null before building a fresh object, so on those paths neither field is ever null.
 * Equality compares both strings by content. The hash is computed on first request and kept in the
 * hash field.
 */
namespace genrap.convertschema {
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConvertPar : ImmObject {
        /// <summary>
        /// Seeds the hash, and is also the fallback when the mixed result is 0, so a cached hash is
        /// never 0.
        /// </summary>
        const int /* final field */ TYPE_HASH = -258263538;
        /// <summary>
        /// 0 means the hash has not been computed yet. GetHashCode fills it in, and it is the only
        /// field that changes after construction.
        /// </summary>
        int hash;
        readonly string /* final field */ text;
        readonly string /* final field */ dataFormat;
        
        private ConvertPar(string text, string dataFormat) {
            this.hash = 0;
            this.text = text;
            this.dataFormat = dataFormat;
        }
        
        public static ConvertPar create(string text, string dataFormat) {
            SchemaException.ensure(text != null);
            SchemaException.ensure(dataFormat != null);
            return new ConvertPar(text, dataFormat);
        }
        
        public virtual string getText() {
            return text;
        }
        
        public virtual string getDataFormat() {
            return dataFormat;
        }
        
        public virtual ConvertPar setText(string text) {
            SchemaException.ensure(text != null);
            return new ConvertPar(text, this.dataFormat);
        }
        
        public virtual ConvertPar setDataFormat(string dataFormat) {
            SchemaException.ensure(dataFormat != null);
            return new ConvertPar(this.text, dataFormat);
        }
        
        public override bool Equals(object obj) {
            return obj is ConvertPar && this.eq((ConvertPar)obj);
        }
        
        /// <summary>
        /// Reference identity short-circuits before the two field comparisons. A null argument
        /// gives false rather than throwing.
        /// </summary>
        public virtual bool eq(ConvertPar obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return ConvertPar.eqText(this, obj) && ConvertPar.eqDataFormat(this, obj);
        }
        
        /// <summary>
        /// Two nulls count as equal and null against non-null as unequal, though create and setText
        /// never let a null text in.
        /// </summary>
        static bool eqText(ConvertPar o1, ConvertPar o2) {
            string thisEnv = o1.getText();
            string p = o2.getText();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && com.ms.vjsharp.lang.StringImpl.equals(thisEnv, p);
            }
        }
        
        static bool eqDataFormat(ConvertPar o1, ConvertPar o2) {
            string thisEnv = o1.getDataFormat();
            string p = o2.getDataFormat();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && com.ms.vjsharp.lang.StringImpl.equals(thisEnv, p);
            }
        }
        
        public override string ToString() {
            StringBuffer @out = new StringBuffer();
            @out.append("{");
            @out.append("text=");
            @out.append(this.getText());
            @out.append(", ");
            @out.append("dataFormat=");
            @out.append(this.getDataFormat());
            @out.append("}");
            return @out.ToString();
        }
        
        /// <summary>
        /// Each field's string hash is offset by its own constant before it is XOR-ed into
        /// TYPE_HASH, so text and format values swapped between the fields generally hash
        /// differently. If the result is exactly 0, TYPE_HASH is cached instead, which keeps 0 free
        /// as the not-yet-computed marker.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int res = genrap.convertschema.ConvertPar.TYPE_HASH;
                res ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
                res ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.dataFormat) + -1194259055;
                this.hash = res != 0 ? res : genrap.convertschema.ConvertPar.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
