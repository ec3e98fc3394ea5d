/*
 * Holds an ordered list of SubMenuItem elements in an ObjectArray; add, put, insert, remove and
 * move each return a new MainMenuView that wraps the array returned by the ObjectArray call,
 * instead of reassigning this view's readonly field. The nested Constr builds a view step by step.
 * Its ArrayConstrImpl hands out one SubMenuItem constructor per element and appends each finished
 * element to the owner's constructed value when the next one is requested or when done is called;
 * only after that does dispose return the result. ArrayTraverserImpl walks the elements in index
 * order and yields each element's own traverser. Equality, hashing and size all defer to the
 * wrapped array.
 */
namespace genrap.fileformat.ui
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MainMenuView: schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Wraps ObjectArray.ZERO and is the starting value of every Constr.
    /// </summary>
    public static readonly MainMenuView EMPTY = new MainMenuView();
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MainMenuView));
    public const string TYPE_NAME = "MainMenuView";
    /// <summary>
    /// Never reassigned after construction; every changing operation wraps the returned array in a
    /// fresh MainMenuView.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private MainMenuView(schema.runtime.@internal.datatypes.ObjectArray arr)
    { 
        this.arr = arr;
    }
  
    public MainMenuView(): this(
        schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {} 
  
    /// <summary>
    /// Throws NullReferenceException when obj is null because obj.arr is read; Equals avoids that
    /// through its type test.
    /// </summary>
    public virtual bool eq(MainMenuView obj)
    {
        return arr.Equals((object) obj.arr); 
    }
  
    public override bool Equals(System.Object obj)
    {
        return (obj is MainMenuView) && eq((MainMenuView) (obj)); 
    }
  
    public virtual int size()
    {
        return arr.size(); 
    }

    public virtual MainMenuView add(SubMenuItem elem)
    {
        // Null elements are rejected before reaching the array, so add, put and insert never hand
        // it a null entry.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new MainMenuView(arr.add(elem));
    }
  
    public virtual MainMenuView put(int i, SubMenuItem elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new MainMenuView(arr.put(i, elem));
    }
  
    public virtual MainMenuView insert(int pos, SubMenuItem elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new MainMenuView(arr.insert(pos, elem)); 
    }
  
    public virtual MainMenuView remove(int index)
    {
        return new MainMenuView(arr.remove(index)); 
    }
  
    public virtual MainMenuView move(int oldpos, int newpos)
    {
        return new MainMenuView(arr.move(oldpos, newpos)); 
    }
  
    /// <summary>
    /// Appends obj's elements one at a time through add, so each step builds a new view and reruns
    /// the null check; for example [a] concat [b, c] gives [a, b, c] without reassigning this
    /// view's field.
    /// </summary>
    public virtual MainMenuView concat(MainMenuView obj)
    {
        MainMenuView res = this;
        for (int i = 0; i < obj.size(); i++)
        {
            res = res.add(obj.get(i));
        }
        return res; 
    }
  
    public virtual SubMenuItem get(int ix)
    {
        return (SubMenuItem) arr.get(ix);
    }

    public virtual int find(SubMenuItem elem)
    {
        return arr.find(elem); 
    }
  
    /// <summary>
    /// Separators go only between elements, so an empty view prints "[]", one element prints "[a]"
    /// and two print "[a, b]".
    /// </summary>
    public override System.String ToString()
    {
        java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
        sbuf.append("[");
        for (int i = 0; i < size(); i++)
        {
            sbuf.append((object) get(i));
            if (i < size() - 1)
            {
                sbuf.append(", ");
            }
        }
        sbuf.append("]");
        return sbuf.ToString(); 
    }

    /// <summary>
    /// Delegates to arr just as eq does, which keeps hash codes consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return arr.GetHashCode(); 
    }
  
    /// <summary>
    /// Each call creates a new ArrayTraverserImpl starting at position 0, so separate traversals do
    /// not share progress.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser 
        traverser()
    {
        return new schema.runtime.accessors.traversers.SchemaTraverser(
            new ArrayTraverserImpl(this));
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x19)]
    public static Constr constructor()
    {
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions(
        "1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x29)]
    public class Constr
    {
        /// <summary>
        /// Result so far; starts as EMPTY and grows as ArrayConstrImpl appends finished elements.
        /// </summary>
        private MainMenuView constructed;
        /// <summary>
        /// Set only by done; dispose refuses to return constructed until it is true.
        /// </summary>
        private bool isDone;

        [com.ms.vjsharp.cor.JavaFlags(0x2)]
        public Constr()
        {
            this.constructed = EMPTY;
            this.isDone = false;
        }
  
        /// <summary>
        /// Each call makes a new ArrayConstrImpl with no pending element, but every one of them
        /// writes into this Constr's constructed and isDone.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr 
            asUntyped()
        {
            return new schema.runtime.accessors.constructors.UntypedConstr(
                new ArrayConstrImpl(this));
        }
  
        public virtual MainMenuView dispose()
        {
            // Requires that done has been called first.
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return this.constructed; 
        }
  
        [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
  
        [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      
        [com.ms.vjsharp.cor.JavaFlags(0x20)]
        [com.ms.vjsharp.cor.JavaInterfaces(
            "1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ArrayConstrImpl: schema.runtime.accessors.constructors.ArrayConstr
        {
            /// <summary>
            /// Constructor of the element handed out last and not yet appended; null until the
            /// first nextElemConstr call.
            /// </summary>
            private SubMenuItem.Constr nextOrNull;
              
            /// <summary>
            /// Appends the pending element's disposed value to owner.constructed; when nothing is
            /// pending it does nothing.
            /// </summary>
            private void disposePrevious()
            {
                if (nextOrNull != null)
                {   
                    owner.constructed = owner.constructed.add(nextOrNull.dispose());
                }
            }
              
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            [System.ComponentModel.EditorBrowsable(
                 System.ComponentModel.EditorBrowsableState.Never)]
            private Constr owner;

            public virtual schema.runtime.accessors.constructors.UntypedConstr 
                nextElemConstr()
            {
                MainMenuView.Constr.ArrayConstrImpl _this = this;
                // The previous element is appended before a new SubMenuItem constructor replaces
                // nextOrNull, so elements land in the order they were requested; three calls
                // followed by done yield three elements.
                _this.disposePrevious();
                this.nextOrNull = SubMenuItem.constructor();
                return this.nextOrNull.asUntyped();
            }
              
            public virtual void done()
            {
                bool finished = true;
                ArrayConstrImpl _this = this;
                // owner.isDone ^ true holds only while isDone is false, so a second done call
                // fails here before anything is appended.
                schema.runtime.err.SchemaException.ensure(
                    owner.isDone ^ finished);
                // Appends the last pending element, which no later nextElemConstr call will flush.
                _this.disposePrevious();
                owner.isDone = finished;
            }
              
            
            public ArrayConstrImpl(Constr arg)
            {
                owner = arg;
                com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
                this.nextOrNull = null;
            }
              
            [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
              
            [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
      
    [com.ms.vjsharp.cor.JavaFlags(0x20)]
    [com.ms.vjsharp.cor.JavaInterfaces(
        "1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute()]
    public class ArrayTraverserImpl: schema.runtime.accessors.traversers.ArrayTraverser
    {
        /// <summary>
        /// Index of the next element to return; runs from 0 up to owner.size().
        /// </summary>
        private int position;
          
        [com.ms.vjsharp.cor.JavaFlags(0x8002)]
        [System.ComponentModel.EditorBrowsable(
             System.ComponentModel.EditorBrowsableState.Never)]
        private MainMenuView owner;

        public virtual 
            schema.runtime.accessors.traversers.SchemaTraverser next()
        {
            // For a two-element view, the first call returns element 0's traverser and moves
            // position to 1, the second returns element 1's traverser and moves it to 2, and a
            // third call fails this check.
            schema.runtime.err.SchemaException.ensure(this.hasNext());
            this.position++;
            return this.owner.get(this.position - 1).traverser();
        }
          
        public virtual bool hasNext()
        {
            // Reads owner.size() afresh on every call rather than caching it.
            return (this.position < this.owner.size() ? 1 : 0) != 0;
        }
          
        public ArrayTraverserImpl(MainMenuView arg)
        {
            owner = arg;
            com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
            this.position = 0;
        }
          
        [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
          
        [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}

}
