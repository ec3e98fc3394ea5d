/*
 * Bundles an optional color table and font table, the current paragraph elements, a nesting level,
 * page settings, and link and footnote flags and levels into one immutable value. create and the
 * matching setters test the paragraph elements, level and page settings with ensure, while the two
 * tables may be null and the scalars are stored as given. A step changes one field by calling a
 * setter, which copies the other nine into a new instance, so snapshots held elsewhere keep their
 * values. Equality compares all ten fields, and the hash is computed on first use and cached.
 */
using System;

namespace genrap.rtfimporter.types
{
    using rtf = genrap.convertschema.rtf;

    // These are the current values, just before we (re-)read the closing paren
    // of the RTF group surounding the RTF paragraph currently being converterd (in method convertPar).
    // These values are updated along the way while converting the contents of this current paragraph.
    // Note that in a {\par} RTF without an {} containing group, (this also happens for {\u8364})
    // these values may be updated before convertPar is triggered,
    // which is why they are in the overall RTFProperties which STII preserves until it closes its first level '{' group.
    public class StandardContent : schema.runtime.datatypes.ImmObject
    {
        // Note that StandardContent is immutable and HAS an hash,
        // because all attributes in StandardContent are immutable.
        private const int TYPE_HASH = 405128924;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed; every constructor call resets it,
        /// so a setter's result never carries its source's hash.
        /// </summary>
        private int hash;

        /// <summary>
        /// May be null, as may fontTable; the next three references are tested by create and by
        /// their own setters.
        /// </summary>
        private readonly rtf.ColorTable colorTable;
        private readonly rtf.FontTable fontTable;
        private readonly rtf.RtfParElems curParElems;
        private readonly NestingLevel curLevel;
        private readonly rtf.RtfPageSettings pageSettings;
        /// <summary>
        /// The link flag and linkLevel, and the footnote flag and footnoteTextEndLevel, are stored
        /// independently. Nothing here ties a flag to its level, so one can change without the
        /// other.
        /// </summary>
        private readonly bool isLinkStarted;
        private readonly int linkLevel;
        private readonly bool ignoreFieldDefaultValue;
        private readonly bool isFootnoteText;
        private readonly int footnoteTextEndLevel;

        private StandardContent(rtf.ColorTable colorTable, rtf.FontTable fontTable, rtf.RtfParElems curParElems,
                NestingLevel curLevel, rtf.RtfPageSettings pageSettings, bool isLinkStarted, int linkLevel,
                bool ignoreFieldDefaultValue, bool isFootnoteText, int footnoteTextEndLevel)
        {
            this.hash = 0;
            this.colorTable = colorTable;
            this.fontTable = fontTable;
            this.curParElems = curParElems;
            this.curLevel = curLevel;
            this.pageSettings = pageSettings;
            this.isLinkStarted = isLinkStarted;
            this.linkLevel = linkLevel;
            this.ignoreFieldDefaultValue = ignoreFieldDefaultValue;
            this.isFootnoteText = isFootnoteText;
            this.footnoteTextEndLevel = footnoteTextEndLevel;
        }

