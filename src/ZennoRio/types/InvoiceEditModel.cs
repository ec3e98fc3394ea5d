/*
 * Defines immutable record types (ClientListModel, ComboElem, ContentData, Header,
 * InvoiceEditModel) and two immutable list types (ComboElems, Headers), all deriving from
 * ImmObject. Each record is built through a static create that checks its reference fields for
 * null with SchemaException.ensure, exposes getters, and offers set methods that return a new
 * instance with one field replaced while the receiver keeps its values. Equality compares the
 * fields in declaration order. Hash codes are computed lazily from a per-type seed and per-field
 * constants, then cached in the single mutable hash field. The list types wrap an ObjectArray and
 * route each change through it, wrapping the returned array in a new list object, so callers must
 * keep the returned value rather than the original.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace ZennoRio.types { using SchemaException = schema.runtime.err.SchemaException; using StringBuffer = java.lang.StringBuffer;

/// <summary>
/// Pairs a Clients collection with an int selection id; selId is not checked against the
/// collection, so any int is accepted, including one that matches no entry in clients.
/// </summary>
public class ClientListModel : ImmObject {
    /// <summary>
    /// Seed for the hash fold, so two types whose field hashes coincide still tend to hash
    /// differently; it is also the fallback value stored when the fold comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -2082863744;
    
    /// <summary>
    /// Lazy hash cache where 0 means not yet computed; it is the only field that is not readonly,
    /// and once filled it is reused by every later GetHashCode call.
    /// </summary>
    private int hash;
    
    private readonly ZennoRio.ds.Clients clients;
    private readonly int selId;
    
    /// <summary>
    /// Private so that instances are only made by create or a set method, which run the null checks
    /// first; hash starts at 0 so the first GetHashCode call computes it.
    /// </summary>
    private ClientListModel(ZennoRio.ds.Clients clients, int selId) {
        hash = 0;
        this.clients = clients;
        this.selId = selId;
    }
    
    /// <summary>
    /// Only clients is null-checked; the ensure(true) stands for the int argument, which carries no
    /// constraint. Both checks run before the constructor is called.
    /// </summary>
    public static ClientListModel create(ZennoRio.ds.Clients clients, int selId)
        //:precondition
    {
        SchemaException.ensure(clients != null);
        SchemaException.ensure(true);
        
        ClientListModel inst = new ClientListModel(clients, selId);
        
        return inst;
    }
    
    /// <summary>
    /// Returns the stored reference, not a copy; set methods pass this same reference into the new
    /// instance, so models derived from one another share one Clients object.
    /// </summary>
    public virtual ZennoRio.ds.Clients getClients() {
        ZennoRio.ds.Clients result = clients;
        
        return result;
    }
    
    public virtual int getSelId() {
        int result = selId/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Copy-with: builds a new model with the given clients and the current selId, and the caller
    /// must keep the returned value. The null check matches create, so a model never holds a null
    /// clients.
    /// </summary>
    public virtual ZennoRio.types.ClientListModel setClients(ZennoRio.ds.Clients clients)
        //:precondition
    {
        SchemaException.ensure(clients != null);
        
        ClientListModel inst = new ClientListModel(clients, selId);
        
        return inst;
    }
    
    /// <summary>
    /// Same pattern for the selection id; the new instance starts with hash 0 and computes its own
    /// hash on demand.
    /// </summary>
    public virtual ZennoRio.types.ClientListModel setSelId(int selId) {
        SchemaException.ensure(true);
        
        ClientListModel inst = new ClientListModel(clients, selId);

        return inst;
    }
    
    /// <summary>
    /// The is test rejects null and other types before delegating to eq, so Equals(null) returns
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
        bool result = (obj is ZennoRio.types.ClientListModel) && eq((ZennoRio.types.ClientListModel) obj);

        return result;
    }
    
    /// <summary>
    /// Short-circuits: a null argument gives false, the same reference gives true, otherwise
    /// clients is compared first through Clients.eq and selId only if that matched.
    /// </summary>
    public virtual bool eq(ZennoRio.types.ClientListModel obj) {
        bool result = (obj == null) ? false : ((this == obj) ? true :
          (ZennoRio.types.ClientListModel.eqClients(this, obj) && ZennoRio.types.ClientListModel.eqSelId(this, obj)));

        return result;
    }
    
    /// <summary>
    /// Tolerates null on either side even though create and setClients rule it out: both null
    /// counts as equal, exactly one null as unequal.
    /// </summary>
    private static bool eqClients(ZennoRio.types.ClientListModel o1, ZennoRio.types.ClientListModel o2) {
        ZennoRio.ds.Clients v1 = o1.getClients();
        ZennoRio.ds.Clients v2 = o2.getClients();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));

        return result;
    }
    
    private static bool eqSelId(ZennoRio.types.ClientListModel o1, ZennoRio.types.ClientListModel o2) {
        int v1 = o1.getSelId();
        int v2 = o2.getSelId();

        bool result = (v1 == v2);

        return result;
    }
    
    /// <summary>
    /// Produces text such as {clients=&lt;text of the Clients value&gt;, selId=3}; the nested part
    /// is whatever the Clients object renders.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("{");
        buf.append("clients=");
        buf.append(getClients());
        buf.append(", ");
        buf.append("selId=");
        buf.append(getSelId());
        buf.append("}");

        string result = buf.ToString();

        return result;
    }
    
    /// <summary>
    /// XORs the seed with each field hash plus a per-field constant. The unchecked casts store
    /// constants above int.MaxValue as their wrapped values, e.g. 2211882936 becomes 2211882936 -
    /// 4294967296 = -2083084360, and the additions wrap the same way. All fields are readonly, so a
    /// cached value stays valid for the life of the object.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int value = TYPE_HASH;
            value ^= clients.GetHashCode() + unchecked((int) 2211882936);
            value ^= selId + unchecked((int) 2699011629);
            // 0 is reserved to mean not computed, so a fold that yields 0 is replaced by
            // TYPE_HASH; without this guard such an instance would recompute on every call.
            hash = (value != 0) ? value : TYPE_HASH;
        }

        int result = hash/* : int */;
        
        return result;
    }
}

