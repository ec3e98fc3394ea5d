/*
 * Stores two integer scale values, an optional height and width and a boolean flag as one
 * immutable value. Instances come from create or from a setter called on an existing instance;
 * each returns a fresh object and leaves the receiver unchanged. Equality compares all five
 * fields, treating two null heights or two null widths as equal. GetHashCode computes its value
 * once and keeps it in the only field that is not readonly.
 */
using System;

namespace genrap.rtfimporter.types
{
    public class PictureState : schema.runtime.datatypes.ImmObject
    {
        // Note that PictureState is immutable and HAS an hash,
        // because all attributes in PictureState are immutable.
        private const int TYPE_HASH = -632604077;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed; the constructor sets it to 0, so
        /// each setter's new instance starts uncomputed.
        /// </summary>
        private int hash;

        private readonly int picScaleX;
        private readonly int picScaleY;
        /// <summary>
        /// Boxed integers so that an absent value can be held as null; create, setPicHeight and
        /// setPicWidth all accept null for these two.
        /// </summary>
        private readonly java.lang.Integer picHeight;
        private readonly java.lang.Integer picWidth;
        private readonly bool processPic;

        private PictureState(int picScaleX, int picScaleY, java.lang.Integer picHeight, java.lang.Integer picWidth, bool processPic)
        {
            this.hash = 0;
            this.picScaleX = picScaleX;
            this.picScaleY = picScaleY;
            this.picHeight = picHeight;
            this.picWidth = picWidth;
            this.processPic = processPic;
        }

        public static PictureState create(int picScaleX, int picScaleY, java.lang.Integer picHeightOrNull, java.lang.Integer picWidthOrNull, bool processPic)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // Any scale values and flag are stored as given, and height or width may be null; the
            // new instance has no cached hash yet.
            return new PictureState(picScaleX, picScaleY, picHeightOrNull, picWidthOrNull, processPic);
        }

        public virtual int getPicScaleX()
        {
            return this.picScaleX;
        }

        public virtual int getPicScaleY()
        {
            return this.picScaleY;
        }

        // Note that picHeight is nullable and may be null.
        public virtual java.lang.Integer tryGetPicHeight()
        {
            return this.picHeight;
        }

        // Note that picWidth is nullable and may be null.
        public virtual java.lang.Integer tryGetPicWidth()
        {
            return this.picWidth;
        }

        public virtual bool getProcessPic()
        {
            return this.processPic;
        }

        // Note that setters are redundant,
        // because attributes of PictureState are immutable.
        // They are present only to ease the transformation algorithm.
        public virtual PictureState setPicScaleX(int picScaleX)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Copies the other four fields unchanged; the receiver keeps its old scale, so callers
            // must go on with the returned instance.
            return new PictureState(picScaleX, this.picScaleY, this.picHeight, this.picWidth, this.processPic);
        }

        public virtual PictureState setPicScaleY(int picScaleY)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PictureState(this.picScaleX, picScaleY, this.picHeight, this.picWidth, this.processPic);
        }

        public virtual PictureState setPicHeight(java.lang.Integer picHeightOrNull)
        {
            // A null argument removes the height from the copy; as in create, this argument is not
            // checked.
            return new PictureState(this.picScaleX, this.picScaleY, picHeightOrNull, this.picWidth, this.processPic);
        }

        public virtual PictureState setPicWidth(java.lang.Integer picWidthOrNull)
        {
            return new PictureState(this.picScaleX, this.picScaleY, this.picHeight, picWidthOrNull, this.processPic);
        }

        public virtual PictureState setProcessPic(bool processPic)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PictureState(this.picScaleX, this.picScaleY, this.picHeight, this.picWidth, processPic);
        }

        public override bool Equals(Object obj)
        {
            // The is test also admits subclass instances; any other object, and null, gives false
            // without calling eq.
            return (obj is PictureState && this.eq((PictureState) obj));
        }

        public virtual bool eq(PictureState obj)
        {
            // Returns true at once for the same reference; otherwise the fields are compared in
            // declaration order and the first mismatch stops the chain. A null argument gives
            // false.
            return obj != null && (this == obj ||
                    eqPicScaleX(this, obj) && eqPicScaleY(this, obj)
                            && eqPicHeight(this, obj) && eqPicWidth(this, obj)
                            && eqProcessPic(this, obj));
        }

        private static bool eqPicScaleX(PictureState o1, PictureState o2)
        {
            int val1 = o1.getPicScaleX();
            int val2 = o2.getPicScaleX();
            return (val1 == val2);
        }

        private static bool eqPicScaleY(PictureState o1, PictureState o2)
        {
            int val1 = o1.getPicScaleY();
            int val2 = o2.getPicScaleY();
            return (val1 == val2);
        }

        private static bool eqPicHeight(PictureState o1, PictureState o2)
        {
            java.lang.Integer val1 = o1.tryGetPicHeight();
            java.lang.Integer val2 = o2.tryGetPicHeight();
            // Two nulls are equal, and a null against a value is not; two values are compared
            // through Equals rather than by reference identity.
            return (val1 == null ? val2 == null : val2 != null && val1.Equals(val2));
        }

        private static bool eqPicWidth(PictureState o1, PictureState o2)
        {
            java.lang.Integer val1 = o1.tryGetPicWidth();
            java.lang.Integer val2 = o2.tryGetPicWidth();
            return (val1 == null ? val2 == null : val2 != null && val1.Equals(val2));
        }

        private static bool eqProcessPic(PictureState o1, PictureState o2)
        {
            bool val1 = o1.getProcessPic();
            bool val2 = o2.getProcessPic();
            return (val1 == val2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("picScaleX=");
            buffer.append(this.getPicScaleX());
            buffer.append(", ");
            buffer.append("picScaleY=");
            buffer.append(this.getPicScaleY());
            buffer.append(", ");
            buffer.append("picHeight=");
            // The cast selects the object overload of append, so a null height prints as null.
            buffer.append((Object) this.tryGetPicHeight());
            buffer.append(", ");
            buffer.append("picWidth=");
            buffer.append((Object) this.tryGetPicWidth());
            buffer.append(", ");
            buffer.append("processPic=");
            buffer.append(this.getProcessPic());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call only; later calls return the cached field.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Each field is offset by its own constant before the XOR, and the sum wraps on
                // overflow in the default unchecked context. For example, picScaleX 100
                // contributes 100 + -1357028568 = -1357028468.
                h ^= this.picScaleX + -1357028568;
                h ^= this.picScaleY + -1357028567;
                // A null height contributes the constant alone, so null and a height whose hash is
                // 0 give the same term; eq still tells them apart.
                h ^= (this.picHeight != null ? this.picHeight.GetHashCode() + -1669868543 : -1669868543);
                h ^= (this.picWidth != null ? this.picWidth.GetHashCode() + 2038310828 : 2038310828);
                h ^= (!this.processPic ? 1672285716 : -1672285717);
                // If the XOR lands on 0, the type constant is stored instead, because a stored 0
                // would read as not computed and force a recomputation on every call.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual Object MemberwiseClone()
        {
            // The result comes from base.MemberwiseClone after the ObjectImpl.clone call. It is a
            // shallow copy that shares the boxed height and width and carries the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
