/*
 * Holds a width and height pair of Length values in an immutable form, with both sides required
 * non-null by create and the setters. Each setter builds a new Dim with one side replaced. eq
 * compares width first, then height, each through Length.eq. GetHashCode mixes both Length hashes
 * with the type seed and caches the result. DimOption.createDim and mkDim wrap instances of this
 * type as their payload.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Dim : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 68712;
        /// <summary>
        /// Cached hash where 0 means not yet computed, so a computed 0 is stored as TYPE_HASH.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.@base.Length width;
        private readonly genrap.reportschema.@base.Length height;

        private Dim(genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height) {
            this.width=width;
            this.height=height;
        }

        /// <summary>
        /// Both sides are checked before construction, so a Dim never holds a null Length.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.Dim create(genrap.reportschema.@base.Length width,
                                                               genrap.reportschema.@base.Length height) {
            schema.runtime.err.SchemaException.ensure(width != null);
            schema.runtime.err.SchemaException.ensure(height != null);
            return new genrap.ui.appLogic.mgrs.types.Dim(width, height);
        }

        public virtual genrap.reportschema.@base.Length getWidth() {
            return width;
        }

        public virtual genrap.reportschema.@base.Length getHeight() {
            return height;
        }

        /// <summary>
        /// Returns a new Dim with this width and the receiver's height. The receiver and its cached
        /// hash are left untouched.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.Dim setWidth(genrap.reportschema.@base.Length width) {
            schema.runtime.err.SchemaException.ensure(width != null);
            return new genrap.ui.appLogic.mgrs.types.Dim(width, height);
        }

        /// <summary>
        /// Mirror of setWidth that keeps the width and replaces the height.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.Dim setHeight(genrap.reportschema.@base.Length height) {
            schema.runtime.err.SchemaException.ensure(height != null);
            return new genrap.ui.appLogic.mgrs.types.Dim(width, height);
        }

        public override bool Equals(Object obj) {
            return obj is Dim && eq((Dim)obj);
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.Dim obj) {
            if(obj==null) {
                return false;
            }

            if(this==obj) {
                return true;
            }

            // Height is compared only when the widths already match, because of the short-circuit.
            return eqWidth(this, obj) && eqHeight(this, obj);
        }        

        /// <summary>
        /// Null-tolerant Length comparison. Since create and the setters reject null, this reduces
        /// to t1.eq(t2) for values built here.
        /// </summary>
        private static bool eqWidth(genrap.ui.appLogic.mgrs.types.Dim o1, genrap.ui.appLogic.mgrs.types.Dim o2) {
            genrap.reportschema.@base.Length t1 = o1.getWidth();
            genrap.reportschema.@base.Length t2 = o2.getWidth();
            return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
        }

        private static bool eqHeight(genrap.ui.appLogic.mgrs.types.Dim o1, genrap.ui.appLogic.mgrs.types.Dim o2) {
            genrap.reportschema.@base.Length t1 = o1.getHeight();
            genrap.reportschema.@base.Length t2 = o2.getHeight();
            return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
        }        

        /// <summary>
        /// For example, a 10 by 5 Dim renders as {width=&lt;width text&gt;, height=&lt;height
        /// text&gt;}, using each Length's own ToString.
        /// </summary>
        public override String ToString() {
            return "{" +
                "width=" + getWidth() + ", " +
                "height=" + getHeight() +
                "}";
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in width and height hashes, each offset by its own
        /// constant. The two different offsets mean swapping width and height usually changes the
        /// result.
        /// </summary>
        public override int GetHashCode() {
            if ( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= width.GetHashCode() + -1592165770;
                h ^= height.GetHashCode() + 1749473911;
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Shallow copy: the J# clone helper runs first and its result is dropped.
            // base.MemberwiseClone then returns a Dim sharing the same two Length references and
            // any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
