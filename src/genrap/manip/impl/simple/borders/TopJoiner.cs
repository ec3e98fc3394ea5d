/*
 * Adapts a BorderStyleJoiner to the BorderLineJoiner interface for the top edge. Every
 * RSBorderLine given to join goes to joinTop on the joiner stored at construction. Nothing else is
 * kept, so the adapter's behaviour depends entirely on that joiner.
 */
using System;
using genrap.manip.impl.simple.borders;
namespace genrap.manip.impl.simple.borders
{
    using System;
    using genrap.reportschema.@base;
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/simple/borders/BorderLineJoiner;")]
    public class TopJoiner : BorderLineJoiner
    {
        private BorderStyleJoiner joiner;
        public TopJoiner(BorderStyleJoiner joiner) 
        {
            this.joiner = joiner;
        }
        public virtual void join(RSBorderLine v) 
        {
            joiner.joinTop(v);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The copy comes from the base shallow MemberwiseClone and shares the original's
            // joiner. ObjectImpl.clone is invoked first, but its return value is not used.
            System.Object t = base.MemberwiseClone();
            return (System.Object) t;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            System.String t = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return (System.String) t;
        }
    }
}
