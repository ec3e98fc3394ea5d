/*
 * Holds either a value or nothing, tagged by variant 0 for a value and 1 for none. The constructor
 * is private, so instances come only from createValue and createNone.
 */
namespace genrap.ui.compLib.@base
{
    using ocean.common;

    public class ObjectOption
    {
        /// <summary>
        /// Set only in the constructor, and only to 0 or 1 by the two factories.
        /// </summary>
        private int variant;

        private object valueOrNull;

        private ObjectOption(int variant, object valueOrNull)
        {
            this.variant = variant;
            this.valueOrNull = valueOrNull;
        }

        /// <summary>
        /// The value is stored as given, including null, under variant 0.
        /// </summary>
        public static genrap.ui.compLib.@base.ObjectOption createValue(object value)
        {
            genrap.ui.compLib.@base.ObjectOption res = new genrap.ui.compLib.@base.ObjectOption(0, value);
            return res;
        }

        public static genrap.ui.compLib.@base.ObjectOption createNone()
        {
            genrap.ui.compLib.@base.ObjectOption res = new genrap.ui.compLib.@base.ObjectOption(1, (object)null);
            return res;
        }

        public virtual bool isValue()
        {
            return this.variant == 0 ? true : false;
        }

        public virtual bool isNone()
        {
            return this.variant == 1 ? true : false;
        }

        /// <summary>
        /// Hands the stored object to Err.errN and then returns it. A none option stores null in
        /// this field.
        /// </summary>
        public virtual object asValue()
        {
            object res = this.valueOrNull;
            Err.errN(res);
            return res;
        }

        /// <summary>
        /// Does nothing for either valid variant and throws Err.errM for any other tag.
        /// </summary>
        public virtual void match()
        {
            if (this.isValue())
            {
            }
            else if (this.isNone())
            {
            }
            else
            {
                throw Err.errM((object)this);
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
