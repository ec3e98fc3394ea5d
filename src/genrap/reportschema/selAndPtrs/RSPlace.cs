using System;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;

namespace genrap.reportschema.selAndPtrs
{
    public class RSPlace : ImmObject
    {
        /// <summary>
        /// Fallback hash used when the computed hash is zero.
        /// </summary>
        const int TYPE_HASH = -2080694458;
        int hash;
        /// <summary>
        /// Tag: 0 caret, 1 table vertical line, 2 table cross, 3 grid place, 4 chart.
        /// </summary>
        readonly int variant;
        readonly object value;
        RSPlace(int variant, object value)
        {
            hash = 0;
            // A null payload throws here, so every create* call needs a non-null argument.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSPlace createCaret(RSCaret value)
        {
            return new RSPlace(0, value);
        }

        /// <summary>
        /// Tags 1 and 2 both hold an RSTablePlace, so the choice of factory alone decides which
        /// case the place is.
        /// </summary>
        public static RSPlace createTableVLine(RSTablePlace value)
        {
            return new RSPlace(1, value);
        }

        public static RSPlace createTableCross(RSTablePlace value)
        {
            return new RSPlace(2, value);
        }

        public static RSPlace createGridPlace(RSGridPlace value)
        {
            return new RSPlace(3, value);
        }

        public static RSPlace createChart(RSChartPlace value)
        {
            return new RSPlace(4, value);
        }

        public static RSPlace mkCaret(RSReportContPtr prefix, RSCaretPtr sufix)
        {
            // Builds the RSCaret from prefix and sufix before wrapping it; any checks live in
            // RSCaret.create.
            return createCaret(RSCaret.create(prefix, sufix));
        }

        public static RSPlace mkTableVLine(RSContentElemPtr tablePtr, int col, int row)
        {
            return createTableVLine(RSTablePlace.create(tablePtr, col, row));
        }

        public static RSPlace mkTableCross(RSContentElemPtr tablePtr, int col, int row)
        {
            return createTableCross(RSTablePlace.create(tablePtr, col, row));
        }

        public static RSPlace mkGridPlace(RSGridPlaceKind kind, RSContentElemPtr gridPtr, int col, RSIterEdge row)
        {
            // The row is an RSIterEdge, so a grid place is located by a column plus a detail,
            // header, footer or page edge, whereas table places take an int row.
            return createGridPlace(RSGridPlace.create(kind, gridPtr, col, row));
        }

        public static RSPlace mkChart(RSContentElemPtr chartPtr)
        {
            return createChart(RSChartPlace.create(chartPtr));
        }

        public virtual bool isCaret()
        {
            return variant == 0;
        }

        public virtual RSCaret asCaret()
        {
            SchemaException.ensure(this.isCaret());
            return (RSCaret)value;
        }

        public virtual bool isTableVLine()
        {
            return variant == 1;
        }

        public virtual RSTablePlace asTableVLine()
        {
            SchemaException.ensure(this.isTableVLine());
            return (RSTablePlace)value;
        }

        public virtual bool isTableCross()
        {
            return variant == 2;
        }

        public virtual RSTablePlace asTableCross()
        {
            // Fails through ensure on a tag 1 place, even though that payload has the same type.
            SchemaException.ensure(this.isTableCross());
            return (RSTablePlace)value;
        }

        public virtual bool isGridPlace()
        {
            return variant == 3;
        }

        public virtual RSGridPlace asGridPlace()
        {
            SchemaException.ensure(this.isGridPlace());
            return (RSGridPlace)value;
        }

        public virtual bool isChart()
        {
            return variant == 4;
        }

        public virtual RSChartPlace asChart()
        {
            SchemaException.ensure(this.isChart());
            return (RSChartPlace)value;
        }

        public virtual void match()
        {
            if (this.isCaret())
            {
            }
            else if (this.isTableVLine())
            {
            }
            else if (this.isTableCross())
            {
            }
            else if (this.isGridPlace())
            {
            }
            else if (this.isChart())
            {
            }
            else
            {
                throw errM(this);
            }
        }

        /// <summary>
        /// Runs the accessor for the current tag only for its ensure and cast, discarding the
        /// result; unknown tags raise errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isCaret())
            {
                this.asCaret();
            }
            else if (this.isTableVLine())
            {
                this.asTableVLine();
            }
            else if (this.isTableCross())
            {
                this.asTableCross();
            }
            else if (this.isGridPlace())
            {
                this.asGridPlace();
            }
            else if (this.isChart())
            {
                this.asChart();
            }
            else
            {
                throw errM(this);
            }

        }

        /// <summary>
        /// The prefix shows the case: tableCross(...) and tableVLine(...) wrap the same
        /// RSTablePlace text.
        /// </summary>
        public override string ToString()
        {
            if (this.isCaret())
            {
                return new StringBuffer().append("caret(").append((object)this.asCaret()).append(")").ToString();
            }
            if (this.isTableVLine())
            {
                return new StringBuffer().append("tableVLine(").append((object)this.asTableVLine()).append(")").ToString();
            }
            if (this.isTableCross())
            {
                return new StringBuffer().append("tableCross(").append((object)this.asTableCross()).append(")").ToString();
            }
            if (this.isGridPlace())
            {
                return new StringBuffer().append("gridPlace(").append((object)this.asGridPlace()).append(")").ToString();
            }
            if (this.isChart())
            {
                return new StringBuffer().append("chart(").append((object)this.asChart()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        public virtual bool eq(RSPlace obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // Comparing the tag first keeps a vertical line and a cross at the same table place
            // unequal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj)
        {
            return obj is RSPlace && this.eq((RSPlace)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tags 0 to 4 start at 1601, 1523, 1447, 1373 and 1301. As a result, the vertical
                // line and the cross for one RSTablePlace get different hashes from the same
                // payload hash.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                // Zero is replaced so that the cached 0 still means "not computed".
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
