/*
 * Keeps an immutable collection of AvailableFlag values, each stored in an ObjectRecord under the
 * flag's own key. put and remove validate their input and return a new AvailableFlags wrapping the
 * record returned by the map call, leaving the receiver as is. create always returns the shared
 * EMPTY instance built on ObjectRecord.ZERO. Lookups go through tryGet and hasKey, getAll copies
 * the values into an array in iterator order, and equality and hashing do not depend on that
 * order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AvailableFlags : ImmObject
	{
		/// <summary>
		/// Shared empty collection, returned by every call to create.
		/// </summary>
		public static readonly AvailableFlags EMPTY = new AvailableFlags();
		private const int TYPE_HASH = 1215731038;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;
		private AvailableFlags(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		private AvailableFlags() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static AvailableFlags create()
		{
			return EMPTY;
		}
		public virtual bool eq(genrap.config.ui.types.AvailableFlags obj)
		{
			genrap.config.ui.types.AvailableFlags self;
			self = this;
			if (obj == null)
			{
				return false;
			}
			else
			{
				if ((object)this == (object)obj)
				{
					return true;
				}
				else
				{
					// A size mismatch ends the check early. With equal sizes, finding each of this
					// collection's keys in obj with an equal flag is enough for equality.
					if (map.size() != obj.map.size())
					{
						return false;
					}
					else
					{
						java.util.Iterator it;
						it = map.iterator();
						while (it.hasNext())
						{
							System.Object value;
							AvailableFlag elem;
							AvailableFlag other;
							value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)it.next()).value;
							elem = castElem(value);
							// Looks up the other collection by this element's key instead of
							// walking both iterators, so entry order does not matter; a null
							// result means the key is missing.
							other = obj.tryGet(self.getKey(elem));
							if (other == null)
							{
								return false;
							}
							if (!eqElem(elem, other))
							{
								return false;
							}
						}
						return true;
					}
				}
			}
		}
		private static bool eqElem(AvailableFlag o1, AvailableFlag o2)
		{
			int result;
			if (o1 == null)
			{
				if (o2 != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (o2 == null || !o1.eq(o2))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is AvailableFlags) || !eq((genrap.config.ui.types.AvailableFlags)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		private static AvailableFlag castElem(object obj)
		{
			AvailableFlag elem;
			elem = (AvailableFlag)obj;
			return elem;
		}
		/// <summary>
		/// The cast assumes every stored value is an AvailableFlag; put is the only method here
		/// that adds entries.
		/// </summary>
		public virtual AvailableFlag tryGet(string key)
		{
			System.Object value;
			value = map.get(key);
			return (AvailableFlag)value;
		}
		public virtual AvailableFlag[] getAll()
		{
			{
				AvailableFlag[] result;
				int index;
				java.util.Iterator it;
				// The array is sized from the map; a negative size raises
				// NegativeArraySizeException before allocation.
				index = map.size();
				if (index >= 0)
				{
				}
				else
				{
					throw new java.lang.NegativeArraySizeException();
				}
				result = new AvailableFlag[index];
				index = 0;
				it = map.iterator();
				while (it.hasNext())
				{
					System.Object value;
					AvailableFlag[] target;
					value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)it.next()).value;
					target = result;
					target[index++] = castElem(value);
				}
				return result;
			}
		}
		public virtual int size()
		{
			return map.size();
		}
		public virtual AvailableFlags put(AvailableFlag elem)
		{
			genrap.config.ui.types.AvailableFlags self;
			self = this;
			{
				int valid;
				// A flag must be present and carry a non-null key, because that key becomes the
				// name of its map entry.
				if (elem == null || self.getKey(elem) == null)
				{
					valid = 0;
				}
				else
				{
					valid = 1;
				}
				SchemaException.ensure(valid != 0);
			}
			return new AvailableFlags(map.put(self.getKey(elem), elem));
		}
		private string getKey(AvailableFlag elem)
		{
			return elem.getKey();
		}
		public virtual AvailableFlags remove(string key)
		{
			{
				int notNull;
				if (key == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AvailableFlags(map.removeKey(key));
		}
		public override string ToString()
		{
			{
				AvailableFlag[] all;
				int i;
				java.lang.StringBuffer buffer;
				all = getAll();
				buffer = new java.lang.StringBuffer();
				buffer.append("[");
				for (i = 0; i < all.Length; i++)
				{
					buffer.append((object)all[i]);
					// A separator follows every element except the last: with three flags, it goes
					// after indices 0 and 1.
					if (i < size() - 1)
					{
						buffer.append(", ");
					}
				}
				buffer.append("]");
				return buffer.ToString();
			}
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from hash, which is 0 here, and XORs in each value's hash, so iteration
				// order cannot affect the result. String values use StringImpl.hashCode and all
				// others use ObjectImpl.hashCode.
				int code = hash;
				java.util.Iterator it;
				it = map.iterator();
				while (it.hasNext())
				{
					System.Object value;
					int previous;
					System.Object current;
					value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)it.next()).value;
					previous = code;
					current = value;
					code = previous ^ (!(value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(current) : com.ms.vjsharp.lang.StringImpl.hashCode((string)current));
				}
				// An empty map, or hashes that cancel out, give 0, so TYPE_HASH (1215731038) is
				// stored instead.
				hash = (code != 0 ? code : TYPE_HASH);
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
