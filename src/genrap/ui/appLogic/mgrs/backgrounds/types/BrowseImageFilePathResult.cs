/*
 * Two-case result of browsing for an image file: either canceled, with no payload and a single
 * shared instance, or a selected path that carries a non-null string. The private variant number
 * (0 or 1) selects the case and value holds the payload. Queries, matching, the string form,
 * equality and hashing all read these two fields. The hash is computed on first use and cached.
 */
using System;

using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.backgrounds.types
{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BrowseImageFilePathResult : ImmObject
    {
        /// <summary>
        /// Mixed into the hash when there is no payload, and substituted when the computed hash
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1667603055;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// The only canceled instance that the factories produce; createCanceled returns it every
        /// time.
        /// </summary>
        private static readonly BrowseImageFilePathResult CONST_CANCELED = new BrowseImageFilePathResult(0);
        private readonly int variant;
        private readonly Object value;

        private BrowseImageFilePathResult(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private BrowseImageFilePathResult(int variant, Object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static BrowseImageFilePathResult createCanceled()
        {
            return CONST_CANCELED;
        }

        public static BrowseImageFilePathResult createSelectedPath(string value)
        {
            // Variant 1 carries the path; the constructor refuses a null string.
            return new BrowseImageFilePathResult(1, value);
        }

        public virtual bool isCanceled()
        {
            return variant==0;
        }

        public virtual bool isSelectedPath()
        {
            return variant==1;
        }

        public virtual string asSelectedPath()
        {
            SchemaException.ensure(isSelectedPath());
            return (string)value;
        }

        /// <summary>
        /// Accepts only variants 0 and 1 and does nothing for them; any other variant number throws
        /// Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isCanceled())
            {
                return;
            }
            if (isSelectedPath())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isCanceled())
            {
                return;
            }
            else if (isSelectedPath())
            {
                // Calling the accessor re-checks the variant and casts the payload to string; the
                // returned path is discarded.
                asSelectedPath();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (isCanceled())
                return "canceled";
            if (isSelectedPath())
                return new StringBuffer().append("selectedPath(").append(asSelectedPath()).append(")").ToString();
            throw SchemaException.err();
        }

        public virtual bool eq(BrowseImageFilePathResult obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Compares the variant and then the payload, with null-aware handling, so two canceled
            // results match and two paths match by string equality.
            return variant==obj.variant && ((value==null) ? obj.value==null : obj.value!=null && value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is BrowseImageFilePathResult && eq((BrowseImageFilePathResult)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h;
                // For variant 0 this gives 0*(0-79)+1601 = 1601. For variant 1 it gives
                // 1*(1-79)+1601 = 1523, which is then XORed with the string's hash.
                h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int valueTmp1;
                    Object valueTmp2;
                    valueTmp1 = h;
                    valueTmp2 = value;
                    h = valueTmp1 ^ (valueTmp2 is string ? StringImpl.hashCode((string)valueTmp2) : ObjectImpl.hashCode(valueTmp2));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }
                // A zero result would look like an empty cache and be recomputed on every call, so
                // TYPE_HASH is stored instead.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }
}
