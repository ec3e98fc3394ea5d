/*
 * Holds the whole state of the background style dialog as one immutable value: header message,
 * three colour choices, image path with an optional loaded image, positioning, selected style, the
 * OK flag and the preview draw commands. New instances come from create, which rejects a null for
 * every reference argument but the image, and each set method passes nine current fields plus one
 * new value to the private constructor, so the original is never changed. Callers updating several
 * fields chain setters and keep the last result. Equality and the cached hash both walk all ten
 * fields, delegating to each field type's own eq and GetHashCode.
 */
namespace genrap.ui.appLogic.mgrs.backgrounds.types {
    /// <summary>
    /// Immutable snapshot of everything the dialog shows and edits; each setter copies all ten
    /// fields and replaces one.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleDialogInputs : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for GetHashCode and the value stored in hash when the folded result comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1937570292;
    
        /// <summary>
        /// Lazily computed hash, zero meaning not yet computed.
        /// </summary>
        private int hash;
    
        /// <summary>
        /// Built through BackgroundStyleDialogHeader's factories this is one of its four shared
        /// instances, and its eq and hash depend only on the variant number.
        /// </summary>
        private readonly BackgroundStyleDialogHeader header;
        public virtual BackgroundStyleDialogHeader getHeader() {
            return header;
        }
    
        /// <summary>
        /// The three colour fields are each required non-null and compared through
        /// ChoosedColorOption.eq, so two separately built but equal options count as the same
        /// input.
        /// </summary>
        private readonly genrap.ui.compLib.types.ChoosedColorOption solidFillColor;
        public virtual genrap.ui.compLib.types.ChoosedColorOption getSolidFillColor() {
            return solidFillColor;
        }
    
        private readonly genrap.ui.compLib.types.ChoosedColorOption gradientFillColor1;
        public virtual genrap.ui.compLib.types.ChoosedColorOption getGradientFillColor1() {
            return gradientFillColor1;
        }
    
        private readonly genrap.ui.compLib.types.ChoosedColorOption gradientFillColor2;
        public virtual genrap.ui.compLib.types.ChoosedColorOption getGradientFillColor2() {
            return gradientFillColor2;
        }
    
        /// <summary>
        /// Never null, but empty is accepted; nothing in this class ties the path to the image
        /// field, so the two can disagree.
        /// </summary>
        private readonly string imageFilePath;
        public virtual string getImageFilePath() {
            return imageFilePath;
        }
    
        /// <summary>
        /// The only field allowed to be null, meaning no image is loaded; read it through
        /// tryGetImage.
        /// </summary>
        private readonly genrap.reportschema.@base.RSImage image;
        public virtual genrap.reportschema.@base.RSImage tryGetImage() {
            return image;
        }
    
        /// <summary>
        /// Required non-null; compared with ImagePositioning.eq and hashed with its own
        /// GetHashCode.
        /// </summary>
        private readonly ImagePositioning imagePositioning;
        public virtual ImagePositioning getImagePositioning() {
            return imagePositioning;
        }
    
        /// <summary>
        /// Required non-null; equality and hashing both delegate to SelectedBackgroundStyle.
        /// </summary>
        private readonly SelectedBackgroundStyle selectedStyle;
        public virtual SelectedBackgroundStyle getSelectedStyle() {
            return selectedStyle;
        }
    
        /// <summary>
        /// The same header and OK pair is what BackgroundStyleDialogCorrectenss carries; this class
        /// stores okEnabled as given and does not derive it from the header.
        /// </summary>
        private readonly bool okEnabled;
        public virtual bool getOkEnabled() {
            return okEnabled;
        }
    
        /// <summary>
        /// Compared last in eq, so two inputs that differ earlier return false without comparing
        /// these draw commands.
        /// </summary>
        private readonly genrap.renderschema.DrawCmds previewCmds;
        public virtual genrap.renderschema.DrawCmds getPreviewCmds() {
            return previewCmds;
        }
        