/// <summary>
/// A text and id pair. The field, accessors and ToString label keep the spelling descritpion, so
/// renaming it changes the public getDescritpion and setDescritpion names.
/// </summary>
public class ComboElem : ImmObject {
    private const int TYPE_HASH = 202037789;
    
    private int hash;
    
    private readonly string descritpion;
    private readonly int id/* : int */;
    
    private ComboElem(string descritpion, int id) {
        hash = 0;
        this.descritpion = descritpion;
        this.id = id;
    }
    
    /// <summary>
    /// Rejects a null descritpion; an empty string passes, as does any id value.
    /// </summary>
    public static ComboElem create(string descritpion, int id)
        //:precondition
    {
        SchemaException.ensure(descritpion != null);
        SchemaException.ensure(true);
        
        ComboElem inst = new ComboElem(descritpion, id);
        
        return inst;
    }
    
    public virtual string getDescritpion() {
        string result = descritpion;
        
        return result;
    }
    
    public virtual int getId() {
        int result = id/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Returns a new element with the same id; the receiver keeps its old text.
    /// </summary>
    public virtual ZennoRio.types.ComboElem setDescritpion(string descritpion)
        //:precondition
    {
        SchemaException.ensure(descritpion != null);
        
        ComboElem inst = new ComboElem(descritpion, id);
        
        return inst;
    }
    
    /// <summary>
    /// Returns a new element with the same text and the given id.
    /// </summary>
    public virtual ZennoRio.types.ComboElem setId(int id) {
        SchemaException.ensure(true);
        
        ComboElem inst = new ComboElem(descritpion, id);

        return inst;
    }
    
    public override bool Equals(object obj) {
        bool result = (obj is ZennoRio.types.ComboElem) && eq((ZennoRio.types.ComboElem) obj);

        return result;
    }
    
    /// <summary>
    /// Text is compared first with string.Equals, which is ordinal and case-sensitive, so "A" and
    /// "a" differ; id is compared only after the text matched.
    /// </summary>
    public virtual bool eq(ZennoRio.types.ComboElem obj) {
        bool result = (obj == null) ? false : ((this == obj) ? true :
          (ZennoRio.types.ComboElem.eqDescritpion(this, obj) && ZennoRio.types.ComboElem.eqId(this, obj)));

        return result;
    }
    
    private static bool eqDescritpion(ZennoRio.types.ComboElem o1, ZennoRio.types.ComboElem o2) {
        string v1 = o1.getDescritpion();
        string v2 = o2.getDescritpion();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));