        public static StandardContent create(rtf.ColorTable colorTableOrNull, rtf.FontTable fontTableOrNull,
                rtf.RtfParElems curParElems, NestingLevel curLevel, rtf.RtfPageSettings pageSettings,
                bool isLinkStarted, int linkLevel, bool ignoreFieldDefaultValue, bool isFootnoteText,
                int footnoteTextEndLevel)
        {
            // Ensure condition 'curParElems != null' for curParElems.
            schema.runtime.err.SchemaException.ensure(curParElems != null);
            // Ensure condition 'curLevel != null' for curLevel.
            schema.runtime.err.SchemaException.ensure(curLevel != null);
            // Ensure condition 'pageSettings != null' for pageSettings.
            schema.runtime.err.SchemaException.ensure(pageSettings != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // Stores the arguments as given: the tables may be null, and any int is accepted for
            // linkLevel and footnoteTextEndLevel, including negatives.
            return new StandardContent(colorTableOrNull,
                fontTableOrNull, curParElems, curLevel, pageSettings, isLinkStarted,
                linkLevel, ignoreFieldDefaultValue, isFootnoteText, footnoteTextEndLevel);
        }

        // Note that colorTable is nullable and may be null.
        public virtual rtf.ColorTable tryGetColorTable()
        {
            // May return null; callers must handle an absent table before using it.
            return this.colorTable;
        }

        // Note that fontTable is nullable and may be null.
        public virtual rtf.FontTable tryGetFontTable()
        {
            // May return null, like tryGetColorTable.
            return this.fontTable;
        }

        public virtual rtf.RtfParElems getCurParElems()
        {
            return this.curParElems;
        }

        public virtual NestingLevel getCurLevel()
        {
            return this.curLevel;
        }

        public virtual rtf.RtfPageSettings getPageSettings()
        {
            return this.pageSettings;
        }

        public virtual bool getIsLinkStarted()
        {
            return this.isLinkStarted;
        }

        public virtual int getLinkLevel()
        {
            return this.linkLevel;
        }

        public virtual bool getIgnoreFieldDefaultValue()
        {
            return this.ignoreFieldDefaultValue;
        }

        public virtual bool getIsFootnoteText()
        {
            return this.isFootnoteText;
        }

        public virtual int getFootnoteTextEndLevel()
        {
            return this.footnoteTextEndLevel;
        }

        // Note that setters are redundant,
        // because attributes of StandardContent are immutable.
        // They are present only to ease the transformation algorithm.
        // Note that colorTable is nullable and may be null.
        public virtual StandardContent setColorTable(rtf.ColorTable colorTableOrNull)
        {
            // Null is accepted and removes the color table from the copy. The other nine fields,
            // including the required references, are carried over unchanged.
            return new StandardContent(colorTableOrNull, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        // Note that fontTable is nullable and may be null.
        public virtual StandardContent setFontTable(rtf.FontTable fontTableOrNull)
        {
            // Like setColorTable: null is accepted, and only the font table differs in the copy.
            return new StandardContent(this.colorTable, fontTableOrNull, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setCurParElems(rtf.RtfParElems curParElems)
        {
            // Ensure condition 'curParElems != null' for curParElems.
            schema.runtime.err.SchemaException.ensure(curParElems != null);
            // The argument is tested with ensure before any copy is built; the receiver is left
            // untouched either way.
            return new StandardContent(this.colorTable, this.fontTable, curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setCurLevel(NestingLevel curLevel)
        {
            // Ensure condition 'curLevel != null' for curLevel.
            schema.runtime.err.SchemaException.ensure(curLevel != null);
            // Only the NestingLevel reference changes; the two int levels for links and footnotes
            // keep their values.
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setPageSettings(rtf.RtfPageSettings pageSettings)
        {
            // Ensure condition 'pageSettings != null' for pageSettings.
            schema.runtime.err.SchemaException.ensure(pageSettings != null);
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setIsLinkStarted(bool isLinkStarted)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Changing both the flag and the level takes two chained calls, for example
            // s.setIsLinkStarted(true).setLinkLevel(3). That builds two new instances, and s
            // itself is unchanged.
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setLinkLevel(int linkLevel)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Any int is stored; no relation to curLevel or isLinkStarted is enforced here.
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setIgnoreFieldDefaultValue(bool ignoreFieldDefaultValue)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, ignoreFieldDefaultValue, this.isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setIsFootnoteText(bool isFootnoteText)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Leaves footnoteTextEndLevel as it was; chain setFootnoteTextEndLevel when both must
            // change.
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, isFootnoteText, this.footnoteTextEndLevel);
        }

        public virtual StandardContent setFootnoteTextEndLevel(int footnoteTextEndLevel)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new StandardContent(this.colorTable, this.fontTable, this.curParElems, this.curLevel, this.pageSettings, this.isLinkStarted, this.linkLevel, this.ignoreFieldDefaultValue, this.isFootnoteText, footnoteTextEndLevel);
        }

        public override bool Equals(Object obj)
        {
            // Subclass instances pass the is test; other types and null give false.
            return (obj is StandardContent && this.eq((StandardContent) obj));
        }

        public virtual bool eq(StandardContent obj)
        {
            // Returns true at once for the same reference. Otherwise the ten comparisons run in
            // field order and stop at the first mismatch, so the scalar fields are reached only
            // when all five references are eq.
            return obj != null && (this == obj ||
                    eqColorTable(this, obj) && eqFontTable(this, obj) 
                            && eqCurParElems(this, obj) && eqCurLevel(this, obj) 
                            && eqPageSettings(this, obj) && eqIsLinkStarted(this, obj) 
                            && eqLinkLevel(this, obj) && eqIgnoreFieldDefaultValue(this, obj)
                            && eqIsFootnoteText(this, obj) && eqFootnoteTextEndLevel(this, obj));
        }

        private static bool eqColorTable(StandardContent o1, StandardContent o2)
        {
            rtf.ColorTable val1 = o1.tryGetColorTable();
            rtf.ColorTable val2 = o2.tryGetColorTable();
            // Two absent tables are equal, and one absent against one present is not; two present
            // tables are compared with ColorTable.eq, not by reference.
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqFontTable(StandardContent o1, StandardContent o2)
        {
            rtf.FontTable val1 = o1.tryGetFontTable();
            rtf.FontTable val2 = o2.tryGetFontTable();
            // Same rule as eqColorTable, using FontTable.eq.
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqCurParElems(StandardContent o1, StandardContent o2)
        {
            rtf.RtfParElems val1 = o1.getCurParElems();
            rtf.RtfParElems val2 = o2.getCurParElems();
            // Uses RtfParElems.eq, so distinct element objects that are eq make the contents
            // equal.
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqCurLevel(StandardContent o1, StandardContent o2)
        {
            NestingLevel val1 = o1.getCurLevel();
            NestingLevel val2 = o2.getCurLevel();
            // Compares levels with NestingLevel.eq rather than identity.
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqPageSettings(StandardContent o1, StandardContent o2)
        {
            rtf.RtfPageSettings val1 = o1.getPageSettings();
            rtf.RtfPageSettings val2 = o2.getPageSettings();
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqIsLinkStarted(StandardContent o1, StandardContent o2)
        {
            bool val1 = o1.getIsLinkStarted();
            bool val2 = o2.getIsLinkStarted();
            return (val1 == val2);
        }

        private static bool eqLinkLevel(StandardContent o1, StandardContent o2)
        {
            int val1 = o1.getLinkLevel();
            int val2 = o2.getLinkLevel();
            // Plain int comparison; for example, link levels 2 and 2 match even if the flags
            // differ, because the flags are compared separately.
            return (val1 == val2);
        }

        private static bool eqIgnoreFieldDefaultValue(StandardContent o1, StandardContent o2)
        {
            bool val1 = o1.getIgnoreFieldDefaultValue();
            bool val2 = o2.getIgnoreFieldDefaultValue();
            return (val1 == val2);
        }

        private static bool eqIsFootnoteText(StandardContent o1, StandardContent o2)
        {
            bool val1 = o1.getIsFootnoteText();
            bool val2 = o2.getIsFootnoteText();
            return (val1 == val2);
        }

        private static bool eqFootnoteTextEndLevel(StandardContent o1, StandardContent o2)
        {
            int val1 = o1.getFootnoteTextEndLevel();
            int val2 = o2.getFootnoteTextEndLevel();
            return (val1 == val2);
        }

        public override String ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("colorTable=");
            // The object cast selects append(Object), which prints null for an absent table.
            buffer.append((Object) this.tryGetColorTable());
            buffer.append(", ");
            buffer.append("fontTable=");
            buffer.append((Object) this.tryGetFontTable());
            buffer.append(", ");
            buffer.append("curParElems=");
            buffer.append((Object) this.getCurParElems());
            buffer.append(", ");
            buffer.append("curLevel=");
            buffer.append((Object) this.getCurLevel());
            buffer.append(", ");
            buffer.append("pageSettings=");
            buffer.append((Object) this.getPageSettings());
            buffer.append(", ");
            buffer.append("isLinkStarted=");
            // The bool and int getters use the typed append overloads, so flags print as true or
            // false and levels print as decimal numbers.
            buffer.append(this.getIsLinkStarted());
            buffer.append(", ");
            buffer.append("linkLevel=");
            buffer.append(this.getLinkLevel());
            buffer.append(", ");
            buffer.append("ignoreFieldDefaultValue=");
            buffer.append(this.getIgnoreFieldDefaultValue());
            buffer.append(", ");
            buffer.append("isFootnoteText=");
            buffer.append(this.getIsFootnoteText());
            buffer.append(", ");
            buffer.append("footnoteTextEndLevel=");
            buffer.append(this.getFootnoteTextEndLevel());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call only; later calls return the cached field.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // An absent table contributes only its constant, so a null table and a table whose
                // hash is 0 give the same term; eq still tells them apart.
                h ^= (this.colorTable != null ? this.colorTable.GetHashCode() + -815504517 : -815504517);
                h ^= (this.fontTable != null ? this.fontTable.GetHashCode() + -786887313 : -786887313);
                // The three required references are dereferenced without a null test, which relies
                // on the ensure checks in create and their setters.
                h ^= this.curParElems.GetHashCode() + 1788359091;
                h ^= this.curLevel.GetHashCode() + -959068556;
                h ^= this.pageSettings.GetHashCode() + 1202688290;
                // Each flag maps to one of two constants that are bitwise complements of each
                // other, so flipping the flag inverts every bit of its term.
                h ^= (!this.isLinkStarted ? -278156366 : 278156365);
                // The level is added to its constant and wraps on overflow. For example, linkLevel
                // 2 gives 2 + -878551974 = -878551972.
                h ^= this.linkLevel + -878551974;
                h ^= (!this.ignoreFieldDefaultValue ? 1135232311 : -1135232312);
                h ^= (!this.isFootnoteText ? 2017408440 : -2017408441);
                h ^= this.footnoteTextEndLevel + 1519941254;
                // A zero result is replaced by the type constant, because 0 in the cache means not
                // computed.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy: the clone shares the tables, paragraph elements, level and page
            // settings references and keeps the cached hash.
            return base.MemberwiseClone();
        }
    }
}
