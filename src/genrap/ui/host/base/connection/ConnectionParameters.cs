/*
 * Provides an immutable name/value pair, ConnectionParameter, and an immutable ordered list of
 * such pairs, ConnectionParameters, backed by ObjectArray. Each list operation that looks like a
 * mutation wraps the array returned by the matching ObjectArray call in a new ConnectionParameters
 * and leaves the receiver unchanged. Both types compare structurally, and ConnectionParameter
 * caches its hash after computing it the first time.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.host.@base.connection
{
	public class ConnectionParameter : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 515765835;
		
		private int hash;
		
		private readonly System.String name;
		
		private readonly ParameterValue value;
		
		private ConnectionParameter(System.String name, ParameterValue value)
		{
			this.name = name;
			this.value = value;
		}
		
		/// <summary>
		/// Throws SchemaException for a null name or value. setName and setValue check the same
		/// way, so the getters never return null.
		/// </summary>
		public static ConnectionParameter create(System.String name, ParameterValue value)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new ConnectionParameter(name, value);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual ParameterValue getValue()
		{
			return value;
		}
		
		public virtual ConnectionParameter setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ConnectionParameter(name, value);
		}
		
		public virtual ConnectionParameter setValue(ParameterValue value)
		{
			SchemaException.ensure(value != null);
			return new ConnectionParameter(name, value);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ConnectionParameter && this.eq((ConnectionParameter) obj);
		}
		
		public virtual bool eq(ConnectionParameter obj)
		{
			if (obj == null)
				return false;
			// instant way out
			if (this == obj)
				return true;
			return eqName(this, obj) && eqValue(this, obj);
		}
		
		private static bool eqName(ConnectionParameter o1, ConnectionParameter o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			// Compares names by content through StringImpl.equals, not by reference.
			return (v1 == null)?v2 == null:v2 != null && StringImpl.equals(v1, ((System.Object) v2));
		}
		
		private static bool eqValue(ConnectionParameter o1, ConnectionParameter o2)
		{
			ParameterValue v1 = o1.getValue();
			ParameterValue v2 = o2.getValue();
			return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Offsets name and value by their own constants and XORs them into TYPE_HASH. A result of
		/// zero is stored as TYPE_HASH because zero marks the hash as not computed.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int fh = TYPE_HASH;
				fh ^= (StringImpl.hashCode(name) + -605825061);
				fh ^= (value.GetHashCode() + -1593319903);
				hash = fh != 0?fh:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	public class ConnectionParameters : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; the public constructor also gives an empty list, built over
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly ConnectionParameters EMPTY = new ConnectionParameters();
		
		private readonly ObjectArray arr;
		
		private ConnectionParameters(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ConnectionParameters():this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Delegates to ObjectArray.Equals, so the result depends on how ObjectArray compares its
		/// elements.
		/// </summary>
		public virtual bool eq(ConnectionParameters obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ConnectionParameters && this.eq((ConnectionParameters) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Appends at the end and rejects null. put and insert also reject null, and their index
		/// rules are left to ObjectArray.
		/// </summary>
		public virtual ConnectionParameters add(ConnectionParameter elem)
		{
			SchemaException.ensure(elem != null);
			return new ConnectionParameters(arr.add(elem));
		}
		
		public virtual ConnectionParameters put(int i, ConnectionParameter elem)
		{
			SchemaException.ensure(elem != null);
			return new ConnectionParameters(arr.put(i, elem));
		}
		
		public virtual ConnectionParameters insert(int pos, ConnectionParameter elem)
		{
			SchemaException.ensure(elem != null);
			return new ConnectionParameters(arr.insert(pos, elem));
		}
		
		public virtual ConnectionParameters remove(int index)
		{
			return new ConnectionParameters(arr.remove(index));
		}
		
		public virtual ConnectionParameters move(int oldpos, int newpos)
		{
			return new ConnectionParameters(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time in order, and each add creates a new list. Example:
		/// [a] concat [b, c] goes to [a, b] and then [a, b, c]. An empty obj returns this
		/// unchanged.
		/// </summary>
		public virtual ConnectionParameters concat(ConnectionParameters obj)
		{
			ConnectionParameters res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		/// <summary>
		/// The cast holds because elements only enter through add, put and insert, each of which
		/// takes a ConnectionParameter.
		/// </summary>
		public virtual ConnectionParameter get(int ix)
		{
			return (ConnectionParameter) arr.get(ix);
		}
		
		public virtual int find(ConnectionParameter elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Produces "[p1, p2]" with ", " only between elements, so an empty list prints "[]".
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
