/*
 * Holds an immutable price format made of a currency string, a base number format and a currency
 * position. create and each set* method reject null parts through SchemaException.ensure. Each
 * set* method returns a new instance with one part replaced, and the receiver keeps its old
 * values. Equality compares the three parts one by one, using string Equals for the currency and
 * each part's own eq for the others. The hash mixes the three parts with fixed offsets and caches
 * the result.
 */
using System;
using System.Text;

namespace genrap.reportschema.document
{
    public class PriceFormat : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1460903296;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly string curency;

        private readonly genrap.reportschema.document.BaseNumberFormat numer;

        private readonly genrap.reportschema.document.CurrencyPos currencyPos;

        /// <summary>
        /// Does no null checks itself; create and the set* methods make them before calling it,
        /// which GetHashCode relies on when it hashes every part.
        /// </summary>
        private PriceFormat(string curency, genrap.reportschema.document.BaseNumberFormat numer, genrap.reportschema.document.CurrencyPos currencyPos)
        {
            hash = 0;
            this.curency = curency;
            this.numer = numer;
            this.currencyPos = currencyPos;
        }

        public static genrap.reportschema.document.PriceFormat create(string curency, genrap.reportschema.document.BaseNumberFormat numer, genrap.reportschema.document.CurrencyPos currencyPos)
        {
            schema.runtime.err.SchemaException.ensure(curency != null);
            schema.runtime.err.SchemaException.ensure(numer != null);
            schema.runtime.err.SchemaException.ensure(currencyPos != null);
            return new PriceFormat(curency, numer, currencyPos);
        }

        public virtual string getCurency()
        {
            return curency;
        }

        public virtual genrap.reportschema.document.BaseNumberFormat getNumer()
        {
            return numer;
        }

        public virtual genrap.reportschema.document.CurrencyPos getCurrencyPos()
        {
            return currencyPos;
        }

        /// <summary>
        /// Returns a copy with the new currency; numer and currencyPos are carried over unchanged.
        /// </summary>
        public virtual genrap.reportschema.document.PriceFormat setCurency(string curency)
        {
            schema.runtime.err.SchemaException.ensure(curency != null);
            return new PriceFormat(curency, numer, currencyPos);
        }

        public virtual genrap.reportschema.document.PriceFormat setNumer(genrap.reportschema.document.BaseNumberFormat numer)
        {
            schema.runtime.err.SchemaException.ensure(numer != null);
            return new PriceFormat(curency, numer, currencyPos);
        }

        public virtual genrap.reportschema.document.PriceFormat setCurrencyPos(genrap.reportschema.document.CurrencyPos currencyPos)
        {
            schema.runtime.err.SchemaException.ensure(currencyPos != null);
            return new PriceFormat(curency, numer, currencyPos);
        }

        public override bool Equals(object obj)
        {
            return (obj is genrap.reportschema.document.PriceFormat && eq((genrap.reportschema.document.PriceFormat)obj));
        }

        public virtual bool eq(genrap.reportschema.document.PriceFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Stops at the first part that differs, checking in the order currency, number format,
            // position.
            return (eqCurency(this, obj) && eqNumer(this, obj) && eqCurrencyPos(this, obj));
        }

        private static bool eqCurency(genrap.reportschema.document.PriceFormat o1, genrap.reportschema.document.PriceFormat o2)
        {
            string f1 = o1.getCurency();
            string f2 = o2.getCurency();
            // Null-aware comparison: two nulls are equal, and one null is unequal to a non-null
            // value.
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.Equals(f2)));
        }

        private static bool eqNumer(genrap.reportschema.document.PriceFormat o1, genrap.reportschema.document.PriceFormat o2)
        {
            genrap.reportschema.document.BaseNumberFormat f1 = o1.getNumer();
            genrap.reportschema.document.BaseNumberFormat f2 = o2.getNumer();
            // Compares number formats with their own eq method, not with Equals.
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqCurrencyPos(genrap.reportschema.document.PriceFormat o1, genrap.reportschema.document.PriceFormat o2)
        {
            genrap.reportschema.document.CurrencyPos f1 = o1.getCurrencyPos();
            genrap.reportschema.document.CurrencyPos f2 = o2.getCurrencyPos();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        /// <summary>
        /// Produces text such as {curency=..., numer=..., currencyPos=...}, with the nested parts
        /// printed by their own ToString.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("curency=");
            buf.Append(getCurency());
            buf.Append(", ");
            buf.Append("numer=");
            buf.Append(getNumer());
            buf.Append(", ");
            buf.Append("currencyPos=");
            buf.Append(getCurrencyPos());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each part's hash gets its own constant added before the XOR. Two fields with
                // equal hashes therefore give different sums and do not cancel each other out.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(curency) + -1277110833);
                h ^= (numer.GetHashCode() + -1600111773);
                h ^= (currencyPos.GetHashCode() + 82971955);
                // A zero result is replaced by TYPE_HASH so that the cache check does not treat it
                // as missing.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
