/*
 * An enumeration of four aggregate functions, sum, avg, max and min, each held as an integer tag.
 * The createX methods hand out one shared instance per function, so repeated calls return the same
 * object. The isX tests, match, ToString, eq and GetHashCode all read the tag alone.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggrFunction : ImmObject
    {
        private const int TYPE_HASH = -2108771671;

        private static readonly AggrFunction CONST_SUM = new AggrFunction(0);

        private static readonly AggrFunction CONST_AVG = new AggrFunction(1);

        private static readonly AggrFunction CONST_MAX = new AggrFunction(2);

        private static readonly AggrFunction CONST_MIN = new AggrFunction(3);
		
        static AggrFunction()
        {
            CONST_SUM = new AggrFunction(0);
            CONST_AVG = new AggrFunction(1);
            CONST_MAX = new AggrFunction(2);
            CONST_MIN = new AggrFunction(3);
        }


        /// <summary>
        /// Tag: 0 sum, 1 avg, 2 max, 3 min.
        /// </summary>
        private readonly int variant;

        private AggrFunction(int variant)
        {
            this.variant = variant;
        }

        public static AggrFunction createSum()
        {
            return CONST_SUM;
        }

        public static AggrFunction createAvg()
        {
            return CONST_AVG;
        }

        public static AggrFunction createMax()
        {
            return CONST_MAX;
        }

        public static AggrFunction createMin()
        {
            return CONST_MIN;
        }

        public virtual void match()
        {
            if (isSum() || isAvg() || isMax() || isMin())
                return;
            throw Err.errM(this);
        }

        public virtual bool isSum()
        {
            return variant == 0;
        }

        public virtual bool isAvg()
        {
            return variant == 1;
        }

        public virtual bool isMax()
        {
            return variant == 2;
        }

        public virtual bool isMin()
        {
            return variant == 3;
        }

        public override System.String ToString()
        {
            if (isSum())
                return "sum";
            if (isAvg())
                return "avg";
            if (isMax())
                return "max";
            if (isMin())
                return "min";
            // Reached only for a tag outside 0 to 3; the shown code creates instances only with
            // tags 0 to 3.
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares tags rather than references, so equality also holds for a copy made by
        /// MemberwiseClone.
        /// </summary>
        public virtual bool eq(AggrFunction obj)
        {
            if (obj == null)
                return false;
            return variant == obj.variant;
        }

        public override bool Equals( System.Object obj)
        {
            return obj is AggrFunction && eq((AggrFunction) obj);
        }

        public override int GetHashCode()
        {
            // Not cached because it is cheap: the seed (1601 for sum, 1523 avg, 1447 max, 1373
            // min) is XORed with TYPE_HASH. Because + binds tighter than ^, the addition happens
            // before the XOR.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
  
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
