using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.ui {
/// <summary>
/// Menu Item Activators.
/// MenuItemActivators&lt; ElemType=String &gt;
/// </summary>
public class MenuItemActivators 
    :   ImmObject {
    public static readonly MenuItemActivators EMPTY = new MenuItemActivators();
    public static readonly Schema SCHEMA = GeneratedSchemas.schema_ui;
    public const String TYPE_NAME = "MenuItemActivators";

    /// <summary>
    /// The element array is never changed after construction; every edit method wraps a new array,
    /// so instances can be shared freely.
    /// </summary>
    private readonly ObjectArray arr;

    /// <summary>
    /// Constructor from an element array.
    /// </summary>
    private MenuItemActivators(ObjectArray arr) {
        this.arr = arr;
    }

    /// <summary>
    /// Constructor of the empty sequence.
    /// </summary>
    public MenuItemActivators() 
        : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// Atomic value equality.
    /// </summary>
    public virtual bool eq(MenuItemActivators obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
        return obj is MenuItemActivators && eq((MenuItemActivators)obj);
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
    public virtual MenuItemActivators add(String elem) {
        // Nulls are rejected on every entry path, so get, find and ToString never see a null
        // element.
        SchemaException.ensure(elem!=null);

        return new MenuItemActivators(arr.add(elem));
    }

    /// <summary>
    /// Replace element at specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItemActivators put(int i, String elem) {
        SchemaException.ensure(elem!=null);

        return new MenuItemActivators(arr.put(i, elem));
    }

    /// <summary>
    /// Add element on specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItemActivators insert(int pos, String elem) {
        SchemaException.ensure(elem!=null);

        return new MenuItemActivators(arr.insert(pos, elem));
    }

    /// <summary>
    /// Removes element at specified position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItemActivators remove(int index) {
        return new MenuItemActivators(arr.remove(index));
    }

    /// <summary>
    /// Moves element from specified position to another position.
    /// Result is a new sequence.
    /// </summary>
    public virtual MenuItemActivators move(int oldpos, int newpos) {
        return new MenuItemActivators(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Concatenates another sequence after this sequence.
    /// The result an new sequence.
    /// </summary>
    public virtual MenuItemActivators concat(MenuItemActivators obj) {
        // Starting from this and appending one element at a time keeps the receiver unchanged;
        // concatenating an empty sequence returns this same instance.
        MenuItemActivators result = this;

        for (int i=0; i<obj.size(); i++) 
            result = result.add(obj.get(i));

        return result;
    }

    /// <summary>
    /// Element by index.
    /// </summary>
    public virtual String get(int ix) {
        
        String elem = (String)arr.get(ix);
        
        return elem;
    }

    /// <summary>
    /// First element equal to a reference parameter.
    /// </summary>
    public virtual int find(String elem) {
        return arr.find(elem);
    }

    /// <summary>
    /// String conversion.
    /// </summary>
    public override String ToString() {

        System.Text.StringBuilder result = new System.Text.StringBuilder();
        
        result.Append("[");
        // The separator goes only between elements, so two activators print as "[a, b]" and the
        // empty sequence prints as "[]".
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
        // Hashing the array keeps GetHashCode consistent with eq, which also compares only the
        // array.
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
            
        /// <summary>
        /// Starts as EMPTY and grows by one element each time a pending element constructor is
        /// disposed.
        /// </summary>
        private MenuItemActivators constructed;
        private bool isDone;
    
        internal Constr() {
            constructed = EMPTY;
            isDone = false;
        }
        
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ArrayConstrImpl(this));
        }
        
        public virtual MenuItemActivators dispose() {
            SchemaException.ensure(isDone);
            return constructed;
        }

        public class ArrayConstrImpl : ArrayConstr {
            
            private SimpleConstr nextOrNull = null;
            private Constr parent;

            public ArrayConstrImpl(Constr parent) {
                this.parent = parent;
            }

            /// <summary>
            /// An element is appended only when the next one is requested or when done is called,
            /// so the last element is never lost as long as done is called.
            /// </summary>
            private void disposePrevious() {
                if (null != nextOrNull) {
                    // The pending simple constructor must have received a string value by now,
                    // since its result is read as a string.
                    parent.constructed = parent.constructed.add(nextOrNull.dispose().asString());
                }
            }
            
            public virtual UntypedConstr nextElemConstr() {
                disposePrevious();

                nextOrNull = SimpleConstr.create();
                return new UntypedConstr(nextOrNull);
            }

            public virtual void done() {
                // A second done is rejected so the last pending element cannot be appended twice.
                SchemaException.ensure(!parent.isDone);
                disposePrevious();
                parent.isDone = true;
            }
        }
    }

    public class Traverser : ArrayTraverser {

        /// <summary>
        /// Index of the next element to hand out; it only moves forward, so a traverser walks the
        /// sequence once.
        /// </summary>
        private int cix = 0;
        private MenuItemActivators source;

        public Traverser(MenuItemActivators source) {
            this.source = source;
        }
        
        public virtual SchemaTraverser next() {
            SchemaException.ensure(hasNext());
            
            String elem = source.get(cix);
            cix++;
            
            // Elements are plain strings, so each one is wrapped as a simple value rather than
            // traversed further.
            return new SchemaTraverser(SimpleVal.createString(elem));
        }
        
        public virtual bool hasNext() {
            return cix<source.size();
        }
        
    }
}
}
