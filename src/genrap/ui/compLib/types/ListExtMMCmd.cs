/*
 * Immutable list-command values with four variants: the selection, focused item and anchor
 * commands of the three-variant kind plus showContextMenu, which carries a seeshell Point.
 * ListExtMMCmds is an array of these commands, and add, put, insert, remove and move each return a
 * new list. A private tag from 0 to 3 is set only by the static create methods. The is and as
 * methods read it back, and each as method checks the tag before casting the stored object. MMConv
 * converts between one invoke(ListExtMMCmd) callback and an interface with one method per variant,
 * in either direction.
 */
namespace genrap.ui.compLib.types
{

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtMMCmds)
(datatype ListExtMMCmds
    (rep (Array ListExtMMCmd))
)
SCHEMA*/
public class ListExtMMCmds : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// One shared empty list; since instances never change, reusing it is enough for every caller.
    /// </summary>
    public static readonly ListExtMMCmds EMPTY = new ListExtMMCmds();

    public ListExtMMCmds()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Readonly backing array; every editing method wraps what the ObjectArray call returns in a
    /// fresh ListExtMMCmds.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ListExtMMCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }

    public virtual bool eq(ListExtMMCmds obj)
    {
        // Two lists are equal exactly when their arrays are, which matches the hash delegation
        // below.
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListExtMMCmds && this.eq((ListExtMMCmds)obj));
    }

    public virtual int size()
    {

        return this.arr.size();
    }

    public virtual ListExtMMCmds add(ListExtMMCmd elem)
    {
        // A null element fails here before reaching the array; put and insert check the same way,
        // while remove and move add nothing new.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtMMCmds(this.arr.add(elem));
    }

    public virtual ListExtMMCmds put(int i, ListExtMMCmd elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtMMCmds(this.arr.put(i, elem));
    }

    public virtual ListExtMMCmds insert(int pos, ListExtMMCmd elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtMMCmds(this.arr.insert(pos, elem));
    }

    public virtual ListExtMMCmds remove(int index)
    {
        return new ListExtMMCmds(this.arr.remove(index));
    }

    public virtual ListExtMMCmds move(int oldpos, int newpos)
    {
        return new ListExtMMCmds(this.arr.move(oldpos, newpos));
    }

    public virtual ListExtMMCmds concat(ListExtMMCmds obj)
    {
        int i;
        // Folds obj into this list with add, in obj's order. With an empty obj the loop never runs
        // and this instance itself is returned. Example: [x] concat [y] gives [x, y].
        ListExtMMCmds r = this;

        for (i = 0; i < obj.size(); i++) {
           r = r.add((ListExtMMCmd) obj.get(i));
        }
        return r;
    }

    public virtual ListExtMMCmd get(int ix)
    {
        return (ListExtMMCmd)this.arr.get(ix);

    }

    public virtual int find(ListExtMMCmd elem)
    {
        return this.arr.find(elem);
    }

    public override string ToString()
    {
        int i;
        java.lang.StringBuffer r = new java.lang.StringBuffer();

        r.append("[");

        // Adds ", " only when another element follows, so three elements give "[a, b, c]" and an
        // empty list gives "[]".
        for (i = 0; i < this.size(); i++) {
            r.append((object)this.get(i));
            if (i < this.size() - 1) {
                r.append(", ");
            }
        }
        r.append("]");
        return r.ToString();
    }

    public override int GetHashCode()
    {
        // Uses the array's hash so that lists equal under eq hash alike.
        return this.arr.GetHashCode();
    }
} // end of class ListExtMMCmds



