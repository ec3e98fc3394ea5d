/*
 * Immutable list-command values: ListExtCmd holds exactly one of three variants (a ListSelection,
 * a focused item index or a selection anchor index), and ListExtCmds is an array of them where
 * each edit returns a new list instead of changing the old one. A private integer tag tells the
 * variants apart. Only the static create methods set it, and it is read back through paired is and
 * as methods. MMConv links two handler styles. One is a single invoke(ListExtCmd) callback and the
 * other has one method per variant. MMConv builds commands going one way and switches on the tag
 * going the other.
 */
namespace genrap.ui.compLib.types
{

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtCmds)
(datatype ListExtCmds
    (rep (Array ListExtCmd))
)
SCHEMA*/
public class ListExtCmds : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty list; no method changes an instance, so every caller can reuse this one copy.
    /// </summary>
    public static readonly ListExtCmds EMPTY = new ListExtCmds();

    public ListExtCmds()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Sole state of the list and readonly, so each edit wraps the array returned by the
    /// ObjectArray operation in a new ListExtCmds.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ListExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }

    public virtual bool eq(ListExtCmds obj)
    {
        // Equality is wholly that of the underlying arrays, which keeps it consistent with
        // GetHashCode below.
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListExtCmds && this.eq((ListExtCmds)obj));
    }

    public virtual int size()
    {

        return this.arr.size();
    }

    public virtual ListExtCmds add(ListExtCmd elem)
    {
        // Null elements fail this check before the array is touched; put and insert apply the same
        // check.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtCmds(this.arr.add(elem));
    }

    public virtual ListExtCmds put(int i, ListExtCmd elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtCmds(this.arr.put(i, elem));
    }

    public virtual ListExtCmds insert(int pos, ListExtCmd elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new ListExtCmds(this.arr.insert(pos, elem));
    }

    public virtual ListExtCmds remove(int index)
    {
        return new ListExtCmds(this.arr.remove(index));
    }

    public virtual ListExtCmds move(int oldpos, int newpos)
    {
        return new ListExtCmds(this.arr.move(oldpos, newpos));
    }

    public virtual ListExtCmds concat(ListExtCmds obj)
    {
        int i;
        // Starts from this list and adds each element of obj in order, making one new list per
        // step, so an empty obj returns this very instance. Example: [a] concat [b, c] gives [a,
        // b] and then [a, b, c].
        ListExtCmds r = this;

        for (i = 0; i < obj.size(); i++) {
           r = r.add((ListExtCmd) obj.get(i));
        }
        return r;
    }

    public virtual ListExtCmd get(int ix)
    {
        return (ListExtCmd)this.arr.get(ix);

    }

    public virtual int find(ListExtCmd elem)
    {
        return this.arr.find(elem);
    }

    public override string ToString()
    {
        int i;
        java.lang.StringBuffer r = new java.lang.StringBuffer();

        r.append("[");

        // The separator is written only between elements, so two elements print as "[a, b]" and an
        // empty list prints as "[]".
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
        // Delegates to the array so that lists equal under eq also share a hash code.
        return this.arr.GetHashCode();
    }
} // end of class ListExtCmds



