/*
 * Computes the Unicode bidirectional embedding levels of a paragraph and compresses them into a
 * starting level plus a list of level changes. getLevels turns the paragraph into plain text with
 * the start offset of each element, classifies every char into a bidi type, and has BidiIntf
 * resolve levels only when the paragraph is right-to-left or some char is right-to-left. Each
 * change of level between neighbouring chars is recorded as an element index plus an offset inside
 * that element, so the result points into paragraph elements rather than raw text offsets.
 */
namespace genrap.geom.layout.typeset {
    using System;
    using ocean.common;
    using genrap.reportschema.document;
    using genrap.geom.rdom.intf;
    using genrap.geom.data.formating;
    using genrap.geom.layout.types;
    using genrap.geom.ldom.intf;
    using genrap.reportschema;
    using genrap.geom.layout.bidi;
    using genrap.geom.intf.cache.layout.types;
    using schema.runtime.datatypes;

    public class BidiLevelsEval {
        /// <summary>
        /// Level 0 with no changes, used for text that needs no reordering.
        /// </summary>
        private static readonly genrap.geom.layout.types.BidiLevels DEFAULT_BIDI_LEVELS = genrap.geom.layout.types.BidiLevels.create(0, genrap.geom.layout.types.NextLevels.EMPTY);

        public static genrap.geom.layout.types.BidiLevels getLevels(genrap.geom.rdom.intf.RDOM.ParNode node, genrap.geom.data.formating.ParSelAccessor sel, LayDim dim, bool isHidden) {
            genrap.geom.layout.types.TextWithParElemPtrs text = ParTokenizer.getText(node, sel, dim, isHidden);
            sbyte[] level = tryGetLevels(node, text.getText());
            genrap.geom.layout.types.IntArray parElemPtrs;
            genrap.geom.layout.types.NextLevels nextLevels;
            int lastPtrIndex, ti;
            int pos, elemPos, level_ti;
            genrap.geom.layout.types.BidiLevels result;

            // tryGetLevels returns null for a left-to-right paragraph with no right-to-left char,
            // so all text stays at level 0.
            if (level == null) {
                result = DEFAULT_BIDI_LEVELS;
            } else {
                parElemPtrs = text.getParElemPtrs();
                
                Err.ensure(parElemPtrs.size()>0);
                Err.ensure(level.Length>0);
                
                nextLevels = new NextLevels();
                
                lastPtrIndex = 0;
                
                // ti starts at 1 because each char is compared with the one before it; only
                // changes produce entries, so a run of equal levels adds nothing.
                for (ti = 1; ti<level.Length; ti++) {
                    if (level[ti-1] != level[ti]) {
                        // Finds the element holding char ti, resuming from the previous index
                        // because ti only grows, which keeps the walk linear. Example: with
                        // element starts [0,5,9], ti=7 gives index 1 and offset 7-5=2.
                        lastPtrIndex = findGreatestLessPtr(parElemPtrs, ti, lastPtrIndex);
                        level_ti = level[ti];
                        // A change inside the last element is stored with the last-element marker
                        // instead of an explicit offset; with the starts above, ti=10 lands here.
                        if (lastPtrIndex == parElemPtrs.size() - 1) {
                            nextLevels = nextLevels.add(createLast(level_ti));
                        } else {
                            pos       = lastPtrIndex;
                            elemPos   = ti - parElemPtrs.get(pos);
                            nextLevels = nextLevels.add(createPos( pos, elemPos, level_ti));
                        }
                    }
                }   
                
                // The first char's level is the start level; the entries describe every later
                // change.
                result = BidiLevels.create((int) level[0], nextLevels);
            }

            return result;
        }

        private static BidiLevel createLast(int level) {
            return BidiLevel.create(LParLinePtr.createLast(), level);
        }

        private static BidiLevel createPos(int pos, int elemPos, int level) {
            return BidiLevel.create(LParLinePtr.createPos(ParLinePtr.create(pos, ParLineElemPtr.createText(elemPos))), level);
        }

        private static sbyte[] tryGetLevels(genrap.geom.rdom.intf.RDOM.ParNode node, string text) {
            sbyte parBidiLevel = BidiLevelsEval.getParBidiLevel((genrap.geom.ldom.intf.LTokenDirHelper.getParDir((node))));
            return BidiLevelsEval.tryGetLevels(text, parBidiLevel);
        }


        /// <summary>
        /// Expects ascending starts and returns the largest index whose start is at most i, moving
        /// forward from lastPtrIndex and never back.
        /// </summary>
        private static int findGreatestLessPtr(genrap.geom.layout.types.IntArray array, int i, int lastPtrIndex) {
            while (lastPtrIndex + 1 < array.size() && array.get(lastPtrIndex + 1) <= i) {
                lastPtrIndex++;
            }
            int idx = lastPtrIndex;
            return idx;
        }

        private static sbyte[] tryGetLevels(String text, sbyte parBidiLevel) {
            sbyte[] bidiTypes = BidiLevelsEval.resolveBidiTypes(text);
            sbyte[] result;

            if (!BidiLevelsEval.hasRightToLeft(bidiTypes, parBidiLevel)) {
                result = null;
            } else {        
                result = BidiLevelsEval.getLevels(parBidiLevel, bidiTypes);
            }

            return result;
        }

        /// <summary>
        /// A right-to-left paragraph always needs levels; otherwise the first right-to-left char
        /// type ends the scan.
        /// </summary>
        private static bool hasRightToLeft(sbyte[] bidiTypes, sbyte parBidiLevel) {
            int i;
            bool result;

            if (parBidiLevel != (sbyte) 0) {
                result = true;
            } else {
                result = false;
                for (i = 0; i < bidiTypes.Length; i++) {
                    if (BidiIntf.isRightToLeft(bidiTypes[i])) {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        private static sbyte[] getLevels(sbyte parBidiLevel, sbyte[] bidiTypes) {
            return BidiIntf.getLevels(parBidiLevel, SchemaBinary.create(bidiTypes)).get();
        }

        /// <summary>
        /// Maps paragraph direction to the base embedding level: 0 for left-to-right, 1 for
        /// right-to-left; any other direction throws.
        /// </summary>
        private static sbyte getParBidiLevel(genrap.reportschema.document.RSDirection direction) {
            sbyte result;
            if (direction.isLeftToRight()) {
                result = 0;
            } else if (direction.isRightToLeft()) {
                result = 1;
            } else {
                throw Err.errM(direction);
            }
            return result;
        }

        /// <summary>
        /// One type per UTF-16 char, so the types line up index by index with the text and with the
        /// levels built from them.
        /// </summary>
        private static sbyte[] resolveBidiTypes(String text) {
            sbyte[] types = new sbyte[text.Length];
            int i;
            char c;
            for (i = 0; i < text.Length; i++) {
                c = text[i];
                types[i] = BidiIntf.getUnicodeBidiType(c);
            }
            return types;
        }
    }
}
