/*
 * Represents a tagged union of four selection kinds: normal, grid, table and grid cells. The kind
 * is stored as an integer variant from 0 to 3 beside an untyped payload. The create functions tag
 * an existing payload, while the mk functions first build the payload from a position and pointers
 * and then tag it. Callers test the kind with an is method and read it with the matching as
 * method, which raises a SchemaException on a mismatch. Equality needs the same variant and equal
 * payloads, and the hash is cached after first use.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSCondSel: schema.runtime.datatypes.ImmObject
{
    const int TYPE_HASH = -942318505;
    int hash = 0;
    readonly int variant;
    readonly System.Object value;
    RSCondSel(int variant, System.Object value)
    {
        // Every payload must be non-null, because the as methods cast value without a further null
        // check.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static RSCondSel createNormal(RSNormalCondSel value)
    {
        return new RSCondSel(0, value);
    }
    public static RSCondSel createGrid(RSGridCondSel value)
    {
        return new RSCondSel(1, value);
    }
    public static RSCondSel createTable(RSTableCondSel value)
    {
        return new RSCondSel(2, value);
    }
    /// <summary>
    /// Grid and grid cells share the RSGridCondSel payload type, so only the variant number (1 or
    /// 3) tells them apart. Equal payloads under different tags are not equal.
    /// </summary>
    public static RSCondSel createGridCells(RSGridCondSel value)
    {
        return new RSCondSel(3, value);
    }
    public static RSCondSel mkNormal(RSSelPtr begin, RSSelPtr end)
    {
        return createNormal(RSNormalCondSel.create(begin, end));
    }
    public static RSCondSel mkGrid(int pos, RSGridSelPtr begin, RSGridSelPtr end)
    {
        return createGrid(RSGridCondSel.create(pos, begin, end));
    }
    public static RSCondSel mkTable(int pos, RSTableSelPtr begin, RSTableSelPtr end)
    {
        return createTable(RSTableCondSel.create(pos, begin, end));
    }
    public static RSCondSel mkGridCells(int pos, RSGridSelPtr begin, RSGridSelPtr end)
    {
        return createGridCells(RSGridCondSel.create(pos, begin, end));
    }
    public virtual bool isNormal()
    {
        return variant == 0;
    }
    public virtual RSNormalCondSel asNormal()
    {
        schema.runtime.err.SchemaException.ensure(isNormal());
        return (RSNormalCondSel)value;
    }
    public virtual bool isGrid()
    {
        return variant == 1;
    }
    public virtual RSGridCondSel asGrid()
    {
        schema.runtime.err.SchemaException.ensure(isGrid());
        return (RSGridCondSel)value;
    }
    public virtual bool isTable()
    {
        return variant == 2;
    }
    public virtual RSTableCondSel asTable()
    {
        schema.runtime.err.SchemaException.ensure(isTable());
        return (RSTableCondSel)value;
    }
    public virtual bool isGridCells()
    {
        return variant == 3;
    }
    public virtual RSGridCondSel asGridCells()
    {
        schema.runtime.err.SchemaException.ensure(isGridCells());
        return (RSGridCondSel)value;
    }
    public virtual void match()
    {
        if (isNormal()) {
        } else if (isGrid()) {
        } else if (isTable()) {
        } else if (isGridCells()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Calls the accessor for the current variant and discards the result, so the tag check inside
    /// it runs. A variant outside 0 to 3 raises the ocean.common.Err error.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isNormal()) {
            asNormal();
        } else if (isGrid()) {
            asGrid();
        } else if (isTable()) {
            asTable();
        } else if (isGridCells()) {
            asGridCells();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    public override String ToString()
    {
        if (isNormal())
            return new StringBuilder().Append("normal(").Append(asNormal().ToString()).Append(")").ToString();
        if (isGrid())
            return new StringBuilder().Append("grid(").Append(asGrid().ToString()).Append(")").ToString();
        if (isTable())
            return new StringBuilder().Append("table(").Append(asTable().ToString()).Append(")").ToString();
        if (isGridCells())
            return new StringBuilder().Append("gridCells(").Append(asGridCells().ToString()).Append(")").ToString();
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(RSCondSel obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            return true;
        return false;
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSCondSel && eq((RSCondSel)obj));
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // The variant alone fixes the starting value before the payload hash is XORed in: 0
            // gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373.
            int h = variant*(variant-79) + 1601;
            if (value != null) {
                int y;
                System.Object x = value;
                // Strings are hashed through the com.ms.vjsharp string helper, and any other
                // payload through its object helper.
                y = x is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x);
                h ^= y;
            } else {
                h ^= TYPE_HASH;
            }
            // Zero stays reserved as the not-yet-computed marker, so a zero result is replaced by
            // TYPE_HASH.
            hash = h == 0 ? TYPE_HASH : h;
        }
        return (int)hash;
    }
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}


}
