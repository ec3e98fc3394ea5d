/*
 * Holds the complete, immutable settings of a colour chooser as nine fields: seven object values
 * and two plain integer counts. Outside the class, instances come only from create, which rejects
 * null for every object field. Each setter copies all nine fields into a new instance with one of
 * them replaced, so unchanged fields are shared between the old and new state. eq compares the
 * fields in declaration order and stops at the first mismatch, and GetHashCode folds all nine into
 * one value that it caches on first use.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class ColorChooserState : ImmObject
    {
        const int TYPE_HASH = -16753927;
        /// <summary>
        /// Cached hash; zero means not yet computed, and GetHashCode never stores zero, so the
        /// cache is written at most once.
        /// </summary>
        int hash;
        readonly ColorChooserContent content;
        readonly RGBColors baseColors;
        readonly RGBColorOption defaultColor;
        readonly Size size;
        /// <summary>
        /// These two counts have no range check anywhere in this class, so zero or negative values
        /// are stored as given.
        /// </summary>
        readonly int numColorsInRow;
        readonly int numColorsInColumn;
        readonly CCLabels labels;
        readonly CCSelection selection;
        readonly CCLookSettings lookSettings;
        /// <summary>
        /// Private, so outside code reaches it only through create or a setter, and both check the
        /// object arguments first.
        /// </summary>
        ColorChooserState(ColorChooserContent content, RGBColors baseColors, RGBColorOption defaultColor, Size size, int numColorsInRow, int numColorsInColumn, CCLabels labels, CCSelection selection, CCLookSettings lookSettings)
        {
            hash = 0;
            this.content = content;
            this.baseColors = baseColors;
            this.defaultColor = defaultColor;
            this.size = size;
            this.numColorsInRow = numColorsInRow;
            this.numColorsInColumn = numColorsInColumn;
            this.labels = labels;
            this.selection = selection;
            this.lookSettings = lookSettings;
        }
        public static ColorChooserState create(ColorChooserContent content, RGBColors baseColors, RGBColorOption defaultColor, Size size, int numColorsInRow, int numColorsInColumn, CCLabels labels, CCSelection selection, CCLookSettings lookSettings)
        {
            SchemaException.ensure(content != null);
            SchemaException.ensure(baseColors != null);
            SchemaException.ensure(defaultColor != null);
            SchemaException.ensure(size != null);
            // The two integer arguments carry no condition, so these calls always pass and any int
            // value is accepted.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(labels != null);
            SchemaException.ensure(selection != null);
            SchemaException.ensure(lookSettings != null);
            return new ColorChooserState(content, baseColors, defaultColor, size, numColorsInRow, numColorsInColumn, labels, selection, lookSettings);
        }
        public ColorChooserContent getContent() { return content; }
        public RGBColors getBaseColors() { return baseColors; }
        public RGBColorOption getDefaultColor() { return defaultColor; }
        public Size getSize() { return size; }
        public int getNumColorsInRow() { return numColorsInRow; }
		public int getNumColorsInColumn() { return numColorsInColumn; }
        public CCLabels getLabels() { return labels; }
        public CCSelection getSelection() { return selection; }
        public CCLookSettings getLookSettings() { return lookSettings; }
        /// <summary>
        /// Every setter passes the other eight fields through unchanged in constructor order. A new
        /// field must be added in the same position to each of these calls and to create, or values
        /// would land in the wrong slot.
        /// </summary>
        public ColorChooserState setContent(ColorChooserContent content)
        {
            SchemaException.ensure(content != null);
            return new ColorChooserState(content, this.baseColors, this.defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setBaseColors(RGBColors baseColors)
        {
            SchemaException.ensure(baseColors != null);
            return new ColorChooserState(this.content, baseColors, this.defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setDefaultColor(RGBColorOption defaultColor)
        {
            SchemaException.ensure(defaultColor != null);
            return new ColorChooserState(this.content, this.baseColors, defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setSize(Size size)
        {
            SchemaException.ensure(size != null);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, size, this.numColorsInRow, this.numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        /// <summary>
        /// Accepts any int; for example, setNumColorsInRow(0) stores 0 and leaves numColorsInColumn
        /// as it was.
        /// </summary>
        public ColorChooserState setNumColorsInRow(int numColorsInRow)
        {
            SchemaException.ensure(true);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, this.size, numColorsInRow, this.numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setNumColorsInColumn(int numColorsInColumn)
        {
            SchemaException.ensure(true);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, this.size, this.numColorsInRow, numColorsInColumn, this.labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setLabels(CCLabels labels)
        {
            SchemaException.ensure(labels != null);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, labels, this.selection, this.lookSettings);
        }
        public ColorChooserState setSelection(CCSelection selection)
        {
            SchemaException.ensure(selection != null);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, this.labels, selection, this.lookSettings);
        }
        public ColorChooserState setLookSettings(CCLookSettings lookSettings)
        {
            SchemaException.ensure(lookSettings != null);
            return new ColorChooserState(this.content, this.baseColors, this.defaultColor, this.size, this.numColorsInRow, this.numColorsInColumn, this.labels, this.selection, lookSettings);
        }
        /// <summary>
        /// The is test fails for null and for other types, so those return false without reaching
        /// eq.
        /// </summary>
        public override bool Equals(Object obj) { return obj is ColorChooserState && eq((ColorChooserState)obj); }
        /// <summary>
        /// Fields are compared in declaration order and joined with &amp;&amp;, so evaluation stops
        /// at the first field that differs. Two separate instances built from equal arguments
        /// compare equal.
        /// </summary>
        public bool eq(ColorChooserState obj)
        {
			if (obj == null) return false;
			if (this == obj) return true;
            return eqContent(this, obj) && eqBaseColors(this, obj) && eqDefaultColor(this, obj) && eqSize(this, obj) && eqNumColorsInRow(this, obj) && eqNumColorsInColumn(this, obj) && eqLabels(this, obj) && eqSelection(this, obj) && eqLookSettings(this, obj);
        }
        /// <summary>
        /// This pattern is shared by every object-field helper: null equals only null, and
        /// otherwise the field's own eq decides.
        /// </summary>
        static bool eqContent(ColorChooserState o1, ColorChooserState o2)
        {
            ColorChooserContent v1 = o1.getContent();
            ColorChooserContent v2 = o2.getContent();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqBaseColors(ColorChooserState o1, ColorChooserState o2)
        {
            RGBColors v1 = o1.getBaseColors();
            RGBColors v2 = o2.getBaseColors();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqDefaultColor(ColorChooserState o1, ColorChooserState o2)
        {
            RGBColorOption v1 = o1.getDefaultColor();
            RGBColorOption v2 = o2.getDefaultColor();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqSize(ColorChooserState o1, ColorChooserState o2)
        {
            Size v1 = o1.getSize();
            Size v2 = o2.getSize();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        /// <summary>
        /// Integer fields compare by value and have no null case to handle.
        /// </summary>
        static bool eqNumColorsInRow(ColorChooserState o1, ColorChooserState o2)
        {
            int v1 = o1.getNumColorsInRow();
            int v2 = o2.getNumColorsInRow();
            return v1 == v2;
        }
        static bool eqNumColorsInColumn(ColorChooserState o1, ColorChooserState o2)
        {
            int v1 = o1.getNumColorsInColumn();
            int v2 = o2.getNumColorsInColumn();
            return v1 == v2;
        }
        static bool eqLabels(ColorChooserState o1, ColorChooserState o2)
        {
            CCLabels v1 = o1.getLabels();
            CCLabels v2 = o2.getLabels();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqSelection(ColorChooserState o1, ColorChooserState o2)
        {
            CCSelection v1 = o1.getSelection();
            CCSelection v2 = o2.getSelection();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        static bool eqLookSettings(ColorChooserState o1, ColorChooserState o2)
        {
            CCLookSettings v1 = o1.getLookSettings();
            CCLookSettings v2 = o2.getLookSettings();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }
        /// <summary>
        /// Lists all nine fields as name=value pairs in declaration order, separated by ", " and
        /// wrapped in braces, with each value rendered by its own ToString.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("content=");
            buf.Append(getContent());
            buf.Append(", ");
            buf.Append("baseColors=");
            buf.Append(getBaseColors());
            buf.Append(", ");
            buf.Append("defaultColor=");
            buf.Append(getDefaultColor());
            buf.Append(", ");
            buf.Append("size=");
            buf.Append(getSize());
            buf.Append(", ");
            buf.Append("numColorsInRow=");
            buf.Append(getNumColorsInRow());
            buf.Append(", ");
            buf.Append("numColorsInColumn=");
            buf.Append(getNumColorsInColumn());
            buf.Append(", ");
            buf.Append("labels=");
            buf.Append(getLabels());
            buf.Append(", ");
            buf.Append("selection=");
            buf.Append(getSelection());
            buf.Append(", ");
            buf.Append("lookSettings=");
            buf.Append(getLookSettings());
            buf.Append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Computed on the first call and then cached. Each field adds its hash to a constant of
        /// its own, and the sum is XORed into TYPE_HASH. Object fields are non-null by
        /// construction, so calling GetHashCode on them here does not fail.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
				h ^= content.GetHashCode() + -1452141271;
				h ^= baseColors.GetHashCode() + 919908593;
				h ^= defaultColor.GetHashCode() + 890713842;
				h ^= size.GetHashCode() + -605668015;
				// Integer fields enter directly as their value plus the constant; int addition
				// wraps on overflow in the default unchecked context instead of throwing.
				h ^= numColorsInRow + -1004944177;
				h ^= numColorsInColumn + 1495394369;
				h ^= labels.GetHashCode() + 1860086095;
				h ^= selection.GetHashCode() + -952244676;
				h ^= lookSettings.GetHashCode() + 1766909234;
                // A zero result is replaced by TYPE_HASH so that zero can keep meaning "not yet
                // computed".
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
