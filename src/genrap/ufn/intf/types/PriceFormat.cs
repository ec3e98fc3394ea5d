/*
 * Holds an immutable price format made of a currency string, a BaseNumberFormat and a CurrencyPos,
 * all three required. create and each setter check their argument for null and return a new
 * PriceFormat, the setters copying the two fields they do not replace. eq compares curency by
 * string value and delegates numer and currencyPos to those types' own eq, while GetHashCode mixes
 * the three fields into a value cached on first use.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PriceFormat : ImmObject{
        private const int TYPE_HASH = -1460903296;
    
        /// <summary>
        /// Hash cache; 0 marks it as not computed yet.
        /// </summary>
        private int hash;

        private readonly string curency;

        private readonly BaseNumberFormat numer;

        private readonly genrap.ufn.intf.types.CurrencyPos currencyPos;

        /// <summary>
        /// Takes its arguments unchecked; create and the setters are its only callers and they do
        /// the null checks.
        /// </summary>
        private PriceFormat(string curency, BaseNumberFormat numer, CurrencyPos currencyPos)
            : base(){
            this.hash = 0;
            this.curency = curency;
            this.numer = numer;
            this.currencyPos = currencyPos;
        }

        public static PriceFormat create(string curency, BaseNumberFormat numer, CurrencyPos currencyPos){
            schema.runtime.err.SchemaException.ensure((curency != null));
            schema.runtime.err.SchemaException.ensure((numer != null));
            schema.runtime.err.SchemaException.ensure((currencyPos != null));
            return new PriceFormat(curency, numer, currencyPos);
        }

        public virtual string getCurency(){
            return this.curency;
        }

        public virtual BaseNumberFormat getNumer(){
            return this.numer;
        }

        public virtual genrap.ufn.intf.types.CurrencyPos getCurrencyPos(){
            return this.currencyPos;
        }

        /// <summary>
        /// Replaces only curency; numer and currencyPos are carried over from this instance, which
        /// itself stays as it was.
        /// </summary>
        public virtual PriceFormat setCurency(string curency){
            schema.runtime.err.SchemaException.ensure((curency != null));
            return new PriceFormat(curency, this.numer, this.currencyPos);
        }

        public virtual PriceFormat setNumer(BaseNumberFormat numer){
            schema.runtime.err.SchemaException.ensure((numer != null));
            return new PriceFormat(this.curency, numer, this.currencyPos);
        }

        public virtual PriceFormat setCurrencyPos(CurrencyPos currencyPos){
            schema.runtime.err.SchemaException.ensure((currencyPos != null));
            return new PriceFormat(this.curency, this.numer, currencyPos);
        }

        public override bool Equals(Object obj){
            return (obj is PriceFormat) && eq((PriceFormat)obj);
        }

        public virtual bool eq(PriceFormat obj){
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Compares curency first, then numer, then currencyPos, stopping at the first
            // mismatch, so later comparisons run only when earlier fields match.
            return (genrap.ufn.intf.types.PriceFormat.eqCurency(this, obj) && (genrap.ufn.intf.types.PriceFormat.eqNumer(this, obj) && genrap.ufn.intf.types.PriceFormat.eqCurrencyPos(this, obj)));
        }

        private static bool eqCurency(PriceFormat o1, PriceFormat o2){
            string a = o1.getCurency();
            string b = o2.getCurency();
            // The null branches are a general pattern; with the create and setter checks in place
            // both sides are non-null and the string comparison decides.
            return (a == null)? ((b != null) ? false : true) : ((b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) ;
        }

        private static bool eqNumer(PriceFormat o1, PriceFormat o2){
            genrap.ufn.intf.types.BaseNumberFormat a = o1.getNumer();
            genrap.ufn.intf.types.BaseNumberFormat b = o2.getNumer();
            return (a == null)? ((b != null) ? false : true) : ((b != null) && a.eq(b)) ;
        }

        private static bool eqCurrencyPos(PriceFormat o1, PriceFormat o2){
            genrap.ufn.intf.types.CurrencyPos a = o1.getCurrencyPos();
            genrap.ufn.intf.types.CurrencyPos b = o2.getCurrencyPos();
            return (a == null)? ((b != null) ? false : true) : ((b != null) && a.eq(b)) ;
        }

        public override String ToString(){
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("{");
            s.append("curency=");
            s.append(getCurency());
            s.append(", ");
            s.append("numer=");
            // numer and currencyPos are written with their own string forms, giving {curency=...,
            // numer=..., currencyPos=...}.
            s.append((object)getNumer());
            s.append(", ");
            s.append("currencyPos=");
            s.append((object)getCurrencyPos());
            s.append("}");
            return s.ToString();
        }

        public override int GetHashCode(){
            int hash = this.hash;
            if ((0 == hash)) {
                hash = PriceFormat.TYPE_HASH;
                hash ^= (-1277110833 + com.ms.vjsharp.lang.StringImpl.hashCode(this.curency));
                // Each field adds its own constant before the XOR, so the three fields land
                // differently in the result; the field hashes are read without null checks,
                // relying on the non-null rule enforced at construction.
                hash ^= (-1600111773 + this.numer.GetHashCode());
                hash ^= (82971955 + this.currencyPos.GetHashCode());
                // A 0 result is replaced by TYPE_HASH so the cache never stores its own empty
                // marker.
                this.hash = ((hash != 0) ? hash : PriceFormat.TYPE_HASH);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
