using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace  genrap.odl.intf.types.erschema
{
	
	/// <summary> File generated from the ER::EntityAttrRefs array type definition.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrRefs : ImmObject
	{
		/// <summary> Empty constant.
		/// 
		/// </summary>
		public static readonly EntityAttrRefs EMPTY = new EntityAttrRefs();
		
		/// <summary>
		/// Ordered list that allows duplicates; each mutator returns a new instance wrapping the
		/// array the operation returned.
		/// </summary>
		private readonly ObjectArray arr;
		
		private EntityAttrRefs(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// A new empty list wraps ObjectArray.ZERO, the same backing value used by the empty
		/// constant.
		/// </summary>
		public EntityAttrRefs():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(EntityAttrRefs obj)
		{
			// The cast is redundant; a null argument throws here instead of returning false as the
			// other eq methods do.
			return arr.Equals(((EntityAttrRefs) obj).arr);
		}

        public override bool Equals(object obj)
		{
			return obj is EntityAttrRefs && eq((EntityAttrRefs) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> Appends a copy of this array to this adding a new element.
		/// 
		/// </summary>
		public virtual EntityAttrRefs add(EntityAttrRef elem)
		{
			// Null elements are rejected on every insertion path, so get never returns null for an
			// index in range.
			SchemaException.ensure(elem != null);
			return new EntityAttrRefs(arr.add(elem));
		}
		
		/// <summary> Makes a copy of this array and sets an element.
		/// 
		/// </summary>
		public virtual EntityAttrRefs put(int i, EntityAttrRef elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityAttrRefs(arr.put(i, elem));
		}
		
		/// <summary> Makes a copy of this array and inserts an element. The position can be equal to the
		/// size.
		/// 
		/// </summary>
		public virtual EntityAttrRefs insert(int pos, EntityAttrRef elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityAttrRefs(arr.insert(pos, elem));
		}
		
		/// <summary> Makes a copy of this array and removes an element.
		/// 
		/// </summary>
		public virtual EntityAttrRefs remove(int index)
		{
			return new EntityAttrRefs(arr.remove(index));
		}
		
		/// <summary> Makes a copy of this array and moves an element.
		/// 
		/// </summary>
		public virtual EntityAttrRefs move(int oldpos, int newpos)
		{
			return new EntityAttrRefs(arr.move(oldpos, newpos));
		}
		
		/// <summary> Makes a copy of this array appending given array .
		/// 
		/// </summary>
		public virtual EntityAttrRefs concat(EntityAttrRefs obj)
		{
			// Builds the result one add at a time; appending an empty list returns this same
			// instance.
			EntityAttrRefs result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
		public virtual EntityAttrRef get(int ix)
		{
			return (EntityAttrRef) arr.get(ix);
		}
		
		/// <summary>
		/// Result comes straight from ObjectArray.find, including its value when the element is
		/// absent.
		/// </summary>
		public virtual int find(EntityAttrRef elem)
		{
			return arr.find(elem);
		}

        public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(get(i));
				if (i < (size() - 1))
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			// No cached hash here; the array's own hash is returned each call.
			return arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
}
	
	
	
}
