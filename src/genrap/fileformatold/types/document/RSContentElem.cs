/*
 * Represents one element of document content as an immutable tagged union. An int tag selects
 * paragraph, table, grid, iteration, chart, vchart or page break, and an object field holds the
 * matching payload, which is left null only for the page break. Instances come from the create and
 * mk factories or from the nested Constr, which is driven through ElemVariantConstr: a variant is
 * picked once by name, its payload constructor is filled in, done() wraps the disposed payload,
 * and dispose() hands the element back. ElemTraverser reports the chosen variant's name and
 * payload traverser to generic schema code. The tag numbers 0 to 6 are shared by the factories,
 * the is-checks, Constr.chosen and the hash.
 */
using java.lang;
namespace genrap.fileformatold.types.document
{
    using System;
    using genrap.fileformatold.types.@base;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using System.ComponentModel;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using com.ms.vjsharp.cor;
    using schema.runtime.types;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentElem : ImmObject
    {
        [JavaFlags(25)]
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "RSContentElem";

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private const int TYPE_HASH = 817998503;

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private int hash;

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly RSContentElem CONST_PAGEBR;

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(2)]
        private readonly int variant;

        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(2)]
        private readonly object value;

        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class ElemTraverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            private RSContentElem owner;

            public virtual SchemaTraverser tryGetValue()
            {
                if (this.owner.isPar())
                {
                    return this.owner.asPar().traverser();
                }

                if (this.owner.isTable())
                {
                    return this.owner.asTable().traverser();
                }

                if (this.owner.isGrid())
                {
                    return this.owner.asGrid().traverser();
                }

                if (this.owner.isIter())
                {
                    return this.owner.asIter().traverser();
                }

                if (this.owner.isChart())
                {
                    return this.owner.asChart().traverser();
                }

                if (this.owner.isVchart())
                {
                    return this.owner.asVchart().traverser();
                }

                if (this.owner.isPageBr())
                {
                    return null;
                }

                throw SchemaException.err();
            }

            public virtual string getVariantName()
            {
                if (this.owner.isPar())
                {
                    return "par";
                }

                if (this.owner.isTable())
                {
                    return "table";
                }

                if (this.owner.isGrid())
                {
                    return "grid";
                }

                if (this.owner.isIter())
                {
                    return "iter";
                }

                if (this.owner.isChart())
                {
                    return "chart";
                }

                if (this.owner.isVchart())
                {
                    return "vchart";
                }

                if (this.owner.isPageBr())
                {
                    return "pageBr";
                }

                throw SchemaException.err();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            public ElemTraverser(RSContentElem owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    global::com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }

        [JavaFlags(41)]
        public class Constr
        {
            private RSPar.Constr parConstr;
            private RSTable.Constr tableConstr;
            private RSGrid.Constr gridConstr;
            private RSIter.Constr iterConstr;
            private RSChart.Constr chartConstr;
            private RSVChart.Constr vchartConstr;
            private int chosen;
            private RSContentElem resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.parConstr = null;
                this.tableConstr = null;
                this.gridConstr = null;
                this.iterConstr = null;
                this.chartConstr = null;
                this.vchartConstr = null;
                // A value of -1 means no variant has been picked. Both variant-picking methods
                // require it, so a variant can be chosen only once per builder.
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((VariantConstr)new RSContentElem.Constr.ElemVariantConstr(this));
            }

            public virtual RSContentElem dispose()
            {
                bool flag;
                if (this.resultOrNull != null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }

                SchemaException.ensure(flag);
                return this.resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            public class ElemVariantConstr : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RSContentElem.Constr owner;

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }

                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(true && this.owner.chosen == -1);
                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"par"))
                    {
                        this.owner.chosen = 0;
                        this.owner.parConstr = RSPar.constructor();
                        return this.owner.parConstr.asUntyped();
                    }

                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"table"))
                    {
                        this.owner.chosen = 1;
                        this.owner.tableConstr = RSTable.constructor();
                        return this.owner.tableConstr.asUntyped();
                    }

                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"grid"))
                    {
                        this.owner.chosen = 2;
                        this.owner.gridConstr = RSGrid.constructor();
                        return this.owner.gridConstr.asUntyped();
                    }

                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"iter"))
                    {
                        this.owner.chosen = 3;
                        this.owner.iterConstr = RSIter.constructor();
                        return this.owner.iterConstr.asUntyped();
                    }

                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"chart"))
                    {
                        this.owner.chosen = 4;
                        this.owner.chartConstr = RSChart.constructor();
                        return this.owner.chartConstr.asUntyped();
                    }

                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"vchart"))
                    {
                        this.owner.chosen = 5;
                        this.owner.vchartConstr = RSVChart.constructor();
                        return this.owner.vchartConstr.asUntyped();
                    }

                    throw SchemaException.err();
                }

                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(true && this.owner.chosen == -1);
                    if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"pageBr"))
                    {
                        this.owner.chosen = 6;
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    bool flag;
                    if (this.owner.resultOrNull != null)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }

                    SchemaException.ensure(flag);
                    int num = this.owner.chosen;
                    switch (num)
                    {
                    case 0:
                        this.owner.resultOrNull = RSContentElem.createPar(this.owner.parConstr.dispose());
                        return;
                    case 1:
                        this.owner.resultOrNull = RSContentElem.createTable(this.owner.tableConstr.dispose());
                        return;
                    case 2:
                        this.owner.resultOrNull = RSContentElem.createGrid(this.owner.gridConstr.dispose());
                        return;
                    case 3:
                        this.owner.resultOrNull = RSContentElem.createIter(this.owner.iterConstr.dispose());
                        return;
                    case 4:
                        this.owner.resultOrNull = RSContentElem.createChart(this.owner.chartConstr.dispose());
                        return;
                    case 5:
                        this.owner.resultOrNull = RSContentElem.createVchart(this.owner.vchartConstr.dispose());
                        return;
                    case 6:
                        this.owner.resultOrNull = RSContentElem.createPageBr();
                        return;
                    }

                    throw SchemaException.err();
                }

                public ElemVariantConstr(RSContentElem.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        global::com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
            }
        }

        private RSContentElem(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RSContentElem(int variant, object value)
        {
            {
                this.hash = 0;
                bool flag;
                if (value != null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }

                SchemaException.ensure(flag);
                this.variant = variant;
                this.value = value;
            }
        }

        public static RSContentElem createPar(RSPar value)
        {
            return new RSContentElem(0, (object)value);
        }

        public static RSContentElem createTable(RSTable value)
        {
            return new RSContentElem(1, (object)value);
        }

        public static RSContentElem createGrid(RSGrid value)
        {
            return new RSContentElem(2, (object)value);
        }

        public static RSContentElem createIter(RSIter value)
        {
            return new RSContentElem(3, (object)value);
        }

        public static RSContentElem createChart(RSChart value)
        {
            return new RSContentElem(4, (object)value);
        }

        public static RSContentElem createVchart(RSVChart value)
        {
            return new RSContentElem(5, (object)value);
        }

        public static RSContentElem createPageBr()
        {
            return RSContentElem.CONST_PAGEBR;
        }

        public static RSContentElem mkPar(RSFont font, RSHTabPosArray hTabPos, RSMargin marginDeprecated, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness)
        {
            return RSContentElem.createPar(RSPar.create(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness));
        }

        public static RSContentElem mkTable(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness)
        {
            return RSContentElem.createTable(RSTable.create(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness));
        }

        public static RSContentElem mkGrid(IterRef baseRef, RSHAlign hAlign, Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeaderOrNull, RSGridHeader normalFooterOrNull, RSGridPageHeader pageHeaderOrNull, RSGridPageHeader pageFooterOrNull, bool addBorderThickness)
        {
            return RSContentElem.createGrid(RSGrid.create(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness));
        }

        public static RSContentElem mkIter(IterRef baseRef, RSContent content, RSIterHeaders headers)
        {
            return RSContentElem.createIter(RSIter.create(baseRef, content, headers));
        }

        public static RSContentElem mkChart(string title, int width, int height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, RSChartTitle extendedTitle, RSChartBackground background, RSChartLegend legend, RSChartAxes axes, Length widthLength, Length heightLength, RSValueRange valueRange, bool labelsVisible, RSHAlign hAlign, Length indentLength)
        {
            return RSContentElem.createChart(RSChart.create(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength));
        }

        public static RSContentElem mkVchart(RSVChartTitle title, Length width, Length height, RSChartType type, IterRef baseRef, RSVChartSerieArray series, RSVChartLabels xLabels, RSAreaFill background, RSVChartDataArea dataArea, RSVChartLegend legend, RSVChartAxes axes, RSVRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSVGridWall vGridWall, RSVGridWall hGridWall, RSHAlign hAlign, Length indent)
        {
            return RSContentElem.createVchart(RSVChart.create(title, width, height, type, baseRef, series, xLabels, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent));
        }

        public virtual bool isPar()
        {
            int num;
            if (this.variant != 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        public virtual RSPar asPar()
        {
            SchemaException.ensure(this.isPar());
            return (RSPar)this.value;
        }

        public virtual bool isTable()
        {
            return this.variant == 1;
        }

        public virtual RSTable asTable()
        {
            SchemaException.ensure(this.isTable());
            return (RSTable)this.value;
        }

        public virtual bool isGrid()
        {
            return this.variant == 2;
        }

        public virtual RSGrid asGrid()
        {
            SchemaException.ensure(this.isGrid());
            return (RSGrid)this.value;
        }

        public virtual bool isIter()
        {
            return this.variant == 3;
        }

        public virtual RSIter asIter()
        {
            SchemaException.ensure(this.isIter());
            return (RSIter)this.value;
        }

        public virtual bool isChart()
        {
            return this.variant == 4;
        }

        public virtual RSChart asChart()
        {
            SchemaException.ensure(this.isChart());
            return (RSChart)this.value;
        }

        public virtual bool isVchart()
        {
            return this.variant == 5;
        }

        public virtual RSVChart asVchart()
        {
            SchemaException.ensure(this.isVchart());
            return (RSVChart)this.value;
        }

        public virtual bool isPageBr()
        {
            return this.variant == 6;
        }

        public virtual void match()
        {
            if (this.isPar())
            {
            }
            else if (!this.isTable() && !this.isGrid() && !this.isIter() && !this.isChart() && !this.isVchart() && !this.isPageBr())
            {
                throw Err.errM((object)this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isPar())
            {
                this.asPar();
            }
            else if (this.isTable())
            {
                this.asTable();
            }
            else if (this.isGrid())
            {
                this.asGrid();
            }
            else if (this.isIter())
            {
                this.asIter();
            }
            else if (this.isChart())
            {
                this.asChart();
            }
            else if (this.isVchart())
            {
                this.asVchart();
            }
            else if (!this.isPageBr())
            {
                throw Err.errM((object)this);
            }
        }

        public override string ToString()
        {
            if (this.isPar())
            {
                return new StringBuffer().append("par(").append((object)this.asPar()).append(")").ToString();
            }

            if (this.isTable())
            {
                return new StringBuffer().append("table(").append((object)this.asTable()).append(")").ToString();
            }

            if (this.isGrid())
            {
                return new StringBuffer().append("grid(").append((object)this.asGrid()).append(")").ToString();
            }

            if (this.isIter())
            {
                return new StringBuffer().append("iter(").append((object)this.asIter()).append(")").ToString();
            }

            if (this.isChart())
            {
                return new StringBuffer().append("chart(").append((object)this.asChart()).append(")").ToString();
            }

            if (this.isVchart())
            {
                return new StringBuffer().append("vchart(").append((object)this.asVchart()).append(")").ToString();
            }

            if (this.isPageBr())
            {
                return "pageBr";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(RSContentElem obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (this.variant == obj.variant)
            {
                bool flag;
                if (this.value == null)
                {
                    flag = obj.value == null;
                }
                else if (obj.value == null || !this.value.Equals(obj.value))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }

                if (flag)
                {
                    return true;
                }
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            int num;
            if (!(obj is RSContentElem) || !this.eq((RSContentElem)obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int num2 = num;
                    object obj = this.value;
                    // A string payload is hashed with StringImpl.hashCode; any other payload is
                    // hashed with ObjectImpl.hashCode.
                    num = ((!(obj is string)) ? (num2 ^ global::com.ms.vjsharp.lang.ObjectImpl.hashCode(obj)) : (num2 ^ global::com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)));
                }
                else
                {
                    num ^= TYPE_HASH;
                }

                // A computed 0 would look like the "not computed" marker and be recalculated on
                // every call, so it is replaced by TYPE_HASH. The tag and value fields are
                // readonly, so computing the hash once is enough.
                this.hash = (num == 0) ? TYPE_HASH : num;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSContentElem.ElemTraverser(this));
        }

        [JavaFlags(25)]
        public static RSContentElem.Constr constructor()
        {
            return new RSContentElem.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        static RSContentElem()
        {
            SCHEMA = new Schema(6);
            CONST_PAGEBR = new RSContentElem(6);
        }
    }
}
