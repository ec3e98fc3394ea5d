/*
 * Holds six optional border flags (left, right, top, bottom, horizontal and vertical) as nullable
 * java.lang.Boolean, so each flag is true, false or null. Instances are immutable: create takes
 * all six values, and each setX returns a copy with one field replaced. Each of the six eqX
 * helpers applies the same null-aware comparison to one field, and eq requires all of them to
 * hold. GetHashCode folds the six fields into one value and caches it in hash.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;
using Boolean = java.lang.Boolean;

namespace genrap.manip.intf.types
{
public class ManipBorderKind : ImmObject
{
    private const int TYPE_HASH = 1205090465;
    private int hash;
    /// <summary>
    /// Null means the flag was not given, which is distinct from false; the tryGet accessors return
    /// the field as it is, so callers must handle null.
    /// </summary>
    private readonly Boolean left;
    private readonly Boolean right;
    private readonly Boolean top;
    private readonly Boolean bottom;
    private readonly Boolean horizontal;
    private readonly Boolean vertical;
    private ManipBorderKind(Boolean left, Boolean right, Boolean top, 
            Boolean bottom, Boolean horizontal, Boolean vertical)
    {
        hash = 0;
        this.left = left;
        this.right = right;
        this.top = top;
        this.bottom = bottom;
        this.horizontal = horizontal;
        this.vertical = vertical;
    }
    public static ManipBorderKind create(Boolean leftOrNull, Boolean rightOrNull, 
            Boolean topOrNull, Boolean bottomOrNull, Boolean horizontalOrNull, 
            Boolean verticalOrNull)
    {
        return new ManipBorderKind(leftOrNull, rightOrNull, topOrNull, bottomOrNull, 
                horizontalOrNull, verticalOrNull);
    }
    public virtual Boolean tryGetLeft()
    {
        return left;
    }
    public virtual Boolean tryGetRight()
    {
        return right;
    }
    public virtual Boolean tryGetTop()
    {
        return top;
    }
    public virtual Boolean tryGetBottom()
    {
        return bottom;
    }
    public virtual Boolean tryGetHorizontal()
    {
        return horizontal;
    }
    public virtual Boolean tryGetVertical()
    {
        return vertical;
    }
    /// <summary>
    /// The other five fields are copied from this instance, which stays unchanged; passing null
    /// clears only the left flag.
    /// </summary>
    public virtual ManipBorderKind setLeft(Boolean leftOrNull)
    {
        return new ManipBorderKind(leftOrNull, right, top, bottom, 
                horizontal, vertical);
    }
    public virtual ManipBorderKind setRight(Boolean rightOrNull)
    {
        return new ManipBorderKind(left, rightOrNull, top, bottom, 
                horizontal, vertical);
    }
    public virtual ManipBorderKind setTop(Boolean topOrNull)
    {
        return new ManipBorderKind(left, right, topOrNull, bottom, 
                horizontal, vertical);
    }
    public virtual ManipBorderKind setBottom(Boolean bottomOrNull)
    {
        return new ManipBorderKind(left, right, top, bottomOrNull, 
                horizontal, vertical);
    }
    public virtual ManipBorderKind setHorizontal(Boolean horizontalOrNull)
    {
        return new ManipBorderKind(left, right, top, bottom, 
                horizontalOrNull, vertical);
    }
    public virtual ManipBorderKind setVertical(Boolean verticalOrNull)
    {
        return new ManipBorderKind(left, right, top, bottom, 
                horizontal, verticalOrNull);
    }
    public override bool Equals(Object obj)
    {
        return obj is ManipBorderKind && eq((ManipBorderKind)obj);
    }
    /// <summary>
    /// Reference identity returns true at once; otherwise every side must match, and the check
    /// stops at the first mismatch.
    /// </summary>
    public virtual bool eq(ManipBorderKind obj)
    {
        if (obj == null)
            return false;
        if ((Object)this == obj)
            return true;
        return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && 
                eqBottom(this, obj) && eqHorizontal(this, obj) && 
                eqVertical(this, obj);
    }
    private static bool eqLeft(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetLeft();
        Boolean v2 = o2.tryGetLeft();
        // Both null counts as equal and exactly one null as unequal; two set values are compared
        // with Boolean.Equals, so true against false is unequal.
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    private static bool eqRight(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetRight();
        Boolean v2 = o2.tryGetRight();
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    private static bool eqTop(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetTop();
        Boolean v2 = o2.tryGetTop();
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    private static bool eqBottom(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetBottom();
        Boolean v2 = o2.tryGetBottom();
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    private static bool eqHorizontal(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetHorizontal();
        Boolean v2 = o2.tryGetHorizontal();
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    private static bool eqVertical(ManipBorderKind o1, ManipBorderKind o2)
    {
        Boolean v1 = o1.tryGetVertical();
        Boolean v2 = o2.tryGetVertical();
        return v1 != null ? v2 != null && v1.Equals((Object)v2) : v2 == null;
    }
    public override String ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        // The (Object) cast selects append(Object), which writes null for an unset flag instead of
        // failing on unboxing.
        sb.append("left="); sb.append((Object)tryGetLeft());
        sb.append(", ");
        sb.append("right="); sb.append((Object)tryGetRight());
        sb.append(", ");
        sb.append("top="); sb.append((Object)tryGetTop());
        sb.append(", ");
        sb.append("bottom="); sb.append((Object)tryGetBottom());
        sb.append(", ");
        sb.append("horizontal="); sb.append((Object)tryGetHorizontal());
        sb.append(", ");
        sb.append("vertical="); sb.append((Object)tryGetVertical());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Each field adds its own hash to a constant specific to that field, or uses the
            // constant alone when the field is null, and the result is XORed into the running
            // value that starts at TYPE_HASH.
            int temp = TYPE_HASH;
            temp ^= (left != null ? ((Object)left).GetHashCode() + -605881001 :
                    -605881001);
            temp ^= (right != null ? ((Object)right).GetHashCode() + -1596780852 :
                    -1596780852);
            temp ^= (top != null ? ((Object)top).GetHashCode() + 1227389445 :
                    1227389445);
            temp ^= (bottom != null ? ((Object)bottom).GetHashCode() +
                    1587274619 : 1587274619);
            temp ^= (horizontal != null ? ((Object)horizontal).GetHashCode() +
                    -706826892 : -706826892);
            temp ^= (vertical != null ? ((Object)vertical).GetHashCode() +
                    811441350 : 811441350);
            // A zero result is replaced by TYPE_HASH because 0 is the not-yet-computed marker
            // checked above.
            hash = temp == 0 ? TYPE_HASH : temp;
        }
        return hash;
    }
    /// <summary>
    /// Hides Object.MemberwiseClone with a public virtual method; after ObjectImpl.clone(this) the
    /// shallow copy shares the same Boolean references and the cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
