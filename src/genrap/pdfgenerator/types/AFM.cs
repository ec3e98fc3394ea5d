/*
 * Holds one immutable record of font metric values (name strings, optional integer, boolean and
 * double measures, a required bounding box, character metrics and kern pairs) and gives it value
 * semantics. Callers build instances only through the static create factory, which checks the
 * non-null rules; each set method returns a fresh copy with one field replaced and leaves the
 * receiver as it was. Equals hands off to eq, which walks private per-field helpers in declaration
 * order and stops at the first mismatch. GetHashCode folds every field into a value cached in the
 * one mutable field, and ToString lists every field as name=value pairs.
 */
namespace genrap.pdfgenerator.types
{
    using System;

    /// <summary>
    /// Apart from the hash cache, all instance fields are readonly and set once by the private
    /// constructor. Create or a set method is the only path to a new object, so an instance never
    /// changes after it is handed out; a different value always means a different object.
    /// </summary>
    public class AFM : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the XOR fold in GetHashCode. It is also the value stored when the fold comes
        /// out as zero, so the cache field never keeps its "not yet computed" marker after a
        /// computation.
        /// </summary>
        private const int TYPE_HASH = 64712;

        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed. Only GetHashCode assigns it
        /// after construction, and each new instance from create or a set method starts again at 0.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Required: create and setFontName reject null. GetHashCode therefore calls the string
        /// hash on it with no null guard.
        /// </summary>
        private readonly string fontName;
        /// <summary>
        /// This field and every later field whose create parameter ends in OrNull may hold null;
        /// their getters carry the tryGet prefix to mark that.
        /// </summary>
        private readonly string fullName;
        private readonly string familyName;
        private readonly string weight;
        /// <summary>
        /// Required, like fontName. eqFontBBox and GetHashCode both rely on it being non-null.
        /// </summary>
        private readonly AFMBox fontBBox;
        private readonly string version;
        private readonly string notice;
        private readonly string encodingScheme;
        /// <summary>
        /// Boxed java.lang.Integer, so null can stand for an absent value. The eq helpers compare
        /// two of these with Equals rather than by reference.
        /// </summary>
        private readonly java.lang.Integer mappingScheme;
        private readonly java.lang.Integer escChar;
        private readonly string characterSet;
        private readonly java.lang.Integer characters;
        /// <summary>
        /// Boxed java.lang.Boolean with three states: true, false, or null for absent.
        /// </summary>
        private readonly java.lang.Boolean isBaseFont;
        private readonly AFMPair vVector;
        private readonly java.lang.Boolean isFixedV;
        /// <summary>
        /// Plain System.Boolean rather than the boxed java.lang type, so it always holds true or
        /// false and never null. Its getter is get-prefixed, and its equality helper uses ==
        /// directly.
        /// </summary>
        private readonly Boolean isCIDFont;
        private readonly java.lang.Integer capHeight;
        private readonly java.lang.Integer xHeight;
        private readonly java.lang.Integer ascender;
        private readonly java.lang.Integer descender;
        private readonly java.lang.Integer underlinePosition;
        private readonly java.lang.Integer underlineThickness;
        /// <summary>
        /// The only floating-point field; like the boxed integers it may be null.
        /// </summary>
        private readonly java.lang.Double italicAngle;
        private readonly AFMPair charWidth;
        private readonly java.lang.Boolean isFixedPitch;
        private readonly java.lang.Integer stdHW;
        private readonly java.lang.Integer stdVW;
        /// <summary>
        /// Plain int, so never null. It is stored and compared on its own: nothing in this class
        /// relates it to the contents of charMetrics.
        /// </summary>
        private readonly int nCharMetrics;
        /// <summary>
        /// Required: create and setCharMetrics reject null, and GetHashCode calls GetHashCode on it
        /// without a guard.
        /// </summary>
        private readonly AFMCharMetrics charMetrics;
        /// <summary>
        /// Plain int kept apart from kernPairs, in the same way nCharMetrics is kept apart from
        /// charMetrics.
        /// </summary>
        private readonly int nKernPairs;
        /// <summary>
        /// Required, with the same checks and the same unguarded use in GetHashCode as charMetrics.
        /// </summary>
        private readonly AFMKernPairs kernPairs;

