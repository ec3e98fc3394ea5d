/*
 * Keeps an immutable sequence of ValueExprWithPos elements, backed by an ObjectArray. Each change
 * operation (add, put, insert, remove, move and concat) returns a new ExprStack around the array
 * that the matching ObjectArray call returns. This instance's Arr field is never reassigned. EMPTY
 * and the public constructor both start from ObjectArray.ZERO, and equality and hashing are
 * delegated to the backing array.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{

    /// <summary>
    /// The ic $ExprStack has been derived from:
    /// 
    /// <pre>
    /// data ExprStack
    ///   new(  ObjectArray arr )
    ///   
    /// 
    ///  EMPTY =     new(  ObjectArray.ZERO )
    /// 
    /// 
    /// 
    ///   methods
    /// 	  eq[...]
    /// 
    /// 	 |public      arrMethods[
    /// 	                          type=ValueExprWithPos ,
    /// 	                          
    /// 		                      size = size() ,
    /// 		                      
    /// 		                      
    /// 		                      get = Some get[]
    /// 		                      , find = Some find[]
    /// 		                      , put = Some put[=update]
    /// 		                      , add = Some add[]
    /// 		                      , insert = Some insert[]
    /// 		                      , move = Some move[]
    /// 		                      , remove = Some remove[]
    /// 		                      , concat = Some concat[]
    /// 		                      , toString = Some toString[]
    /// 		                      ]
    ///   
    /// 	 |public      override hashCode[return arr.hashCode( )]
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprStack : ImmObject
    {

        //----------------------------------- constructors

        // -- Constructor --

        public ExprStack()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }


        /// <summary>
        /// Private, so outside code gets stacks only from the empty constructor, EMPTY, or the
        /// operations below.
        /// </summary>
        private ExprStack(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.Arr = arr;
        }

        //----------------------------------- methods

        public readonly static ExprStack EMPTY = new ExprStack();


        // -- Metode 'eq' --


        public virtual bool eq(genrap.manip.impl.types.ExprStack obj)
        {
            // obj is dereferenced without a check, so eq needs a non-null argument. Equals
            // supplies that guarantee through its type test.
            return Arr.Equals(obj.Arr);
        }

        public override bool Equals(object obj)
        {
            return (((obj is ExprStack) && eq((ExprStack)obj)) ? 1 : 0) !=0;
        }
    
        // -- Metode 'size' --

        public virtual int size()
        {
            return Arr.size();
        }

        // -- Metode 'add' --

        public virtual genrap.manip.impl.types.ExprStack add(genrap.manip.impl.types.ValueExprWithPos elem)
        {
            // Null elements are refused before they reach the array. put and insert check the same
            // way; remove and move take only indexes.
            SchemaException.ensure(elem != null);
            return new ExprStack(Arr.add(elem));
        }

        // -- Metode 'put' --


        public virtual genrap.manip.impl.types.ExprStack put(int i, genrap.manip.impl.types.ValueExprWithPos elem)
        {
            SchemaException.ensure(elem != null);
            // The index goes straight to ObjectArray.put, which decides what an out-of-range index
            // does.
            return new ExprStack(Arr.put(i, elem));
        }

        // -- Metode 'insert' --


        public virtual genrap.manip.impl.types.ExprStack insert(int pos, genrap.manip.impl.types.ValueExprWithPos elem)
        {
            SchemaException.ensure(elem != null);
            return new ExprStack(Arr.insert(pos, elem));
        }

        // -- Metode 'remove' --


        public virtual genrap.manip.impl.types.ExprStack remove(int index)
        {
            return new ExprStack(Arr.remove(index));
        }

        // -- Metode 'move' --

        public virtual genrap.manip.impl.types.ExprStack move(int oldpos, int newpos)
        {
            return new ExprStack(Arr.move(oldpos, newpos));
        }

        // -- Metode 'concat' --

        public virtual genrap.manip.impl.types.ExprStack concat(genrap.manip.impl.types.ExprStack obj)
        {
            // Starts from this stack and appends obj's elements one at a time, in index order,
            // with each add producing a new stack. For example, [a, b] concat [c] gives [a, b, c],
            // and an empty obj returns this same instance.
            genrap.manip.impl.types.ExprStack res=this;
            for (int i=0;(i<obj.size());i++)
            {
                res=res.add(obj.get(i));
            }
            return res; 
        }

        // -- Metode 'get' --

        public virtual genrap.manip.impl.types.ValueExprWithPos get(int ix)
        {
            genrap.manip.impl.types.ValueExprWithPos res;
            // The cast relies on the element having entered through add, put or insert, which
            // accept only ValueExprWithPos.
            res = (ValueExprWithPos)Arr.get(ix);
            return res;
        }

        // -- Metode 'find' --


        public virtual int find(genrap.manip.impl.types.ValueExprWithPos elem)
        {
            // Returns whatever index ObjectArray.find reports for the element.
            return Arr.find(elem);
        }

        // -- Outputters

        public override string ToString()
        {
            // Builds [e0, e1, ...] with a comma and space only between elements, so an empty stack
            // prints as [] and a single element as [e0].
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int i=0;(i<size());i++)
            {
                res.append(get(i));
                if (i<(size()-1))
                {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            // Agrees with eq: stacks whose arrays are equal get their hash from the same array
            // comparison basis.
            return Arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data
    

        private readonly schema.runtime.@internal.datatypes.ObjectArray Arr;

        

    } // class


} // package