        return result;
    }
    
    private static bool eqId(ZennoRio.types.ComboElem o1, ZennoRio.types.ComboElem o2) {
        int v1 = o1.getId();
        int v2 = o2.getId();

        bool result = (v1 == v2);

        return result;
    }
    
    /// <summary>
    /// For descritpion "Cash" and id 2 the result is {descritpion=Cash, id=2}; the text is neither
    /// quoted nor escaped, so a comma inside it reads like a field separator.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("{");
        buf.append("descritpion=");
        buf.append(getDescritpion());
        buf.append(", ");
        buf.append("id=");
        buf.append(getId());
        buf.append("}");

        string result = buf.ToString();

        return result;
    }
    
    /// <summary>
    /// Hashes the text with the J# StringImpl.hashCode helper instead of string.GetHashCode.
    /// 2070354228 fits in an int and needs no cast, while 2949086827 is stored wrapped as
    /// -1345880469.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int value = TYPE_HASH;
            value ^= com.ms.vjsharp.lang.StringImpl.hashCode(descritpion) + 2070354228;
            value ^= id + unchecked((int) 2949086827);
            hash = (value != 0) ? value : TYPE_HASH;
        }

        int result = hash/* : int */;
        
        return result;
    }
}

/// <summary>
/// Immutable list of ComboElem backed by ObjectArray; each mutator wraps the array returned by the
/// matching ObjectArray call in a new ComboElems, and unlike the record types no hash is cached.
/// </summary>
public class ComboElems : ImmObject {
    //:public
    public static readonly ComboElems EMPTY = new ComboElems();
    
    /// <summary>
    /// The only state; size, element access, search, equality and hashing are all delegated to it.
    /// </summary>
    private readonly ObjectArray arr;
    
    private ComboElems(ObjectArray arr) {
        this.arr = arr;
    }
    
    /// <summary>
    /// The public constructor starts from ObjectArray.ZERO, the same array that EMPTY wraps, so
    /// each new ComboElems() begins with the contents EMPTY has.
    /// </summary>
    public ComboElems() : this(ObjectArray.ZERO) {
    }
    
    
    /// <summary>
    /// Equality is decided entirely by ObjectArray.Equals on the two backing arrays, so element
    /// comparison follows however that class compares its stored ComboElem objects.
    /// </summary>
    public virtual bool eq(ZennoRio.types.ComboElems obj) {
        return arr.Equals(obj.arr);
    }
    
    public override bool Equals(object obj) {
        return (obj is ZennoRio.types.ComboElems) && eq((ZennoRio.types.ComboElems) obj);
    }
    
    
    /// <summary>
    /// Reports the backing array's size; ToString and concat call it on each loop pass.
    /// </summary>
    public virtual int size()
        //:pure
    {
        int result = arr.size()/* : int */;
        return result;
    }
    
    /// <summary>
    /// Rejects null so that, through this class, only non-null ComboElem values enter the array;
    /// the receiver keeps its contents and the returned list holds the result of arr.add.
    /// </summary>
    public virtual ZennoRio.types.ComboElems add(ZennoRio.types.ComboElem elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        ComboElems inst = new ComboElems(arr.add(elem));
        
        return inst;
    }
    
    /// <summary>
    /// Same null rule as add; i is passed to ObjectArray.put unchanged, so the range rules for i
    /// are those of put.
    /// </summary>
    public virtual ZennoRio.types.ComboElems put(int i, ZennoRio.types.ComboElem elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        ComboElems inst = new ComboElems(arr.put(i, elem));
        
        return inst;
    }
    
    /// <summary>
    /// Same null rule; pos goes to ObjectArray.insert as given.
    /// </summary>
    public virtual ZennoRio.types.ComboElems insert(int pos, ZennoRio.types.ComboElem elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        ComboElems inst = new ComboElems(arr.insert(pos, elem));
        
        return inst;
    }
    
    /// <summary>
    /// No element check is needed when removing; index goes to ObjectArray.remove as given.
    /// </summary>
    public virtual ZennoRio.types.ComboElems remove(int index)
    {
        ComboElems inst = new ComboElems(arr.remove(index));
        
        return inst;
    }
    
    /// <summary>
    /// Both positions go to ObjectArray.move unchanged and the reordered array is wrapped in a new
    /// list.
    /// </summary>
    public virtual ZennoRio.types.ComboElems move(int oldpos, int newpos) {
        ComboElems inst = new ComboElems(arr.move(oldpos, newpos));
        
        return inst;
    }
    
