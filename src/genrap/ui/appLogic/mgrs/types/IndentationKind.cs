/*
 * Lists four kinds of indentation as shared singletons with variants 0 to 3: no changes, none,
 * first line and hanging. The factories return the prebuilt instances, the is methods test the
 * variant, and ToString returns a lower-camel name. There is no payload, so equality compares only
 * the variant and the hash is recomputed from the variant on each call, with no cache field.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class IndentationKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1118777565;
        /// <summary>
        /// The four singletons are made once when the class loads. Every factory call for a kind
        /// returns the same reference.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.IndentationKind CONST_NOCHANGES = new IndentationKind(0);
        private static readonly genrap.ui.appLogic.mgrs.types.IndentationKind CONST_NONE = new IndentationKind(0 + 1);
        private static readonly genrap.ui.appLogic.mgrs.types.IndentationKind CONST_FIRSTLINE = new IndentationKind(1 + 1);
        private static readonly genrap.ui.appLogic.mgrs.types.IndentationKind CONST_HANGING = new IndentationKind(2 + 1);
        /// <summary>
        /// 0 is no changes, 1 none, 2 first line and 3 hanging; the factories, is methods and
        /// ToString all rely on this numbering.
        /// </summary>
        private readonly int variant;
        /**
      * Creates instance of the class IndentationKind.
      * 
      * @param variant - internal variant identifier
      *
      */
        private IndentationKind(int variant)
        {
            this.variant = variant;
        }
        public static IndentationKind createNoChanges()
        {
            return CONST_NOCHANGES;
        }
        public static IndentationKind createNone()
        {
            return CONST_NONE;
        }
        public static IndentationKind createFirstLine()
        {
            return CONST_FIRSTLINE;
        }
        public static IndentationKind createHanging()
        {
            return CONST_HANGING;
        }
        public virtual void match()
        {
            // Tests the kinds in variant order. Any value outside 0–3 reaches the throw.
            if (isNoChanges())
            {
            }

            else if (isNone())
            {
            }

            else if (isFirstLine())
            {
            }

            else if (isHanging())
            {
            }

            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isNoChanges()
        {
            return variant == 0;
        }
        public virtual bool isNone()
        {
            return variant == 0 + 1;
        }
        public virtual bool isFirstLine()
        {
            return variant == 1 + 1;
        }
        public virtual bool isHanging()
        {
            return variant == 2 + 1;
        }
        public override String ToString()
        {
            if (isNoChanges())
            {
                return "noChanges";
            }

            if (isNone())
            {
                return "none";
            }

            if (isFirstLine())
            {
                return "firstLine";
            }

            if (isHanging())
            {
                return "hanging";
            }
            // Reached only by a variant outside 0–3.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.IndentationKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The variant alone decides equality because there is no payload, so no reference
            // check is needed first.
            return this.variant == obj.variant;
        }
        public override bool Equals(Object obj)
        {
            return obj is IndentationKind && this.eq((IndentationKind)obj);
        }
        public override int GetHashCode()
        {
            // ^ binds more loosely than +, so this is (v*(v-79)+1601) ^ TYPE_HASH. For example,
            // hanging (3) gives 1373 ^ TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ IndentationKind.TYPE_HASH;
        }
    }
}
