/*
 * Finds, removes, inserts and compares horizontal tab positions in arrays kept sorted by position.
 * Positions are matched after converting each Length to logical pixels with
 * LengthHelper.calcLogPx. The find and add operations rely on ascending order and preserve it.
 * Each edit's result is assigned back before the next one.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
namespace genrap.manip.impl.helpers
{
    public class HTabPosHelper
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
        /// Linear scan that returns the first index at or beyond pos in logical pixels. Returns -1
        /// when there is none, including for an empty array.
        /// </summary>
        private static int findFirstWithGrEqPos(RSHTabPosArray arrSorted, Length pos)
        {
            long lpos = LengthHelper.calcLogPx(pos);
            for (int i = 0; i < arrSorted.size(); i++)
            {
                long lpos2 = LengthHelper.calcLogPx(arrSorted.get(i).getPos());
                if (lpos2 >= lpos)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The scan only finds a candidate, and LengthHelper.cmp then requires an exact match. With
        /// positions 10 and 20, a search for 15 reaches index 1, fails the comparison and returns
        /// -1.
        /// </summary>
        public static int findInSorted(RSHTabPosArray arrSorted, Length pos)
        {
            int i = findFirstWithGrEqPos(arrSorted, pos);
            return (i != -1 && LengthHelper.cmp(pos, arrSorted.get(i).getPos()) == 0) ? i : -1;
        }

        /// <summary>
        /// Each requested position removes at most one entry, the nearest within tolerance,
        /// searched in the array left by earlier removals. Ties go to the later entry, because
        /// curTol shrinks to each match's distance and the test uses &lt;=. Tolerance 3, entries at
        /// 10 and 14 and a request for 12 remove 14.
        /// </summary>
        public static RSHTabPosArray removeAtPos(RSHTabPosArray arr, LengthArray posToDelArr, Length tolerance)
        {
            long[] posArr = new long[posToDelArr.size()];
            for (int i = 0; i < posToDelArr.size(); i++)
                posArr[i] = LengthHelper.calcLogPx(posToDelArr.get(i));
            long tol = LengthHelper.calcLogPx(tolerance);
            RSHTabPosArray tmp = arr;
            for (int k = 0; k < posArr.Length; k++)
            {
                int ixToDel = -1;
                long curTol = tol;
                for (int ix = 0; ix < tmp.size(); ix++)
                {
                    long lp = LengthHelper.calcLogPx(tmp.get(ix).getPos());
                    if (abs(lp - posArr[k]) <= curTol)
                    {
                        curTol = abs(lp - posArr[k]);
                        ixToDel = ix;
                    }
                }
                if (ixToDel != -1)
                    tmp = tmp.remove(ixToDel);
            }
            return tmp;
        }

        private static long abs(long l)
        {
            return ((l < 0) ? -l : l);
        }

        /// <summary>
        /// Each entry goes before the first entry at or beyond its position, or at the end, so it
        /// lands ahead of equal positions. toAdd itself need not be sorted.
        /// </summary>
        public static RSHTabPosArray addToSorted(RSHTabPosArray arrSorted, RSHTabPosArray toAdd)
        {
            RSHTabPosArray tmp = arrSorted;
            for (int i = 0; i < toAdd.size(); i++)
            {
                int pos = findFirstWithGrEqPos(tmp, toAdd.get(i).getPos());
                if (pos == -1)
                    tmp = tmp.add(toAdd.get(i));
                else
                    tmp = tmp.insert(pos, toAdd.get(i));
            }
            return tmp;
        }

        public static bool equal(RSHTabPos pos1, RSHTabPos pos2)
        {
            return ((!pos1.getKind().eq(pos2.getKind()) || 0 != LengthHelper.cmp(pos1.getPos(), pos2.getPos()))) ? false : true;
        }

        /// <summary>
        /// Either argument null gives false, even when both are null. Elements are compared
        /// pairwise by index, on kind and position.
        /// </summary>
        public static bool equal(RSHTabPosArray arr1, RSHTabPosArray arr2)
        {
            if (arr1 == null || arr2 == null)
                return false;
            if (arr1.size() != arr2.size())
                return false;
            for (int i = 0; i < arr1.size(); i++)
            {
                if (!equal(arr1.get(i), arr2.get(i)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