    /// <summary>
    /// Appends obj's elements one at a time through add, so each step runs the null check and
    /// creates an intermediate list; [a, b].concat([c]) yields [a, b, c]. When obj has size 0 the
    /// loop does not run and this same instance is returned, and obj is never altered.
    /// </summary>
    public virtual ZennoRio.types.ComboElems concat(ZennoRio.types.ComboElems obj) {
        ZennoRio.types.ComboElems result = this;
        
        for (int i = 0; i < obj.size(); i++)
            result = result.add(obj.get(i));
        
        return result;
    }
    
    /// <summary>
    /// Casts the stored object back to ComboElem; add, put and insert only accept ComboElem, so the
    /// cast matches what this class wrote.
    /// </summary>
    public virtual ZennoRio.types.ComboElem get(int ix)
        //:pure
    {
        ZennoRio.types.ComboElem result = (ZennoRio.types.ComboElem) arr.get(ix);
        
        return result;
    }
    
    /// <summary>
    /// Returns the position ObjectArray.find reports for elem, including whatever value it uses for
    /// an element that is not present.
    /// </summary>
    public virtual int find(ZennoRio.types.ComboElem elem)
        //:pure
    {
        int result = arr.find(elem)/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Joins element texts with ", " inside brackets, adding the separator only between elements:
    /// two elements give [x, y], none give [].
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("[");
        
        for (int i = 0; i < size(); i++) {
            buf.append(get(i));
            
            if (i < size() - 1)
                buf.append(", ");
        }
        
        buf.append("]");

        string result = buf.ToString();
        
        return result;
    }
    
    /// <summary>
    /// Delegates to the backing array and is recomputed on each call.
    /// </summary>
    public override int GetHashCode() {
        int result = arr.GetHashCode()/* : int */;
        
        return result;
    }
}

/// <summary>
/// Pairs a Rows list with a selectedId, following the same rules as ClientListModel but holding a
/// Rows from this namespace instead of a Clients.
/// </summary>
public class ContentData : ImmObject {
    private const int TYPE_HASH = 1278237603;
    
    private int hash;
    
    private readonly ZennoRio.types.Rows rows;
    private readonly int selectedId;
    
    private ContentData(ZennoRio.types.Rows rows, int selectedId) {
        hash = 0;
        this.rows = rows;
        this.selectedId = selectedId;
    }
    
    /// <summary>
    /// Only rows is null-checked; selectedId may be any int, including values with no matching row.
    /// </summary>
    public static ContentData create(ZennoRio.types.Rows rows, int selectedId)
        //:precondition
    {
        SchemaException.ensure(rows != null);
        SchemaException.ensure(true);
        
        ContentData inst = new ContentData(rows, selectedId);
        
        return inst;
    }
    
    public virtual ZennoRio.types.Rows getRows() {
        ZennoRio.types.Rows result = rows;
        
        return result;
    }
    
    public virtual int getSelectedId() {
        int result = selectedId/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Returns a copy with the new rows and the old selectedId; the null check keeps rows non-null,
    /// which GetHashCode relies on when it calls rows.GetHashCode.
    /// </summary>
    public virtual ZennoRio.types.ContentData setRows(ZennoRio.types.Rows rows)
        //:precondition
    {
        SchemaException.ensure(rows != null);
        
        ContentData inst = new ContentData(rows, selectedId);
        
        return inst;
    }
    
    /// <summary>
    /// Returns a copy with the same rows and the given selectedId.
    /// </summary>
    public virtual ZennoRio.types.ContentData setSelectedId(int selectedId) {
        SchemaException.ensure(true);
        
        ContentData inst = new ContentData(rows, selectedId);

        return inst;
    }
    
    public override bool Equals(object obj) {
        bool result = (obj is ZennoRio.types.ContentData) && eq((ZennoRio.types.ContentData) obj);

        return result;
    }
    
    /// <summary>
    /// rows is compared through Rows.eq first, and selectedId only when the rows matched.
    /// </summary>
    public virtual bool eq(ZennoRio.types.ContentData obj) {
        bool result = (obj == null) ? false : ((this == obj) ? true :
          (ZennoRio.types.ContentData.eqRows(this, obj) && ZennoRio.types.ContentData.eqSelectedId(this, obj)));

        return result;
    }
    
    private static bool eqRows(ZennoRio.types.ContentData o1, ZennoRio.types.ContentData o2) {
        ZennoRio.types.Rows v1 = o1.getRows();
        ZennoRio.types.Rows v2 = o2.getRows();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));

