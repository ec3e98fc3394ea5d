/*
 * Defines two immutable value types, NewFolioSum (a query variable reference paired with a
 * FolioSumKind) and NewGroup (an int paired with a separator string). Each instance comes from a
 * checked create factory, and its fields are compared one by one. Setters never change an
 * instance; they return a new one with one field replaced, and each instance computes its hash on
 * first use and caches it. Each type has a FieldTraverser that reads fields by index 0 and 1. Each
 * also has a Constr builder whose FieldConstr fills those fields strictly in that order before
 * dispose() hands the collected values to create.
 */
namespace genrap.fileformat.types.document
{

/// <summary>
/// Immutable pair of a query variable reference and a FolioSumKind; neither field can be null when
/// built through create, the setters or Constr.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NewFolioSum : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Same value as the seed literal used in GetHashCode, which is also the fallback when the
    /// mixed hash comes out zero.
    /// </summary>
    private const int TYPE_HASH = -1071355390;
    public static readonly schema.runtime.types.Schema SCHEMA = null;
    public const string TYPE_NAME = "NewFolioSum";
    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode fills this on first call, which
    /// is why it is not readonly.
    /// </summary>
    private int hash = 0;
    private readonly genrap.fileformat.types.query.RSQueryVarRef expr;
    private readonly FolioSumKind kind;
    /// <summary>
    /// Only create, the setters and Constr.dispose (through create) reach this constructor, so the
    /// null checks there are the only guard on the fields.
    /// </summary>
    private NewFolioSum(genrap.fileformat.types.query.RSQueryVarRef expr, FolioSumKind kind)
    {
        {
            this.hash = 0;
            this.expr = expr;
            this.kind = kind;
        }
    }
    
    /// <summary>
    /// Each argument is passed to SchemaException.ensure as a non-null test, so a null expr or kind
    /// fails before any instance exists.
    /// </summary>
    public static NewFolioSum create(genrap.fileformat.types.query.RSQueryVarRef expr, FolioSumKind kind)
    {
        schema.runtime.err.SchemaException.ensure(((expr == null)?0:1) != 0);
        schema.runtime.err.SchemaException.ensure(((kind == null)?0:1) != 0);
        return new NewFolioSum(expr, kind);
    }
    
    public virtual genrap.fileformat.types.query.RSQueryVarRef getExpr()
    {
        return this.expr;
    }
    
    public virtual FolioSumKind getKind()
    {
        return this.kind;
    }
    
    /// <summary>
    /// Builds a new instance that keeps this kind; the receiver is unchanged, and the copy starts
    /// with hash 0 so it computes its own hash.
    /// </summary>
    public virtual NewFolioSum setExpr(genrap.fileformat.types.query.RSQueryVarRef expr)
    {
        schema.runtime.err.SchemaException.ensure(((expr == null)?0:1) != 0);
        return new NewFolioSum(expr, this.kind);
    }
    
    /// <summary>
    /// Mirror of setExpr: keeps this expr, swaps in the checked kind, and leaves the receiver
    /// untouched.
    /// </summary>
    public virtual NewFolioSum setKind(FolioSumKind kind)
    {
        schema.runtime.err.SchemaException.ensure(((kind == null)?0:1) != 0);
        return new NewFolioSum(this.expr, kind);
    }
    
    /// <summary>
    /// A null or a non-NewFolioSum argument fails the is test, so only same-type objects reach the
    /// field comparison.
    /// </summary>
    public override bool Equals(object obj)
    {
        return (((obj is NewFolioSum) && eq((NewFolioSum)obj))?1:0) != 0;
    }
    
    /// <summary>
    /// The reference check skips field work for the same instance; otherwise expr is compared first
    /// and kind only if expr matched, because of the short-circuit &amp;&amp;.
    /// </summary>
    public virtual bool eq(NewFolioSum obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        if ((object)this == (object)obj)
        {
            return true;
        }
        
        return genrap.fileformat.types.document.NewFolioSum.eqExpr(this, obj) && genrap.fileformat.types.document.NewFolioSum.eqKind(this, obj);
    }
    
    /// <summary>
    /// Treats two nulls as equal and one null as unequal, so the comparison holds up even though
    /// create never lets expr be null.
    /// </summary>
    private static bool eqExpr(NewFolioSum o1, NewFolioSum o2)
    {
        genrap.fileformat.types.query.RSQueryVarRef v1 = o1.getExpr();
        genrap.fileformat.types.query.RSQueryVarRef v2 = o2.getExpr();
        if (v1 == null)
        {
            return v2 == null;
        }
        
        return (v2 != null) && v1.eq(v2);
    }
    
