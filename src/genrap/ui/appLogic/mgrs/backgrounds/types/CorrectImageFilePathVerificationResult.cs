/*
 * Pairs an image path with the image held for it as one immutable value whose two parts are never
 * null. create and the two setters check their argument and return new instances, so a result is
 * never altered once built. eq compares the path text and then the image through its own eq, and
 * GetHashCode folds both into a hash cached on first use.
 */
using System;

using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.mgrs.backgrounds.types
{

    /// <summary>
    /// Outcome of a successful path check: the path and the image loaded from it, both required.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CorrectImageFilePathVerificationResult : ImmObject
    {
        /// <summary>
        /// Seed for the hash fold, and the value stored instead when the fold yields 0.
        /// </summary>
        private const int TYPE_HASH = 1341312970;
        /// <summary>
        /// Cache for GetHashCode with 0 meaning not yet computed; each new instance, including one
        /// from a setter, starts at 0.
        /// </summary>
        private int hash;
        private readonly string path;
        private readonly genrap.reportschema.@base.RSImage image;

        /// <summary>
        /// Performs no checks; only create and the setters call it, after ensuring both arguments
        /// are non-null.
        /// </summary>
        private CorrectImageFilePathVerificationResult(string path, genrap.reportschema.@base.RSImage image)
        {
            hash = 0;
            this.path = path;
            this.image = image;
        }

        /// <summary>
        /// Both parts must be non-null; the setters keep the same rule.
        /// </summary>
        public static CorrectImageFilePathVerificationResult create(string path, genrap.reportschema.@base.RSImage image)
        {
            SchemaException.ensure(path != null);
            SchemaException.ensure(image != null);
            return new CorrectImageFilePathVerificationResult(path, image);
        }

        public virtual string getPath()
        {
            return path;
        }

        public virtual genrap.reportschema.@base.RSImage getImage()
        {
            return image;
        }

        /// <summary>
        /// Replaces only the path; the new instance keeps this one's image object unchanged.
        /// </summary>
        public virtual CorrectImageFilePathVerificationResult setPath(string path)
        {
            SchemaException.ensure(path != null);
            return new CorrectImageFilePathVerificationResult(path, image);
        }

        public virtual CorrectImageFilePathVerificationResult setImage(genrap.reportschema.@base.RSImage image)
        {
            SchemaException.ensure(image != null);
            return new CorrectImageFilePathVerificationResult(path, image);
        }

        public override bool Equals(Object obj)
        {
            return obj is CorrectImageFilePathVerificationResult && eq((CorrectImageFilePathVerificationResult)obj);
        }

        public virtual bool eq(CorrectImageFilePathVerificationResult obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // The path is compared first, so a mismatch there skips the image comparison; the null
            // branches in both helpers cannot fire for values built through create.
            return eqPath(this, obj) && eqImage(this, obj);
        }

        private static bool eqPath(CorrectImageFilePathVerificationResult o1, CorrectImageFilePathVerificationResult o2)
        {
            string member1 = o1.getPath();
            string member2 = o2.getPath();
            return member1 == null ? member2 == null : member2 != null && StringImpl.equals(member1, member2);
        }

        private static bool eqImage(CorrectImageFilePathVerificationResult o1, CorrectImageFilePathVerificationResult o2)
        {
            genrap.reportschema.@base.RSImage member1 = o1.getImage();
            genrap.reportschema.@base.RSImage member2 = o2.getImage();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        /// <summary>
        /// Prints e.g. {path=p, image=...}, with the image rendered by its own string conversion.
        /// </summary>
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("path="); buf.append(getPath());
            buf.append(", ");
            buf.append("image="); buf.append(getImage());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Cached like the other types; a result of 0 is stored as TYPE_HASH so caching still
        /// works.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h;
                h = TYPE_HASH;
                // Path term: the Java string hash of the text plus -605765259, wrapping on
                // overflow, so equal path strings give equal terms.
                h = h ^ (StringImpl.hashCode(path) + -605765259);
                // image is dereferenced without a check; create and setImage guarantee it is
                // non-null.
                h = h ^ (image.GetHashCode() + -1604979189);
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy via base.MemberwiseClone: the clone shares path and image and keeps the
        /// cached hash; the result of ObjectImpl.clone(this) is discarded.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }
}