        return result;
    }
    
    private static bool eqSelectedId(ZennoRio.types.ContentData o1, ZennoRio.types.ContentData o2) {
        int v1 = o1.getSelectedId();
        int v2 = o2.getSelectedId();

        bool result = (v1 == v2);

        return result;
    }
    
    /// <summary>
    /// Renders as {rows=&lt;text of the Rows value&gt;, selectedId=n}.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("{");
        buf.append("rows=");
        buf.append(getRows());
        buf.append(", ");
        buf.append("selectedId=");
        buf.append(getSelectedId());
        buf.append("}");

        string result = buf.ToString();

        return result;
    }
    
    /// <summary>
    /// 3689275177 is stored wrapped as -605692119 by the unchecked cast; 545055334 already fits in
    /// an int, so its cast leaves it unchanged.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int value = TYPE_HASH;
            value ^= rows.GetHashCode() + unchecked((int) 3689275177);
            value ^= selectedId + unchecked((int) 545055334);
            hash = (value != 0) ? value : TYPE_HASH;
        }

        int result = hash/* : int */;
        
        return result;
    }
}

/// <summary>
/// Column width plus caption text; width is not range-checked, so zero or negative widths are
/// stored as given.
/// </summary>
public class Header : ImmObject {
    /// <summary>
    /// Written with an unchecked cast because 2157563565 exceeds int.MaxValue; the stored seed is
    /// 2157563565 - 4294967296 = -2137403731.
    /// </summary>
    private const int TYPE_HASH = unchecked((int) 2157563565);
    
    private int hash;
    
    private readonly int width/* : int */;
    private readonly string text;
    
    private Header(int width, string text) {
        hash = 0;
        this.width = width;
        this.text = text;
    }
    
    /// <summary>
    /// Checks run in parameter order: width, which has no constraint, then text for null.
    /// </summary>
    public static Header create(int width, string text)
        //:precondition
    {
        SchemaException.ensure(true);
        SchemaException.ensure(text != null);
        
        Header inst = new Header(width, text);
        
        return inst;
    }
    
    public virtual int getWidth() {
        int result = width/* : int */;
        
        return result;
    }
    
    public virtual string getText() {
        string result = text;
        
        return result;
    }
    
    /// <summary>
    /// Returns a copy with the new width and the same text.
    /// </summary>
    public virtual ZennoRio.types.Header setWidth(int width) {
        SchemaException.ensure(true);
        
        Header inst = new Header(width, text);

        return inst;
    }
    
    /// <summary>
    /// Returns a copy with the same width; a null text is rejected here as in create.
    /// </summary>
    public virtual ZennoRio.types.Header setText(string text)
        //:precondition
    {
        SchemaException.ensure(text != null);
        
        Header inst = new Header(width, text);
        
        return inst;
    }
    
    public override bool Equals(object obj) {
        bool result = (obj is ZennoRio.types.Header) && eq((ZennoRio.types.Header) obj);

        return result;
    }
    
    /// <summary>
    /// width is compared first, then text with ordinal, case-sensitive string equality.
    /// </summary>
    public virtual bool eq(ZennoRio.types.Header obj) {
        bool result = (obj == null) ? false : ((this == obj) ? true :
          (ZennoRio.types.Header.eqWidth(this, obj) && ZennoRio.types.Header.eqText(this, obj)));

        return result;
    }
    
    private static bool eqWidth(ZennoRio.types.Header o1, ZennoRio.types.Header o2) {
        int v1 = o1.getWidth();
        int v2 = o2.getWidth();

        bool result = (v1 == v2);

        return result;
    }
    
    private static bool eqText(ZennoRio.types.Header o1, ZennoRio.types.Header o2) {
        string v1 = o1.getText();
        string v2 = o2.getText();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2));

        return result;
    }
    
    /// <summary>
    /// Width 80 and text Qty give {width=80, text=Qty}.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("{");
        buf.append("width=");
        buf.append(getWidth());
        buf.append(", ");
        buf.append("text=");
        buf.append(getText());
        buf.append("}");

        string result = buf.ToString();

        return result;
    }
    
    /// <summary>
    /// Folds width before text, matching the field order; text is hashed with the same J# helper
    /// ComboElem uses.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int value = TYPE_HASH;
            value ^= width + unchecked((int) 2702801526);
            value ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + unchecked((int) 3689325181);
            hash = (value != 0) ? value : TYPE_HASH;
        }

        int result = hash/* : int */;
        
        return result;
    }
}

