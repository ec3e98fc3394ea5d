/*
 * Binds a BorderStyleJoiner to the vertical case behind the BorderLineJoiner interface. join
 * passes each RSBorderLine straight to joinVertical on the joiner captured in the constructor, so
 * callers can treat vertical joins like the other side-specific joiners.
 */
using System;
using genrap.manip.impl.simple.borders;
namespace genrap.manip.impl.simple.borders
{
    using System;
    using genrap.reportschema.@base;
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/simple/borders/BorderLineJoiner;")]
    public class VerticalJoiner : BorderLineJoiner
    {
        private BorderStyleJoiner joiner;
        public VerticalJoiner(BorderStyleJoiner joiner) 
        {
            this.joiner = joiner;
        }
        public virtual void join(RSBorderLine v) 
        {
            joiner.joinVertical(v);
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // A shallow copy is returned from the base MemberwiseClone, so both instances forward
            // to one shared joiner. The preceding ObjectImpl.clone call's result is ignored.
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
