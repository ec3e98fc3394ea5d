/*
 * Orders the five kinds of grid row and edge as header, page header, detail, page footer and
 * footer, ranked 0 to 4 by asInt. Every comparison converts both arguments to these ranks, so two
 * distinct objects of the same kind count as equal. Any other kind makes asInt throw
 * ManipErrors.inconsistentSchema. tryGetNext and tryGetPrev step one place along this order, and
 * asRow turns an edge into the row of the same kind.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.helpers
{
    public class GridRowHelper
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
        /// Equal rank means equal kind: two separately created detail rows both give 2 and so
        /// compare equal.
        /// </summary>
        public static bool isEqual(RSIterRow row1, RSIterRow row2)
        {
            return (asInt(row1) == asInt(row2)) ? true : false;
        }

        public static bool isAfter(RSIterRow row1, RSIterRow row2)
        {
            return (asInt(row1) > asInt(row2)) ? true : false;
        }

        public static bool isBefore(RSIterRow row1, RSIterRow row2)
        {
            return (asInt(row1) < asInt(row2)) ? true : false;
        }

        /// <summary>
        /// XOR with true negates isBefore, giving rank(row) &gt;= rank(row1). Detail against page
        /// header is 2 &gt;= 1, so true.
        /// </summary>
        public static bool isAfterOrEqual(RSIterRow row, RSIterRow row1)
        {
            bool tmp = true;
            return ((isBefore(row, row1)) ^ tmp);
        }

        /// <summary>
        /// Negates isAfter, giving rank(row) &lt;= rank(row1).
        /// </summary>
        public static bool isBeforeOrEqual(RSIterRow row, RSIterRow row1)
        {
            bool tmp = true;
            return ((isAfter(row, row1)) ^ tmp);
        }

        /// <summary>
        /// Inclusive on both ends: detail between header and detail is 0 &lt;= 2 &lt;= 2, so true.
        /// When row1 ranks above row2, every row gives false.
        /// </summary>
        public static bool isBetweenOrEqual(RSIterRow what, RSIterRow row1, RSIterRow row2)
        {
            return ((asInt(what) < asInt(row1) || asInt(what) > asInt(row2))) ? false : true;
        }

        /// <summary>
        /// Exclusive on both ends. Detail between header and detail is false, since 2 is not below
        /// 2. Page header between the same two is true.
        /// </summary>
        public static bool isBetween(RSIterRow what, RSIterRow row1, RSIterRow row2)
        {
            return ((asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2))) ? false : true;
        }

        /// <summary>
        /// The edge overloads below repeat the row tests, using the ranks from asInt(RSIterEdge).
        /// </summary>
        public static bool isEqual(RSIterEdge row1, RSIterEdge row2)
        {
            return (asInt(row1) == asInt(row2)) ? true : false;
        }

        public static bool isAfter(RSIterEdge row1, RSIterEdge row2)
        {
            return (asInt(row1) > asInt(row2)) ? true : false;
        }

        public static bool isBefore(RSIterEdge row1, RSIterEdge row2)
        {
            return (asInt(row1) < asInt(row2)) ? true : false;
        }

        public static bool isAfterOrEqual(RSIterEdge row, RSIterEdge row1)
        {
            bool tmp = true;
            return ((isBefore(row, row1)) ^ tmp);
        }

        public static bool isBeforeOrEqual(RSIterEdge row, RSIterEdge row1)
        {
            bool tmp = true;
            return ((isAfter(row, row1)) ^ tmp);
        }

        public static bool isBetweenOrEqual(RSIterEdge what, RSIterEdge row1, RSIterEdge row2)
        {
            return ((asInt(what) < asInt(row1) || asInt(what) > asInt(row2))) ? false : true;
        }

        public static bool isBetween(RSIterEdge what, RSIterEdge row1, RSIterEdge row2)
        {
            return ((asInt(what) <= asInt(row1) || asInt(what) >= asInt(row2))) ? false : true;
        }


        /// <summary>
        /// Returns the kind one rank higher. A footer, or any kind outside the five, gives null
        /// rather than an exception.
        /// </summary>
        public static RSIterRow tryGetNext(RSIterRow row)
        {
            if (row.isHeader())
                return RSIterRow.createPageHeader();
            else if (row.isPageHeader())
                return RSIterRow.createDetail();
            else if (row.isDetail())
                return RSIterRow.createPageFooter();
            else if (row.isPageFooter())
                return RSIterRow.createFooter();
            else
                return null;
        }

        /// <summary>
        /// Mirrors tryGetNext: a header, or any kind outside the five, gives null.
        /// </summary>
        public static RSIterRow tryGetPrev(RSIterRow row)
        {
            if (row.isPageHeader())
                return RSIterRow.createHeader();
            else if (row.isDetail())
                return RSIterRow.createPageHeader();
            else if (row.isPageFooter())
                return RSIterRow.createDetail();
            else if (row.isFooter())
                return RSIterRow.createPageFooter();
            else
                return null;
        }

        /// <summary>
        /// These ranks drive every comparison here and match the order walked by tryGetNext and
        /// tryGetPrev.
        /// </summary>
        public static int asInt(RSIterRow row)
        {
            if (row.isHeader())
                return 0;
            else if (row.isPageHeader())
                return 1;
            else if (row.isDetail())
                return 2;
            else if (row.isPageFooter())
                return 3;
            else if (row.isFooter())
                return 4;
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Edge ranks are the row ranks, so an edge and its row compare alike.
        /// </summary>
        public static int asInt(RSIterEdge row)
        {
            if (row.isHeader())
                return 0;
            else if (row.isPageHeader())
                return 1;
            else if (row.isDetail())
                return 2;
            else if (row.isFooter())
                return 4;
            else if (row.isPageFooter())
                return 3;
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Maps each edge kind to a new row of the same kind and throws
        /// ManipErrors.inconsistentSchema for any other kind.
        /// </summary>
        public static RSIterRow asRow(RSIterEdge edge)
        {
            if (edge.isDetail())
                return RSIterRow.createDetail();
            else if (edge.isHeader())
                return RSIterRow.createHeader();
            else if (edge.isFooter())
                return RSIterRow.createFooter();
            else if (edge.isPageHeader())
                return RSIterRow.createPageHeader();
            else if (edge.isPageFooter())
                return RSIterRow.createPageFooter();
            else
                throw ManipErrors.inconsistentSchema();
        }
    }
}
