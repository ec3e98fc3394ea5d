/*
 * Holds one set of stratification settings as a value object: an interval, a lower and an upper
 * range, and three flags. Instances come only from create, which rejects null references, and are
 * never modified after construction apart from the cached hash. Each setter returns a new instance
 * with one field replaced, so a caller must keep the returned object. Equality and hashing both
 * run over all six fields, with nested values compared through their own eq and GetHashCode.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StratificationInputs : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, also stored in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = 1967893347;

        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly dialog.types.DoubleInput interval;
        private readonly StratificationRange minValue;
        private readonly StratificationRange maxValue;
        private readonly bool fromMin;
        private readonly bool sum;
        private readonly bool count;

        /// <summary>
        /// Called only from create and the setters, each of which checks first, so interval,
        /// minValue and maxValue are never null here.
        /// </summary>
        private StratificationInputs(dialog.types.DoubleInput interval, StratificationRange minValue, StratificationRange maxValue, bool fromMin, bool sum, bool count)
        {
            this.hash = 0;
            this.interval = interval;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.fromMin = fromMin;
            this.sum = sum;
            this.count = count;
        }

        public static StratificationInputs create(dialog.types.DoubleInput interval, StratificationRange minValue, StratificationRange maxValue, bool fromMin, bool sum, bool count)
        {
            // A null interval or range fails here through SchemaException.ensure before any object
            // is built; the boolean flags cannot be null, so they need no real check.
            SchemaException.ensure(interval != null);
            SchemaException.ensure(minValue != null);
            SchemaException.ensure(maxValue != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual dialog.types.DoubleInput getInterval()
        {
            return interval;
        }

        public virtual StratificationRange getMinValue()
        {
            return minValue;
        }

        public virtual StratificationRange getMaxValue()
        {
            return maxValue;
        }

        public virtual bool getFromMin()
        {
            return fromMin;
        }

        public virtual bool getSum()
        {
            return sum;
        }

        public virtual bool getCount()
        {
            return count;
        }

        /// <summary>
        /// Copies every other field into a fresh instance; the receiver is left unchanged, so
        /// calling x.setInterval(v) without using the result has no effect.
        /// </summary>
        public virtual StratificationInputs setInterval(dialog.types.DoubleInput interval)
        {
            SchemaException.ensure(interval != null);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual StratificationInputs setMinValue(StratificationRange minValue)
        {
            SchemaException.ensure(minValue != null);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual StratificationInputs setMaxValue(StratificationRange maxValue)
        {
            SchemaException.ensure(maxValue != null);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual StratificationInputs setFromMin(bool fromMin)
        {
            SchemaException.ensure(true);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual StratificationInputs setSum(bool sum)
        {
            SchemaException.ensure(true);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        public virtual StratificationInputs setCount(bool count)
        {
            SchemaException.ensure(true);
            return new StratificationInputs(interval, minValue, maxValue, fromMin, sum, count);
        }

        /// <summary>
        /// Null or any other type yields false through the type test before eq runs.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return obj is StratificationInputs && this.eq((StratificationInputs)obj);
        }

        /// <summary>
        /// Reference identity returns true at once; otherwise fields are compared in declaration
        /// order, and the chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(StratificationInputs obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqInterval(this, obj)&&
                eqMinValue(this, obj)&&
                eqMaxValue(this, obj)&&
                eqFromMin(this, obj)&&
                eqSum(this, obj)&&
                eqCount(this, obj);
        }

        /// <summary>
        /// The null branch matches two nulls, but since create forbids null intervals, the
        /// comparison normally goes through DoubleInput.eq.
        /// </summary>
        private static bool eqInterval(StratificationInputs o1, StratificationInputs o2)
        {
            dialog.types.DoubleInput f1 = o1.getInterval();
            dialog.types.DoubleInput f2 = o2.getInterval();
            return f1 == null ? f2 == null : f1.eq(f2);
        }

        private static bool eqMinValue(StratificationInputs o1, StratificationInputs o2)
        {
            StratificationRange f1 = o1.getMinValue();
            StratificationRange f2 = o2.getMinValue();
            return f1 == null ? f2 == null : f1.eq(f2);
        }

        private static bool eqMaxValue(StratificationInputs o1, StratificationInputs o2)
        {
            StratificationRange f1 = o1.getMaxValue();
            StratificationRange f2 = o2.getMaxValue();
            return f1 == null ? f2 == null : f1.eq(f2);
        }

        /// <summary>
        /// The flags compare by value, so two separately built instances with the same settings are
        /// equal.
        /// </summary>
        private static bool eqFromMin(StratificationInputs o1, StratificationInputs o2)
        {
            bool f1 = o1.getFromMin();
            bool f2 = o2.getFromMin();
            return f1 == f2;
        }

        private static bool eqSum(StratificationInputs o1, StratificationInputs o2)
        {
            bool f1 = o1.getSum();
            bool f2 = o2.getSum();
            return f1 == f2;
        }

        private static bool eqCount(StratificationInputs o1, StratificationInputs o2)
        {
            bool f1 = o1.getCount();
            bool f2 = o2.getCount();
            return f1 == f2;
        }

        /// <summary>
        /// Produces a brace-wrapped list such as "{interval=..., minValue={value=..., kind=auto},
        /// ...}", with nested values rendered by their own ToString.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("interval=");
            buf.append(getInterval());
            buf.append(", ");
            buf.append("minValue=");
            buf.append(getMinValue());
            buf.append(", ");
            buf.append("maxValue=");
            buf.append(getMaxValue());
            buf.append(", ");
            buf.append("fromMin=");
            buf.append(getFromMin());
            buf.append(", ");
            buf.append("sum=");
            buf.append(getSum());
            buf.append(", ");
            buf.append("count=");
            buf.append(getCount());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Computed once and cached: start from TYPE_HASH, XOR in each field's hash plus a fixed
        /// per-field offset, then XOR one constant per flag.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int _h = TYPE_HASH;
                _h = _h ^ (interval.GetHashCode() + -928966123);
                _h = _h ^ (minValue.GetHashCode() + 1418613647);
                _h = _h ^ (maxValue.GetHashCode() + -1100156995);
                // Each flag XORs a different constant for true and for false, so toggling any
                // single flag changes the result.
                _h = _h ^ (fromMin ? 1296948984 : -1296948985);
                _h = _h ^ (sum ? 1227388667 : -1227388668);
                _h = _h ^ (count ? -1610441281 : 1610441280);
                // A result of 0 is replaced by TYPE_HASH so the cache test above does not
                // recompute the hash on every call.
                this.hash = _h == 0 ? TYPE_HASH : _h;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a shallow copy from the base MemberwiseClone; the copy shares the nested objects
        /// and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