        /// <summary>
        /// Performs no checks, so every path into it must validate first; create and the set
        /// methods do this, except setImage, which deliberately allows null.
        /// </summary>
        private BackgroundStyleDialogInputs(BackgroundStyleDialogHeader header, genrap.ui.compLib.types.ChoosedColorOption solidFillColor, genrap.ui.compLib.types.ChoosedColorOption gradientFillColor1, genrap.ui.compLib.types.ChoosedColorOption gradientFillColor2, string imageFilePath, genrap.reportschema.@base.RSImage image, ImagePositioning imagePositioning, SelectedBackgroundStyle selectedStyle, bool okEnabled, genrap.renderschema.DrawCmds previewCmds) {
            // Each new instance starts uncached, so a setter result never carries the previous
            // object's hash even though most fields are shared.
            this.hash = 0;
            this.header = header;
            this.solidFillColor = solidFillColor;
            this.gradientFillColor1 = gradientFillColor1;
            this.gradientFillColor2 = gradientFillColor2;
            this.imageFilePath = imageFilePath;
            this.image = image;
            this.imagePositioning = imagePositioning;
            this.selectedStyle = selectedStyle;
            this.okEnabled = okEnabled;
            this.previewCmds = previewCmds;
        }
        
        /// <summary>
        /// Every reference argument except imageOrNull must be non-null; imageFilePath may be empty
        /// but not null.
        /// </summary>
        public static BackgroundStyleDialogInputs create(BackgroundStyleDialogHeader header, genrap.ui.compLib.types.ChoosedColorOption solidFillColor, genrap.ui.compLib.types.ChoosedColorOption gradientFillColor1, genrap.ui.compLib.types.ChoosedColorOption gradientFillColor2, string imageFilePath, genrap.reportschema.@base.RSImage imageOrNull, ImagePositioning imagePositioning, SelectedBackgroundStyle selectedStyle, bool okEnabled, genrap.renderschema.DrawCmds previewCmds) {
            // Checks run in parameter order, so when several arguments are null the header check
            // is the one that fails.
            schema.runtime.err.SchemaException.ensure(header != null);
            schema.runtime.err.SchemaException.ensure(solidFillColor != null);
            schema.runtime.err.SchemaException.ensure(gradientFillColor1 != null);
            schema.runtime.err.SchemaException.ensure(gradientFillColor2 != null);
            schema.runtime.err.SchemaException.ensure(imageFilePath != null);
            schema.runtime.err.SchemaException.ensure(imagePositioning != null);
            schema.runtime.err.SchemaException.ensure(selectedStyle != null);
            // Always passes: okEnabled is a bool and has no invalid value.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(previewCmds != null);
            // imageOrNull is passed through unchecked, so an instance without an image can be
            // created directly.
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, imageOrNull, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        /// <summary>
        /// For example setHeader(BackgroundStyleDialogHeader.createDisplNoSelection()) returns a
        /// new object whose other nine fields are the very same references as this one's, while
        /// this instance keeps its old header.
        /// </summary>
        public virtual BackgroundStyleDialogInputs setHeader(BackgroundStyleDialogHeader header) {
            schema.runtime.err.SchemaException.ensure(header != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setSolidFillColor(genrap.ui.compLib.types.ChoosedColorOption solidFillColor) {
            schema.runtime.err.SchemaException.ensure(solidFillColor != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setGradientFillColor1(genrap.ui.compLib.types.ChoosedColorOption gradientFillColor1) {
            schema.runtime.err.SchemaException.ensure(gradientFillColor1 != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setGradientFillColor2(genrap.ui.compLib.types.ChoosedColorOption gradientFillColor2) {
            schema.runtime.err.SchemaException.ensure(gradientFillColor2 != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        /// <summary>
        /// Keeps the current image, so changing the path alone leaves the previously loaded image
        /// in place until setImage is also called.
        /// </summary>
        public virtual BackgroundStyleDialogInputs setImageFilePath(string imageFilePath) {
            schema.runtime.err.SchemaException.ensure(imageFilePath != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        /// <summary>
        /// No null check here, unlike the other setters, because clearing the image is a valid
        /// state.
        /// </summary>
        public virtual BackgroundStyleDialogInputs setImage(genrap.reportschema.@base.RSImage imageOrNull) {
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, imageOrNull, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setImagePositioning(ImagePositioning imagePositioning) {
            schema.runtime.err.SchemaException.ensure(imagePositioning != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setSelectedStyle(SelectedBackgroundStyle selectedStyle) {
            schema.runtime.err.SchemaException.ensure(selectedStyle != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        /// <summary>
        /// Builds a new instance even when the flag is unchanged, so callers comparing results
        /// should use eq or Equals rather than reference identity.
        /// </summary>
        public virtual BackgroundStyleDialogInputs setOkEnabled(bool okEnabled) {
            schema.runtime.err.SchemaException.ensure(true);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        public virtual BackgroundStyleDialogInputs setPreviewCmds(genrap.renderschema.DrawCmds previewCmds) {
            schema.runtime.err.SchemaException.ensure(previewCmds != null);
            return new BackgroundStyleDialogInputs(header, solidFillColor, gradientFillColor1, gradientFillColor2, imageFilePath, image, imagePositioning, selectedStyle, okEnabled, previewCmds);
        }
        
        /// <summary>
        /// A null or any other type fails the is test and yields false before eq runs.
        /// </summary>
        public  override bool Equals(object obj) {
            return obj is BackgroundStyleDialogInputs && eq((BackgroundStyleDialogInputs)obj);
        }
        
        /// <summary>
        /// Accepts null and returns false, so callers may pass an unchecked reference.
        /// </summary>
        public virtual bool eq(BackgroundStyleDialogInputs obj) {
            if (obj == null) {
                return false;
            } else if ((object)this == (object)obj) {
                // Same reference means equal without visiting any field, which also skips the
                // previewCmds comparison.
                return true;
            } else {
                // Order matters only for speed: cheap comparisons like header come first,
                // previewCmds last.
                return eqHeader(this, obj) && eqSolidFillColor(this, obj) && eqGradientFillColor1(this, obj) && eqGradientFillColor2(this, obj) && eqImageFilePath(this, obj) && eqImage(this, obj) && eqImagePositioning(this, obj) && eqSelectedStyle(this, obj) && eqOkEnabled(this, obj) && eqPreviewCmds(this, obj);
            };
        }
        
        /// <summary>
        /// The null branches in these comparers serve only instances built outside create; through
        /// create only image can be null.
        /// </summary>
        private static bool eqHeader(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            BackgroundStyleDialogHeader fi = o.getHeader();
            BackgroundStyleDialogHeader fi2 = o2.getHeader();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqSolidFillColor(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            genrap.ui.compLib.types.ChoosedColorOption fi = o.getSolidFillColor();
            genrap.ui.compLib.types.ChoosedColorOption fi2 = o2.getSolidFillColor();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqGradientFillColor1(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            genrap.ui.compLib.types.ChoosedColorOption fi = o.getGradientFillColor1();
            genrap.ui.compLib.types.ChoosedColorOption fi2 = o2.getGradientFillColor1();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqGradientFillColor2(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            genrap.ui.compLib.types.ChoosedColorOption fi = o.getGradientFillColor2();
            genrap.ui.compLib.types.ChoosedColorOption fi2 = o2.getGradientFillColor2();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqImageFilePath(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            string fi = o.getImageFilePath();
            string fi2 = o2.getImageFilePath();
            if (fi == null) {
                return fi2 == null;
            } else {
                // Ordinal, case-sensitive comparison, so paths differing only in letter case are
                // not equal.
                return fi2 != null && fi.Equals((object)fi2);
            };
        }
        
        /// <summary>
        /// Both images null compares equal, exactly one null compares unequal, and otherwise
        /// RSImage.eq decides; this is the comparer whose null branch is reached by instances built
        /// through create.
        /// </summary>
        private static bool eqImage(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            genrap.reportschema.@base.RSImage fi = o.tryGetImage();
            genrap.reportschema.@base.RSImage fi2 = o2.tryGetImage();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqImagePositioning(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            ImagePositioning fi = o.getImagePositioning();
            ImagePositioning fi2 = o2.getImagePositioning();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        private static bool eqSelectedStyle(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            SelectedBackgroundStyle fi = o.getSelectedStyle();
            SelectedBackgroundStyle fi2 = o2.getSelectedStyle();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        /// <summary>
        /// Plain bool comparison; no null case exists for a value type.
        /// </summary>
        private static bool eqOkEnabled(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            bool fi = o.getOkEnabled();
            bool fi2 = o2.getOkEnabled();
            return fi == fi2;
        }
        
        private static bool eqPreviewCmds(BackgroundStyleDialogInputs o, BackgroundStyleDialogInputs o2) {
            genrap.renderschema.DrawCmds fi = o.getPreviewCmds();
            genrap.renderschema.DrawCmds fi2 = o2.getPreviewCmds();
            if (fi == null) {
                return fi2 == null;
            } else {
                return fi2 != null && fi.eq(fi2);
            };
        }
        
        /// <summary>
        /// Lists all ten fields in declaration order inside braces, each as name=value separated by
        /// a comma and space.
        /// </summary>
        public  override string ToString() {
            java.lang.StringBuffer text = new java.lang.StringBuffer();
            text.append("{");
            text.append("header=");
            text.append((object)this.getHeader());
            text.append(", ");
            text.append("solidFillColor=");
            text.append((object)this.getSolidFillColor());
            text.append(", ");
            text.append("gradientFillColor1=");
            text.append((object)this.getGradientFillColor1());
            text.append(", ");
            text.append("gradientFillColor2=");
            text.append((object)this.getGradientFillColor2());
            text.append(", ");
            text.append("imageFilePath=");
            // Appended as a string, so an empty path shows as nothing between the equals sign and
            // the following comma.
            text.append(this.getImageFilePath());
            text.append(", ");
            text.append("image=");
            // A missing image is appended through the object overload, which writes the text null
            // rather than throwing.
            text.append((object)this.tryGetImage());
            text.append(", ");
            text.append("imagePositioning=");
            text.append((object)this.getImagePositioning());
            text.append(", ");
            text.append("selectedStyle=");
            text.append((object)this.getSelectedStyle());
            text.append(", ");
            text.append("okEnabled=");
            text.append(this.getOkEnabled());
            text.append(", ");
            text.append("previewCmds=");
            text.append((object)this.getPreviewCmds());
            text.append("}");
            return text.ToString();
        }

        /// <summary>
        /// Folds each field into one int with XOR, pairing every field with its own constant so
        /// that two fields swapping equal hashes still change the result.
        /// </summary>
        public  override int GetHashCode() {
            // Cached after first use, which is correct only while all fields are readonly and
            // their own hashes stay fixed.
            if (hash == 0) {
                // Starting from TYPE_HASH instead of zero keeps this type's hashes apart from
                // those of other types with similar fields.
                int result = TYPE_HASH;
                // With the no-selection header, whose hash is 1523 ^ TYPE_HASH of the header type,
                // this step XORs in that value plus 1749232605.
                result ^= header.GetHashCode() + 1749232605;
                result ^= solidFillColor.GetHashCode() + 1851459205;
                result ^= gradientFillColor1.GetHashCode() + -1028286159;
                result ^= gradientFillColor2.GetHashCode() + -1028286158;
                // Uses the Java string hash so the result matches the Java side rather than the
                // .NET string hash.
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(imageFilePath) + 1962004204;
                // A null image contributes only the constant, so hashing is safe without an image.
                result ^= image != null ? image.GetHashCode() + -1604979189 : -1604979189;
                // The unsigned literals exceed int range and are reinterpreted bit for bit as
                // negative ints; unchecked allows this.
                result ^= imagePositioning.GetHashCode() + unchecked((int)2907639566U);
                result ^= selectedStyle.GetHashCode() + unchecked((int)2776907910U);
                // Distinct constants for true and false make okEnabled always affect the hash.
                result ^= !okEnabled ? 443057546 : -443057547;
                // Every field but image is dereferenced here, so hashing relies on create's
                // non-null checks having held.
                result ^= previewCmds.GetHashCode() + unchecked((int)2499601169U);
                // Zero is remapped to TYPE_HASH so the cache check above never recomputes forever.
                hash = result != 0 ? result : TYPE_HASH;
            }
            // Later calls return the stored value without touching the fields again.
            return hash;
        }

        /// <summary>
        /// Overrides the clone hook so a copy of this value can be produced on request.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public  virtual object MemberwiseClone() {
            // The returned object comes from base.MemberwiseClone, a shallow copy that shares
            // every field reference and also copies the hash field, so the copy starts with
            // whatever cache state the source had.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
