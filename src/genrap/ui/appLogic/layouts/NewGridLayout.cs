/*
 * Lays out components on a grid where each component spans a range of cells on each axis, from a
 * first to a last cell. For each axis, the components' values are sorted by last cell and swept
 * into partitions grouped by last cell. Overlapping spanning components share their value among
 * the partitions they cover instead of counting it twice. Summed preferred partitions give the
 * preferred size. In layout, the gap between the area and that size is spread over the partitions
 * by enlarging or reducing weights, and each component's rectangle is read off the adjusted
 * partitions from its cells, margins and alignment.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.ui.framework;
using ocean.common;
using genrap.ui.framework.types;
using java.lang;

namespace genrap.ui.appLogic.layouts
{

/// <summary>
/// Implements the framework Layout contract without any fields, so each call works only from its
/// arguments and one instance can serve any number of containers.
/// </summary>
[JavaInterfaces("1;genrap/ui/framework/Layout;")]
public class NewGridLayout : genrap.ui.framework.Layout
{
    /// <summary>
    /// Shared alignments. STRETCH fills the spanned cells minus the margins. BEGIN, CENTER and END
    /// keep the component's own preferred size and place it at the start, middle or end of its
    /// span, as computed in getPointElem.
    /// </summary>
    public static readonly GridCellAlignment STRETCH = GridCellAlignment.createStretch();
    public static readonly GridCellAlignment BEGIN = GridCellAlignment.createConstSize(GridConstSizeAlignment.createBegin());
    public static readonly GridCellAlignment CENTER = GridCellAlignment.createConstSize(GridConstSizeAlignment.createCenter());
    public static readonly GridCellAlignment END = GridCellAlignment.createConstSize(GridConstSizeAlignment.createEnd());

    /// <summary>
    /// The area argument is not used. Width and height are each the sum of one axis's preferred
    /// partitions, and every component's value there already includes its margins.
    /// </summary>
    public virtual Dim getPrefSize(LayoutDataComp ldata, Dim area)
    {
        int w = this.getPrefSize(ldata.getLayoutDataArray(), true);
        int h = this.getPrefSize(ldata.getLayoutDataArray(), false);
        return Dim.create(w, h);
    }


    /// <summary>
    /// Runs the partition sweep with preferred-size values, then adds the resulting partitions
    /// together.
    /// </summary>
    private int getPrefSize(LayoutDataArray layoutDataArray, bool isHoriz)
    {
        GridPartialElems tmp = this.divideBetweenPartitions(layoutDataArray, isHoriz, NewGridLayoutOp.createPrefSize());
        int result = this.getWholeOneDimPrefSize(tmp);
        return result;
    }


    private int getWholeOneDimPrefSize(GridPartialElems prefSizes)
    {
        int w = 0;
        {
            int index = 0;
            while (index < prefSizes.size())
            {
                int i = index;
                // Each partial sum goes through doubleToInt, so fractional partition values are
                // converted at every step rather than once at the end.
                w = Utilities.doubleToInt(w + prefSizes.get(i).getElemValue());
                
                index++;
            }
        }
        int result = w;
        return result;
    }


    /// <summary>
    /// Preferred extent on the chosen axis plus both margins of that axis. For example, width 80
    /// with begin margin 4 and end margin 6 gives 90.
    /// </summary>
    private int getCompPrefSize(LayoutData ldata, GridOneDimConstrain constrain, bool isHoriz)
    {
        int result = (isHoriz ? ldata.getPrefSize().getW() : ldata.getPrefSize().getH()) + constrain.getBeginMargin() + constrain.getEndMargin();
        return result;
    }


    /// <summary>
    /// Builds a new list. Entries before arrayBegin are copied as they are. Every later entry that
    /// still has a positive value and overlaps begin..end has diff taken off, floored at 0. The
    /// sweep calls this after charging a value to the open partition, so overlapping entries, the
    /// current one included, do not charge that part again.
    /// </summary>
    private GridPartialElems updateElems(GridPartialElems elems, int arrayBegin, int begin, int end, double diff)
    {
        GridPartialElems newElems = GridPartialElems.EMPTY;
        {
            int index = 0;
            while (index < arrayBegin)
            {
                int i = index;
                newElems = newElems.add(elems.get(i));
                
                index++;
            }
        }
        {
            int index = arrayBegin;
            while (index < elems.size())
            {
                int i = index;
                GridPartialElem elem = elems.get(i);
                if (elem.getElemValue() > 0)
                {
                    int beginPoint = elem.getBeginPoint();
                    int endPoint = elem.getEndPoint();
                    // Together the two tests mean the entry starts at or before begin or strictly
                    // inside the range, and ends at or after end or strictly inside it.
                    if (beginPoint <= begin || (beginPoint < end && beginPoint > begin))
                    {
                        if (endPoint >= end || (endPoint < end && endPoint > begin))
                        {
                            double newValue = elem.getElemValue() - diff;
                            elem = elem.setElemValue(newValue > 0 ? newValue : 0);
                        }
                    }
                }
                newElems = newElems.add(elem);
                
                index++;
            }
        }
        return newElems;
    }


    /// <summary>
    /// Sweeps the entries in end order. vars holds the open partition's begin, end and value, the
    /// finished partitions, and a working copy of the entries whose values shrink as they are
    /// charged. Example: A on cells 0..0 worth 40 and B on cells 0..1 worth 100 give a partition of
    /// 40 over 0..0 and one of 60 over 0..1, because 40 of B is already covered by the first.
    /// </summary>
    private GridPartialElems divideBetweenPartitions(LayoutDataArray layoutDataArray, bool isHoriz, NewGridLayoutOp op)
    {
        // sortedElems: sorted by endPoint
        GridPartialElems sortedElems = this.sortElems(layoutDataArray, isHoriz, op);
        // An end of int.MinValue marks that no partition is open yet, and processElem checks for
        // it before closing one.
        GridPartitioningVars vars = GridPartitioningVars.create(0, 0, int.MinValue, true, GridPartialElems.EMPTY, sortedElems);
        {
            int index = 0;
            while (index < vars.getElemsArray().size())
            {
                int i = index;
                // Reads from the working list, not the sorted original, so the entry reflects the
                // reductions made while earlier entries were processed.
                GridPartialElem elem = vars.getElemsArray().get(i);
                int end = elem.getEndPoint();
                vars = this.processElem(vars, i, elem, end);

                index++;
            }
        }
        // Closes the partition still open after the loop, since the loop only closes one when a
        // later entry has a different end.
        if (vars.getEnd() != 0)
        {
            vars = vars.setPartitions(vars.getPartitions().add(GridPartialElem.create(vars.getElemValue(), vars.getBegin(), vars.getEnd())));
        }
        return vars.getPartitions();
    }


    /// <summary>
    /// Handles one entry. A new end cell closes the open partition and opens one that begins at the
    /// old end. The first entry of a group raises the partition to its value if that is larger, and
    /// each later positive entry adds its remaining value. The charged amount is then taken off the
    /// overlapping entries from index i on.
    /// </summary>
    private GridPartitioningVars processElem(GridPartitioningVars vars, int i, GridPartialElem elem, int newEnd)
    {
        if (newEnd != vars.getEnd())
        {
            if (vars.getEnd() != int.MinValue)
            {
                vars = vars.setPartitions(vars.getPartitions().add(GridPartialElem.create(vars.getElemValue(), vars.getBegin(), vars.getEnd())));
            }
            vars = vars.setElemValue(0);
            vars = vars.setBegin(vars.getEnd());
            vars = vars.setEnd(newEnd);
            vars = vars.setFirstElem(true);
        }
        // An entry that starts after the partition's begin moves that begin up to the entry's
        // first cell.
        if (elem.getBeginPoint() > vars.getBegin())
        {
            vars = vars.setBegin(elem.getBeginPoint());
        }
        if (vars.getFirstElem())
        {
            // Only the excess over what the partition already holds is charged. For example, a
            // fresh partition at 0 meeting an entry of 40 charges 40.
            if (elem.getElemValue() > vars.getElemValue())
            {
                double diff = elem.getElemValue() - vars.getElemValue();
                vars = vars.setElemValue(elem.getElemValue());
                vars = vars.setElemsArray(this.updateElems(vars.getElemsArray(), i, vars.getBegin(), vars.getEnd(), diff));
            }
            vars = vars.setFirstElem(false);
        }
        else if (elem.getElemValue() > 0)
        {
            double eValue = elem.getElemValue();
            vars = vars.setElemValue(vars.getElemValue() + elem.getElemValue());
            vars = vars.setElemsArray(this.updateElems(vars.getElemsArray(), i, vars.getBegin(), vars.getEnd(), eValue));
        }
        return vars;
    }


    /// <summary>
    /// Sorts by end cell, then begin cell, and copies the result into a GridPartialElems list; the
    /// sweep depends on this order to see equal ends together.
    /// </summary>
    private GridPartialElems sortElems(LayoutDataArray layoutDataArray, bool isHoriz, NewGridLayoutOp op)
    {
        GridPartialElem[] elemsArray = this.getArray(layoutDataArray, isHoriz, op);
        Sorter.sort(elemsArray, this.getComparator());
        GridPartialElems tmp = GridPartialElems.EMPTY;
        {
            int index = 0;
            while (index < elemsArray.Length)
            {
                int i = index;
                GridPartialElem elem = elemsArray[i];
                Err.errN(elem);
                tmp = tmp.add(elem);
                
                index++;
            }
        }
        return tmp;
    }


    private FullComparator getComparator()
    {
        return new FullComparatorImpl(this);
    }
    
    
    /// <summary>
    /// Orders entries by end cell ascending, then by begin cell ascending on equal ends. For
    /// example, (begin 2, end 3) follows (begin 1, end 3) and precedes (begin 0, end 4).
    /// </summary>
    [InnerAttribute, JavaFlags(32), JavaInterfaces("1;ocean/common/FullComparator;")]
    public class FullComparatorImpl : ocean.common.FullComparator
    {
        [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
        private NewGridLayout outerLayout;
        public virtual int compare(object o1, object o2)
        {
            GridPartialElem pe1 = (GridPartialElem)o1;
            GridPartialElem pe2 = (GridPartialElem)o2;
            int diff1 = pe1.getEndPoint() - pe2.getEndPoint();
            int diff2 = pe1.getBeginPoint() - pe2.getBeginPoint();
            int result = diff1 == 0 ? diff2 : diff1;
            return result;
        }
        public FullComparatorImpl(NewGridLayout layout)
        {
            this.outerLayout = layout;
            if (layout == null)
            {
                ObjectImpl.getClass(layout);
            }
        }
        
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }


    /// <summary>
    /// Builds one entry per component, in component order, spanning its first to last cell on the
    /// chosen axis. Its value depends on op: the preferred size with margins, the enlarged weight,
    /// or the reduced weight. Any other op raises an error.
    /// </summary>
    private GridPartialElem[] getArray(LayoutDataArray layoutDataArray, bool isHoriz, NewGridLayoutOp op)
    {
        GridPartialElem[] result;
        result = new GridPartialElem[layoutDataArray.size()];
        {
            int index = 0;
            while (index < layoutDataArray.size())
            {
                int i = index;
                LayoutData data = layoutDataArray.get(i);
                GridCompConstrain constrain = this.getGridConstrain(data.getConstrain());
                GridOneDimConstrain constr = isHoriz ? constrain.getHConstrain() : constrain.getVConstrain();
                int prefSize = this.getCompPrefSize(data, constr, isHoriz);
                double value = 0;
                if (op.isPrefSize())
                {
                    value = prefSize;
                }
                else if (op.isEnlarging())
                {
                    value = constr.getEnlargedWeight();
                }
                else if (op.isReducing())
                {
                    value = constr.getReducedWeight();
                }
                else
                {
                    throw Err.errM(op);
                }
                GridPartialElem partElem = GridPartialElem.create(value, constr.getFirstCell(), constr.getLastCell());
                result[i] = partElem;
                
                index++;
            }
        }
        return result;
    }


    /// <summary>
    /// Every component handled by this layout must carry a value option holding a
    /// GridCompConstrain. An empty option raises the message below, and any other option kind also
    /// raises an error.
    /// </summary>
    private GridCompConstrain getGridConstrain(ImmOption constrain)
    {
        if (constrain.isNone())
        {
            throw Err.err("Incorrect constrain for NewGridLayout");
        }
        GridCompConstrain result; if (constrain.isValue()) { result = (GridCompConstrain)constrain.asValue(); } else { throw Err.errM(constrain); }
        return result;
    }


    /// <summary>
    /// Computes preferred partitions for both axes and stretches or shrinks them to the area. Then
    /// it maps each component to a rectangle, keeping component order in the result.
    /// </summary>
    public virtual RectArray layout(LayoutDataComp ldata, Dim area)
    {
        RectArray result = RectArray.EMPTY;
        // array: all components in layoutDataComp
        LayoutDataArray array = ldata.getLayoutDataArray();
        // horizPrefSizes:  sorted by endPoint
        GridPartialElems horizPrefSizes = this.divideBetweenPartitions(array, true, NewGridLayoutOp.createPrefSize());
        // vertPrefSizes:  sorted by endPoint
        GridPartialElems vertPrefSizes = this.divideBetweenPartitions(array, false, NewGridLayoutOp.createPrefSize());
        Dim preferedSize = Dim.create(this.getWholeOneDimPrefSize(horizPrefSizes), this.getWholeOneDimPrefSize(vertPrefSizes));
        // A negative difference, where the area is smaller than the preferred size, uses reducing
        // weights; zero or positive uses enlarging weights. For example, area width 300 and
        // preferred width 250 give +50 to spread.
        GridPartialElems newHorizPrefSizes = this.doWeightCorrection(array, horizPrefSizes, area.getW() - preferedSize.getW(), true);
        GridPartialElems newVertPrefSizes = this.doWeightCorrection(array, vertPrefSizes, area.getH() - preferedSize.getH(), false);
        {
            int index = 0;
            while (index < array.size())
            {
                int i = index;
                result = result.add(this.calculateBounds(array.get(i), newHorizPrefSizes, newVertPrefSizes));
                
                index++;
            }
        }
        return result;
    }


    /// <summary>
    /// Adds floor(weight * difference / weightSum) to each partition. Both lists come from the same
    /// components in the same sorted order, and partition bounds depend only on cells, so entry i
    /// of each covers the same cells. Sizes are returned unchanged when the weights sum to 0 or the
    /// difference is 0.
    /// </summary>
    private GridPartialElems calculatePrefSizes(GridPartialElems prefSizes, GridPartialElems weights, int sizeDifference)
    {
        double weightSum = this.sumWeights(weights);
        if (weightSum != 0 && sizeDifference != 0)
        {
            int rest = sizeDifference;
            GridPartialElem[] tmp = new GridPartialElem[prefSizes.size()];
            {
                int index = 0;
                while (index < prefSizes.size())
                {
                    int i = index;
                    GridPartialElem pe = prefSizes.get(i);
                    double weight = weights.get(i).getElemValue();
                    int diff = Utilities.doubleToInt(Math.floor(weight * sizeDifference / weightSum));
                    int newValue = Utilities.doubleToInt(pe.getElemValue()) + diff;
                    rest -= diff;
                    // A partition cannot go below 0. The part of its share it could not absorb is
                    // added back to rest as a negative amount, to be taken from other partitions.
                    if (newValue < 0)
                    {
                        rest += newValue;
                        newValue = 0;
                    }
                    pe = pe.setElemValue(newValue);
                    tmp[i] = pe;
                    
                    index++;
                }
            }
            // Example: sizes 5 and 50, equal weights, difference -20. Each share is -10, the first
            // partition clamps to 0 leaving rest at -5, and the backward pass takes those 5 from
            // the last partition, giving 0 and 35.
            if (Math.abs(rest) > 0)
            {
                {
                    // Walks from the last partition backward and settles only a negative rest,
                    // draining a partition to 0 whenever it cannot cover all of what remains.
                    int index = tmp.Length - 1;
                    while (index >= 0)
                    {
                        int i = index;
                        GridPartialElem pe = tmp[i];
                        Err.errN(pe);
                        if (rest != 0)
                        {
                            if (rest < 0)
                            {
                                if (Math.abs(rest) > pe.getElemValue())
                                {
                                    rest = Utilities.doubleToInt(rest + pe.getElemValue());
                                    pe = pe.setElemValue(0);
                                }
                                else if (pe.getElemValue() > 0)
                                {
                                    pe = pe.setElemValue(pe.getElemValue() - Math.abs(rest));
                                    rest = 0;
                                }
                            }
                            tmp[i] = pe;
                        }
                        
                        index--;
                    }
                }
            }
            prefSizes = this.getArray(tmp);
            return prefSizes;
        }
        else
        {
            return prefSizes;
        }
    }


    /// <summary>
    /// Copies the array into a GridPartialElems list in the same order.
    /// </summary>
    private GridPartialElems getArray(GridPartialElem[] newPrefSizes)
    {
        GridPartialElems tmp = GridPartialElems.EMPTY;
        {
            int index = 0;
            while (index < newPrefSizes.Length)
            {
                int i = index;
                GridPartialElem newPrefSize = newPrefSizes[i];
                Err.errN(newPrefSize);
                tmp = tmp.add(newPrefSize);
                
                index++;
            }
        }
        return tmp;
    }


    /// <summary>
    /// Total of the weight partitions; a total of 0 makes calculatePrefSizes leave the sizes
    /// unchanged.
    /// </summary>
    private double sumWeights(GridPartialElems weights)
    {
        double sum = 0;
        {
            int index = 0;
            while (index < weights.size())
            {
                int i = index;
                sum += weights.get(i).getElemValue();
                
                index++;
            }
        }
        double result = sum;
        return result;
    }


    private GridPartialElems doWeightCorrection(LayoutDataArray array, GridPartialElems prefSizes, int oneDimSizeDifference, bool isHoriz)
    {
        GridPartialElems weights = this.divideBetweenPartitions(array, isHoriz, oneDimSizeDifference < 0 ? NewGridLayoutOp.createReducing() : NewGridLayoutOp.createEnlarging());
        return this.calculatePrefSizes(prefSizes, weights, oneDimSizeDifference);
    }


    /// <summary>
    /// Each axis is resolved on its own from its adjusted partitions. The preferred width and
    /// height passed on are the component's own, without margins, and matter only for the
    /// fixed-size alignments.
    /// </summary>
    private Rect calculateBounds(LayoutData data, GridPartialElems horizPrefSizes, GridPartialElems vertPrefSizes)
    {
        GridCompConstrain constr = this.getGridConstrain(data.getConstrain());
        int x = this.getX(data.getPrefSize().getW(), constr, horizPrefSizes);
        int y = this.getY(data.getPrefSize().getH(), constr, vertPrefSizes);
        int w = this.getW(data.getPrefSize().getW(), constr, horizPrefSizes);
        int h = this.getH(data.getPrefSize().getH(), constr, vertPrefSizes);
        return Rect.create(x, y, w, h);
    }


    /// <summary>
    /// For stretch, the height is the sum of partitions lying wholly within the component's
    /// first..last rows, minus both margins. For example, partitions of 40 and 60 inside rows 0..1
    /// with margins 5 and 5 give 90. For fixed-size alignments, calculateBounds passes the
    /// component's preferred height here and it is returned as it is.
    /// </summary>
    private int getH(int prefWidth, GridCompConstrain constr, GridPartialElems vertPrefSizes)
    {
        GridCellAlignment al = constr.getVConstrain().getAligment();
        int beginM = constr.getVConstrain().getBeginMargin();
        int endM = constr.getVConstrain().getEndMargin();
        int result;
        if (al.isStretch())
        {
            int sum = 0;
            {
                int index = 0;
                while (index < vertPrefSizes.size())
                {
                    int i = index;
                    GridPartialElem pe = vertPrefSizes.get(i);
                    int beginPoint = pe.getBeginPoint();
                    int endPoint = pe.getEndPoint();
                    if (beginPoint >= constr.getVConstrain().getFirstCell() && endPoint <= constr.getVConstrain().getLastCell())
                    {
                        sum = Utilities.doubleToInt(sum + pe.getElemValue());
                    }
                    
                    index++;
                }
            }
            result = sum - beginM - endM;
        }
        else if (al.isConstSize())
        {
            result = prefWidth;
        }
        else
        {
            throw Err.errM(al);
        }
        return result;
    }


    /// <summary>
    /// Same rule as getH, applied to the horizontal constraint. calculateBounds passes the
    /// component's preferred width as prefHeight, and fixed-size alignments return it unchanged.
    /// </summary>
    private int getW(int prefHeight, GridCompConstrain constr, GridPartialElems horizPrefSizes)
    {
        GridCellAlignment al = constr.getHConstrain().getAligment();
        int beginM = constr.getHConstrain().getBeginMargin();
        int endM = constr.getHConstrain().getEndMargin();
        int result;
        if (al.isStretch())
        {
            int sum = 0;
            {
                int index = 0;
                while (index < horizPrefSizes.size())
                {
                    int i = index;
                    GridPartialElem pe = horizPrefSizes.get(i);
                    int beginPoint = pe.getBeginPoint();
                    int endPoint = pe.getEndPoint();
                    if (beginPoint >= constr.getHConstrain().getFirstCell() && endPoint <= constr.getHConstrain().getLastCell())
                    {
                        sum = Utilities.doubleToInt(sum + pe.getElemValue());
                    }
                    
                    index++;
                }
            }
            result = sum - beginM - endM;
        }
        else if (al.isConstSize())
        {
            result = prefHeight;
        }
        else
        {
            throw Err.errM(al);
        }
        return result;
    }


    /// <summary>
    /// Partitions starting before the first row are added to previousSum, the start offset, and
    /// also to newSum. Those starting from the first row up to, but not including, the last row are
    /// added to newSum only. At the first partition starting at or past the last row, getPointElem
    /// places the component between the two sums.
    /// </summary>
    private int getY(int prefHeight, GridCompConstrain constr, GridPartialElems vertPrefSizes)
    {
        int previousSum = 0;
        int newSum = 0;
        GridCellAlignment al = constr.getVConstrain().getAligment();
        int beginM = constr.getVConstrain().getBeginMargin();
        int endM = constr.getVConstrain().getEndMargin();
        {
            int index = 0;
            while (index < vertPrefSizes.size())
            {
                int i = index;
                int first = constr.getVConstrain().getFirstCell();
                GridPartialElem pe = vertPrefSizes.get(i);
                int beginPoint = pe.getBeginPoint();
                double value = pe.getElemValue();
                if (beginPoint < first)
                {
                    previousSum = Utilities.doubleToInt(previousSum + value);
                    newSum = Utilities.doubleToInt(newSum + value);
                }
                int last = constr.getVConstrain().getLastCell();
                if (beginPoint >= first && beginPoint < last)
                {
                    newSum = Utilities.doubleToInt(newSum + value);
                }
                if (beginPoint >= last)
                {
                    int result = this.getPointElem(prefHeight, previousSum, newSum, al, beginM, endM);
                    return result;
                }
                
                index++;
            }
        }
        int position = this.getPointElem(prefHeight, previousSum, newSum, al, beginM, endM);
        return position;
    }


    /// <summary>
    /// Horizontal counterpart of getY, working from the horizontal constraint and partitions.
    /// </summary>
    private int getX(int prefWidth, GridCompConstrain constr, GridPartialElems horizPrefSizes)
    {
        int previousSum = 0;
        int newSum = 0;
        GridCellAlignment al = constr.getHConstrain().getAligment();
        int beginM = constr.getHConstrain().getBeginMargin();
        int endM = constr.getHConstrain().getEndMargin();
        {
            int index = 0;
            while (index < horizPrefSizes.size())
            {
                int i = index;
                int first = constr.getHConstrain().getFirstCell();
                GridPartialElem pe = horizPrefSizes.get(i);
                int beginPoint = pe.getBeginPoint();
                double value = pe.getElemValue();
                if (beginPoint < first)
                {
                    previousSum = Utilities.doubleToInt(previousSum + value);
                    newSum = Utilities.doubleToInt(newSum + value);
                }
                int last = constr.getHConstrain().getLastCell();
                if (beginPoint >= first && beginPoint < last)
                {
                    newSum = Utilities.doubleToInt(newSum + value);
                }
                if (beginPoint >= last)
                {
                    int result = this.getPointElem(prefWidth, previousSum, newSum, al, beginM, endM);
                    return result;
                }
                
                index++;
            }
        }
        int position = this.getPointElem(prefWidth, previousSum, newSum, al, beginM, endM);
        return position;
    }


    /// <summary>
    /// Computes the start coordinate from the span begin..end, clamped at 0. Example with begin
    /// 100, end 200, size 40 and margins 5 and 5: stretch and BEGIN give 105, CENTER gives 150 - 20
    /// + 5 = 135, and END gives 200 - 40 + 5 - 5 = 160.
    /// </summary>
    private int getPointElem(int prefOneDimSize, int begin, int end, GridCellAlignment alignment, int beginMargin, int endMargin)
    {
        int result;
        if (alignment.isStretch())
        {
            result = begin + beginMargin >= 0 ? begin + beginMargin : 0;
        }
        else if (alignment.isConstSize())
        {
            GridConstSizeAlignment constSizeAl = alignment.asConstSize();
            if (constSizeAl.isBegin())
            {
                result = begin + beginMargin >= 0 ? begin + beginMargin : 0;
            }
            else if (constSizeAl.isCenter())
            {
                int coordBegin = (begin + end) / 2 - prefOneDimSize / 2;
                result = coordBegin + beginMargin >= 0 ? coordBegin + beginMargin : 0;
            }
            else if (constSizeAl.isEnd())
            {
                result = end - prefOneDimSize + beginMargin - endMargin >= 0 ? end - prefOneDimSize + beginMargin - endMargin : 0;
            }
            else
            {
                throw Err.errM(constSizeAl);
            }
        }
        else
        {
            throw Err.errM(alignment);
        }
        return result;
    }


    /// <summary>
    /// Rejects negative weights or margins, then builds one constraint per axis. The horizontal one
    /// takes the left and right insets as its margins, the vertical one the top and bottom. The
    /// result is the value option getGridConstrain expects, and GridCompConstrain.create takes the
    /// vertical constraint first.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins, double hEnlargedWeight, double hReducedWeight, double vEnlargedWeight, double vReducedWeight, GridCellAlignment hAlign, GridCellAlignment vAlign)
    {
        if (hEnlargedWeight < 0 || vEnlargedWeight < 0 || hReducedWeight < 0 || vReducedWeight < 0)
        {
            throw Err.err("Constrain weight should be non negative.");
        }
        if (margins.getTop() < 0 || margins.getBottom() < 0 || margins.getLeft() < 0 || margins.getRight() < 0)
        {
            throw Err.err("Constrain margins should be non negative.");
        }
        GridOneDimConstrain hConstrain = GridOneDimConstrain.create(hAlign, hEnlargedWeight, hReducedWeight, hBegin, hEnd, margins.getLeft(), margins.getRight());
        GridOneDimConstrain vConstrain = GridOneDimConstrain.create(vAlign, vEnlargedWeight, vReducedWeight, vBegin, vEnd, margins.getTop(), margins.getBottom());
        return ImmOption.createValue(GridCompConstrain.create(vConstrain, hConstrain));
    }


    /// <summary>
    /// Uses one weight per axis for both enlarging and reducing.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins, double hWeight, double vWeight, GridCellAlignment hAlign, GridCellAlignment vAlign)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, margins, hWeight, hWeight, vWeight, vWeight, hAlign, vAlign);
    }


    /// <summary>
    /// Defaults: zero margins, all four weights 1, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, Insets.create(0, 0, 0, 0), 1, 1, 1, 1, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Given margins, all weights 1, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, margins, 1, 1, 1, 1, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Given margins and one weight per axis, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins, double hWeight, double vWeight)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, margins, hWeight, hWeight, vWeight, vWeight, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Given margins and all four weights, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins, double hEnlargedWeight, double hReducedWeight, double vEnlargedWeight, double vReducedWeight)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, margins, hEnlargedWeight, hReducedWeight, vEnlargedWeight, vReducedWeight, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Zero margins and one weight per axis, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, double hWeight, double vWeight)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, Insets.create(0, 0, 0, 0), hWeight, hWeight, vWeight, vWeight, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Zero margins, all four weights given, stretch on both axes.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, double hEnlargedWeight, double hReducedWeight, double vEnlargedWeight, double vReducedWeight)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, Insets.create(0, 0, 0, 0), hEnlargedWeight, hReducedWeight, vEnlargedWeight, vReducedWeight, GridCellAlignment.createStretch(), GridCellAlignment.createStretch());
    }


    /// <summary>
    /// Zero margins, all weights 1, with the given alignments.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, GridCellAlignment hAlign, GridCellAlignment vAlign)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, Insets.create(0, 0, 0, 0), 1, 1, 1, 1, hAlign, vAlign);
    }


    /// <summary>
    /// Routes through the single-weight overload with both weights set to 1.
    /// </summary>
    public static ImmOption createConstrain(int hBegin, int hEnd, int vBegin, int vEnd, Insets margins, GridCellAlignment hAlign, GridCellAlignment vAlign)
    {
        return NewGridLayout.createConstrain(hBegin, hEnd, vBegin, vEnd, margins, 1, 1, hAlign, vAlign);
    }


    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaFlags(4227073)]
    public override string ToString()
    {
        return ObjectImpl.jloToString(this);
    }

}
}
