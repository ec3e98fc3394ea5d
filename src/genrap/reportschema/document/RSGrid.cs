using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.reportschema.@base;
using System.Text;

namespace genrap.reportschema.document
{
    /// <summary>
    /// Tabela.
    /// </summary>
    public class RSGrid : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, also used as the stored hash when the mixed value comes out as 0.
        /// A zero hash field means "not yet computed", so 0 must never be stored.
        /// </summary>
        private const int TYPE_HASH = -1868496601;

        /// <summary>
        /// Lazily cached hash code. 0 means not computed yet. No lock is needed: two threads racing
        /// here compute the same value from readonly fields, and an int write is atomic.
        /// </summary>
        private int hash;
        private readonly IterRef baseRef;
        private readonly RSHAlign hAlign;
        private readonly Length indent;
        private readonly RSMargin margin;
        private readonly bool avoidBreakingRows;
        private readonly RSGridBorder border;
        private readonly RSGridColumns columns;
        private readonly RSGridHeader normalHeader;
        private readonly RSGridHeader normalFooter;
        private readonly RSGridPageHeader pageHeader;
        private readonly RSGridPageHeader pageFooter;
        private readonly bool addBorderThickness;
        private readonly BackgroundStyle backgroundStyle;

        /// <summary>
        /// Stores the arguments as given with no checks. Every public path goes through create or a
        /// setter, which do the null checks first.
        /// </summary>
        private RSGrid(IterRef baseRef, RSHAlign hAlign, Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeader, RSGridHeader normalFooter, RSGridPageHeader pageHeader, RSGridPageHeader pageFooter, bool addBorderThickness, BackgroundStyle backgroundStyle)
        {
            this.baseRef = baseRef;
            this.hAlign = hAlign;
            this.indent = indent;
            this.margin = margin;
            this.avoidBreakingRows = avoidBreakingRows;
            this.border = border;
            this.columns = columns;
            this.normalHeader = normalHeader;
            this.normalFooter = normalFooter;
            this.pageHeader = pageHeader;
            this.pageFooter = pageFooter;
            this.addBorderThickness = addBorderThickness;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// Utworzenie obiektu typu RSGrid.
        /// </summary>
        /// <param name="baseRef"> Odwołanie do kanału danych używanego na poziomie tabeli. Kanał, z którego, oprócz kolumn jest      odczytywana ilość wierszy. Jest to kanał nadrzędny do kanałów używanych w wierszach i komórkach. W jego kontekście definiowany      jeszcze komponent nagłówka tabeli (subcomponent GridHeader, nagłówek strony, stopka).      Musi byc RefDescrType.                     Dostęp: RW.        Wartość: obiekt. </param>
        /// <param name="hAlign">.         Dostęp: RW.        Wartość: obiekt.  Default: HAlignAuto </param>
        /// <param name="indent"> Wcięcie całej tabeli.         Dostęp: RW.        Wartość: obiekt.  Min: 0 </param>
        /// <param name="margin">.         Dostęp: RW.        Wartość: obiekt.  /Genrap/ReportSchema/Document/RSMargin     Default: 0.0mm </param>
        /// <param name="avoidBreakingRows">.         Dostęp: RW.        Wartość: obiekt.  Default: false </param>
        /// <param name="border">.         Dostęp: RW.        Wartość: obiekt.  RSGridBorder </param>
        /// <param name="columns">.         Dostęp: RW.        Wartość: obiekt.  RSGridColumns </param>
        /// <param name="normalHeaderOrNull"> Nagłówek                     Dostęp: RW.        Wartość: obiekt.      </param>
        /// <param name="normalFooterOrNull"> Stopka                     Dostęp: RW.        Wartość: obiekt.      </param>
        /// <param name="pageHeaderOrNull"> Nagłówek strony                     Dostęp: RW.        Wartość: obiekt.      </param>
        /// <param name="pageFooterOrNull"> Stopka strony                     Dostęp: RW.        Wartość: obiekt.      </param>
        /// <param name="addBorderThickness">.         Dostęp: RW.        Wartość: obiekt.  Default: false </param>
        /// <param name="backgroundStyle">.         Dostęp: RW.        Wartość: obiekt.  BackgroundStyle </param>
        /// <returns> Obiekt typu RSGrid </returns>
        public static RSGrid create(IterRef baseRef, RSHAlign hAlign, Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeaderOrNull, RSGridHeader normalFooterOrNull, RSGridPageHeader pageHeaderOrNull, RSGridPageHeader pageFooterOrNull, bool addBorderThickness, BackgroundStyle backgroundStyle)
        {
            // Every field except the four header and footer ones must be non-null. GetHashCode
            // dereferences these fields without null checks, so dropping a check here would move
            // the failure into hashing.
            SchemaException.ensure(baseRef != null);
            SchemaException.ensure(hAlign != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(margin != null);
            // ensure(true) stands where a bool parameter has nothing to check, which keeps one
            // ensure per parameter in order.
            SchemaException.ensure(true);
            SchemaException.ensure(border != null);
            SchemaException.ensure(columns != null);
            SchemaException.ensure(true);
            SchemaException.ensure(backgroundStyle != null);
            // The four header and footer arguments may be null. Null means the grid has no such
            // part, and tryGet* returns it unchanged.
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness, backgroundStyle);
        }

        /**
         * 
         * Odwołanie do kanału danych używanego na poziomie tabeli. Kanał, z którego, 
         * oprócz kolumn jest odczytywana ilość wierszy. Jest to kanał nadrzędny do kanałów 
         * używanych w wierszach i komórkach. W jego kontekście definiowany jeszcze komponent
         * nagłówka tabeli (subcomponent GridHeader, nagłówek strony, stopka). 
         * Musi byc RefDescrType.           Dostęp: RW.  Wartość: obiekt.  
         *       
         */
        public virtual IterRef getBaseRef()
        {
            return baseRef;
        }

        public virtual RSHAlign getHAlign()
        {
            return hAlign;
        }

        /**
         * 
         * Wcięcie całej tabeli.           Dostęp: RW.  Wartość: obiekt.  Min: 0  
         *       
         */
        public virtual Length getIndent()
        {
            return indent;
        }

        public virtual RSMargin getMargin()
        {
            return margin;
        }

        public virtual bool getAvoidBreakingRows()
        {
            return avoidBreakingRows;
        }

        public virtual RSGridBorder getBorder()
        {
            return border;
        }

        public virtual RSGridColumns getColumns()
        {
            return columns;
        }

        /**
         * 
         * Nagłówek                     Dostęp: RW.  Wartość: obiekt.    
         *   
         */
        public virtual RSGridHeader tryGetNormalHeader()
        {
            return normalHeader;
        }

        /**
         * 
         * Stopka                     Dostęp: RW.  Wartość: obiekt.    
         *   
         */
        public virtual RSGridHeader tryGetNormalFooter()
        {
            return normalFooter;
        }

        /**
         * 
         * Nagłówek strony                     Dostęp: RW.  Wartość: obiekt.    
         *   
         */
        public virtual RSGridPageHeader tryGetPageHeader()
        {
            return pageHeader;
        }

        /**
         * 
         * Stopka strony                     Dostęp: RW.  Wartość: obiekt.    
         *   
         */
        public virtual RSGridPageHeader tryGetPageFooter()
        {
            return pageFooter;
        }

        public virtual bool getAddBorderThickness()
        {
            return addBorderThickness;
        }

        public virtual BackgroundStyle getBackgroundStyle()
        {
            return backgroundStyle;
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Odwołanie do kanału danych używanego na poziomie tabeli. Kanał, z którego, 
         * oprócz kolumn jest odczytywana ilość wierszy. Jest to kanał nadrzędny do kanałów 
         * używanych w wierszach i komórkach. W jego kontekście definiowany jeszcze komponent
         * nagłówka tabeli (subcomponent GridHeader, nagłówek strony, stopka). 
         * Musi byc RefDescrType.           Dostęp: RW.  Wartość: obiekt.  
         *    
         */
        public virtual RSGrid setBaseRef(IterRef baseRef)
        {
            SchemaException.ensure(baseRef != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setHAlign(RSHAlign hAlign)
        {
            SchemaException.ensure(hAlign != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Wcięcie całej tabeli.           Dostęp: RW.  Wartość: obiekt.  Min: 0 
         *    
         */
        public virtual RSGrid setIndent(Length indent)
        {
            SchemaException.ensure(indent != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setMargin(RSMargin margin)
        {
            SchemaException.ensure(margin != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setAvoidBreakingRows(bool avoidBreakingRows)
        {
            SchemaException.ensure(true);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setBorder(RSGridBorder border)
        {
            SchemaException.ensure(border != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setColumns(RSGridColumns columns)
        {
            SchemaException.ensure(columns != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Nagłówek                     Dostęp: RW.  Wartość: obiekt.    
         *    
         */
        public virtual RSGrid setNormalHeader(RSGridHeader normalHeaderOrNull)
        {
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Stopka                     Dostęp: RW.  Wartość: obiekt.    
         *    
         */
        public virtual RSGrid setNormalFooter(RSGridHeader normalFooterOrNull)
        {
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooterOrNull, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Nagłówek strony                     Dostęp: RW.  Wartość: obiekt.    
         *    
         */
        public virtual RSGrid setPageHeader(RSGridPageHeader pageHeaderOrNull)
        {
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeaderOrNull, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Stopka strony                     Dostęp: RW.  Wartość: obiekt.    
         *    
         */
        public virtual RSGrid setPageFooter(RSGridPageHeader pageFooterOrNull)
        {
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooterOrNull, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setAddBorderThickness(bool addBorderThickness)
        {
            SchemaException.ensure(true);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGrid setBackgroundStyle(BackgroundStyle backgroundStyle)
        {
            SchemaException.ensure(backgroundStyle != null);
            return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
        }

        /// <summary>
        /// Returns false for null and for other types. A subclass instance passes the type test, so
        /// eq decides equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RSGrid && eq((RSGrid)obj);
        }

        /// <summary>
        /// Value equality over all thirteen fields, in field order, stopping at the first
        /// difference. It must stay consistent with GetHashCode: any field compared here must also
        /// be mixed into the hash.
        /// </summary>
        public virtual bool eq(RSGrid obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Shortcut for the same instance. It skips comparing the nested objects.
            if (obj == this)
            {
                return true;
            }
            if ((eqBaseRef(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqAvoidBreakingRows(this, obj) && eqBorder(this, obj) && eqColumns(this, obj) && eqNormalHeader(this, obj) && eqNormalFooter(this, obj) && eqPageHeader(this, obj) && eqPageFooter(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj)))
            {
                return true;
            }
            return false;
        }

        private static bool eqBaseRef(RSGrid o1, RSGrid o2)
        {
            IterRef x1 = o1.getBaseRef();
            IterRef x2 = o2.getBaseRef();
            // Null-safe compare: two nulls are equal, one null is unequal, otherwise the field's
            // own eq decides. The same pattern repeats in the helpers below, even for fields that
            // create keeps non-null.
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqHAlign(RSGrid o1, RSGrid o2)
        {
            RSHAlign x1 = o1.getHAlign();
            RSHAlign x2 = o2.getHAlign();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqIndent(RSGrid o1, RSGrid o2)
        {
            Length x1 = o1.getIndent();
            Length x2 = o2.getIndent();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqMargin(RSGrid o1, RSGrid o2)
        {
            RSMargin x1 = o1.getMargin();
            RSMargin x2 = o2.getMargin();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqAvoidBreakingRows(RSGrid o1, RSGrid o2)
        {
            bool x1 = o1.getAvoidBreakingRows();
            bool x2 = o2.getAvoidBreakingRows();
            return x1 == x2;
        }

        private static bool eqBorder(RSGrid o1, RSGrid o2)
        {
            RSGridBorder x1 = o1.getBorder();
            RSGridBorder x2 = o2.getBorder();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqColumns(RSGrid o1, RSGrid o2)
        {
            RSGridColumns x1 = o1.getColumns();
            RSGridColumns x2 = o2.getColumns();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqNormalHeader(RSGrid o1, RSGrid o2)
        {
            RSGridHeader x1 = o1.tryGetNormalHeader();
            RSGridHeader x2 = o2.tryGetNormalHeader();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqNormalFooter(RSGrid o1, RSGrid o2)
        {
            RSGridHeader x1 = o1.tryGetNormalFooter();
            RSGridHeader x2 = o2.tryGetNormalFooter();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqPageHeader(RSGrid o1, RSGrid o2)
        {
            RSGridPageHeader x1 = o1.tryGetPageHeader();
            RSGridPageHeader x2 = o2.tryGetPageHeader();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqPageFooter(RSGrid o1, RSGrid o2)
        {
            RSGridPageHeader x1 = o1.tryGetPageFooter();
            RSGridPageHeader x2 = o2.tryGetPageFooter();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqAddBorderThickness(RSGrid o1, RSGrid o2)
        {
            bool x1 = o1.getAddBorderThickness();
            bool x2 = o2.getAddBorderThickness();
            return x1 == x2;
        }

        private static bool eqBackgroundStyle(RSGrid o1, RSGrid o2)
        {
            BackgroundStyle x1 = o1.getBackgroundStyle();
            BackgroundStyle x2 = o2.getBackgroundStyle();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        public override string ToString()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("{");
            sb1.Append("baseRef=");
            sb1.Append(getBaseRef());
            sb1.Append(", ");
            sb1.Append("hAlign=");
            sb1.Append(getHAlign());
            sb1.Append(", ");
            sb1.Append("indent=");
            sb1.Append(getIndent());
            sb1.Append(", ");
            sb1.Append("margin=");
            sb1.Append(getMargin());
            sb1.Append(", ");
            sb1.Append("avoidBreakingRows=");
            // Booleans are written as lower-case true and false rather than .NET's True and False.
            sb1.Append(getAvoidBreakingRows() ? "true" : "false");
            sb1.Append(", ");
            sb1.Append("border=");
            sb1.Append(getBorder());
            sb1.Append(", ");
            sb1.Append("columns=");
            sb1.Append(getColumns());
            sb1.Append(", ");
            sb1.Append("normalHeader=");
            // The cast to object lets ?? print "null" for a missing optional part. This keeps the
            // text form readable, for example normalHeader=null.
            sb1.Append((object)tryGetNormalHeader() ?? "null");
            sb1.Append(", ");
            sb1.Append("normalFooter=");
            sb1.Append((object)tryGetNormalFooter() ?? "null");
            sb1.Append(", ");
            sb1.Append("pageHeader=");
            sb1.Append((object)tryGetPageHeader() ?? "null");
            sb1.Append(", ");
            sb1.Append("pageFooter=");
            sb1.Append((object)tryGetPageFooter() ?? "null");
            sb1.Append(", ");
            sb1.Append("addBorderThickness=");
            sb1.Append(getAddBorderThickness() ? "true" : "false");
            sb1.Append(", ");
            sb1.Append("backgroundStyle=");
            sb1.Append(getBackgroundStyle());
            sb1.Append("}");
            return sb1.ToString();
        }

        /// <summary>
        /// Computed once from the immutable fields, then cached. Two grids equal under eq get the
        /// same hash because each field's hash, or its fixed null constant, is mixed in the same
        /// order.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h1 = TYPE_HASH;
                // Each field's hash gets its own offset before the XOR. Otherwise two fields with
                // equal hashes would cancel each other out, since a ^ a = 0.
                h1 = h1 ^ (baseRef.GetHashCode() + 1558666418);
                h1 = h1 ^ (hAlign.GetHashCode() + 1716318413);
                h1 = h1 ^ (indent.GetHashCode() + 1786264060);
                h1 = h1 ^ (margin.GetHashCode() + 1889193726);
                // The two boolean constants differ, so true and false make different
                // contributions.
                h1 = h1 ^ (avoidBreakingRows ? -799018559 : 799018558);
                h1 = h1 ^ (border.GetHashCode() + 1587199356);
                h1 = h1 ^ (columns.GetHashCode() + -1453950835);
                // A missing part still contributes its offset alone, which keeps the null case
                // distinct from an absent term.
                h1 = h1 ^ (normalHeader != null ? normalHeader.GetHashCode() + 1388908452 : 1388908452);
                h1 = h1 ^ (normalFooter != null ? normalFooter.GetHashCode() + 1341317810 : 1341317810);
                h1 = h1 ^ (pageHeader != null ? pageHeader.GetHashCode() + -1136596148 : -1136596148);
                h1 = h1 ^ (pageFooter != null ? pageFooter.GetHashCode() + -1184186790 : -1184186790);
                h1 = h1 ^ (addBorderThickness ? -1606209769 : 1606209768);
                h1 = h1 ^ (backgroundStyle.GetHashCode() + 881006035);
                // A result of exactly 0 is replaced by TYPE_HASH, so the cache never holds the
                // "not computed" marker.
                hash = h1 == 0 ? TYPE_HASH : h1;
            }
            return hash;
        }
    }
}
