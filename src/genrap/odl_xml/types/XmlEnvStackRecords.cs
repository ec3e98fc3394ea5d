/*
 * Immutable list of XmlEnvElems backed by an ObjectArray. Each editing method first rejects a null
 * element where one is passed, then asks the array for an edited copy and wraps it in a new
 * instance, so this one never changes. Equality and hashing both defer to the underlying array,
 * which keeps them consistent with each other.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;


namespace genrap.odl_xml.types
{
	/// 
	/// Vector
	/// 
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XmlEnvStackRecords: schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly XmlEnvStackRecords EMPTY = new XmlEnvStackRecords();
		private readonly ObjectArray arr;

		private XmlEnvStackRecords(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Wraps ObjectArray.ZERO, the same empty array that the shared EMPTY instance holds.
		/// </summary>
		public XmlEnvStackRecords() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(XmlEnvStackRecords obj)
        {
			return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (((obj is XmlEnvStackRecords) && ((this.eq((XmlEnvStackRecords) obj)) == true)));
        }

		public virtual int size() 
        {
			return this.arr.size();
		}

		/// <summary>
		/// Refuses null, so an element stored through add, put or insert is never null when read
		/// back with get.
		/// </summary>
		public virtual XmlEnvStackRecords add(XmlEnvElems elem) 
        {
            SchemaException.ensure(elem != null);
            return new XmlEnvStackRecords(this.arr.add(elem));
		}

		public virtual XmlEnvStackRecords put(int i, XmlEnvElems elem) 
        {
			SchemaException.ensure(elem != null);
			return new XmlEnvStackRecords(this.arr.put(i, elem));		
		}

		public virtual XmlEnvStackRecords insert(int pos, XmlEnvElems elem) 
        {
			SchemaException.ensure(elem != null);
			return new XmlEnvStackRecords(this.arr.insert(pos, elem));
		}

		public virtual XmlEnvStackRecords remove(int index)
        {
			return new XmlEnvStackRecords(this.arr.remove(index));
		}
		
		public virtual XmlEnvStackRecords move(int oldpos, int newpos)
        {
			return new XmlEnvStackRecords(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time, in order, through add, which makes a new instance
		/// at each step; [a, b].concat([c, d]) gives [a, b, c, d], and an empty obj returns this
		/// instance itself.
		/// </summary>
		public virtual XmlEnvStackRecords concat(XmlEnvStackRecords obj) 
        {
            XmlEnvStackRecords h = this;
            for (int i = 0; i < (obj.size()); i++) 
            {
                h = ((XmlEnvStackRecords) h.add(((XmlEnvElems) obj.get(i)))); 
            }
			return h;
		}

		public virtual XmlEnvElems get(int ix) 
        {
            // The cast back to XmlEnvElems holds because add, put and insert only take XmlEnvElems
            // values.
            return (XmlEnvElems) this.arr.get(ix);
		}

		public virtual int find(XmlEnvElems elem)
        {
			return this.arr.find(elem);
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
			// A separator follows every element except the last, so three elements print as "[x,
			// y, z]" and an empty list prints as "[]".
			for (int i = 0; i < size(); ++i)
			{
                buf.append(get(i));
                if (i < size() - 1)
                    buf.append(", ");
			}
            buf.append("]");
			return buf.ToString();
		}
				
		/// <summary>
		/// Defers to the array's hash, in step with eq, which compares the arrays.
		/// </summary>
		public override int GetHashCode()
        {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