/// <summary>
/// Immutable list of Header with the same structure and rules as ComboElems; the element type is
/// the only difference.
/// </summary>
public class Headers : ImmObject {
    //:public
    public static readonly ZennoRio.types.Headers EMPTY = new ZennoRio.types.Headers();
    
    private readonly ObjectArray arr;
    
    private Headers(ObjectArray arr) {
        this.arr = arr;
    }
    
    /// <summary>
    /// Both this constructor and EMPTY begin from ObjectArray.ZERO.
    /// </summary>
    public Headers() : this(ObjectArray.ZERO) {
    }
    
    
    /// <summary>
    /// Decided entirely by ObjectArray.Equals on the backing arrays.
    /// </summary>
    public virtual bool eq(ZennoRio.types.Headers obj) {
        return arr.Equals(obj.arr);
    }
    
    public override bool Equals(object obj) {
        return (obj is ZennoRio.types.Headers) && eq((ZennoRio.types.Headers) obj);
    }
    
    
    public virtual int size()
        //:pure
    {
        int result = arr.size()/* : int */;
        return result;
    }
    
    /// <summary>
    /// Keeps null out of the array; the returned list holds the result of arr.add and the receiver
    /// is unchanged.
    /// </summary>
    public virtual ZennoRio.types.Headers add(ZennoRio.types.Header elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        Headers inst = new Headers(arr.add(elem));
        
        return inst;
    }
    
    public virtual ZennoRio.types.Headers put(int i, ZennoRio.types.Header elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        Headers inst = new Headers(arr.put(i, elem));
        
        return inst;
    }
    
    public virtual ZennoRio.types.Headers insert(int pos, ZennoRio.types.Header elem)
        //:precondition
    {
        SchemaException.ensure(elem != null);
        
        Headers inst = new Headers(arr.insert(pos, elem));
        
        return inst;
    }
    
    public virtual ZennoRio.types.Headers remove(int index)
    {
        Headers inst = new Headers(arr.remove(index));
        
        return inst;
    }
    
    public virtual ZennoRio.types.Headers move(int oldpos, int newpos) {
        Headers inst = new Headers(arr.move(oldpos, newpos));
        
        return inst;
    }
    
    /// <summary>
    /// Appends obj's headers one by one through add; an obj of size 0 returns this same instance.
    /// </summary>
    public virtual ZennoRio.types.Headers concat(ZennoRio.types.Headers obj) {
        ZennoRio.types.Headers result = this;
        
        for (int i = 0; i < obj.size(); i++)
            result = result.add(obj.get(i));
        
        return result;
    }
    
    /// <summary>
    /// The cast matches because only Header values are stored through add, put and insert.
    /// </summary>
    public virtual ZennoRio.types.Header get(int ix)
        //:pure
    {
        ZennoRio.types.Header result = (ZennoRio.types.Header) arr.get(ix);
        
        return result;
    }
    
    public virtual int find(ZennoRio.types.Header elem)
        //:pure
    {
        int result = arr.find(elem)/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Same bracketed, comma-separated format as ComboElems.ToString, with each element rendered as
    /// {width=..., text=...}.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("[");
        
        for (int i = 0; i < size(); i++) {
            buf.append(get(i));
            
            if (i < size() - 1)
                buf.append(", ");
        }
        
        buf.append("]");

        string result = buf.ToString();
        
        return result;
    }
    
    /// <summary>
    /// Not cached; recomputed from the backing array on each call.
    /// </summary>
    public override int GetHashCode() {
        int result = arr.GetHashCode()/* : int */;
        
        return result;
    }
}

/// <summary>
/// Holds three ints (salesmen, buyer, customer), the Clients, Products and Items collections, and a
/// selected position id; none of the ints is checked against the collections, so they may name
/// entries that are absent.
/// </summary>
public class InvoiceEditModel : ImmObject {
    private const int TYPE_HASH = unchecked((int) 2590717618);
    
    private int hash;
    
