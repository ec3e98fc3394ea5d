using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.ui {
/// <summary>
/// MenuItems&lt; ElemType=MenuItem &gt;
/// </summary>
public class MenuItems 
    :   ImmObject {
    public static readonly MenuItems EMPTY = new MenuItems();
    public static readonly Schema SCHEMA = GeneratedSchemas.schema_ui;
    public const String TYPE_NAME = "MenuItems";

    /// <summary>
    /// Never changed after construction; edit methods return new MenuItems around a new array.
    /// </summary>
    private readonly ObjectArray arr;

    /// <summary>
    /// Constructor from an element array.
    /// </summary>
    private MenuItems(ObjectArray arr) {
        this.arr = arr;
    }

    /// <summary>
    /// Constructor of the empty sequence.
    /// </summary>
    public MenuItems() 
        : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// Atomic value equality.
    /// </summary>
    public virtual bool eq(MenuItems obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
        return obj is MenuItems && eq((MenuItems)obj);
    }

    /// <summary>
    /// Size of the sequence.
    /// </summary>
    public virtual int size() {
        return arr.size();
    }

    /// <summary>
    /// Add element at the end of the sequence.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItems add(MenuItem elem) {
        // Nulls are rejected on every entry path, so traversal can call traverser on each element
        // without a null check.
        SchemaException.ensure(elem!=null);

        return new MenuItems(arr.add(elem));
    }

    /// <summary>
    /// Replace element at specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItems put(int i, MenuItem elem) {
        SchemaException.ensure(elem!=null);

        return new MenuItems(arr.put(i, elem));
    }

    /// <summary>
    /// Add element on specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItems insert(int pos, MenuItem elem) {
        SchemaException.ensure(elem!=null);

        return new MenuItems(arr.insert(pos, elem));
    }

    /// <summary>
    /// Removes element at specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItems remove(int index) {
        return new MenuItems(arr.remove(index));
    }

    /// <summary>
    /// Moves element from specified position to another position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItems move(int oldpos, int newpos) {
        return new MenuItems(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Concatenates another sequence after this sequence.
    /// The result an new sequence.
    /// </summary>
    public virtual MenuItems concat(MenuItems obj) {
        // The receiver is left unchanged; an empty argument returns this same instance.
        MenuItems result = this;

        for (int i=0; i<obj.size(); i++) 
            result = result.add(obj.get(i));

        return result;
    }

    /// <summary>
    /// Element by index.
    /// </summary>
    public virtual MenuItem get(int ix) {
        return (MenuItem)arr.get(ix);
    }

    /// <summary>
    /// First element equal to a reference parameter.
    /// </summary>
    public virtual int find(MenuItem elem) {
        return arr.find(elem);
    }

    /// <summary>
    /// String conversion.
    /// </summary>
    public override String ToString() {

        System.Text.StringBuilder result = new System.Text.StringBuilder();
        
        result.Append("[");
        // Elements are printed with their own ToString, separated only between items, giving "[]"
        // when empty.
        for (int i=0; i<size(); i++) {
            result.Append(get(i));
            if (i<size()-1) 
                result.Append(", ");
        }
        result.Append("]");

        return result.ToString();
    }

    /// <summary>
    /// Hash code.
    /// </summary>
    public override int GetHashCode() {
        return arr.GetHashCode();
    }
    
    /// <summary>
    /// Primitive traverser.
    /// </summary>
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new Traverser(this));
    }
    
    /// <summary>
    /// Primitive constructor.
    /// </summary>
    public static Constr constructor() {
        return new Constr();
    }
    
    
    public class Constr {
            
        private MenuItems constructed;
        private bool isDone;
    
        internal Constr() {
            constructed = EMPTY;
            isDone = false;
        }
        
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ArrayConstrImpl(this));
        }
        
        public virtual MenuItems dispose() {
            SchemaException.ensure(isDone);
            return constructed;
        }

        public class ArrayConstrImpl : ArrayConstr {
            
            private MenuItem.Constr nextOrNull = null;
            private Constr parent;

            public ArrayConstrImpl(Constr parent) {
                this.parent = parent;
            }

            /// <summary>
            /// The pending MenuItem is appended only when the next element is requested or done is
            /// called, keeping input order.
            /// </summary>
            private void disposePrevious() {
                if (null != nextOrNull) {
                    parent.constructed = parent.constructed.add(nextOrNull.dispose());
                }
            }
            
            /// <summary>
            /// Each element is built by a MenuItem constructor, so nested fields are filled through
            /// its untyped view.
            /// </summary>
            public virtual UntypedConstr nextElemConstr() {
                disposePrevious();

                nextOrNull = MenuItem.constructor();
                return nextOrNull.asUntyped();
            }

            public virtual void done() {
                // Calling done twice is rejected so the last MenuItem cannot be appended twice.
                SchemaException.ensure(!parent.isDone);
                disposePrevious();
                parent.isDone = true;
            }
        }
    }

    public class Traverser : ArrayTraverser {

        private int cix = 0;
        private MenuItems source;

        public Traverser(MenuItems source) {
            this.source = source;
        }
        
        public virtual SchemaTraverser next() {
            SchemaException.ensure(hasNext());
            
            MenuItem elem = source.get(cix);
            cix++;
            
            // Elements are structured, so the element's own traverser is returned instead of
            // wrapping a simple value.
            return elem.traverser();
        }
        
        public virtual bool hasNext() {
            return cix<source.size();
        }
        
    }
}
}
