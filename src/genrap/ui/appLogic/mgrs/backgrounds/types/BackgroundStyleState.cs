/*
 * Holds a full set of background style settings as one immutable value: a solid fill colour, two
 * gradient colours, an image path with its browse and verification states, an optional image, its
 * positioning and which style is selected. Instances come only from create, which rejects nulls in
 * every part but the image. Each setter returns a new instance built through the private
 * constructor with one field replaced, so an older value stays valid and can be compared with a
 * later one. eq and Equals compare all nine parts through per-field helpers, and GetHashCode folds
 * the same nine parts into a hash that is cached on first use.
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
    /// A change is always a call whose return value must be kept, e.g. state =
    /// state.setImagePositioning(p), because the call alone leaves state as it was; nothing else
    /// alters a settings field after construction, so instances can be held and shared as they are.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleState : ImmObject
    {
        /// <summary>
        /// Seed for the hash fold, and also the value stored instead when the fold comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 223469902;
        /// <summary>
        /// The one field that is not readonly, filled lazily by GetHashCode with 0 meaning not
        /// computed; every new instance starts at 0, so a state made by a setter computes its own
        /// hash instead of inheriting its source's.
        /// </summary>
        private int hash;
        /// <summary>
        /// The three colours are kept whatever style is selected: setSelectedStyle leaves them
        /// untouched, so switching the style away and back returns the same colours.
        /// </summary>
        private readonly genrap.reportschema.@base.Color solidFillColor;
        private readonly genrap.reportschema.@base.Color gradientFillColor1;
        private readonly genrap.reportschema.@base.Color gradientFillColor2;
        /// <summary>
        /// Non-null through the checks in create and setImageFilePath, and stored independently of
        /// image, so path and image change only when each is set.
        /// </summary>
        private readonly string imageFilePath;
        /// <summary>
        /// The one field allowed to be null; the null-aware branches in eqImage and GetHashCode are
        /// what it relies on.
        /// </summary>
        private readonly genrap.reportschema.@base.RSImage image;
        private readonly ImageFilePathBrowseState imageFilePathBrowseState;
        private readonly ImageFilePathVerificationState imageFilePathVerificationState;
        private readonly ImagePositioning imagePositioning;
        private readonly SelectedBackgroundStyle selectedStyle;

        /// <summary>
        /// Stores its arguments without any checks, because create and the setters validate first;
        /// any new path to this constructor must repeat those checks, or GetHashCode, which calls
        /// GetHashCode on seven of the fields directly, can throw.
        /// </summary>
        private BackgroundStyleState(genrap.reportschema.@base.Color solidFillColor, genrap.reportschema.@base.Color gradientFillColor1, genrap.reportschema.@base.Color gradientFillColor2, string imageFilePath, genrap.reportschema.@base.RSImage image, ImageFilePathBrowseState imageFilePathBrowseState, ImageFilePathVerificationState imageFilePathVerificationState, ImagePositioning imagePositioning, SelectedBackgroundStyle selectedStyle)
        {
            hash = 0;
            this.solidFillColor = solidFillColor;
            this.gradientFillColor1 = gradientFillColor1;
            this.gradientFillColor2 = gradientFillColor2;
            this.imageFilePath = imageFilePath;
            this.image = image;
            this.imageFilePathBrowseState = imageFilePathBrowseState;
            this.imageFilePathVerificationState = imageFilePathVerificationState;
            this.imagePositioning = imagePositioning;
            this.selectedStyle = selectedStyle;
        }

        /// <summary>
        /// The only public way to build a state, taking every part at once; e.g. create(c1, c2, c3,
        /// p, null, b, v, pos, s) yields a state whose tryGetImage returns null while each other
        /// getter returns its argument.
        /// </summary>
        public static BackgroundStyleState create(genrap.reportschema.@base.Color solidFillColor, genrap.reportschema.@base.Color gradientFillColor1, genrap.reportschema.@base.Color gradientFillColor2, string imageFilePath, genrap.reportschema.@base.RSImage imageOrNull, ImageFilePathBrowseState imageFilePathBrowseState, ImageFilePathVerificationState imageFilePathVerificationState, ImagePositioning imagePositioning, SelectedBackgroundStyle selectedStyle)
        {
            // Every part except the image must be present; the image alone may be null, which is
            // why its getter is named tryGetImage.
            SchemaException.ensure(solidFillColor != null);
            SchemaException.ensure(gradientFillColor1 != null);
            SchemaException.ensure(gradientFillColor2 != null);
            SchemaException.ensure(imageFilePath != null);
            SchemaException.ensure(imageFilePathBrowseState != null);
            SchemaException.ensure(imageFilePathVerificationState != null);
            SchemaException.ensure(imagePositioning != null);
            SchemaException.ensure(selectedStyle != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, imageOrNull, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual genrap.reportschema.@base.Color getSolidFillColor()
        {
            return solidFillColor;
        }

        public virtual genrap.reportschema.@base.Color getGradientFillColor1()
        {
            return gradientFillColor1;
        }

        public virtual genrap.reportschema.@base.Color getGradientFillColor2()
        {
            return gradientFillColor2;
        }

        public virtual string getImageFilePath()
        {
            return imageFilePath;
        }

        /// <summary>
        /// May return null when no image is set, so callers must check before use; each other
        /// getter returns a value that create or a setter has checked to be non-null.
        /// </summary>
        public virtual genrap.reportschema.@base.RSImage tryGetImage()
        {
            return image;
        }

        public virtual ImageFilePathBrowseState getImageFilePathBrowseState()
        {
            return imageFilePathBrowseState;
        }

        public virtual ImageFilePathVerificationState getImageFilePathVerificationState()
        {
            return imageFilePathVerificationState;
        }

        public virtual ImagePositioning getImagePositioning()
        {
            return imagePositioning;
        }

        public virtual SelectedBackgroundStyle getSelectedStyle()
        {
            return selectedStyle;
        }

        /// <summary>
        /// Like every setter below, validates only the new value, copies the other eight fields
        /// from this instance and returns a new state; this instance and its cached hash are
        /// unchanged.
        /// </summary>
        public virtual BackgroundStyleState setSolidFillColor(genrap.reportschema.@base.Color solidFillColor)
        {
            SchemaException.ensure(solidFillColor != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual BackgroundStyleState setGradientFillColor1(genrap.reportschema.@base.Color gradientFillColor1)
        {
            SchemaException.ensure(gradientFillColor1 != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual BackgroundStyleState setGradientFillColor2(genrap.reportschema.@base.Color gradientFillColor2)
        {
            SchemaException.ensure(gradientFillColor2 != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        /// <summary>
        /// Changes only the path: the current image and both file path states are carried over as
        /// they are, not reset here.
        /// </summary>
        public virtual BackgroundStyleState setImageFilePath(string imageFilePath)
        {
            SchemaException.ensure(imageFilePath != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        /// <summary>
        /// The only setter without a null check, so the image can be cleared back to null here.
        /// </summary>
        public virtual BackgroundStyleState setImage(genrap.reportschema.@base.RSImage imageOrNull)
        {
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, imageOrNull, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        /// <summary>
        /// Browse and verification states are separate fields; setting one leaves the other as it
        /// was.
        /// </summary>
        public virtual BackgroundStyleState setImageFilePathBrowseState(ImageFilePathBrowseState imageFilePathBrowseState)
        {
            SchemaException.ensure(imageFilePathBrowseState != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual BackgroundStyleState setImageFilePathVerificationState(ImageFilePathVerificationState imageFilePathVerificationState)
        {
            SchemaException.ensure(imageFilePathVerificationState != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual BackgroundStyleState setImagePositioning(ImagePositioning imagePositioning)
        {
            SchemaException.ensure(imagePositioning != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        public virtual BackgroundStyleState setSelectedStyle(SelectedBackgroundStyle selectedStyle)
        {
            SchemaException.ensure(selectedStyle != null);
            return new BackgroundStyleState(solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imageFilePathBrowseState, imageFilePathVerificationState, imagePositioning, selectedStyle);
        }

        /// <summary>
        /// Any argument that is not a BackgroundStyleState, null included, gives false because the
        /// is test fails before eq runs.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is BackgroundStyleState && eq((BackgroundStyleState)obj);
        }

        /// <summary>
        /// Identity short-circuits before the field-by-field comparison; null never equals.
        /// </summary>
        public virtual bool eq(BackgroundStyleState obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Fields are compared in declaration order and stop at the first mismatch, so the
            // cheap colour checks run before the image.
            return eqSolidFillColor(this, obj) && eqGradientFillColor1(this, obj) && eqGradientFillColor2(this, obj) && eqImageFilePath(this, obj) && eqImage(this, obj) && eqImageFilePathBrowseState(this, obj) && eqImageFilePathVerificationState(this, obj) && eqImagePositioning(this, obj) && eqSelectedStyle(this, obj);
        }

        /// <summary>
        /// Each eqX helper reads both values through the getters and, past the null branches,
        /// defers to the member's own eq rather than comparing references.
        /// </summary>
        private static bool eqSolidFillColor(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            genrap.reportschema.@base.Color member1 = o1.getSolidFillColor();
            genrap.reportschema.@base.Color member2 = o2.getSolidFillColor();
            // Null-tolerant even though create forbids nulls here; only the image can really be
            // null.
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqGradientFillColor1(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            genrap.reportschema.@base.Color member1 = o1.getGradientFillColor1();
            genrap.reportschema.@base.Color member2 = o2.getGradientFillColor1();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqGradientFillColor2(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            genrap.reportschema.@base.Color member1 = o1.getGradientFillColor2();
            genrap.reportschema.@base.Color member2 = o2.getGradientFillColor2();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqImageFilePath(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            string member1 = o1.getImageFilePath();
            string member2 = o2.getImageFilePath();
            // Path text is compared with StringImpl.equals, the Java string equality helper, so
            // two separately built strings with the same characters match.
            return member1 == null ? member2 == null : member2 != null && StringImpl.equals(member1, member2);
        }

        private static bool eqImage(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            genrap.reportschema.@base.RSImage member1 = o1.tryGetImage();
            genrap.reportschema.@base.RSImage member2 = o2.tryGetImage();
            // Here the null branch matters: two states without an image are equal in this part,
            // and a state with an image never equals one without.
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqImageFilePathBrowseState(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            ImageFilePathBrowseState member1 = o1.getImageFilePathBrowseState();
            ImageFilePathBrowseState member2 = o2.getImageFilePathBrowseState();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqImageFilePathVerificationState(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            ImageFilePathVerificationState member1 = o1.getImageFilePathVerificationState();
            ImageFilePathVerificationState member2 = o2.getImageFilePathVerificationState();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqImagePositioning(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            ImagePositioning member1 = o1.getImagePositioning();
            ImagePositioning member2 = o2.getImagePositioning();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        private static bool eqSelectedStyle(BackgroundStyleState o1, BackgroundStyleState o2)
        {
            SelectedBackgroundStyle member1 = o1.getSelectedStyle();
            SelectedBackgroundStyle member2 = o2.getSelectedStyle();
            return member1 == null ? member2 == null : member2 != null && member1.eq(member2);
        }

        /// <summary>
        /// Lists all nine parts in declaration order inside braces, e.g. {solidFillColor=..., ...,
        /// selectedStyle=...}, each value rendered by its own string conversion.
        /// </summary>
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("solidFillColor="); buf.append(getSolidFillColor());
            buf.append(", ");
            buf.append("gradientFillColor1="); buf.append(getGradientFillColor1());
            buf.append(", ");
            buf.append("gradientFillColor2="); buf.append(getGradientFillColor2());
            buf.append(", ");
            buf.append("imageFilePath="); buf.append(getImageFilePath());
            buf.append(", ");
            // A missing image appears as the text null, which is what StringBuffer.append prints
            // for a null object.
            buf.append("image="); buf.append(tryGetImage());
            buf.append(", ");
            buf.append("imageFilePathBrowseState="); buf.append(getImageFilePathBrowseState());
            buf.append(", ");
            buf.append("imageFilePathVerificationState="); buf.append(getImageFilePathVerificationState());
            buf.append(", ");
            buf.append("imagePositioning="); buf.append(getImagePositioning());
            buf.append(", ");
            buf.append("selectedStyle="); buf.append(getSelectedStyle());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// The hash is computed once and cached; zero means "not yet computed", which is safe only
        /// because every field is readonly.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the first call runs the fold; later calls return the stored field directly.
            if (hash == 0)
            {
                int h;
                // Worked start: h begins at 223469902 and each of the nine terms is XORed in; the
                // additions are int arithmetic and wrap on overflow in C#'s default unchecked
                // context, e.g. a part hash of 500000000 plus 1851459205 wraps to -1943508091.
                h = TYPE_HASH;
                // Each field gets its own offset before the XOR, so swapping two equal-typed
                // values, e.g. the two gradient colours, still changes the result.
                h = h ^ (solidFillColor.GetHashCode() + 1851459205);
                h = h ^ (gradientFillColor1.GetHashCode() + -1028286159);
                h = h ^ (gradientFillColor2.GetHashCode() + -1028286158);
                // StringImpl.hashCode gives the Java string hash computed from the characters, so
                // equal path text hashes alike whichever string instance holds it.
                h = h ^ (StringImpl.hashCode(imageFilePath) + 1962004204);
                // A missing image still contributes its offset, so null and an image whose hash is
                // 0 give the same term.
                h = h ^ ((image != null ? image.GetHashCode() + -1604979189 : -1604979189));
                h = h ^ (imageFilePathBrowseState.GetHashCode() + -120176229);
                h = h ^ (imageFilePathVerificationState.GetHashCode() + 334445994);
                h = h ^ (imagePositioning.GetHashCode() + -1387327730);
                h = h ^ (selectedStyle.GetHashCode() + -1518059386);
                // A computed 0 is replaced by TYPE_HASH, otherwise it would look uncached and be
                // recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// base.MemberwiseClone makes a shallow copy: the clone shares the same colour, image and
        /// state objects and carries the cached hash, which stays correct since all fields are
        /// identical; the result of ObjectImpl.clone(this) is discarded.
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
