/*
 * Stores an ordered list of PKColumnCompact values in an ObjectArray and exposes edits that return
 * a new PKColumnsCompact: add, put, insert, remove and move each forward to the ObjectArray method
 * of the same name and wrap what it returns, and the readonly field of the current instance is
 * never reassigned. Equals and GetHashCode both rely on the wrapped array. ElementTraverser visits
 * the elements from index 0 upward, yielding each element's traverser. Constr assembles an
 * instance step by step: its ElementConstr keeps at most one pending PKColumnCompact constructor,
 * appends that element when another is requested or when done runs, and dispose hands back the
 * result once done has run.
 */
using System;
using System.ComponentModel;

using genrap.fileformatold.types.erschema;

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
/// ImmObject Class: PKColumnsCompact
/// 

/// <summary>Immutable array</summary> 
public class PKColumnsCompact : ImmObject
{
    /// <summary>
    /// Uses the public constructor and so wraps ObjectArray.ZERO; each Constr begins from this
    /// instance.
    /// </summary>
    public static readonly PKColumnsCompact EMPTY = new PKColumnsCompact();
    public static readonly Schema SCHEMA = new Schema(typeof(PKColumnsCompact));
    public const String TYPE_NAME = "PKColumnsCompact";


    private readonly ObjectArray arr;
    private PKColumnsCompact(ObjectArray arr) 
    {
        this.arr= arr;
    }

    /// <summary>Default constructor. Zero PKColumnCompact elements.</summary> 
    public PKColumnsCompact():  this(ObjectArray.ZERO)
    {
    }

	public virtual bool eq(PKColumnsCompact obj)
    {
        // Looks only at the two arrays; passing null throws on reading obj.arr, so Equals checks
        // the type before calling this.
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) 
    {
        return 
            obj is PKColumnsCompact && 
            eq((PKColumnsCompact)obj);
    }

    public virtual int size() { return arr.size(); }
    
	public virtual PKColumnsCompact add(PKColumnCompact elem)
    {
        // A null element fails here; put and insert apply the same check.
        SchemaException.ensure(elem != null);
        return new PKColumnsCompact(arr.add(elem));
    }

	public virtual PKColumnsCompact put(int i, PKColumnCompact elem)
    {
        SchemaException.ensure(elem != null);
        return new PKColumnsCompact(arr.put(i, elem));
    }

    public virtual  PKColumnsCompact insert(int pos, PKColumnCompact elem)
    {
        SchemaException.ensure(elem != null);
        return new PKColumnsCompact(arr.insert(pos, elem));
    }

	public virtual PKColumnsCompact remove(int index)
    {
        return new PKColumnsCompact(arr.remove(index));
    }

    public virtual  PKColumnsCompact move(int oldpos, int newpos)
    {
        // Returns a new instance around whatever ObjectArray.move produces; no element check is
        // needed since nothing is added.
        return new PKColumnsCompact(arr.move(oldpos, newpos));
    }

    /// <summary> Shallow concatenation of two arrays of the same type. </summary>
    public virtual PKColumnsCompact concat(PKColumnsCompact obj)
    {
        PKColumnsCompact retval = this;
        // Appends through add one element at a time, so each element is null-checked again; with
        // this = [x] and obj = [y, z] the loop runs twice and ends with [x, y, z]. If obj is empty
        // the loop is skipped and this is returned unchanged.
        for(int i=0; i < obj.size(); i++)
        {
            retval=retval.add(obj.get(i));
        }
        return retval;
    }

    public virtual PKColumnCompact get(int ix)
    {
        PKColumnCompact ret;
        ret = (PKColumnCompact) arr.get(ix);


        return ret;
        


    }

	public virtual int find(PKColumnCompact elem)
    {
        return arr.find(elem);
    }

    public override string ToString()

    {
        java.lang.StringBuffer str = new java.lang.StringBuffer();
        str.append("[");
        // A separator goes after every element but the last, so three elements give "[p, q, r]"
        // and zero elements give "[]".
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
        // Uses the field that eq compares.
        return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser() { return new SchemaTraverser( new ElementTraverser(this) ); }

    public class ElementTraverser : ArrayTraverser
    {
        public virtual SchemaTraverser next()
        {
            // Checks before moving on; because _pos is bumped first, the traverser returned
            // belongs to the element at _pos-1, and a call after the final element fails.
            SchemaException.ensure(hasNext());
            _pos++;
            return _this.get(_pos-1).traverser();
        }

        /// <summary>
        /// Reads the size on every call.
        /// </summary>
        public virtual bool hasNext() { return _pos < _this.size(); }

        public ElementTraverser(PKColumnsCompact t0) { _this = t0; _pos = 0; }

        [EditorBrowsable(EditorBrowsableState.Never)] private readonly PKColumnsCompact _this;
        private int _pos;
    }

    public class Constr 
    {
        /// <summary> Empty constructor. </summary>
        public Constr()
        {
            constructed = PKColumnsCompact.EMPTY;
            isDone = false;
        }

        public virtual UntypedConstr asUntyped()
        {
            // Every ElementConstr created here shares this Constr's constructed and isDone fields.
            return new UntypedConstr(new ElementConstr(this));
        }

        private PKColumnsCompact constructed;
        private Boolean isDone;
        
        /// <summary>Final constructor. May be invoked once.</summary> 
        public virtual PKColumnsCompact dispose() 
        {
            // Fails until done has run; before that the element under construction may not be in
            // constructed yet.
            SchemaException.ensure(isDone);
            return constructed;
        }

        public class ElementConstr : ArrayConstr
        {
            public virtual UntypedConstr nextElemConstr()
            {
                // The pending element is appended first, so the result keeps request order.
                disposePrevious();
                _nextOrNull = PKColumnCompact.constructor();
                return _nextOrNull.asUntyped();
            }

            public virtual void done()
            {
                Boolean b = true;
                // Guards against running done twice on one Constr.
                SchemaException.ensure(!_this.isDone);
                disposePrevious();
                _this.isDone = b;
            }

            private void disposePrevious()
            {
                // With no element ever requested this does nothing, and done leaves the result as
                // EMPTY.
                if (_nextOrNull!=null) _this.constructed = _this.constructed.add(_nextOrNull.dispose());
            }

            public ElementConstr(PKColumnsCompact.Constr t0) { _this = t0; _nextOrNull = null; }

            [EditorBrowsable(EditorBrowsableState.Never)] private readonly PKColumnsCompact.Constr _this;
            private PKColumnCompact.Constr _nextOrNull;
        }
    }

    /// <summary>Empty constructor for a traversable array</summary>
    /// <remarks>Use .done() method for basing traversable array on a dynamic array.</remarks> 
    public static PKColumnsCompact.Constr constructor()
    {
        // Returns a new Constr whose build starts from EMPTY.
        return new PKColumnsCompact.Constr();
    }
}
}
