using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using System;
using java.util;
using genrap.ui.appLogic.appargs.types;
namespace genrap.ui.appLogic.appargs.types
{
	/// <summary>
	/// 
	///   Obsługa argumentów linii polecenia każda za sobą w kolejności.
	///   
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ArgsDirs : ImmObject
	{
		
		/// <summary>
		/// Wraps an immutable ObjectArray of strings. Every change returns a new ArgsDirs, and the
		/// receiver is left untouched.
		/// </summary>
		private ArgsDirs(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// 
		///   Creates empty instance of ArgsDirs.
		///   
		/// </summary>
		public ArgsDirs(): this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// 
		///   Compares the contents of the current object with the &lt;var&gt;obj&lt;/var&gt; object (deep comparison).
		///   
		/// </summary>
		public virtual bool  eq(ArgsDirs obj)
		{
			// This eq has no null check. Passing null throws, unlike the eq methods of the other
			// types here.
			return this.arr.Equals(obj.arr);
		}
		
		public override bool  Equals(System.Object obj)
		{
			return obj is ArgsDirs && this.eq(((ArgsDirs) obj));
		}
		
		public virtual int  size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// 
		///   Adds a new element to this array.
		///   
		/// </summary>
		/// <param name="elem">
		/// the element to be added
		/// </param>
		/// <returns>
		/// 
		///   Concrete instance of ArgsDirs containing modification (adding a new element to an instance of this object).
		///   
		/// </returns>
		public virtual ArgsDirs  add(System.String elem)
		{
			
			// Elements must be non-null strings, so get can cast without producing null and
			// ToString never prints a null entry.
			SchemaException.ensure(elem != null);
			
			return new ArgsDirs(this.arr.add(elem));
		}
		
		/// <summary>
		/// 
		///   Puts the element at position &lt;var&gt;i&lt;/var&gt;. The position of an element must be in the [0..size() - 1]
		///   range (otherwise the method raises an exception). Denote the object at position
		///   &lt;var&gt;i&lt;/var&gt; by &lt;var&gt;oi&lt;/var&gt;. After the evaluation of this operation the object
		///   &lt;var&gt;elem&lt;/var&gt; will be put on the position &lt;var&gt;i&lt;/var&gt;, and the element &lt;var&gt;oi&lt;/var&gt; will
		///   be destroyed. Any other elements remain intact.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   Concrete instance of ArgsDirs containing modification (putting the element at the specified position).
		///   
		/// </returns>
		public virtual ArgsDirs  put(int i, System.String elem)
		{
			
			SchemaException.ensure(elem != null);
			
			// Position i must already exist. Use insert or add to grow the array.
			return new ArgsDirs(this.arr.put(i, elem));
		}
		
		/// <summary>
		/// 
		///   Inserts the element at position &lt;var&gt;pos&lt;/var&gt;. The position of the inserted element must be
		///   in the [0..size()] range (otherwise the method raises an exception). Denote the object
		///   at position &lt;var&gt;pos&lt;/var&gt; by &lt;var&gt;opos&lt;/var&gt;. After the evaluation of this operation the object
		///   &lt;var&gt;elem&lt;/var&gt; will be inserted at the position &lt;var&gt;pos&lt;/var&gt;, objects at the positions in the
		///   range [0..pos-1] will remain intact at their positions, and the objects in the range
		///   [pos..size()-1] will be shifted by one position up (their positions will be in the range
		///   [pos+1..size()]).
		///   
		/// </summary>
		/// <returns>
		/// 
		///   Concrete instance of ArgsDirs containing modification (inserting the element at the specified position).
		///   
		/// </returns>
		public virtual ArgsDirs  insert(int pos, System.String elem)
		{
			
			SchemaException.ensure(elem != null);
			
			return new ArgsDirs(this.arr.insert(pos, elem));
		}
		
		/// <summary>
		/// 
		///   Removes an element at the specified position. The position of the element to be removed
		///   must be in the [0..size() - 1] range (otherwise the method raises an exception). Denote
		///   the object at the position &lt;var&gt;index&lt;/var&gt; by &lt;var&gt;oi&lt;/var&gt;. After the evaluation of this
		///   operation the object &lt;var&gt;oi&lt;/var&gt; will be removed from the array, and the objects at
		///   positions [index+1..size() - 1] will be shifted by one position down (their positions in
		///   the resulted array will be [index..size() - 2]).
		///   
		/// </summary>
		public virtual ArgsDirs  remove(int index)
		{
			// No null check is needed because only an index is passed. The range rule described
			// above applies.
			return new ArgsDirs(this.arr.remove(index));
		}
		
		/// <summary>
		/// 
		///   Moves an element between two positions. The positions must be in the [0..size() - 1] range
		///   (otherwise the method raises an exception). Denote the object at the position &lt;var&gt;oldpos&lt;/var&gt;
		///   by &lt;var&gt;oopos&lt;/var&gt;, and the object at the position &lt;var&gt;newpos&lt;/var&gt; by &lt;var&gt;onpos&lt;/var&gt;.
		///   After the evaluation of this operation the object &lt;var&gt;oopos&lt;/var&gt; will be moved to the
		///   position &lt;var&gt;newpos&lt;/var&gt;. If newpos &lt; oldpos, then the objects at the positions [newpos..oldpos-1]
		///   will be shifted by one position up (their positions in the resulted array will be [newpos+1..oldpos]).
		///   If oldpos &lt; newpos, then the objects at positions [oldpos+1..newpos] will be shifted by one position
		///   down (their positions in the resulted array will be [oldpos..newpos-1]).
		///   
		/// </summary>
		public virtual ArgsDirs  move(int oldpos, int newpos)
		{
			// Both positions must be valid indexes. The array size is unchanged.
			return new ArgsDirs(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// 
		///   Concatenates the elements of the &lt;var&gt;obj&lt;/var&gt; array to the end of this array.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   Concrete instance of ArgsDirs containing modification (concatenated the elements of the &lt;var&gt;obj&lt;/var&gt; array to the end of this array).
		///   
		/// </returns>
		public virtual ArgsDirs  concat(ArgsDirs obj)
		{
			// Elements are added one at a time. Each add copies the array, so joining n elements
			// makes n intermediate instances. An empty obj returns this unchanged.
			ArgsDirs res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		/// <summary>
		/// 
		///   Gets the element at position &lt;var&gt;ix&lt;/var&gt;.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   The element at the position &lt;var&gt;ix&lt;/var&gt;. The position of an element must be in the
		///   [0..size() - 1] range (otherwise the method raises an exception).
		///   
		/// </returns>
		public virtual System.String  get(int ix)
		{
			// This cast never fails for elements added through this class, since add, put and
			// insert accept only strings.
			return ((System.String) this.arr.get(ix));
		}
		
		/// <summary>
		/// 
		///   The search starts at the beginning of the array.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   Index in the array of the element &lt;var&gt;elem&lt;/var&gt; or -1 if &lt;var&gt;elem&lt;/var&gt; is not found in this array. It is
		///   equvalent to indexOf.
		///   
		/// </returns>
		public virtual int  find(System.String elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// 
		///   Returns the string representation of the current object.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   String that represents the current object.
		///   
		/// </returns>
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				s.append(this.get(i));
				// A separator is placed only between elements. For example, a, b gives "[a, b]"
				// and an empty array gives "[]".
				if (i < this.size() - 1)
					s.append(", ");
			}
			s.append("]");
			return s.ToString();
		}
		
		/// <summary>
		/// 
		///   Returns a hash code value for the object.
		///   
		/// </summary>
		/// <returns>
		/// 
		///   Hash code value for this object.
		///   
		/// </returns>
		public override int  GetHashCode()
		{
			// Unlike the other types here, nothing is cached; each call delegates to the array's
			// own hash.
			return arr.GetHashCode();
		}
		
		private readonly ObjectArray arr;
		
		/// <summary>
		/// 
		///   Empty instance of ArgsDirs.
		///   
		/// </summary>
		public static readonly ArgsDirs EMPTY = new ArgsDirs();
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags((System.Int32)4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