/*SCHEMA
(datatype ListExtCmd
     (variants
          (setSelection (rep ListSelection))
          (setFocusedItem (rep Integer))
          (setSelAnchor (rep Integer))
     )
)
SCHEMA*/
public class ListExtCmd : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Stands in for a computed hash of zero, because zero in the cache field means "not yet
    /// computed".
    /// </summary>
    private const int TYPE_HASH = 1961380279;

    /// <summary>
    /// Lazy hash cache, left writable because GetHashCode fills it on first use.
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag 0, 1 or 2, set by the create methods below; it decides which as method may read value.
    /// </summary>
    private readonly int variant;
    private readonly object value;

    // can be called only with variants defined in schema ! 
    private ListExtCmd (int variant, object value)
    {
        hash = 0;
        // Every variant must carry a payload, so a null ListSelection passed to createSetSelection
        // fails here.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    // constructors for individual variants ___________________________

    public static ListExtCmd createSetSelection (ListSelection value)
    {
        return new ListExtCmd(0, value);
    }

    public static ListExtCmd createSetFocusedItem (int value)
    {
        // The int is boxed as java.lang.Integer so value holds every payload as an object, and eq
        // compares two of these with Integer.Equals.
        return new ListExtCmd(1, new java.lang.Integer(value));
    }

    public static ListExtCmd createSetSelAnchor (int value)
    {
        return new ListExtCmd(2, new java.lang.Integer(value));
    }



    // matching methods ________________________________________________

    public virtual bool isSetSelection()
    {
        return (this.variant == 0);
    }

    /*MAYFAIL*/
    public virtual ListSelection asSetSelection()
    {
        // Reading the wrong variant fails this check instead of returning a mis-cast payload; test
        // with isSetSelection first or dispatch through MMConv.asSimple.
        schema.runtime.err.SchemaException.ensure(this.isSetSelection());
        return (ListSelection)this.value;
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

    /// <summary>
    /// Checks only that the tag is one of the three known variants and does not read the payload;
    /// any other tag throws the error built by Err.errM.
    /// </summary>
    public virtual void match()
    {
        if (this.isSetSelection())
            return;
        if (this.isSetFocusedItem())
            return;
        if (this.isSetSelAnchor())
            return;
        else
            throw ocean.common.Err.errM(this);
    }

    /// <summary>
    /// Like match, but also reads the payload through the matching as method, so its check and cast
    /// run as well.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isSetSelection())
            this.asSetSelection();
        else if (this.isSetFocusedItem())
            this.asSetFocusedItem();
        else if (this.isSetSelAnchor())
            this.asSetSelAnchor();
        else
            throw ocean.common.Err.errM(this);
    }

    // class-specific methods __________________________________________

    public override string ToString()
    {
        // Prints the variant name with its payload in parentheses, for example setFocusedItem(3).
        if (this.isSetSelection())
            return new java.lang.StringBuffer().append("setSelection(").append((object)this.asSetSelection()).append(")").ToString();
        if (this.isSetFocusedItem())
            return new java.lang.StringBuffer().append("setFocusedItem(").append(this.asSetFocusedItem()).append(")").ToString();
        if (this.isSetSelAnchor())
            return new java.lang.StringBuffer().append("setSelAnchor(").append(this.asSetSelAnchor()).append(")").ToString();
        throw schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(ListExtCmd obj)
    {
        if (obj == null)
            return false;
        if ((object)this == (object)obj)
            return true;
        // Equal when tags match and payloads are equal, so two separate createSetFocusedItem(5)
        // results compare equal.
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
        return (obj is ListExtCmd && this.eq((ListExtCmd)obj));
    }

    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            object val = this.value;

            // Seeds the hash from the tag so that variants with equal payloads still differ: tag 0
            // gives 0*(0-79)+1601 = 1601, tag 1 gives 1*(-78)+1601 = 1523, and tag 2 gives
            // 2*(-77)+1601 = 1447. The payload hash is then XORed in.
            int hash = this.variant * (this.variant - 79) + 1601;
            hash ^= (val != null) ? ((val is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val)) : TYPE_HASH;

            // A zero result is replaced so that a computed hash of zero is not recomputed on every
            // call.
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

/*MF mm_isvar0=isSetSelection isvar1=isSetFocusedItem isvar2=isSetSelAnchor correlate
N*/

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtCmd.MM)
(interface MM
    (void invoke ListExtCmd)
)
SCHEMA*/
public interface MM
{
    /// <summary>
    /// Single-callback style: one method receives every command and must branch on the variant
    /// itself.
    /// </summary>
    void invoke(ListExtCmd cmd);
}

/*SCHEMA
(javaname genrap.ui.compLib.types.ListExtCmd.MMIntf)
(interface MMIntf
    (void setSelection (ListSelection))
    (void setFocusedItem Integer)
    (void setSelAnchor Integer)
)
SCHEMA*/
public interface MMIntf
{
    /// <summary>
    /// Per-variant style: each command kind has its own method, which receives the payload already
    /// unpacked.
    /// </summary>
    void setSelection(ListSelection value);
    void setFocusedItem(int value);
    void setSelAnchor(int value);
}

/*SCHEMA
C service function for ListExtCmd.
Converts interface+simple switch.
(javaname genrap.ui.compLib.types.ListExtCmd.MMConv)
(javaclassonly MMConv) (javaflags public)
(function ListExtCmd.MMIntf asIntf (ListExtCmd.MM mm) now)
(function ListExtCmd.MM asSimple(ListExtCmd.MMIntf mm) now)
SCHEMA*/
// vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv Schema extras

public class MMConv {

public MMConv() {}

/// <summary>
/// Wraps a single-callback handler behind the per-variant interface. Each method builds the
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

    public virtual void setSelection (ListSelection value)
    {
        // createSetSelection applies the non-null check, so a null selection fails here before mm
        // is called.
        this.mm.invoke(ListExtCmd.createSetSelection(value));
    }

    public virtual void setFocusedItem (int value)
    {
        this.mm.invoke(ListExtCmd.createSetFocusedItem(value));
    }
    public virtual void setSelAnchor (int value)
    {
        this.mm.invoke(ListExtCmd.createSetSelAnchor(value));
    }
}

/// <summary>
/// Reverse adapter that sends each command to the MMIntf method matching its tag. Hence
/// asSimple(asIntf(h)).invoke(c) hands h a new command equal to c.
/// </summary>
static public MM asSimple (MMIntf mm) 
{
    return new MyMM(mm);
}

private class MyMM : MM 
{
    private readonly MMIntf mm;
    public MyMM(MMIntf mm) { this.mm = mm; }

    public virtual void invoke(ListExtCmd cmd)
    {
        // Each as call follows a passing is test for the same variant, so its check cannot fail.
        if (cmd.isSetSelection()) {
            mm.setSelection(cmd.asSetSelection());
        } else if (cmd.isSetFocusedItem()) {
            mm.setFocusedItem(cmd.asSetFocusedItem());
        } else if (cmd.isSetSelAnchor()) {
            mm.setSelAnchor(cmd.asSetSelAnchor());
        } else {
            throw ocean.common.Err.err();
        }
    }
}
} // end of SC "ListExtCmd.MMConv"
// ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ eof
} // end of datatype ListExtCmd
}