/*SCHEMA
(datatype ListExtMMCmd
     (variants
          (setSelection (rep ListSelection))
          (setFocusedItem (rep Integer))
          (setSelAnchor (rep Integer))
          (showContextMenu (rep Point))
     )
)
SCHEMA*/
public class ListExtMMCmd : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Stored instead of a computed zero, because zero in the hash field means the cache is empty.
    /// </summary>
    private const int TYPE_HASH = -595941161;

    /// <summary>
    /// Cache filled on the first GetHashCode call, which is why it is not readonly.
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag 0 to 3, chosen only by the create methods; it selects the single as method allowed to
    /// read value.
    /// </summary>
    private readonly int variant;
    private readonly object value;

    // can be called only with variants defined in schema ! 
    private ListExtMMCmd (int variant, object value)
    {
        hash = 0;
        // A payload is required for every variant, so a null ListSelection or null Point fails
        // here.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // constructors for individual variants ___________________________

    public static ListExtMMCmd createSetSelection (seeshell.list.intf.types.ListSelection value)
    {
        return new ListExtMMCmd(0, value);
    }

    public static ListExtMMCmd createSetFocusedItem (int value)
    {
        // Boxing the index as java.lang.Integer lets one object field carry all four payloads; eq
        // then compares it by Integer.Equals.
        return new ListExtMMCmd(1, new java.lang.Integer(value));
    }

    public static ListExtMMCmd createSetSelAnchor (int value)
    {
        return new ListExtMMCmd(2, new java.lang.Integer(value));
    }

    /// <summary>
    /// Tag 3 carries a seeshell Point for showContextMenu, stored as an object like the other
    /// payloads.
    /// </summary>
    public static ListExtMMCmd createShowContextMenu (seeshell.types.Point value)
    {
        return new ListExtMMCmd(3, value);
    }


    // matching methods ________________________________________________

    public virtual bool isSetSelection()
    {
        return (this.variant == 0);
    }

    /*MAYFAIL*/
    public virtual seeshell.list.intf.types.ListSelection asSetSelection()
    {
        // A call on the wrong variant fails this check rather than casting a payload of another
        // type.
        schema.runtime.err.SchemaException.ensure(this.isSetSelection());
        return (seeshell.list.intf.types.ListSelection)this.value;
    }

    public virtual bool isSetFocusedItem()
    {
        return (this.variant == 1);
    }

    /*MAYFAIL*/
    public virtual int asSetFocusedItem()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetFocusedItem());
        return ((java.lang.Integer)this.value).intValue();
    }

    public virtual bool isSetSelAnchor()
    {
        return (this.variant == 2);
    }

    /*MAYFAIL*/
    public virtual int asSetSelAnchor()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetSelAnchor());
        return ((java.lang.Integer)this.value).intValue();
    }

    public virtual bool isShowContextMenu()
    {
        return (this.variant == 3);
    }

    /*MAYFAIL*/
    public virtual seeshell.types.Point asShowContextMenu()
    {
        schema.runtime.err.SchemaException.ensure(this.isShowContextMenu());
        // Same guard as the other as methods: only a tag-3 command yields its Point.
        return (seeshell.types.Point)this.value;
    }

    /// <summary>
    /// Accepts any of the four tags without touching the payload; any other tag throws the error
    /// from Err.errM.
    /// </summary>
    public virtual void match()
    {
        if (this.isSetSelection())
            return;
        if (this.isSetFocusedItem())
            return;
        if (this.isSetSelAnchor())
            return;
        if (this.isShowContextMenu())
            return;
        else
            throw ocean.common.Err.errM(this);
    }

    /// <summary>
    /// Same tag test as match, but also calls the matching as method, so its check and cast run
    /// too.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isSetSelection())
            this.asSetSelection();
        else if (this.isSetFocusedItem())
            this.asSetFocusedItem();
        else if (this.isSetSelAnchor())
            this.asSetSelAnchor();
        else if (this.isShowContextMenu())
            this.asShowContextMenu();
        else
            throw ocean.common.Err.errM(this);
    }

    // class-specific methods __________________________________________

    public override string ToString()
    {
        // Renders as name(payload), for example showContextMenu followed by the Point's own text
        // in parentheses.
        if (this.isSetSelection())
            return new java.lang.StringBuffer().append("setSelection(").append((object)this.asSetSelection()).append(")").ToString();
        if (this.isSetFocusedItem())
            return new java.lang.StringBuffer().append("setFocusedItem(").append(this.asSetFocusedItem()).append(")").ToString();
        if (this.isSetSelAnchor())
            return new java.lang.StringBuffer().append("setSelAnchor(").append(this.asSetSelAnchor()).append(")").ToString();
        if (this.isShowContextMenu())
            return new java.lang.StringBuffer().append("showContextMenu(").append((object)this.asShowContextMenu()).append(")").ToString();
        throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ListExtMMCmd obj)
    {
        if (obj == null)
            return false;
        if ((object)this == (object)obj)
            return true;
        // Tags must match and payloads must be equal, so the same index under setFocusedItem and
        // setSelAnchor never compares equal.
        return (
                   (this.variant == obj.variant)
                   &&
                   ((this.value == null) ?
                    (obj.value == null) :
                    (obj.value != null && this.value.Equals(obj.value))
                   )
               );
    }

    public override bool Equals(object obj)
    {
        return (obj is ListExtMMCmd && this.eq((ListExtMMCmd)obj));
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            object val = this.value;

            // The tag seed keeps equal payloads of different variants apart: tag 3 gives
            // 3*(3-79)+1601 = 3*(-76)+1601 = 1373. Tags 0, 1 and 2 give 1601, 1523 and 1447. The
            // payload hash is XORed on top.
            int hash = this.variant * (this.variant - 79) + 1601;
            hash ^= (val != null) ? ((val is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val)) : TYPE_HASH;

            // Replaces a zero result so that the check above does not treat a computed hash as
            // missing.
            this.hash = (hash != 0) ? hash : TYPE_HASH;
        }
        return this.hash;
    }

