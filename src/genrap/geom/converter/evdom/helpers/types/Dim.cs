/*
 * Immutable pair of long values w and h, changed only by producing new instances through setW and
 * setH. Equality compares both numbers directly, and ToString prints them as {w=…, h=…}.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.geom.converter.evdom.helpers.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Dim : ImmObject
    {
        private const int TYPE_HASH = 68712;

        private int hash;

        private Dim(long w, long h)
        {
            this.hash = 0;
            this.w = w;
            this.h = h;
        }

        /// <summary>
        /// No range rule is applied, so zero and negative values are accepted as given.
        /// </summary>
        public static Dim create(long w, long h)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new Dim(w, h);
        }

        private readonly long w;
        private readonly long h;

        public virtual long getW()
        {
            return this.w;
        }
        public virtual long getH()
        {
            return this.h;
        }
        /// <summary>
        /// Keeps h and replaces w: create(3, 4).setW(5) yields {w=5, h=4}, while the original stays
        /// {w=3, h=4}.
        /// </summary>
        public virtual Dim setW(long w)
        {
            SchemaException.ensure(true);
            return new Dim(w, this.h);
        }
        public virtual Dim setH(long h)
        {
            SchemaException.ensure(true);
            return new Dim(this.w, h);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is Dim && this.eq((Dim)obj);
        }
        /// <summary>
        /// Null is unequal and the same reference is equal; otherwise w is compared first, and h
        /// only if w matched.
        /// </summary>
        public virtual bool eq(Dim obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return Dim.eqW(this, obj) && Dim.eqH(this, obj);
        }
        private static bool eqW(Dim o1, Dim o2)
        {
            long f1 = o1.getW();
            long f2 = o2.getW();
            return f1 == f2;
        }
        private static bool eqH(Dim o1, Dim o2)
        {
            long f1 = o1.getH();
            long f2 = o2.getH();
            return f1 == f2;
        }
        /// <summary>
        /// For create(3, 4) the text is {w=3, h=4}.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer _sb = new StringBuffer();
            _sb.append("{");
            _sb.append("w=");
            _sb.append(this.getW());
            _sb.append(", ");
            _sb.append("h=");
            _sb.append(this.getH());
            _sb.append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// The copy from base.MemberwiseClone carries the same w and h values.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
