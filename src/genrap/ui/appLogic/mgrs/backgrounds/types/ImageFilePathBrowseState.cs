#pragma warning disable 1591, 0108, 0114
namespace genrap.ui.appLogic.mgrs.backgrounds.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ImageFilePathBrowseState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into GetHashCode so that the same variant number in different tag types does not
        /// give the same hash.
        /// </summary>
        private const int TYPE_HASH = -738733973;
        /// <summary>
        /// Shared instances: every createIdle call returns this same object, and every
        /// createPending call returns the next one.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState CONST_IDLE = new genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState(0);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState CONST_PENDING = new genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState(1);
        /// <summary>
        /// 0 is idle and 1 is pending. The constructor is private and only the two static fields
        /// call it, so no other number is ever stored.
        /// </summary>
        private readonly int variant;
        private ImageFilePathBrowseState(int variant)
        {
            this.variant = variant;
        }
        /// <summary>
        /// Returns the shared instance and allocates nothing, so all idle values are the same
        /// reference.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState createIdle()
        {
            return CONST_IDLE;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState createPending()
        {
            return CONST_PENDING;
        }
        /// <summary>
        /// Checks that the variant is one of the known tags and does nothing else. Any other number
        /// raises the error that Err.errM builds from this instance.
        /// </summary>
        public virtual void match()
        {
            if (isIdle()) { }
            else if (isPending()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isIdle()
        {
            return variant == 0;
        }
        public virtual bool isPending()
        {
            return variant == 1;
        }
        /// <summary>
        /// Yields the lower-case tag name as the text form, e.g. createPending() prints pending.
        /// </summary>
        public override string ToString()
        {
            if (isIdle()) return "idle";
            if (isPending()) return "pending";
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Compares by variant only. A null argument gives false rather than throwing.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        /// <summary>
        /// The type test runs first, so null or an object of another type is unequal without
        /// reaching eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState) && eq(((genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathBrowseState)obj)));
        }
        /// <summary>
        /// The + binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH. Idle
        /// gives 0*(-79)+1601 = 1601 and pending gives 1*(-78)+1601 = 1523, each then XORed with
        /// the constant.
        /// </summary>
        public override int GetHashCode()
        {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ImageFilePathVerificationState : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 37646458;
        /// <summary>
        /// Three shared instances: ok is 0, incorrect is 1 and pending is 2.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState CONST_OK = new genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState(0);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState CONST_INCORRECT = new genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState(1);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState CONST_PENDING = new genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState(2);
        private readonly int variant;
        private ImageFilePathVerificationState(int variant)
        {
            this.variant = variant;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState createOk()
        {
            return CONST_OK;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState createIncorrect()
        {
            return CONST_INCORRECT;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState createPending()
        {
            return CONST_PENDING;
        }
        /// <summary>
        /// Tests ok, incorrect and pending in that order and throws through Err.errM for any other
        /// number.
        /// </summary>
        public virtual void match()
        {
            if (isOk()) { }
            else if (isIncorrect()) { }
            else if (isPending()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isOk()
        {
            return variant == 0;
        }
        public virtual bool isIncorrect()
        {
            return variant == 1;
        }
        public virtual bool isPending()
        {
            return variant == 2;
        }
        public override string ToString()
        {
            if (isOk()) return "ok";
            if (isIncorrect()) return "incorrect";
            if (isPending()) return "pending";
            // Reached only when no tag matched, and it throws instead of returning text.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState) && eq(((genrap.ui.appLogic.mgrs.backgrounds.types.ImageFilePathVerificationState)obj)));
        }
        public override int GetHashCode()
        {
            // Same formula as the other tag types: ok gives 1601, incorrect 1523 and pending
            // 2*(-77)+1601 = 1447, each then XORed with TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ImagePositioning : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -2062258722;
        /// <summary>
        /// Stretched is 0, centered is 1 and tiled is 2, numbered in declaration order.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning CONST_STRETCHED = new genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning(0);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning CONST_CENTERED = new genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning(1);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning CONST_TILED = new genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning(2);
        private readonly int variant;
        private ImagePositioning(int variant)
        {
            this.variant = variant;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning createStretched()
        {
            return CONST_STRETCHED;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning createCentered()
        {
            return CONST_CENTERED;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning createTiled()
        {
            return CONST_TILED;
        }
        /// <summary>
        /// Checks that the variant is stretched, centered or tiled; any other number raises
        /// Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isStretched()) { }
            else if (isCentered()) { }
            else if (isTiled()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isStretched()
        {
            return variant == 0;
        }
        public virtual bool isCentered()
        {
            return variant == 1;
        }
        public virtual bool isTiled()
        {
            return variant == 2;
        }
        public override string ToString()
        {
            // Prints the lower-case tag name, e.g. createTiled() prints tiled.
            if (isStretched()) return "stretched";
            if (isCentered()) return "centered";
            if (isTiled()) return "tiled";
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning) && eq(((genrap.ui.appLogic.mgrs.backgrounds.types.ImagePositioning)obj)));
        }
        public override int GetHashCode()
        {
            // Tiled gives 2*(-77)+1601 = 1447 before the XOR with TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedBackgroundStyle : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1902418152;
        /// <summary>
        /// Four shared instances numbered 0 to 3 in declaration order: none, solidFill,
        /// gradientFill and wallpaper.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle CONST_NONE = new genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle(0);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle CONST_SOLIDFILL = new genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle(1);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle CONST_GRADIENTFILL = new genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle(2);
        private static readonly genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle CONST_WALLPAPER = new genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle(3);
        private readonly int variant;
        private SelectedBackgroundStyle(int variant)
        {
            this.variant = variant;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle createNone()
        {
            return CONST_NONE;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle createSolidFill()
        {
            return CONST_SOLIDFILL;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle createGradientFill()
        {
            return CONST_GRADIENTFILL;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle createWallpaper()
        {
            return CONST_WALLPAPER;
        }
        /// <summary>
        /// Tests the four tags in numeric order and throws through Err.errM for any other number.
        /// </summary>
        public virtual void match()
        {
            if (isNone()) { }
            else if (isSolidFill()) { }
            else if (isGradientFill()) { }
            else if (isWallpaper()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isNone()
        {
            return variant == 0;
        }
        public virtual bool isSolidFill()
        {
            return variant == 1;
        }
        public virtual bool isGradientFill()
        {
            return variant == 2;
        }
        public virtual bool isWallpaper()
        {
            return variant == 3;
        }
        public override string ToString()
        {
            if (isNone()) return "none";
            // Names are printed in camelCase as written, e.g. createGradientFill() prints
            // gradientFill.
            if (isSolidFill()) return "solidFill";
            if (isGradientFill()) return "gradientFill";
            if (isWallpaper()) return "wallpaper";
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle) && eq(((genrap.ui.appLogic.mgrs.backgrounds.types.SelectedBackgroundStyle)obj)));
        }
        public override int GetHashCode()
        {
            // Wallpaper gives 3*(-76)+1601 = 1373 before the XOR with TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    /// <summary>
    /// Tagged result: variant 0 holds a string for an incorrect path and variant 1 holds a
    /// CorrectImageFilePathVerificationResult. Unlike the tag-only types, each create call
    /// allocates a new instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VerifyImageFilePathResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -482591712;
        /// <summary>
        /// Lazily computed hash cache. Zero marks "not yet computed".
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// The payload is typed as object, and the as... accessors cast it back after checking the
        /// variant.
        /// </summary>
        private readonly object value;
        private VerifyImageFilePathResult(int variant, object value)
        {
            hash = 0;
            // Rejects a null payload, so createIncorrect(null) or createCorrect(null) fail here
            // through SchemaException.ensure.
            schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult createIncorrect(string value)
        {
            return new genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult(0, value);
        }
        public static genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult createCorrect(genrap.ui.appLogic.mgrs.backgrounds.types.CorrectImageFilePathVerificationResult value)
        {
            return new genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult(1, value);
        }
        /// <summary>
        /// Builds the payload from path and image through
        /// CorrectImageFilePathVerificationResult.create, then wraps it as variant 1.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult mkCorrect(string path, genrap.reportschema.@base.RSImage image)
        {
            return createCorrect(genrap.ui.appLogic.mgrs.backgrounds.types.CorrectImageFilePathVerificationResult.create(path, image));
        }
        public virtual bool isIncorrect()
        {
            return variant == 0;
        }
        /// <summary>
        /// Fails the ensure check when called on a correct result, so callers test isIncorrect
        /// first.
        /// </summary>
        public virtual string asIncorrect()
        {
            schema.runtime.err.SchemaException.ensure(isIncorrect());
            return (string)value;
        }
        public virtual bool isCorrect()
        {
            return variant == 1;
        }
        /// <summary>
        /// Fails the ensure check on an incorrect result; otherwise it casts the stored payload
        /// back.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.backgrounds.types.CorrectImageFilePathVerificationResult asCorrect()
        {
            schema.runtime.err.SchemaException.ensure(isCorrect());
            return (genrap.ui.appLogic.mgrs.backgrounds.types.CorrectImageFilePathVerificationResult)value;
        }
        public virtual void match()
        {
            if (isIncorrect()) { }
            else if (isCorrect()) { }
            else throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Works like match, but also calls the matching accessor and discards its result, which
        /// runs that accessor's variant check and cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isIncorrect()) asIncorrect();
            else if (isCorrect()) asCorrect();
            else throw ocean.common.Err.errM(this);
        }
        public override string ToString()
        {
            // Wraps the message, e.g. createIncorrect("bad") prints incorrect(bad). The correct
            // case relies on the payload's own ToString.
            if (isIncorrect()) return "incorrect("+asIncorrect()+")";
            if (isCorrect()) return "correct("+asCorrect()+")";
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Takes an identity shortcut first, then requires the same variant and payload Equals. A
        /// string payload compares by content, and a correct payload defers to its own type's
        /// Equals.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult obj)
        {
            if (obj == null) return false;
            if (((object)this == (object)obj)) return true;
            if ((variant == obj.variant) && (((value == null) ? (obj.value == null) : (!(obj.value == null) && value.Equals(obj.value))))) { }
            else return false;
            return true;
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult) && eq(((genrap.ui.appLogic.mgrs.backgrounds.types.VerifyImageFilePathResult)obj)));
        }
        public override int GetHashCode()
        {
            // Computed on the first call and then reused from the cache. Since instances never
            // change, the cached value stays valid.
            if (hash == 0)
            {
                // Starts from the variant formula: incorrect gives 1601 and correct gives 1523.
                int localHash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int valueHash = localHash;
                    object valueAny = value;
                    // Strings are hashed with StringImpl.hashCode and any other payload with
                    // ObjectImpl.hashCode, and the result is XORed into the variant term.
                    localHash = valueHash ^ ((valueAny is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)valueAny)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valueAny));
                }
                else localHash = localHash ^ TYPE_HASH;
                // A result of 0 is stored as TYPE_HASH, because 0 is the not-computed marker and
                // would otherwise force a recomputation on every call.
                hash = (localHash != 0) ? localHash : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