    private readonly int salesmen/* : int */;
    private readonly int buyer/* : int */;
    private readonly int customer/* : int */;
    private readonly ZennoRio.ds.Clients clients;
    private readonly ZennoRio.ds.Products products;
    private readonly ZennoRio.ds.Items items;
    private readonly int selPosId/* : int */;
    
    /// <summary>
    /// Parameter order must match what every set method passes; the first three parameters are all
    /// int, so swapping two of them in a call would silently swap those fields without any type
    /// error.
    /// </summary>
    private InvoiceEditModel(int salesmen, int buyer, int customer, ZennoRio.ds.Clients clients, ZennoRio.ds.Products products, ZennoRio.ds.Items items, int selPosId) {
        hash = 0;
        this.salesmen = salesmen;
        this.buyer = buyer;
        this.customer = customer;
        this.clients = clients;
        this.products = products;
        this.items = items;
        this.selPosId = selPosId;
    }
    
    /// <summary>
    /// The three leading ensure(true) calls stand for salesmen, buyer and customer and the last one
    /// for selPosId; only the three collections are null-checked.
    /// </summary>
    public static InvoiceEditModel create(int salesmen, int buyer, int customer, ZennoRio.ds.Clients clients, ZennoRio.ds.Products products, ZennoRio.ds.Items items, int selPosId)
        //:precondition
    {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(clients != null);
        SchemaException.ensure(products != null);
        SchemaException.ensure(items != null);
        SchemaException.ensure(true);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);
        
