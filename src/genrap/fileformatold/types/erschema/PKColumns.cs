/*
 * Holds an ordered sequence of PKColumn values inside an ObjectArray and offers copy-style edits:
 * add, put, insert, remove and move each call the matching ObjectArray method and wrap its result
 * in a new PKColumns, without reassigning this instance's readonly field. Equality and hashing
 * both defer to the wrapped array. ElementTraverser walks the elements in index order and returns
 * each element's own traverser. Constr builds a PKColumns in steps: an ElementConstr opens one
 * PKColumn constructor at a time and adds each element to the result when the next one is
 * requested or when done is called. dispose returns the result only after done.
 */
using System;
using System.ComponentModel;

using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
///
/// ImmObject Class: PKColumns
/// 

/// <summary>Immutable array</summary> 
public class PKColumns : ImmObject
{
    /// <summary>
    /// Built through the public constructor, so it wraps ObjectArray.ZERO; every Constr starts its
    /// build from this value.
    /// </summary>
    public static readonly PKColumns EMPTY = new PKColumns();
    public static readonly Schema SCHEMA = new Schema(typeof(PKColumns));
    public const String TYPE_NAME = "PKColumns";


    private readonly ObjectArray arr;
    private PKColumns(ObjectArray arr) 
    {
        this.arr= arr;
    }

    /// <summary>Default constructor. Zero PKColumn elements.</summary> 
    public PKColumns():  this(ObjectArray.ZERO)
    {
    }

	/// <summary>
	/// Compares only the wrapped arrays; a null argument throws when its arr field is read, which
	/// is why Equals tests the type first.
	/// </summary>
	public virtual bool eq(PKColumns obj)
    {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) 
    {
        return 
            obj is PKColumns && 
            eq((PKColumns)obj);
    }

    public virtual int size() { return arr.size(); }
    
	public virtual PKColumns add(PKColumn elem)
    {
        // Null elements are rejected here, as in put and insert.
        SchemaException.ensure(elem != null);
        return new PKColumns(arr.add(elem));
    }

	public virtual PKColumns put(int i, PKColumn elem)
    {
        SchemaException.ensure(elem != null);
        return new PKColumns(arr.put(i, elem));
    }

    public virtual  PKColumns insert(int pos, PKColumn elem)
    {
        SchemaException.ensure(elem != null);
        return new PKColumns(arr.insert(pos, elem));
    }

	public virtual PKColumns remove(int index)
    {
        return new PKColumns(arr.remove(index));
    }

    public virtual  PKColumns move(int oldpos, int newpos)
    {
        return new PKColumns(arr.move(oldpos, newpos));
    }

    /// <summary> Shallow concatenation of two arrays of the same type. </summary>
    public virtual PKColumns concat(PKColumns obj)
    {
        PKColumns retval = this;
        // Every element goes through add, so the null check applies; for example [a, b]
        // concatenated with [c] yields [a, b, c] after one add. An empty argument returns this
        // same instance.
        for(int i=0; i < obj.size(); i++)
        {
            retval=retval.add(obj.get(i));
        }
        return retval;
    }

    public virtual PKColumn get(int ix)
    {
        PKColumn ret;
        ret = (PKColumn) arr.get(ix);


        return ret;
        


    }

	public virtual int find(PKColumn elem)
    {
        return arr.find(elem);
    }

    public override string ToString()

    {
        java.lang.StringBuffer str = new java.lang.StringBuffer();
        str.append("[");
        // Gives for example "[a, b]" for two elements and "[]" when empty.
        for(int i=0; i < size(); i++)
        {
            str.append(get(i));
            if (i < size()-1)    // not the last elem
            {
                str.append(", ");
            }
        }
        str.append("]");
        return str.ToString();
    }

    public override int GetHashCode()
    {
        // Derived from the same field that eq compares.
        return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser() { return new SchemaTraverser( new ElementTraverser(this) ); }

    public class ElementTraverser : ArrayTraverser
    {
        public virtual SchemaTraverser next()
        {
            // _pos is advanced before the lookup, so the element returned is the one at the old
            // position; with size 2, calls return elements 0 and 1, and a third call fails this
            // check.
            SchemaException.ensure(hasNext());
            _pos++;
            return _this.get(_pos-1).traverser();
        }

        public virtual bool hasNext() { return _pos < _this.size(); }

        public ElementTraverser(PKColumns t0) { _this = t0; _pos = 0; }

        [EditorBrowsable(EditorBrowsableState.Never)] private readonly PKColumns _this;
        private int _pos;
    }

    public class Constr 
    {
        /// <summary> Empty constructor. </summary>
        public Constr()
        {
            constructed = PKColumns.EMPTY;
            isDone = false;
        }

        public virtual UntypedConstr asUntyped()
        {
            // Each call makes a fresh ElementConstr, but all of them write into this Constr's
            // constructed and isDone fields.
            return new UntypedConstr(new ElementConstr(this));
        }

        private PKColumns constructed;
        private Boolean isDone;
        
        /// <summary>Final constructor. May be invoked once.</summary> 
        public virtual PKColumns dispose() 
        {
            // Requires done to have been called; until then the last requested element may not yet
            // be in constructed.
            SchemaException.ensure(isDone);
            return constructed;
        }

        public class ElementConstr : ArrayConstr
        {
            public virtual UntypedConstr nextElemConstr()
            {
                // Adds the element built so far to the result before replacing it, so elements
                // keep the order in which they were requested.
                disposePrevious();
                _nextOrNull = PKColumn.constructor();
                return _nextOrNull.asUntyped();
            }

            public virtual void done()
            {
                Boolean b = true;
                // A second done on the same Constr fails here.
                SchemaException.ensure(!_this.isDone);
                disposePrevious();
                _this.isDone = b;
            }

            private void disposePrevious()
            {
                // Nothing is added when no element was requested, so calling done at once leaves
                // the result EMPTY.
                if (_nextOrNull!=null) _this.constructed = _this.constructed.add(_nextOrNull.dispose());
            }

            public ElementConstr(PKColumns.Constr t0) { _this = t0; _nextOrNull = null; }

            [EditorBrowsable(EditorBrowsableState.Never)] private readonly PKColumns.Constr _this;
            private PKColumn.Constr _nextOrNull;
        }
    }

    /// <summary>Empty constructor for a traversable array</summary>
    /// <remarks>Use .done() method for basing traversable array on a dynamic array.</remarks> 
    public static PKColumns.Constr constructor()
    {
        return new PKColumns.Constr();
    }
}
}
