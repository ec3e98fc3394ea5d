using System;

namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable snapshot of the image size dialog fields; every setter returns a new instance and
    /// all four input fields are always non-null.
    /// </summary>
    public class ImageSizeInputs : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -399232795;
        private int hash;
        /// <summary>
        /// Width and height are kept as raw string inputs rather than numbers, so parsing and
        /// validation are left to the code reading them.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.types.StringInput width;
        private readonly genrap.ui.appLogic.dialog.types.StringInput height;
        private readonly genrap.ui.appLogic.dialog.types.IntInput horizontalScale;
        private readonly genrap.ui.appLogic.dialog.types.IntInput verticalScale;
        private readonly bool preserveRatio;
        /**
      * Creates instance of the class ImageSizeInputs.
      * 
      * @param width - the required formatting for StringInput.VORLAGE type
      *
      * @param height - the required formatting for StringInput.VORLAGE type
      *
      * @param horizontalScale - where IntInput.type is HORIZONTAL_SCALE
      *
      * @param verticalScale - where IntInput.type is VERTICAL_SCALE
      *
      * @param preserveRatio - the setting for aspect ratio
      */
        private ImageSizeInputs(genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.IntInput horizontalScale, genrap.ui.appLogic.dialog.types.IntInput verticalScale, bool preserveRatio)
        {
            this.width = width;
            this.height = height;
            this.horizontalScale = horizontalScale;
            this.verticalScale = verticalScale;
            this.preserveRatio = preserveRatio;
        }
        public static ImageSizeInputs create(genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.IntInput horizontalScale, genrap.ui.appLogic.dialog.types.IntInput verticalScale, bool preserveRatio)
        {
            // All four object fields are required; GetHashCode dereferences them without null
            // checks, so removing these checks would move the failure there.
            schema.runtime.err.SchemaException.ensure(width != null);
            schema.runtime.err.SchemaException.ensure(height != null);
            schema.runtime.err.SchemaException.ensure(horizontalScale != null);
            schema.runtime.err.SchemaException.ensure(verticalScale != null);
            // The bool has no null case, so its check is a constant placeholder kept in the same
            // order as the parameters.
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        /**
      * Accesses the property width.
      * 
      * @return this.width
      */
        public virtual genrap.ui.appLogic.dialog.types.StringInput getWidth()
        {
            return width;
        }
        /**
      * Accesses the property height.
      * 
      * @return this.height
      */
        public virtual genrap.ui.appLogic.dialog.types.StringInput getHeight()
        {
            return height;
        }
        /**
      * Accesses the property horizontalScale.
      * 
      * @return this.horizontalScale
      */
        public virtual genrap.ui.appLogic.dialog.types.IntInput getHorizontalScale()
        {
            return horizontalScale;
        }
        /**
      * Accesses the property verticalScale.
      * 
      * @return this.verticalScale
      */
        public virtual genrap.ui.appLogic.dialog.types.IntInput getVerticalScale()
        {
            return verticalScale;
        }
        /**
      * Accesses the property preserveRatio.
      * 
      * @return this.preserveRatio
      */
        public virtual bool getPreserveRatio()
        {
            return preserveRatio;
        }
        /**
      * Changes the property width.
      * 
      * @param width - the new value of width
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.ImageSizeInputs setWidth(genrap.ui.appLogic.dialog.types.StringInput width)
        {
            schema.runtime.err.SchemaException.ensure(width != null);
            // Copies every other field unchanged; the hash cache starts at zero in the copy and is
            // recomputed on demand.
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        /**
      * Changes the property height.
      * 
      * @param height - the new value of height
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.ImageSizeInputs setHeight(genrap.ui.appLogic.dialog.types.StringInput height)
        {
            schema.runtime.err.SchemaException.ensure(height != null);
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        /**
      * Changes the property horizontalScale.
      * 
      * @param horizontalScale - the new value of horizontalScale
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.ImageSizeInputs setHorizontalScale(genrap.ui.appLogic.dialog.types.IntInput horizontalScale)
        {
            schema.runtime.err.SchemaException.ensure(horizontalScale != null);
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        /**
      * Changes the property verticalScale.
      * 
      * @param verticalScale - the new value of verticalScale
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.ImageSizeInputs setVerticalScale(genrap.ui.appLogic.dialog.types.IntInput verticalScale)
        {
            schema.runtime.err.SchemaException.ensure(verticalScale != null);
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        /**
      * Changes the property preserveRatio.
      * 
      * @param preserveRatio - the new value of preserveRatio
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.ImageSizeInputs setPreserveRatio(bool preserveRatio)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
        }
        public override bool Equals(Object obj)
        {
            return obj is ImageSizeInputs && this.eq((ImageSizeInputs)obj);
        }
        /**
      * Equality test.
      * Two objects of this class are equal, iff they have equal values
      * of all properties, except hashCode.
      *
      * @param obj - the potentially equal object
      * @return true iff equal
      */
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.ImageSizeInputs obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in declaration order and the chain stops at the first
            // difference.
            return genrap.ui.appLogic.mgrs.types.ImageSizeInputs.eqWidth(this, obj) && genrap.ui.appLogic.mgrs.types.ImageSizeInputs.eqHeight(this, obj) && genrap.ui.appLogic.mgrs.types.ImageSizeInputs.eqHorizontalScale(this, obj) && genrap.ui.appLogic.mgrs.types.ImageSizeInputs.eqVerticalScale(this, obj) && genrap.ui.appLogic.mgrs.types.ImageSizeInputs.eqPreserveRatio(this, obj);
        }
        private static bool eqWidth(genrap.ui.appLogic.mgrs.types.ImageSizeInputs o1, genrap.ui.appLogic.mgrs.types.ImageSizeInputs o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getWidth();
            genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getWidth();
            // The null branches cannot trigger for instances built through create or the setters,
            // since those fields are never null.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqHeight(genrap.ui.appLogic.mgrs.types.ImageSizeInputs o1, genrap.ui.appLogic.mgrs.types.ImageSizeInputs o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getHeight();
            genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getHeight();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqHorizontalScale(genrap.ui.appLogic.mgrs.types.ImageSizeInputs o1, genrap.ui.appLogic.mgrs.types.ImageSizeInputs o2)
        {
            genrap.ui.appLogic.dialog.types.IntInput v1 = o1.getHorizontalScale();
            genrap.ui.appLogic.dialog.types.IntInput v2 = o2.getHorizontalScale();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqVerticalScale(genrap.ui.appLogic.mgrs.types.ImageSizeInputs o1, genrap.ui.appLogic.mgrs.types.ImageSizeInputs o2)
        {
            genrap.ui.appLogic.dialog.types.IntInput v1 = o1.getVerticalScale();
            genrap.ui.appLogic.dialog.types.IntInput v2 = o2.getVerticalScale();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqPreserveRatio(genrap.ui.appLogic.mgrs.types.ImageSizeInputs o1, genrap.ui.appLogic.mgrs.types.ImageSizeInputs o2)
        {
            bool v1 = o1.getPreserveRatio();
            bool v2 = o2.getPreserveRatio();
            return v1 == v2;
        }
        public override String ToString()
        {
            // Field values are appended through their own ToString, so the text form depends on
            // StringInput and IntInput.
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("width=");
            result.append((Object)this.getWidth());
            result.append(", ");
            result.append("height=");
            result.append((Object)this.getHeight());
            result.append(", ");
            result.append("horizontalScale=");
            result.append((Object)this.getHorizontalScale());
            result.append(", ");
            result.append("verticalScale=");
            result.append((Object)this.getVerticalScale());
            result.append(", ");
            result.append("preserveRatio=");
            result.append(this.getPreserveRatio());
            result.append("}");
            return result.ToString();
        }
        public override int GetHashCode()
        {
            // Safe to cache because every field is readonly; zero means not computed.
            if (this.hash == 0)
            {
                int h = ImageSizeInputs.TYPE_HASH;
                // Each field gets its own additive salt before the XOR, so swapping equal width
                // and height values still changes the hash.
                h ^= width.GetHashCode() + -1592165770;
                h ^= height.GetHashCode() + 1749473911;
                h ^= horizontalScale.GetHashCode() + 636990518;
                h ^= verticalScale.GetHashCode() + 207849508;
                // The two constants differ in every bit except sign handling, so flipping
                // preserveRatio always changes the hash.
                h ^= preserveRatio ? 1701993935 : -1701993936;
                // A zero result would look like "not cached", so TYPE_HASH is substituted.
                hash = (h != 0 ? h : ImageSizeInputs.TYPE_HASH);
            }
            return hash;
        }
    }
}