        return inst;
    }
    
    public virtual int getSalesmen() {
        int result = salesmen/* : int */;
        
        return result;
    }
    
    public virtual int getBuyer() {
        int result = buyer/* : int */;
        
        return result;
    }
    
    public virtual int getCustomer() {
        int result = customer/* : int */;
        
        return result;
    }
    
    public virtual ZennoRio.ds.Clients getClients() {
        ZennoRio.ds.Clients result = clients;
        
        return result;
    }
    
    public virtual ZennoRio.ds.Products getProducts() {
        ZennoRio.ds.Products result = products;
        
        return result;
    }
    
    public virtual ZennoRio.ds.Items getItems() {
        ZennoRio.ds.Items result = items;
        
        return result;
    }
    
    public virtual int getSelPosId() {
        int result = selPosId/* : int */;
        
        return result;
    }
    
    /// <summary>
    /// Each of the seven set methods copies the other six fields into a new instance, so chaining
    /// setBuyer(1).setCustomer(2) builds two new models and leaves the original as it was.
    /// </summary>
    public virtual ZennoRio.types.InvoiceEditModel setSalesmen(int salesmen) {
        SchemaException.ensure(true);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);

        return inst;
    }
    
    public virtual ZennoRio.types.InvoiceEditModel setBuyer(int buyer) {
        SchemaException.ensure(true);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);

        return inst;
    }
    
    public virtual ZennoRio.types.InvoiceEditModel setCustomer(int customer) {
        SchemaException.ensure(true);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);

        return inst;
    }
    
    /// <summary>
    /// The null check mirrors create and keeps the collections non-null, which GetHashCode relies
    /// on when it calls their GetHashCode.
    /// </summary>
    public virtual ZennoRio.types.InvoiceEditModel setClients(ZennoRio.ds.Clients clients)
        //:precondition
    {
        SchemaException.ensure(clients != null);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);
        
        return inst;
    }
    
    /// <summary>
    /// Same copy-with pattern and null rule for products.
    /// </summary>
    public virtual ZennoRio.types.InvoiceEditModel setProducts(ZennoRio.ds.Products products)
        //:precondition
    {
        SchemaException.ensure(products != null);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);
        
        return inst;
    }
    
    /// <summary>
    /// Same copy-with pattern and null rule for items.
    /// </summary>
    public virtual ZennoRio.types.InvoiceEditModel setItems(ZennoRio.ds.Items items)
        //:precondition
    {
        SchemaException.ensure(items != null);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);
        
        return inst;
    }
    
    public virtual ZennoRio.types.InvoiceEditModel setSelPosId(int selPosId) {
        SchemaException.ensure(true);
        
        InvoiceEditModel inst = new InvoiceEditModel(salesmen, buyer, customer, clients, products, items, selPosId);

        return inst;
    }
    
    public override bool Equals(object obj) {
        bool result = (obj is ZennoRio.types.InvoiceEditModel) && eq((ZennoRio.types.InvoiceEditModel) obj);

        return result;
    }
    
    /// <summary>
    /// Compares the seven fields in declaration order and stops at the first mismatch, so the
    /// collection eq calls run only when salesmen, buyer and customer all match, and selPosId is
    /// checked last.
    /// </summary>
    public virtual bool eq(ZennoRio.types.InvoiceEditModel obj) {
        bool result = (obj == null) ? false : ((this == obj) ? true :
          (ZennoRio.types.InvoiceEditModel.eqSalesmen(this, obj) && ZennoRio.types.InvoiceEditModel.eqBuyer(this, obj) && ZennoRio.types.InvoiceEditModel.eqCustomer(this, obj) && ZennoRio.types.InvoiceEditModel.eqClients(this, obj) && ZennoRio.types.InvoiceEditModel.eqProducts(this, obj) && ZennoRio.types.InvoiceEditModel.eqItems(this, obj) && ZennoRio.types.InvoiceEditModel.eqSelPosId(this, obj)));

        return result;
    }
    
    private static bool eqSalesmen(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        int v1 = o1.getSalesmen();
        int v2 = o2.getSalesmen();

        bool result = (v1 == v2);

        return result;
    }
    
    private static bool eqBuyer(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        int v1 = o1.getBuyer();
        int v2 = o2.getBuyer();

        bool result = (v1 == v2);

        return result;
    }
    
    private static bool eqCustomer(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        int v1 = o1.getCustomer();
        int v2 = o2.getCustomer();

        bool result = (v1 == v2);

        return result;
    }
    
    /// <summary>
    /// Null-tolerant like the other field comparers, even though create and the set methods keep
    /// the collections non-null.
    /// </summary>
    private static bool eqClients(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        ZennoRio.ds.Clients v1 = o1.getClients();
        ZennoRio.ds.Clients v2 = o2.getClients();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));

        return result;
    }
    
    private static bool eqProducts(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        ZennoRio.ds.Products v1 = o1.getProducts();
        ZennoRio.ds.Products v2 = o2.getProducts();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));

        return result;
    }
    
    private static bool eqItems(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        ZennoRio.ds.Items v1 = o1.getItems();
        ZennoRio.ds.Items v2 = o2.getItems();

        bool result = (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));

        return result;
    }
    
    private static bool eqSelPosId(ZennoRio.types.InvoiceEditModel o1, ZennoRio.types.InvoiceEditModel o2) {
        int v1 = o1.getSelPosId();
        int v2 = o2.getSelPosId();

        bool result = (v1 == v2);

        return result;
    }
    
    /// <summary>
    /// Renders all seven fields as {salesmen=..., ..., selPosId=...}; the collection parts are the
    /// nested texts of Clients, Products and Items, so the result grows with their sizes.
    /// </summary>
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        
        buf.append("{");
        buf.append("salesmen=");
        buf.append(getSalesmen());
        buf.append(", ");
        buf.append("buyer=");
        buf.append(getBuyer());
        buf.append(", ");
        buf.append("customer=");
        buf.append(getCustomer());
        buf.append(", ");
        buf.append("clients=");
        buf.append(getClients());
        buf.append(", ");
        buf.append("products=");
        buf.append(getProducts());
        buf.append(", ");
        buf.append("items=");
        buf.append(getItems());
        buf.append(", ");
        buf.append("selPosId=");
        buf.append(getSelPosId());
        buf.append("}");

        string result = buf.ToString();

        return result;
    }
    
    /// <summary>
    /// Each field gets its own constant so equal values in different fields do not cancel: with
    /// buyer = customer = 5 the terms 5 + C1 and 5 + C2 differ because the constants differ, so
    /// their XOR is not 0. The collections' hashes are computed on each first call per instance and
    /// then cached with the rest.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int value = TYPE_HASH;
            value ^= salesmen + unchecked((int) 3809994150);
            value ^= buyer + unchecked((int) 2512999699);
            value ^= customer + unchecked((int) 3205954506);
            value ^= clients.GetHashCode() + unchecked((int) 2206417471);
            value ^= products.GetHashCode() + unchecked((int) 892405912);
            value ^= items.GetHashCode() + unchecked((int) 3213811019);
            value ^= selPosId + unchecked((int) 1873245750);
            // Same zero guard as the other record types, keeping 0 free to mean not computed.
            hash = (value != 0) ? value : TYPE_HASH;
        }

        int result = hash/* : int */;
        
        return result;
    }
}

}
