/*
 * An immutable ordered list of TreeSchemaField held in an ObjectArray. add, put, insert, remove
 * and move each wrap the array returned by the underlying call in a new TreeSchema, so callers
 * must keep the result. add, put and insert reject null fields. Equality and hashing are delegated
 * to the ObjectArray.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TreeSchema : schema.runtime.datatypes.ImmObject
	{
		public static readonly TreeSchema EMPTY = new TreeSchema();
		public TreeSchema() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		private TreeSchema(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr_ = arr;
		}

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr_;
		
		public virtual bool eq(TreeSchema obj)
		{
			return this.arr_.Equals((System.Object) obj.arr_);
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is TreeSchema && eq((TreeSchema) obj)))
				return false;
			return true;
		}
		
		public virtual int size()
		{
			return arr_.size();
		}
		
		public virtual TreeSchema add(TreeSchemaField elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeSchema(arr_.add(elem));
		}
		
		public virtual TreeSchema put(int i, TreeSchemaField elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeSchema(arr_.put(i, elem));
		}
		
		public virtual TreeSchema insert(int pos, TreeSchemaField elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeSchema(arr_.insert(pos, elem));
		}
		
		public virtual TreeSchema remove(int index)
		{
			return new TreeSchema(arr_.remove(index));
		}
		
		public virtual TreeSchema move(int oldpos, int newpos)
		{
			return new TreeSchema(arr_.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's fields one at a time through add, making an intermediate TreeSchema per
		/// field. For example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this.
		/// </summary>
		public virtual TreeSchema concat(TreeSchema obj)
		{
			TreeSchema res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		public virtual TreeSchemaField get(int ix)
		{
			return (TreeSchemaField) arr_.get(ix);
		}
		
		public virtual int find(TreeSchemaField elem)
		{
			return arr_.find(elem);
		}
		
		/// <summary>
		/// Prints "[f1, f2]" using each field's ToString, with no separator after the last one.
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