/*MF mfname=createSetSelection, rep=ListSelection
N*/
/*MF mfname=createSetFocusedItem, rep=Integer
N*/
/*MF mfname=createSetSelAnchor, rep=Integer
N*/
/*MF mfname=createShowContextMenu, rep=Point
N*/

/*MF mm_isvar0=isSetSelection isvar1=isSetFocusedItem isvar2=isSetSelAnchor isvar3=isShowContextMenu correlate
N*/

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtMMCmd.MM)
(interface MM
    (void invoke ListExtMMCmd)
)
SCHEMA*/
public interface MM
{
    /// <summary>
    /// One entry point for all four command kinds; implementers branch on the variant themselves.
    /// </summary>
    void invoke(ListExtMMCmd cmd);
}

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtMMCmd.MMIntf)
(interface MMIntf
    (void setSelection (ListSelection))
    (void setFocusedItem Integer)
    (void setSelAnchor Integer)
    (void showContextMenu (Point))
)
SCHEMA*/
public interface MMIntf
{
    /// <summary>
    /// One method per command kind, each receiving the payload already unpacked.
    /// </summary>
    void setSelection(seeshell.list.intf.types.ListSelection value);
    void setFocusedItem(int value);
    void setSelAnchor(int value);
    void showContextMenu(seeshell.types.Point value);
}

/*SCHEMA
C service function for ListExtMMCmd.
Converts interface+simple switch.
(javaname genrap.ui.compLib.types.ListExtMMCmd.MMConv)
(javaclassonly MMConv) (javaflags public)
(function ListExtMMCmd.MMIntf asIntf (ListExtMMCmd.MM mm) now)
(function ListExtMMCmd.MM asSimple(ListExtMMCmd.MMIntf mm) now)
SCHEMA*/
// vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv Schema extras

public class MMConv {

public MMConv() {}

/// <summary>
/// Adapts a single callback to the per-variant interface: each method wraps its argument in the
/// matching command and passes it to mm.invoke.
/// </summary>
static public MMIntf asIntf(MM mm) 
{
    return new MyMMIntf(mm);
}

private class MyMMIntf : MMIntf 
{
    private readonly MM mm;
    public MyMMIntf(MM mm) { this.mm = mm; }

    public virtual void setSelection (seeshell.list.intf.types.ListSelection value)
    {
        this.mm.invoke(ListExtMMCmd.createSetSelection(value));
    }

    public virtual void setFocusedItem (int value)
    {
        this.mm.invoke(ListExtMMCmd.createSetFocusedItem(value));
    }
    public virtual void setSelAnchor (int value)
    {
        this.mm.invoke(ListExtMMCmd.createSetSelAnchor(value));
    }

    public virtual void showContextMenu (seeshell.types.Point value)
    {
        // createShowContextMenu checks for null, so a null Point fails before mm sees anything.
        this.mm.invoke(ListExtMMCmd.createShowContextMenu(value));
    }
}

/// <summary>
/// Reverse adapter that routes each command by its tag to the MMIntf method for that variant.
/// asSimple(asIntf(h)) therefore gives h a new command equal to the original.
/// </summary>
static public MM asSimple (MMIntf mm) 
{
    return new MyMM(mm);
}

private class MyMM : MM 
{
    private readonly MMIntf mm;
    public MyMM(MMIntf mm) { this.mm = mm; }

    public virtual void invoke(ListExtMMCmd cmd)
    {
        // Tags are tested in order 0 to 3, and each as call runs only after its is test passes, so
        // its check cannot fail.
        if (cmd.isSetSelection()) {
            mm.setSelection(cmd.asSetSelection());
        } else if (cmd.isSetFocusedItem()) {
            mm.setFocusedItem(cmd.asSetFocusedItem());
        } else if (cmd.isSetSelAnchor()) {
            mm.setSelAnchor(cmd.asSetSelAnchor());
        } else if (cmd.isShowContextMenu()) {
            mm.showContextMenu(cmd.asShowContextMenu());
        } else {
            throw ocean.common.Err.err();
        }
    }
}
} // end of SC "ListExtMMCmd.MMConv"
// ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ eof
} // end of datatype ListExtMMCmd
}
