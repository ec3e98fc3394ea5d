/*
 * An immutable ordered list of TypedSqlValue over an ObjectArray. Each change returns a new
 * TypedSqlValues wrapping the array returned by the underlying call, and add, put and insert
 * refuse null elements. Equality and hashing are those of the ObjectArray. get casts the stored
 * object back to TypedSqlValue, and find reports the ObjectArray's result for an element.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TypedSqlValues : schema.runtime.datatypes.ImmObject
	{
		public static readonly TypedSqlValues EMPTY = new TypedSqlValues();
		public TypedSqlValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		private TypedSqlValues(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr_ = arr;
		}

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr_;
		
		public virtual bool eq(TypedSqlValues obj)
		{
			return this.arr_.Equals((System.Object) obj.arr_);
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is TypedSqlValues && eq((TypedSqlValues) obj)))
				return false;
			return true;
		}
		
		public virtual int size()
		{
			return arr_.size();
		}
		
		public virtual TypedSqlValues add(TypedSqlValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlValues(arr_.add(elem));
		}
		
		public virtual TypedSqlValues put(int i, TypedSqlValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlValues(arr_.put(i, elem));
		}
		
		public virtual TypedSqlValues insert(int pos, TypedSqlValue elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlValues(arr_.insert(pos, elem));
		}
		
		public virtual TypedSqlValues remove(int index)
		{
			return new TypedSqlValues(arr_.remove(index));
		}
		
		public virtual TypedSqlValues move(int oldpos, int newpos)
		{
			return new TypedSqlValues(arr_.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends each of obj's values in index order through add, so [a] concat [b, c] gives [a,
		/// b, c]; an empty obj returns this.
		/// </summary>
		public virtual TypedSqlValues concat(TypedSqlValues obj)
		{
			TypedSqlValues res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		public virtual TypedSqlValue get(int ix)
		{
			return (TypedSqlValue) arr_.get(ix);
		}
		
		public virtual int find(TypedSqlValue elem)
		{
			return arr_.find(elem);
		}
		
		/// <summary>
		/// Prints "[v1, v2]", with each element rendered by TypedSqlValue.ToString as {value=...,
		/// type=...}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				res.Append(this.get(i));
				if (i < (this.size() - 1))
					res.Append(", ");
			}
			res.Append("]");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			return this.arr_.GetHashCode();
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