        /// <summary>
        /// Assigns every field with no checks of its own. Its only callers are create, which checks
        /// the required fields first, and the set methods, which either check the one new value or
        /// pass through values from an instance that already met the rules.
        /// </summary>
        private AFM(string fontName, string fullName, string familyName, string weight, AFMBox fontBBox, string version, string notice, string encodingScheme, java.lang.Integer mappingScheme, java.lang.Integer escChar, string characterSet, java.lang.Integer characters, java.lang.Boolean isBaseFont, AFMPair vVector, java.lang.Boolean isFixedV, Boolean isCIDFont, java.lang.Integer capHeight, java.lang.Integer xHeight, java.lang.Integer ascender, java.lang.Integer descender, java.lang.Integer underlinePosition, java.lang.Integer underlineThickness, java.lang.Double italicAngle, AFMPair charWidth, java.lang.Boolean isFixedPitch, java.lang.Integer stdHW, java.lang.Integer stdVW, int nCharMetrics, AFMCharMetrics charMetrics, int nKernPairs, AFMKernPairs kernPairs)
        {
            // Reference-typed arguments are stored as the given references, so a nested AFMBox,
            // AFMPair, AFMCharMetrics or AFMKernPairs object is shared with the caller and with
            // every copy made by the set methods.
            this.fontName = fontName;
            this.fullName = fullName;
            this.familyName = familyName;
            this.weight = weight;
            this.fontBBox = fontBBox;
            this.version = version;
            this.notice = notice;
            this.encodingScheme = encodingScheme;
            this.mappingScheme = mappingScheme;
            this.escChar = escChar;
            this.characterSet = characterSet;
            this.characters = characters;
            this.isBaseFont = isBaseFont;
            this.vVector = vVector;
            this.isFixedV = isFixedV;
            this.isCIDFont = isCIDFont;
            this.capHeight = capHeight;
            this.xHeight = xHeight;
            this.ascender = ascender;
            this.descender = descender;
            this.underlinePosition = underlinePosition;
            this.underlineThickness = underlineThickness;
            this.italicAngle = italicAngle;
            this.charWidth = charWidth;
            this.isFixedPitch = isFixedPitch;
            this.stdHW = stdHW;
            this.stdVW = stdVW;
            this.nCharMetrics = nCharMetrics;
            this.charMetrics = charMetrics;
            this.nKernPairs = nKernPairs;
            this.kernPairs = kernPairs;
        }

