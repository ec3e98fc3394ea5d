/*
 * Immutable value holding a print phase, a step number and a step count. create and each set
 * method check their argument and build a fresh instance, so a stored field never changes after
 * construction. Equality compares the three fields in turn. The hash is computed on first request
 * and cached in the only mutable field.
 */
using System;
using ocean.common;
using schema.runtime.err;
using vjo = com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.geom.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPrintProgressState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Stores the values without checks; create and the set methods, its only callers, validate
        /// first.
        /// </summary>
        private GeomPrintProgressState(GeomPrintPhase phase, int step, GeomStepCount count) {
            hash = 0;
            this.phase = phase;
            this.step = step;
            this.count = count;
        }
        
        /// <summary>
        /// Phase and count must be non-null, which GetHashCode relies on when it dereferences them;
        /// step takes any int, zero and negatives included.
        /// </summary>
        public static GeomPrintProgressState create(GeomPrintPhase phase, int step, GeomStepCount count) {
            SchemaException.ensure(phase != null);
            SchemaException.ensure(true);
            SchemaException.ensure(count != null);
            return new GeomPrintProgressState(phase, step, count);
        }
        
        public virtual GeomPrintPhase getPhase() {
            return phase;
        }

        public virtual int getStep() {
            return step;
        }

        public virtual GeomStepCount getCount() {
            return count;
        }

        /// <summary>
        /// Copies the other two fields into a new instance whose hash starts at 0 and is computed
        /// on its own first request.
        /// </summary>
        public virtual GeomPrintProgressState setPhase(GeomPrintPhase phase) {
            SchemaException.ensure(phase != null);
            return new GeomPrintProgressState(phase, step, count);
        }

        public virtual GeomPrintProgressState setStep(int step) {
            SchemaException.ensure(true);
            return new GeomPrintProgressState(phase, step, count);
        }

        public virtual GeomPrintProgressState setCount(GeomStepCount count) {
            SchemaException.ensure(count != null);
            return new GeomPrintProgressState(phase, step, count);
        }


        public override bool Equals(System.Object obj) {
            return (obj is GeomPrintProgressState) && eq((GeomPrintProgressState)obj);
        }

        /// <summary>
        /// Reference identity short-circuits to true; otherwise phase, step and count are compared
        /// in that order, stopping at the first difference.
        /// </summary>
        public virtual bool eq(GeomPrintProgressState obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return eqPhase(this, obj) && eqStep(this, obj) && eqCount(this, obj);
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls are equal, one null is not, and otherwise
        /// GeomPrintPhase.eq decides.
        /// </summary>
        private static bool eqPhase(GeomPrintProgressState o1, GeomPrintProgressState o2) {
            GeomPrintPhase v1 = o1.getPhase(), v2 = o2.getPhase();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }

        private static bool eqStep(GeomPrintProgressState o1, GeomPrintProgressState o2) {
            int v1 = o1.getStep(), v2 = o2.getStep();
            return (v1 == v2);
        }

        private static bool eqCount(GeomPrintProgressState o1, GeomPrintProgressState o2) {
            GeomStepCount v1 = o1.getCount(), v2 = o2.getCount();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }


        /// <summary>
        /// Produces text like {phase=..., step=3, count=known(12)}, using each field's own
        /// ToString; a GeomStepCount prints unknown or known(n).
        /// </summary>
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("phase=");
            buf.append(getPhase());
            buf.append(", ");
            buf.append("step=");
            buf.append(getStep());
            buf.append(", ");
            buf.append("count=");
            buf.append(getCount());
            buf.append("}");
            return buf.ToString();
        }


        /// <summary>
        /// Zero means not yet computed; GetHashCode fills it lazily.
        /// </summary>
        private int hash;
        private readonly GeomPrintPhase phase;
        private readonly int step;
        private readonly GeomStepCount count;        

        private const int TYPE_HASH = 2021871923;

        /// <summary>
        /// Seeds with TYPE_HASH and XORs in each field's hash plus a fixed offset; the additions
        /// wrap in the default unchecked context. A result of exactly 0 is replaced by TYPE_HASH,
        /// so 0 keeps meaning not cached and the value is not recomputed on every call.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (phase.GetHashCode() + -1598663125);
                h = h ^ (step + -605658084);
                h = h ^ (count.GetHashCode() + -1610441281);
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone, so the copy shares the field
        /// references and carries over the cached hash; the result of ObjectImpl.clone is not used.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
