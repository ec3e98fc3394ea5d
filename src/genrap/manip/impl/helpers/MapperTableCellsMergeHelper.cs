/*
 * Remaps table selection pointers when the block spanning columns ixCB..ixCE and rows ixRB..ixRE,
 * both ends inclusive, is merged. A pointer inside the block is replaced by one created from ixRB
 * and ixCB, and a pointer outside is returned unchanged. mapTable applies this to both ends of a
 * conditional selection. The RSTableEdge overloads convert through RSTableEdgeHelper and reuse the
 * pointer versions.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.helpers
{
    public class MapperTableCellsMergeHelper
    {
        virtual public object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Example block: columns 1..2 and rows 3..4. A pointer at row 4, column 2 becomes
        /// RSTableSelPtr.create(3, 1), while row 5, column 2 is outside and is kept.
        /// </summary>
        private static RSTableSelPtr map(RSTableSelPtr s, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            if (s.getCol() < ixCB || s.getCol() > ixCE)
                return s;
            if (s.getRow() < ixRB || s.getRow() > ixRE)
            {
                return s;
            }
            return RSTableSelPtr.create(ixRB, ixCB);
        }

        /// <summary>
        /// Same inclusive block test as map: true exactly when map would replace the pointer.
        /// </summary>
        private static bool contentChanged(RSTableSelPtr s, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            if (s.getCol() < ixCB || s.getCol() > ixCE)
                return false;
            if (s.getRow() < ixRB || s.getRow() > ixRE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A selection whose pos differs from the given pos is returned untouched.
        /// </summary>
        public static RSTableCondSel mapTable(RSTableCondSel sel, int pos, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            if (sel.getPos() != pos)
                return sel;
            RSTableSelPtr old_begin = sel.getBegin();
            RSTableSelPtr old_end = sel.getEnd();
            RSTableSelPtr new_begin = map(old_begin, ixCB, ixCE, ixRB, ixRE);
            RSTableSelPtr new_end = map(old_end, ixCB, ixCE, ixRB, ixRE);
            // Only rows are compared, so the ends swap when begin lies below end, and columns are
            // not reordered on their own.
            if (new_begin.getRow() > new_end.getRow())
            {
                RSTableSelPtr tmp = new_begin;
                new_begin = new_end;
                new_end = tmp;
            }
            return sel.setBegin(new_begin).setEnd(new_end);
        }

        public static bool contentChanged(RSTableEdge te, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            return contentChanged(RSTableEdgeHelper.convert(te), ixCB, ixCE, ixRB, ixRE);
        }

        public static RSTableEdge map(RSTableEdge te, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            return RSTableEdgeHelper.convert(map(RSTableEdgeHelper.convert(te), ixCB, ixCE, ixRB, ixRE));
        }
    }
}
