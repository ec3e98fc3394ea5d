/*
 * Routes border-line joins to the right-side rule of a BorderStyleJoiner. join hands each
 * RSBorderLine to joinRight on the joiner supplied at construction, so one style joiner can back
 * several side-specific BorderLineJoiner adapters.
 */
using System;
using genrap.manip.impl.simple.borders;
namespace genrap.manip.impl.simple.borders
{
    using System;
    using genrap.reportschema.@base;
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/simple/borders/BorderLineJoiner;")]
    public class RightJoiner : BorderLineJoiner
    {
        private BorderStyleJoiner joiner;
        public RightJoiner(BorderStyleJoiner joiner) 
        {
            this.joiner = joiner;
        }
        public virtual void join(RSBorderLine v) 
        {
            joiner.joinRight(v);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The base MemberwiseClone makes a shallow copy, so the clone keeps the same joiner
            // reference. The result of the earlier ObjectImpl.clone call is discarded.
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
