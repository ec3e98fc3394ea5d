/*
 * An immutable record of five values: the strings name and prevElemName, a TreeData, an
 * XSDTypeVariant and an int index. create and each setter test their reference arguments through
 * SchemaException.ensure, and a setter returns a new instance with one field replaced while the
 * receiver stays as it was. eq returns early on null and on the same instance, then runs the field
 * helpers in order. ToString lists the fields, and GetHashCode caches its combined value in the
 * only mutable field.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.host.@base.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackElemData : ImmObject
	{
		/// <summary>
		/// Stores its arguments without checking them; only create and the setters call it, and
		/// they test the references first.
		/// </summary>
		private StackElemData(string name, string prevElemName, TreeData data, XSDTypeVariant typeVariant, int index) : base()
		{
			this.name = name;
			this.prevElemName = prevElemName;
			this.data = data;
			this.typeVariant = typeVariant;
			this.index = index;
		}

		public static StackElemData create(string name, string prevElemName, TreeData data, XSDTypeVariant typeVariant, int index)
		{
			// name, prevElemName, data and typeVariant are each tested as non-null, while
			// ensure(true) leaves index unchecked, so any int is accepted, negative included.
			SchemaException.ensure(name != null);
			SchemaException.ensure(prevElemName != null);
			SchemaException.ensure(data != null);
			SchemaException.ensure(typeVariant != null);
			SchemaException.ensure(true);
			return new StackElemData(name, prevElemName, data, typeVariant, index);
		}

		/// <summary>
		/// The getters return the stored values as they are, and no copy is made in this class.
		/// </summary>
		public virtual string getName()
		{
			return this.name;
		}

		public virtual string getPrevElemName()
		{
			return this.prevElemName;
		}

		public virtual TreeData getData()
		{
			return this.data;
		}

		public virtual XSDTypeVariant getTypeVariant()
		{
			return this.typeVariant;
		}

		public virtual int getIndex()
		{
			return this.index;
		}

		/// <summary> &#64;param name neprazdnost neni testovana </summary>
		public virtual StackElemData setName(string name)
		{
			// The receiver is left unchanged, so a caller must use the result: e.setName("b")
			// alone leaves e.getName() at its old value.
			SchemaException.ensure(name != null);
			return new StackElemData(name, this.prevElemName, this.data, this.typeVariant, this.index);
		}

		/// <summary> &#64;param prevElemName neprazdnost neni testovana </summary>
		public virtual StackElemData setPrevElemName(string prevElemName)
		{
			SchemaException.ensure(prevElemName != null);
			return new StackElemData(this.name, prevElemName, this.data, this.typeVariant, this.index);
		}

		/// <summary> &#64;param data neprazdnost neni testovana </summary>
		public virtual StackElemData setData(TreeData data)
		{
			SchemaException.ensure(data != null);
			return new StackElemData(this.name, this.prevElemName, data, this.typeVariant, this.index);
		}

		/// <summary> &#64;param typeVariant neprazdnost neni testovana </summary>
		public virtual StackElemData setTypeVariant(XSDTypeVariant typeVariant)
		{
			SchemaException.ensure(typeVariant != null);
			return new StackElemData(this.name, this.prevElemName, this.data, typeVariant, this.index);
		}

		/// <summary>
		/// index is not checked, so any int, negative included, is accepted.
		/// </summary>
		public virtual StackElemData setIndex(int index)
		{
			SchemaException.ensure(true);
			return new StackElemData(this.name, this.prevElemName, this.data, this.typeVariant, index);
		}

		public override bool Equals(object obj)
		{
			// Null and objects of other types give false, because the is test fails for them
			// before eq runs.
			return ((obj is StackElemData) && eq((StackElemData)obj));
		}

		public virtual bool eq(StackElemData obj)
		{
			// A null argument gives false and the same instance gives true, and neither case calls
			// the field helpers.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The helpers are joined with &&, so evaluation stops at the first one that returns
			// false.
			return (eqName(this, obj) && eqPrevElemName(this, obj) && eqData(this, obj) && eqTypeVariant(this, obj) && eqIndex(this, obj));
		}

		private static bool eqName(StackElemData o1, StackElemData o2)
		{
			string p1 = o1.getName();
			string p2 = o2.getName();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.Equals(p2))) ? false : true)));
		}

		private static bool eqPrevElemName(StackElemData o1, StackElemData o2)
		{
			string p1 = o1.getPrevElemName();
			string p2 = o2.getPrevElemName();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.Equals(p2))) ? false : true)));
		}

		private static bool eqData(StackElemData o1, StackElemData o2)
		{
			TreeData p1 = o1.getData();
			TreeData p2 = o2.getData();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqTypeVariant(StackElemData o1, StackElemData o2)
		{
			XSDTypeVariant p1 = o1.getTypeVariant();
			XSDTypeVariant p2 = o2.getTypeVariant();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqIndex(StackElemData o1, StackElemData o2)
		{
			int p1 = o1.getIndex();
			int p2 = o2.getIndex();
			return (p1 == p2);
		}

		public override string ToString()
		{
			// Builds text such as {name=a, prevElemName=b, data=D, typeVariant=T, index=2}, where
			// each value is rendered through StringBuilder.Append.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(this.getName());
			sb.Append(", ");
			sb.Append("prevElemName=");
			sb.Append(this.getPrevElemName());
			sb.Append(", ");
			sb.Append("data=");
			sb.Append(this.getData());
			sb.Append(", ");
			sb.Append("typeVariant=");
			sb.Append(this.getTypeVariant());
			sb.Append(", ");
			sb.Append("index=");
			sb.Append(this.getIndex());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// A cached value of 0 means the hash has not been computed yet, so the combination is
			// built on the first call and reused after that; this depends on the readonly fields
			// never changing.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each string is hashed through StringImpl.hashCode, offset by a constant of its
				// own and XORed into the running result.
				result = result ^ ((((com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061) | 0)));
				result = result ^ ((((com.ms.vjsharp.lang.StringImpl.hashCode(this.prevElemName) + -993309859) | 0)));
				// data and typeVariant are never null here because create and setData or
				// setTypeVariant test them.
				result = result ^ ((((this.data).GetHashCode() + -606122758) | 0));
				result = result ^ ((((this.typeVariant).GetHashCode() + 460287131) | 0));
				// index is mixed in as its raw value plus a constant, so the int field needs no
				// object hash.
				result = result ^ ((((this.index + -1604946558) | 0)));
				// A combined result of 0 would look uncomputed and be recalculated on every call,
				// so TYPE_HASH is stored instead.
				this.hash = ((result == 0) ? TYPE_HASH : result);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Passes this to ObjectImpl.clone and then returns the shallow copy from
			// base.MemberwiseClone, which shares all field references and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The lazy hash cache, the only field that is not readonly.
		/// </summary>
		private int hash;

		private readonly string name;
		private readonly string prevElemName;
		private readonly TreeData data;
		private readonly XSDTypeVariant typeVariant;
		private readonly int index;
		private const int TYPE_HASH = -1343299999;
	}
}