        /// <summary>
        /// Public factory and the only way in from outside. Parameters ending in OrNull may be
        /// null. fontName, fontBBox, charMetrics and kernPairs are passed to SchemaException.ensure
        /// as non-null conditions before the constructor runs. isCIDFont, nCharMetrics and
        /// nKernPairs are value types, so they cannot be null; any int value, including negatives,
        /// is taken as is.
        /// </summary>
        public static AFM create(string fontName, string fullNameOrNull, string familyNameOrNull, string weightOrNull, AFMBox fontBBox, string versionOrNull, string noticeOrNull, string encodingSchemeOrNull, java.lang.Integer mappingSchemeOrNull, java.lang.Integer escCharOrNull, string characterSetOrNull, java.lang.Integer charactersOrNull, java.lang.Boolean isBaseFontOrNull, AFMPair vVectorOrNull, java.lang.Boolean isFixedVOrNull, Boolean isCIDFont, java.lang.Integer capHeightOrNull, java.lang.Integer xHeightOrNull, java.lang.Integer ascenderOrNull, java.lang.Integer descenderOrNull, java.lang.Integer underlinePositionOrNull, java.lang.Integer underlineThicknessOrNull, java.lang.Double italicAngleOrNull, AFMPair charWidthOrNull, java.lang.Boolean isFixedPitchOrNull, java.lang.Integer stdHWOrNull, java.lang.Integer stdVWOrNull, int nCharMetrics, AFMCharMetrics charMetrics, int nKernPairs, AFMKernPairs kernPairs)
        {
            // Invariants:
            schema.runtime.err.SchemaException.ensure(fontName != null);
            // Second required field. The null-guard-free code in GetHashCode and eqFontBBox
            // depends on this check and on the matching one in setFontBBox.
            schema.runtime.err.SchemaException.ensure(fontBBox != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // charMetrics must be present even when nCharMetrics is zero; an empty metrics set
            // still needs an object here.
            schema.runtime.err.SchemaException.ensure(charMetrics != null);
            schema.runtime.err.SchemaException.ensure(true);
            // kernPairs must likewise be a non-null object, whatever nKernPairs says.
            schema.runtime.err.SchemaException.ensure(kernPairs != null);

            // Arguments go in positionally in field order, and the inline comments label each
            // slot. Several neighbours share a type, such as capHeight, xHeight, ascender and
            // descender, all java.lang.Integer, so swapping two of them would still compile; keep
            // the labels lined up with the constructor's parameter list when editing.
            return new AFM(/* fontName */ fontName, /* fullName */ fullNameOrNull, /* familyName */ familyNameOrNull, /* weight */ weightOrNull, /* fontBBox */ fontBBox, /* version */ versionOrNull, /* notice */ noticeOrNull, /* encodingScheme */ encodingSchemeOrNull, /* mappingScheme */ mappingSchemeOrNull, /* escChar */ escCharOrNull, /* characterSet */ characterSetOrNull, /* characters */ charactersOrNull, /* isBaseFont */ isBaseFontOrNull, /* vVector */ vVectorOrNull, /* isFixedV */ isFixedVOrNull, /* isCIDFont */ isCIDFont, /* capHeight */ capHeightOrNull, /* xHeight */ xHeightOrNull, /* ascender */ ascenderOrNull, /* descender */ descenderOrNull, /* underlinePosition */ underlinePositionOrNull, /* underlineThickness */ underlineThicknessOrNull, /* italicAngle */ italicAngleOrNull, /* charWidth */ charWidthOrNull, /* isFixedPitch */ isFixedPitchOrNull, /* stdHW */ stdHWOrNull, /* stdVW */ stdVWOrNull, /* nCharMetrics */ nCharMetrics, /* charMetrics */ charMetrics, /* nKernPairs */ nKernPairs, /* kernPairs */ kernPairs);
        }

        /// <summary>
        /// Non-null for any instance, because create and setFontName both check it.
        /// </summary>
        public virtual string getFontName()
        {
            return this.fontName;
        }

        /// <summary>
        /// May return null, either because null was passed to create or because a later
        /// setFullName(null) cleared it.
        /// </summary>
        public virtual string tryGetFullName()
        {
            return this.fullName;
        }

        public virtual string tryGetFamilyName()
        {
            return this.familyName;
        }

        public virtual string tryGetWeight()
        {
            return this.weight;
        }

        /// <summary>
        /// Get-prefixed because create and setFontBBox keep it non-null.
        /// </summary>
        public virtual AFMBox getFontBBox()
        {
            return this.fontBBox;
        }

        public virtual string tryGetVersion()
        {
            return this.version;
        }

        public virtual string tryGetNotice()
        {
            return this.notice;
        }

        public virtual string tryGetEncodingScheme()
        {
            return this.encodingScheme;
        }

        /// <summary>
        /// Returns the boxed value itself, null when absent; callers must check for null before
        /// unboxing.
        /// </summary>
        public virtual java.lang.Integer tryGetMappingScheme()
        {
            return this.mappingScheme;
        }

        public virtual java.lang.Integer tryGetEscChar()
        {
            return this.escChar;
        }

        public virtual string tryGetCharacterSet()
        {
            return this.characterSet;
        }

        public virtual java.lang.Integer tryGetCharacters()
        {
            return this.characters;
        }

        /// <summary>
        /// Returns null, true or false. Null means absent, which a caller should not read as false.
        /// </summary>
        public virtual java.lang.Boolean tryGetIsBaseFont()
        {
            return this.isBaseFont;
        }

        public virtual AFMPair tryGetVVector()
        {
            return this.vVector;
        }

        public virtual java.lang.Boolean tryGetIsFixedV()
        {
            return this.isFixedV;
        }

        /// <summary>
        /// Always true or false, because the field is a value type.
        /// </summary>
        public virtual Boolean getIsCIDFont()
        {
            return this.isCIDFont;
        }

        public virtual java.lang.Integer tryGetCapHeight()
        {
            return this.capHeight;
        }

        public virtual java.lang.Integer tryGetXHeight()
        {
            return this.xHeight;
        }

        public virtual java.lang.Integer tryGetAscender()
        {
            return this.ascender;
        }

        public virtual java.lang.Integer tryGetDescender()
        {
            return this.descender;
        }

        public virtual java.lang.Integer tryGetUnderlinePosition()
        {
            return this.underlinePosition;
        }

        public virtual java.lang.Integer tryGetUnderlineThickness()
        {
            return this.underlineThickness;
        }

        /// <summary>
        /// Null when absent; otherwise the boxed double passed to create or setItalicAngle.
        /// </summary>
        public virtual java.lang.Double tryGetItalicAngle()
        {
            return this.italicAngle;
        }

        public virtual AFMPair tryGetCharWidth()
        {
            return this.charWidth;
        }

        public virtual java.lang.Boolean tryGetIsFixedPitch()
        {
            return this.isFixedPitch;
        }

        public virtual java.lang.Integer tryGetStdHW()
        {
            return this.stdHW;
        }

        public virtual java.lang.Integer tryGetStdVW()
        {
            return this.stdVW;
        }

        /// <summary>
        /// Returned exactly as stored. It is not derived from getCharMetrics, so the two can
        /// disagree if callers set them apart.
        /// </summary>
        public virtual int getNCharMetrics()
        {
            return this.nCharMetrics;
        }

        /// <summary>
        /// Non-null for any instance, which create and setCharMetrics guarantee.
        /// </summary>
        public virtual AFMCharMetrics getCharMetrics()
        {
            return this.charMetrics;
        }

        /// <summary>
        /// Stored count, not derived from getKernPairs.
        /// </summary>
        public virtual int getNKernPairs()
        {
            return this.nKernPairs;
        }

        /// <summary>
        /// Non-null for any instance, which create and setKernPairs guarantee.
        /// </summary>
        public virtual AFMKernPairs getKernPairs()
        {
            return this.kernPairs;
        }

        /// <summary>
        /// Copy-with-change: returns a new AFM that matches this one except for fontName, and
        /// leaves this instance unchanged. The null rule is the same one create applies.
        /// </summary>
        public virtual AFM setFontName(string fontName)
        {
            schema.runtime.err.SchemaException.ensure(fontName != null);
            // The copy starts with hash 0 and so computes its own hash on first use rather than
            // inheriting this instance's cached value, which would be wrong for the changed
            // fontName.
            return new AFM(/* fontName */ fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// No check here: passing null gives a copy whose tryGetFullName returns null.
        /// </summary>
        public virtual AFM setFullName(string fullNameOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ fullNameOrNull, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Accepts null to clear familyName in the returned copy; every other field, nested objects
        /// included, is carried over by reference.
        /// </summary>
        public virtual AFM setFamilyName(string familyNameOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ familyNameOrNull, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Same copy-with-change pattern for weight, with null allowed.
        /// </summary>
        public virtual AFM setWeight(string weightOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ weightOrNull, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// fontBBox is required, so null is rejected as in create. That keeps the null-guard-free
        /// hash and equality code valid for the copy.
        /// </summary>
        public virtual AFM setFontBBox(AFMBox fontBBox)
        {
            schema.runtime.err.SchemaException.ensure(fontBBox != null);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces version in a new instance; null allowed.
        /// </summary>
        public virtual AFM setVersion(string versionOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ versionOrNull, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces notice in a new instance; null allowed.
        /// </summary>
        public virtual AFM setNotice(string noticeOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ noticeOrNull, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces encodingScheme in a new instance; null allowed.
        /// </summary>
        public virtual AFM setEncodingScheme(string encodingSchemeOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ encodingSchemeOrNull, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Takes a boxed java.lang.Integer so null can clear the value in the copy.
        /// </summary>
        public virtual AFM setMappingScheme(java.lang.Integer mappingSchemeOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ mappingSchemeOrNull, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces escChar in a new instance; the boxed parameter allows null.
        /// </summary>
        public virtual AFM setEscChar(java.lang.Integer escCharOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ escCharOrNull, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces characterSet in a new instance; null allowed.
        /// </summary>
        public virtual AFM setCharacterSet(string characterSetOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ characterSetOrNull, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces characters in a new instance; the boxed parameter allows null.
        /// </summary>
        public virtual AFM setCharacters(java.lang.Integer charactersOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ charactersOrNull, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Three-state replacement: true, false, or null for absent.
        /// </summary>
        public virtual AFM setIsBaseFont(java.lang.Boolean isBaseFontOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ isBaseFontOrNull, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces vVector by reference in the copy; null allowed.
        /// </summary>
        public virtual AFM setVVector(AFMPair vVectorOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ vVectorOrNull, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces isFixedV in the copy; null allowed.
        /// </summary>
        public virtual AFM setIsFixedV(java.lang.Boolean isFixedVOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ isFixedVOrNull, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// isCIDFont is a value type and cannot be null, so every bool is accepted.
        /// </summary>
        public virtual AFM setIsCIDFont(Boolean isCIDFont)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces capHeight in the copy; null allowed. Each call allocates a whole new instance,
        /// so chaining several set calls builds one intermediate AFM per call.
        /// </summary>
        public virtual AFM setCapHeight(java.lang.Integer capHeightOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ capHeightOrNull, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces xHeight in the copy; null allowed.
        /// </summary>
        public virtual AFM setXHeight(java.lang.Integer xHeightOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ xHeightOrNull, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces ascender in the copy; null allowed.
        /// </summary>
        public virtual AFM setAscender(java.lang.Integer ascenderOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ ascenderOrNull, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces descender in the copy; null allowed.
        /// </summary>
        public virtual AFM setDescender(java.lang.Integer descenderOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ descenderOrNull, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces underlinePosition in the copy; null allowed.
        /// </summary>
        public virtual AFM setUnderlinePosition(java.lang.Integer underlinePositionOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ underlinePositionOrNull, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces underlineThickness in the copy; null allowed.
        /// </summary>
        public virtual AFM setUnderlineThickness(java.lang.Integer underlineThicknessOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ underlineThicknessOrNull, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces italicAngle with the given boxed double, or null, in the copy.
        /// </summary>
        public virtual AFM setItalicAngle(java.lang.Double italicAngleOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ italicAngleOrNull, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces charWidth by reference in the copy; null allowed.
        /// </summary>
        public virtual AFM setCharWidth(AFMPair charWidthOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ charWidthOrNull, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces isFixedPitch in the copy; null allowed.
        /// </summary>
        public virtual AFM setIsFixedPitch(java.lang.Boolean isFixedPitchOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ isFixedPitchOrNull, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces stdHW in the copy; null allowed.
        /// </summary>
        public virtual AFM setStdHW(java.lang.Integer stdHWOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ stdHWOrNull, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Replaces stdVW in the copy; null allowed.
        /// </summary>
        public virtual AFM setStdVW(java.lang.Integer stdVWOrNull)
        {
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ stdVWOrNull, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Only the count changes and charMetrics is carried over as is. To change both, chain two
        /// calls in either order, for example a.setCharMetrics(m).setNCharMetrics(n); nothing here
        /// checks that they agree.
        /// </summary>
        public virtual AFM setNCharMetrics(int nCharMetrics)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Swaps in a new metrics object and keeps nCharMetrics. Null is rejected, as in create.
        /// </summary>
        public virtual AFM setCharMetrics(AFMCharMetrics charMetrics)
        {
            schema.runtime.err.SchemaException.ensure(charMetrics != null);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Only the kern pair count changes; kernPairs is carried over unchanged.
        /// </summary>
        public virtual AFM setNKernPairs(int nKernPairs)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ nKernPairs, /* kernPairs */ this.kernPairs);
        }

        /// <summary>
        /// Swaps in a new kern pair object and keeps nKernPairs. Null is rejected, as in create.
        /// </summary>
        public virtual AFM setKernPairs(AFMKernPairs kernPairs)
        {
            schema.runtime.err.SchemaException.ensure(kernPairs != null);
            return new AFM(/* fontName */ this.fontName, /* fullName */ this.fullName, /* familyName */ this.familyName, /* weight */ this.weight, /* fontBBox */ this.fontBBox, /* version */ this.version, /* notice */ this.notice, /* encodingScheme */ this.encodingScheme, /* mappingScheme */ this.mappingScheme, /* escChar */ this.escChar, /* characterSet */ this.characterSet, /* characters */ this.characters, /* isBaseFont */ this.isBaseFont, /* vVector */ this.vVector, /* isFixedV */ this.isFixedV, /* isCIDFont */ this.isCIDFont, /* capHeight */ this.capHeight, /* xHeight */ this.xHeight, /* ascender */ this.ascender, /* descender */ this.descender, /* underlinePosition */ this.underlinePosition, /* underlineThickness */ this.underlineThickness, /* italicAngle */ this.italicAngle, /* charWidth */ this.charWidth, /* isFixedPitch */ this.isFixedPitch, /* stdHW */ this.stdHW, /* stdVW */ this.stdVW, /* nCharMetrics */ this.nCharMetrics, /* charMetrics */ this.charMetrics, /* nKernPairs */ this.nKernPairs, /* kernPairs */ kernPairs);
        }

        /// <summary>
        /// Overridden together with GetHashCode so instances work as dictionary keys and in hash
        /// sets by value.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test yields false for null and for any object that is not an AFM, so eq only
            // ever sees an AFM argument from this path.
            return obj is AFM && this.eq((AFM) obj);
        }

        /// <summary>
        /// Value comparison over all 31 data fields. Public and strongly typed, so callers holding
        /// two AFM references can skip the type test that Equals does.
        /// </summary>
        public virtual Boolean eq(AFM obj)
        {
            // Lets eq be called directly with null and return false instead of failing inside a
            // helper.
            if (obj == null)
            {
                return false;
            }

            // Same reference: every field matches trivially, so the field walk is skipped.
            if (this == obj)
            {
                return true;
            }

            // Runs the helpers in field declaration order and stops at the first false. For
            // example, two instances that differ only in kernPairs pass all 30 earlier checks
            // before eqKernPairs decides. Adding a field means adding a helper here and matching
            // entries in GetHashCode and ToString.
            return AFM.eqFontName(this, obj) && AFM.eqFullName(this, obj) && AFM.eqFamilyName(this, obj) && AFM.eqWeight(this, obj) && AFM.eqFontBBox(this, obj) && AFM.eqVersion(this, obj) && AFM.eqNotice(this, obj) && AFM.eqEncodingScheme(this, obj) && AFM.eqMappingScheme(this, obj) && AFM.eqEscChar(this, obj) && AFM.eqCharacterSet(this, obj) && AFM.eqCharacters(this, obj) && AFM.eqIsBaseFont(this, obj) && AFM.eqVVector(this, obj) && AFM.eqIsFixedV(this, obj) && AFM.eqIsCIDFont(this, obj) && AFM.eqCapHeight(this, obj) && AFM.eqXHeight(this, obj) && AFM.eqAscender(this, obj) && AFM.eqDescender(this, obj) && AFM.eqUnderlinePosition(this, obj) && AFM.eqUnderlineThickness(this, obj) && AFM.eqItalicAngle(this, obj) && AFM.eqCharWidth(this, obj) && AFM.eqIsFixedPitch(this, obj) && AFM.eqStdHW(this, obj) && AFM.eqStdVW(this, obj) && AFM.eqNCharMetrics(this, obj) && AFM.eqCharMetrics(this, obj) && AFM.eqNKernPairs(this, obj) && AFM.eqKernPairs(this, obj);
        }

        /// <summary>
        /// Shared pattern for every nullable comparison below: both null gives true, exactly one
        /// null gives false, otherwise the values are compared. For fontName the null branches
        /// cannot be reached, because the field is required.
        /// </summary>
        private static Boolean eqFontName(AFM o1, AFM o2)
        {
            string v1 = o1.getFontName();
            string v2 = o2.getFontName();
            // The cast to System.String selects String.Equals(string), an ordinal, case-sensitive
            // comparison, so "Bold" and "bold" count as different.
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Nullable string: a null fullName equals only another null fullName.
        /// </summary>
        private static Boolean eqFullName(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetFullName();
            string v2 = o2.tryGetFullName();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Same null-aware ordinal comparison for familyName.
        /// </summary>
        private static Boolean eqFamilyName(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetFamilyName();
            string v2 = o2.tryGetFamilyName();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Same null-aware ordinal comparison for weight.
        /// </summary>
        private static Boolean eqWeight(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetWeight();
            string v2 = o2.tryGetWeight();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// fontBBox is required, so both sides are non-null here and the result comes from
        /// AFMBox.eq.
        /// </summary>
        private static Boolean eqFontBBox(AFM o1, AFM o2)
        {
            AFMBox v1 = o1.getFontBBox();
            AFMBox v2 = o2.getFontBBox();
            // Compares through AFMBox.eq rather than by reference, so two distinct box objects can
            // count as equal.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Same null-aware ordinal comparison for version.
        /// </summary>
        private static Boolean eqVersion(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetVersion();
            string v2 = o2.tryGetVersion();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Same null-aware ordinal comparison for notice.
        /// </summary>
        private static Boolean eqNotice(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetNotice();
            string v2 = o2.tryGetNotice();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Same null-aware ordinal comparison for encodingScheme.
        /// </summary>
        private static Boolean eqEncodingScheme(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetEncodingScheme();
            string v2 = o2.tryGetEncodingScheme();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Boxed integer comparison: absent on both sides counts as equal, absent on one side as
        /// different.
        /// </summary>
        private static Boolean eqMappingScheme(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetMappingScheme();
            java.lang.Integer v2 = o2.tryGetMappingScheme();
            // The cast to System.Object makes the call use the Equals(object) overload on the
            // boxed value rather than comparing references.
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for escChar.
        /// </summary>
        private static Boolean eqEscChar(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetEscChar();
            java.lang.Integer v2 = o2.tryGetEscChar();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same null-aware ordinal comparison for characterSet.
        /// </summary>
        private static Boolean eqCharacterSet(AFM o1, AFM o2)
        {
            string v1 = o1.tryGetCharacterSet();
            string v2 = o2.tryGetCharacterSet();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.String)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for characters.
        /// </summary>
        private static Boolean eqCharacters(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetCharacters();
            java.lang.Integer v2 = o2.tryGetCharacters();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Boxed boolean comparison. Null is its own state, so null versus false gives false.
        /// </summary>
        private static Boolean eqIsBaseFont(AFM o1, AFM o2)
        {
            java.lang.Boolean v1 = o1.tryGetIsBaseFont();
            java.lang.Boolean v2 = o2.tryGetIsBaseFont();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Nullable nested pair compared through AFMPair.eq when both are present.
        /// </summary>
        private static Boolean eqVVector(AFM o1, AFM o2)
        {
            AFMPair v1 = o1.tryGetVVector();
            AFMPair v2 = o2.tryGetVVector();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Same boxed boolean comparison for isFixedV, where null versus false is a mismatch.
        /// </summary>
        private static Boolean eqIsFixedV(AFM o1, AFM o2)
        {
            java.lang.Boolean v1 = o1.tryGetIsFixedV();
            java.lang.Boolean v2 = o2.tryGetIsFixedV();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Value-type comparison with no null case, because the field is a plain bool.
        /// </summary>
        private static Boolean eqIsCIDFont(AFM o1, AFM o2)
        {
            Boolean v1 = o1.getIsCIDFont();
            Boolean v2 = o2.getIsCIDFont();
            // Plain == on two bool values.
            return v1 == v2;
        }

        /// <summary>
        /// Same boxed-integer comparison for capHeight.
        /// </summary>
        private static Boolean eqCapHeight(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetCapHeight();
            java.lang.Integer v2 = o2.tryGetCapHeight();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for xHeight.
        /// </summary>
        private static Boolean eqXHeight(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetXHeight();
            java.lang.Integer v2 = o2.tryGetXHeight();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for ascender.
        /// </summary>
        private static Boolean eqAscender(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetAscender();
            java.lang.Integer v2 = o2.tryGetAscender();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for descender.
        /// </summary>
        private static Boolean eqDescender(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetDescender();
            java.lang.Integer v2 = o2.tryGetDescender();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for underlinePosition.
        /// </summary>
        private static Boolean eqUnderlinePosition(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetUnderlinePosition();
            java.lang.Integer v2 = o2.tryGetUnderlinePosition();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for underlineThickness.
        /// </summary>
        private static Boolean eqUnderlineThickness(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetUnderlineThickness();
            java.lang.Integer v2 = o2.tryGetUnderlineThickness();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// The boxed double goes through the same Equals(object) overload, so its equality rules,
        /// not a numeric tolerance, decide.
        /// </summary>
        private static Boolean eqItalicAngle(AFM o1, AFM o2)
        {
            java.lang.Double v1 = o1.tryGetItalicAngle();
            java.lang.Double v2 = o2.tryGetItalicAngle();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Nullable nested pair for charWidth, compared through AFMPair.eq.
        /// </summary>
        private static Boolean eqCharWidth(AFM o1, AFM o2)
        {
            AFMPair v1 = o1.tryGetCharWidth();
            AFMPair v2 = o2.tryGetCharWidth();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Same boxed boolean comparison for isFixedPitch.
        /// </summary>
        private static Boolean eqIsFixedPitch(AFM o1, AFM o2)
        {
            java.lang.Boolean v1 = o1.tryGetIsFixedPitch();
            java.lang.Boolean v2 = o2.tryGetIsFixedPitch();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for stdHW.
        /// </summary>
        private static Boolean eqStdHW(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetStdHW();
            java.lang.Integer v2 = o2.tryGetStdHW();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Same boxed-integer comparison for stdVW.
        /// </summary>
        private static Boolean eqStdVW(AFM o1, AFM o2)
        {
            java.lang.Integer v1 = o1.tryGetStdVW();
            java.lang.Integer v2 = o2.tryGetStdVW();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((System.Object)(v2));
        }

        /// <summary>
        /// Plain int comparison; no null case exists.
        /// </summary>
        private static Boolean eqNCharMetrics(AFM o1, AFM o2)
        {
            int v1 = o1.getNCharMetrics();
            int v2 = o2.getNCharMetrics();
            return v1 == v2;
        }

        /// <summary>
        /// charMetrics is required, so both sides are non-null and AFMCharMetrics.eq decides.
        /// </summary>
        private static Boolean eqCharMetrics(AFM o1, AFM o2)
        {
            AFMCharMetrics v1 = o1.getCharMetrics();
            AFMCharMetrics v2 = o2.getCharMetrics();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Plain int comparison for the kern pair count.
        /// </summary>
        private static Boolean eqNKernPairs(AFM o1, AFM o2)
        {
            int v1 = o1.getNKernPairs();
            int v2 = o2.getNKernPairs();
            return v1 == v2;
        }

        /// <summary>
        /// kernPairs is required, so AFMKernPairs.eq decides.
        /// </summary>
        private static Boolean eqKernPairs(AFM o1, AFM o2)
        {
            AFMKernPairs v1 = o1.getKernPairs();
            AFMKernPairs v2 = o2.getKernPairs();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces "{fontName=..., fullName=..., ..., kernPairs=...}" with every field in
        /// declaration order, separated by ", ". For example, an instance with fontName F1 starts
        /// "{fontName=F1, fullName=".
        /// </summary>
        public override System.String ToString()
        {
            // Collects the text in a java.lang.StringBuffer and converts it once at the end.
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("fontName=");
            // Strings go straight to the string append overload.
            b.append(this.getFontName());
            b.append(", ");
            b.append("fullName=");
            b.append(this.tryGetFullName());
            b.append(", ");
            b.append("familyName=");
            b.append(this.tryGetFamilyName());
            b.append(", ");
            b.append("weight=");
            b.append(this.tryGetWeight());
            b.append(", ");
            b.append("fontBBox=");
            // Reference-typed values are cast to System.Object so they go through the object
            // append overload and print as their own string form.
            b.append((System.Object)(this.getFontBBox()));
            b.append(", ");
            b.append("version=");
            b.append(this.tryGetVersion());
            b.append(", ");
            b.append("notice=");
            b.append(this.tryGetNotice());
            b.append(", ");
            b.append("encodingScheme=");
            b.append(this.tryGetEncodingScheme());
            b.append(", ");
            b.append("mappingScheme=");
            // Boxed integers are cast the same way; an absent value is passed to append as null.
            b.append((System.Object)(this.tryGetMappingScheme()));
            b.append(", ");
            b.append("escChar=");
            b.append((System.Object)(this.tryGetEscChar()));
            b.append(", ");
            b.append("characterSet=");
            b.append(this.tryGetCharacterSet());
            b.append(", ");
            b.append("characters=");
            b.append((System.Object)(this.tryGetCharacters()));
            b.append(", ");
            b.append("isBaseFont=");
            b.append((System.Object)(this.tryGetIsBaseFont()));
            b.append(", ");
            b.append("vVector=");
            b.append((System.Object)(this.tryGetVVector()));
            b.append(", ");
            b.append("isFixedV=");
            b.append((System.Object)(this.tryGetIsFixedV()));
            b.append(", ");
            b.append("isCIDFont=");
            // The plain bool needs no cast and goes through its own append overload.
            b.append(this.getIsCIDFont());
            b.append(", ");
            b.append("capHeight=");
            b.append((System.Object)(this.tryGetCapHeight()));
            b.append(", ");
            b.append("xHeight=");
            b.append((System.Object)(this.tryGetXHeight()));
            b.append(", ");
            b.append("ascender=");
            b.append((System.Object)(this.tryGetAscender()));
            b.append(", ");
            b.append("descender=");
            b.append((System.Object)(this.tryGetDescender()));
            b.append(", ");
            b.append("underlinePosition=");
            b.append((System.Object)(this.tryGetUnderlinePosition()));
            b.append(", ");
            b.append("underlineThickness=");
            b.append((System.Object)(this.tryGetUnderlineThickness()));
            b.append(", ");
            b.append("italicAngle=");
            b.append((System.Object)(this.tryGetItalicAngle()));
            b.append(", ");
            b.append("charWidth=");
            b.append((System.Object)(this.tryGetCharWidth()));
            b.append(", ");
            b.append("isFixedPitch=");
            b.append((System.Object)(this.tryGetIsFixedPitch()));
            b.append(", ");
            b.append("stdHW=");
            b.append((System.Object)(this.tryGetStdHW()));
            b.append(", ");
            b.append("stdVW=");
            b.append((System.Object)(this.tryGetStdVW()));
            b.append(", ");
            b.append("nCharMetrics=");
            // The int counts are appended directly through the int overload.
            b.append(this.getNCharMetrics());
            b.append(", ");
            b.append("charMetrics=");
            b.append((System.Object)(this.getCharMetrics()));
            b.append(", ");
            b.append("nKernPairs=");
            b.append(this.getNKernPairs());
            b.append(", ");
            b.append("kernPairs=");
            b.append((System.Object)(this.getKernPairs()));
            // Closing brace only; no separator follows the last field.
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Computes on first call and caches the result. Every field is mixed in, matching the 31
        /// fields eq compares, so instances that eq finds equal are built from matching inputs
        /// here.
        /// </summary>
        public override int GetHashCode()
        {
            // Zero marks "not yet computed". Because all fields are readonly, one computation
            // stays valid for the life of the instance.
            if (this.hash == 0)
            {
                // Starts from the type seed, and each line below XORs in one field's contribution.
                int i = AFM.TYPE_HASH;
                // No null guard: fontName is required. The value added after the field hash is
                // specific to this field.
                i ^= com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534;
                // A null field contributes only its field constant; a present one contributes its
                // hash plus the same constant.
                i ^= (fullName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(fullName) + -168532214 : -168532214);
                i ^= (familyName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(familyName) + -1295902369 : -1295902369);
                i ^= (weight != null ? com.ms.vjsharp.lang.StringImpl.hashCode(weight) + -2116056120 : -2116056120);
                // Required nested value, hashed through its own GetHashCode without a guard.
                i ^= fontBBox.GetHashCode() + -1134327736;
                i ^= (version != null ? com.ms.vjsharp.lang.StringImpl.hashCode(version) + -2052063864 : -2052063864);
                i ^= (notice != null ? com.ms.vjsharp.lang.StringImpl.hashCode(notice) + 1930813480 : 1930813480);
                i ^= (encodingScheme != null ? com.ms.vjsharp.lang.StringImpl.hashCode(encodingScheme) + 2032975400 : 2032975400);
                // Boxed integers and booleans use their own GetHashCode when present.
                i ^= (mappingScheme != null ? mappingScheme.GetHashCode() + 442467523 : 442467523);
                i ^= (escChar != null ? escChar.GetHashCode() + 425766683 : 425766683);
                i ^= (characterSet != null ? com.ms.vjsharp.lang.StringImpl.hashCode(characterSet) + 123754953 : 123754953);
                i ^= (characters != null ? characters.GetHashCode() + -849032262 : -849032262);
                i ^= (isBaseFont != null ? isBaseFont.GetHashCode() + -314671270 : -314671270);
                i ^= (vVector != null ? vVector.GetHashCode() + 1800994313 : 1800994313);
                i ^= (isFixedV != null ? isFixedV.GetHashCode() + -2099499396 : -2099499396);
                // A plain bool contributes one of two different constants depending on its value.
                i ^= isCIDFont == false ? -7416404 : 7416403;
                // capHeight and xHeight have different constants. If both hold the same value h,
                // they add h+C1 and h+C2, which do not cancel under XOR the way two equal terms
                // would.
                i ^= (capHeight != null ? capHeight.GetHashCode() + -2052731831 : -2052731831);
                i ^= (xHeight != null ? xHeight.GetHashCode() + -1119607697 : -1119607697);
                i ^= (ascender != null ? ascender.GetHashCode() + 1964139591 : 1964139591);
                i ^= (descender != null ? descender.GetHashCode() + -2043235449 : -2043235449);
                i ^= (underlinePosition != null ? underlinePosition.GetHashCode() + -126419771 : -126419771);
                i ^= (underlineThickness != null ? underlineThickness.GetHashCode() + 1956251480 : 1956251480);
                i ^= (italicAngle != null ? italicAngle.GetHashCode() + 86127923 : 86127923);
                i ^= (charWidth != null ? charWidth.GetHashCode() + -1976122176 : -1976122176);
                i ^= (isFixedPitch != null ? isFixedPitch.GetHashCode() + 1137016390 : 1137016390);
                i ^= (stdHW != null ? stdHW.GetHashCode() + -1595533534 : -1595533534);
                i ^= (stdVW != null ? stdVW.GetHashCode() + -1595533100 : -1595533100);
                // The int count is added directly to its constant, with no separate hash call.
                i ^= nCharMetrics + -305054577;
                // Required, hashed without a guard.
                i ^= charMetrics.GetHashCode() + -1062764227;
                i ^= nKernPairs + 896234981;
                // Last field. XOR is commutative, so reordering these lines leaves the result
                // unchanged; only the per-field constants and values matter.
                i ^= kernPairs.GetHashCode() + 1892093459;
                // A fold that ends at exactly 0 is stored as the seed 64712 instead, so the cache
                // reads as filled and later calls skip recomputing.
                this.hash = (i != 0 ? i : AFM.TYPE_HASH);
            }

            // Returns the cached value, computed by this call or an earlier one.
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