    /// <summary>
    /// Same null rules as eqExpr, then defers to FolioSumKind's own eq.
    /// </summary>
    private static bool eqKind(NewFolioSum o1, NewFolioSum o2)
    {
        FolioSumKind v1 = o1.getKind();
        FolioSumKind v2 = o2.getKind();
        if (v1 == null)
        {
            return v2 == null;
        }
        
        return (v2 != null) && v1.eq(v2);
    }
    
    /// <summary>
    /// Produces "{expr=X, kind=Y}", where X and Y are the fields' own string forms appended as
    /// objects.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("expr=");
        buffer.append((object)getExpr());
        buffer.append(", ");
        buffer.append("kind=");
        buffer.append((object)getKind());
        buffer.append("}");
        return buffer.ToString();
    }
    
    /// <summary>
    /// XORs the seed with each field's hash plus a field-specific offset; equal objects get equal
    /// hashes only while the fields' GetHashCode agrees with their eq.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int res = -1071355390;
            res = res ^ (this.expr.GetHashCode() + -606070971);
            res = res ^ (this.kind.GetHashCode() + -605906716);
            // A zero result is replaced by the seed so that zero keeps meaning "not computed" and
            // the mixing is not redone on every call.
            this.hash = ((res != 0)?res:-1071355390);
        }
        
        return this.hash;
    }
    
    /// <summary>
    /// Wraps a FieldTraverser bound to this instance; index 0 is expr and index 1 is kind, matching
    /// the Constr field order.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new genrap.fileformat.types.document.NewFolioSum.FieldTraverser(this));
    }
    
    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        
        /// <summary>
        /// Delegates to each field's own traverser, so nested structures are walked recursively;
        /// any index other than 0 or 1 throws a SchemaException.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0:
                    return this.owner.getExpr().traverser();
                case 1:
                    return this.owner.getKind().traverser();
                default:
                    throw schema.runtime.err.SchemaException.err();
            }
        }
        
        /// <summary>
        /// Returns false for every index, so no field is ever reported as holding a default.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }
        
        public FieldTraverser(NewFolioSum owner)
        {
            this.owner = owner;
        }
        
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private NewFolioSum owner = null;
    }
    
    
    /// <summary>
    /// Mutable builder filled through FieldConstr; it collects both fields and then produces one
    /// NewFolioSum.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
        
        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr()
        {
            // Start state: no field opened, nothing finished, and no open sub-builders.
            this.next = 0;
            this.isDone = false;
            this.exprConstrOrNull = null;
            this.kindConstrOrNull = null;
        }
        
        /// <summary>
        /// Every call makes a new FieldConstr, but all of them share this builder's counters and
        /// slots, so they advance the same sequence.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new genrap.fileformat.types.document.NewFolioSum.Constr.FieldConstr(this));
        }
        
        /// <summary>
        /// Only valid after done(); the values still pass through create, so a field that came back
        /// null is still caught there, and repeated calls build new equal instances.
        /// </summary>
        public virtual NewFolioSum dispose()
        {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return NewFolioSum.create(this.exprVal, this.kindVal);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        /// <summary>
        /// Count of fields opened so far (0 to 2); next - 1 is the field whose sub-builder is still
        /// open.
        /// </summary>
        private int next;
        
        private bool isDone;
        
        /// <summary>
        /// Holds the expr sub-builder between opening and closing; it is set back to null once its
        /// value is taken.
        /// </summary>
        private genrap.fileformat.types.query.RSQueryVarRef.Constr exprConstrOrNull;
        
        private FolioSumKind.Constr kindConstrOrNull;
        
        /// <summary>
        /// Receives the finished expr when the expr sub-builder is closed.
        /// </summary>
        private genrap.fileformat.types.query.RSQueryVarRef exprVal = null;
        
        private FolioSumKind kindVal = null;
        
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
        {
            
            /// <summary>
            /// Closes whichever sub-builder the last nextFieldConstr opened and stores its result;
            /// case -1 means nothing was opened yet.
            /// </summary>
            private void disposePrevious()
            {
                switch (this.owner.next - 1)
                {
                    case -1:
                        break;
                    case 0:
                        // Guards against closing the same field twice, since the slot is nulled
                        // right after its value is taken.
                        schema.runtime.err.SchemaException.ensure(((this.owner.exprConstrOrNull != null)?1:0) != 0);
                        this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                        this.owner.exprConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure(((this.owner.kindConstrOrNull != null)?1:0) != 0);
                        this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
                        this.owner.kindConstrOrNull = null;
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Example: the first call closes nothing and opens expr (next becomes 1); the second
            /// call stores exprVal and opens kind (next becomes 2); a third call closes kind and
            /// then throws.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                // The post-increment lets the switch see the old index while next already points
                // past the field being opened.
                switch (this.owner.next++)
                {
                    case 0:
                        this.owner.exprConstrOrNull = genrap.fileformat.types.query.RSQueryVarRef.constructor();
                        return this.owner.exprConstrOrNull.asUntyped();
                    case 1:
                        this.owner.kindConstrOrNull = FolioSumKind.constructor();
                        return this.owner.kindConstrOrNull.asUntyped();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Both fields are required, so this always ends in a SchemaException after closing the
            /// previous field and advancing next.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                this.owner.next++;
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// No field has a default, so this always throws a SchemaException.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Requires that it has not already run and that both fields were opened (next == 2),
            /// then closes the kind sub-builder so kindVal is set before isDone.
            /// </summary>
            public virtual void done()
            {
                schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                schema.runtime.err.SchemaException.ensure(((this.owner.next == 2)?1:0) != 0);
                this.disposePrevious();
                this.owner.isDone = true;
            }
            
            /// <summary>
            /// Keeps a reference to the shared builder rather than copying its state, so progress
            /// made here is visible to dispose().
            /// </summary>
            public FieldConstr(Constr owner)
            {
                this.owner = owner;
                com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
            }
            
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Constr owner;
        }
        
    }
    
    /// <summary>
    /// Each call returns a fresh builder starting at field 0.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
        return new NewFolioSum.Constr();
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
} // End of class NewFolioSum

/// <summary>
/// Immutable pair of an int group and a separator string; the separator must not be null, while any
/// int is accepted.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NewGroup : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1419756767;
    public static readonly schema.runtime.types.Schema SCHEMA = null;
    public const string TYPE_NAME = "NewGroup";
    /// <summary>
    /// Zero marks the cached hash as not computed yet.
    /// </summary>
    private int hash = 0;
    private readonly int group;
    private readonly string groupSep;
    private NewGroup(int group, string groupSep)
    {
        {
            this.hash = 0;
            this.group = group;
            this.groupSep = groupSep;
        }
    }
    
    /// <summary>
    /// ensure(true) always passes, so no group value is rejected; only a null groupSep fails here.
    /// </summary>
    public static NewGroup create(int group, string groupSep)
    {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(((groupSep == null)?0:1) != 0);
        return new NewGroup(group, groupSep);
    }
    
    public virtual int getGroup()
    {
        return this.group;
    }
    
    public virtual string getGroupSep()
    {
        return this.groupSep;
    }
    
    /// <summary>
    /// Returns a new instance with the new group and the current separator; the receiver is
    /// unchanged.
    /// </summary>
    public virtual NewGroup setGroup(int group)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new NewGroup(group, this.groupSep);
    }
    
    /// <summary>
    /// Returns a new instance with the checked separator and the current group.
    /// </summary>
    public virtual NewGroup setGroupSep(string groupSep)
    {
        schema.runtime.err.SchemaException.ensure(((groupSep == null)?0:1) != 0);
        return new NewGroup(this.group, groupSep);
    }
    
    public override bool Equals(object obj)
    {
        return (((obj is NewGroup) && eq((NewGroup)obj))?1:0) != 0;
    }
    
    /// <summary>
    /// Shortcut for the same instance; otherwise group is compared first and groupSep only if group
    /// matched.
    /// </summary>
    public virtual bool eq(NewGroup obj)
    {
        if (obj == null)
        {
            return false;
        }
        
        if ((object)this == (object)obj)
        {
            return true;
        }
        
        return genrap.fileformat.types.document.NewGroup.eqGroup(this, obj) && genrap.fileformat.types.document.NewGroup.eqGroupSep(this, obj);
    }
    
    /// <summary>
    /// Plain int equality; there is no null case for a value type.
    /// </summary>
    private static bool eqGroup(NewGroup o1, NewGroup o2)
    {
        int v1 = o1.getGroup();
        int v2 = o2.getGroup();
        return ((v1 == v2)?1:0) != 0;
    }
    
    /// <summary>
    /// string.Equals compares content ordinally and case-sensitively, so "," and ", " differ.
    /// </summary>
    private static bool eqGroupSep(NewGroup o1, NewGroup o2)
    {
        string v1 = o1.getGroupSep();
        string v2 = o2.getGroupSep();
        if (v1 == null)
        {
            return v2 == null;
        }
        
        return (v2 != null) && v1.Equals(v2);
    }
    
    /// <summary>
    /// Example: group 3 and groupSep "," give "{group=3, groupSep=,}"; the separator is appended
    /// verbatim, without quotes.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buffer = new java.lang.StringBuffer();
        buffer.append("{");
        buffer.append("group=");
        buffer.append(getGroup());
        buffer.append(", ");
        buffer.append("groupSep=");
        buffer.append(getGroupSep());
        buffer.append("}");
        return buffer.ToString();
    }
    
    /// <summary>
    /// Mixes the seed with group plus one offset and the separator's hash plus another, then caches
    /// the result; a zero result falls back to the seed.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int res = 1419756767;
            res = res ^ (this.group + -1606663377);
            // Uses StringImpl.hashCode for the separator, so the hash follows string content in
            // the same way that eqGroupSep compares content.
            res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.groupSep) + -993034577);
            this.hash = ((res != 0)?res:1419756767);
        }
        
        return this.hash;
    }
    
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new genrap.fileformat.types.document.NewGroup.FieldTraverser(this));
    }
    
    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        
        /// <summary>
        /// Primitive fields have no traverser of their own, so each one is wrapped in a SimpleVal:
        /// index 0 as an int and index 1 as a string.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.owner.getGroup()));
                case 1:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getGroupSep()));
                default:
                    throw schema.runtime.err.SchemaException.err();
            }
        }
        
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }
        
        public FieldTraverser(NewGroup owner)
        {
            this.owner = owner;
        }
        
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private NewGroup owner = null;
    }
    
    /// <summary>
    /// Builder for NewGroup using the same open-then-close field protocol as NewFolioSum.Constr,
    /// but with simple-value sub-builders.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
        
        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.groupConstrOrNull = null;
            this.groupSepConstrOrNull = null;
        }
        
        /// <summary>
        /// Creates a new FieldConstr each call, all driving this one shared builder state.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new genrap.fileformat.types.document.NewGroup.Constr.FieldConstr(this));
        }
        
        /// <summary>
        /// Valid only after done(); create then rejects a separator that came back null.
        /// </summary>
        public virtual NewGroup dispose()
        {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return NewGroup.create(this.groupVal, this.groupSepVal);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        /// <summary>
        /// Fields opened so far, from 0 to 2.
        /// </summary>
        private int next;
        
        private bool isDone;
        
        /// <summary>
        /// Both fields use generic SimpleConstr sub-builders; their results are turned into int and
        /// string when the field is closed.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr groupConstrOrNull;
        
        private schema.runtime.accessors.constructors.SimpleConstr groupSepConstrOrNull;
        
        /// <summary>
        /// Holds 0 only until the group sub-builder is closed; after done() it holds the built
        /// value.
        /// </summary>
        private int groupVal = 0;
        
        private string groupSepVal = null;
        
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
        {
            
            /// <summary>
            /// Closes the field opened last and converts its SimpleConstr result with asInt or
            /// asString, depending on whether it is the group or the separator.
            /// </summary>
            private void disposePrevious()
            {
                switch (this.owner.next - 1)
                {
                    case -1:
                        break;
                    case 0:
                        // Fails if the group slot was already closed and nulled, so a value cannot
                        // be taken twice.
                        schema.runtime.err.SchemaException.ensure((((object)this.owner.groupConstrOrNull != null)?1:0) != 0);
                        this.owner.groupVal = this.owner.groupConstrOrNull.dispose().asInt();
                        this.owner.groupConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure((((object)this.owner.groupSepConstrOrNull != null)?1:0) != 0);
                        this.owner.groupSepVal = this.owner.groupSepConstrOrNull.dispose().asString();
                        this.owner.groupSepConstrOrNull = null;
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Opens a new SimpleConstr for the field at the current index and wraps it as an
            /// UntypedConstr for the caller to fill.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                // The switch sees the index before the increment; any third call throws after next
                // has already moved to 3.
                switch (this.owner.next++)
                {
                    case 0:
                        this.owner.groupConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.groupConstrOrNull);
                    case 1:
                        this.owner.groupSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.groupSepConstrOrNull);
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Neither field is optional, so this always throws after closing the previous field.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                this.owner.next++;
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Neither field has a default, so this always throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Needs both fields opened and not yet done; closing the separator here is what sets
            /// groupSepVal before dispose() can run.
            /// </summary>
            public virtual void done()
            {
                schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                schema.runtime.err.SchemaException.ensure(((this.owner.next == 2)?1:0) != 0);
                this.disposePrevious();
                this.owner.isDone = true;
            }
            
            /// <summary>
            /// Keeps a reference to the shared builder state, which it reads and advances in place.
            /// </summary>
            public FieldConstr(Constr owner)
            {
                this.owner = owner;
                com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
            }
            
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Constr owner;
        }
        
    }
    
    /// <summary>
    /// Returns a new, empty builder starting at the group field.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
        return new NewGroup.Constr();
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
} // End of class NewGroup
} // End of namespace genrap.fileformat.types.document
