/*
 * Immutable list of RSChartSerie backed by an ObjectArray. Every edit (add, put, insert, remove,
 * move) wraps the array returned by the matching ObjectArray call in a new RSChartSerieArray and
 * leaves this one as it was. add, put and insert reject null elements. Equality and hashing are
 * passed on to the backing array.
 */
#pragma warning disable 108

using java.lang;
using java.util;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using schema.runtime;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	/// <summary>schema RSChartSerieArray = RSChartSerie* </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerieArray : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO, the same backing the public constructor
		/// uses.
		/// </summary>
		public static readonly RSChartSerieArray EMPTY = new RSChartSerieArray();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private RSChartSerieArray(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		
		
		public RSChartSerieArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}  // ctor

		/// <summary>
		/// Passes the comparison to the backing array's Equals. obj must not be null, since its
		/// field is read directly.
		/// </summary>
		public virtual bool eq(RSChartSerieArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is RSChartSerieArray && eq((RSChartSerieArray)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}

		public virtual RSChartSerieArray @add(RSChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			return new RSChartSerieArray(arr.@add(elem));
		}  // add

		public virtual RSChartSerieArray put(int i, RSChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			return new RSChartSerieArray(arr.put(i, elem));
		}  // put

		public virtual RSChartSerieArray insert(int pos, RSChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			return new RSChartSerieArray(arr.insert(pos, elem));
		}  // insert

		public virtual RSChartSerieArray @remove(int index)
		{
			return new RSChartSerieArray(arr.@remove(index));
		}  // remove

		public virtual RSChartSerieArray move(int oldpos, int newpos)
		{
			return new RSChartSerieArray(arr.move(oldpos, newpos));
		}  // move

		/// <summary>
		/// Appends obj's elements one at a time through add. Each element gets the null check and
		/// each step makes a new wrapper. Concatenating an empty list returns this same instance.
		/// </summary>
		public virtual RSChartSerieArray concat(RSChartSerieArray obj)
		{
			RSChartSerieArray result = this;
			{
				for (int i = 0; i < obj.size(); i++)
				{
					result = result.@add(obj.@get(i));
				}
			}
			return result;
		}  // concat
		
		/// <summary>
		/// Casts the stored object back to RSChartSerie. No index check is made here.
		/// </summary>
		public virtual RSChartSerie @get(int ix)
		{
			return (RSChartSerie) arr.@get(ix);
		}  // get
		
		public virtual int find(RSChartSerie elem)
		{
			return arr.find(elem);
		}  // find

		/// <summary>
		/// Separators go only between items, so three series print as [a, b, c].
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			{
				for (int i = 0; i < size(); i++)
				{
					buf.append(@get(i));
					if (i < size() - 1)
					{
						buf.append(", ");
					}
				}
			}
			buf.append("]");
			return buf.ToString();
		}  // ToString

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}  // GetHashCode

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartSerieArray
}  // namespace genrap.reportschema.document
