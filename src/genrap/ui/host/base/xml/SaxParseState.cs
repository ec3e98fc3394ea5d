/*
 * An immutable record of nine values (a Stack, the ints id and index, a TreeData, an XSDElemMap,
 * two strings, an XMLType and a SaxSequenceFlag) that is replaced, never edited. create checks
 * every reference argument through SchemaException.ensure and then calls the private constructor.
 * Each setX method checks its one argument the same way and returns a new instance that copies the
 * other eight fields, so the receiver stays unchanged. Equals goes through eq and per-field
 * helpers, ToString lists every field, and GetHashCode builds a combined hash once and caches it
 * in the only mutable field.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.host.@base.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SaxParseState : ImmObject
	{
		/// <summary>
		/// Stores its arguments without checking them; inside this class it is reached only from
		/// create and the setters, which have already tested the reference arguments.
		/// </summary>
		private SaxParseState(Stack stack, int id, TreeData list, XSDElemMap elems, int index, string value, string prevName, XMLType xmlType, SaxSequenceFlag flag) : base()
		{
			this.stack = stack;
			this.id = id;
			this.list = list;
			this.elems = elems;
			this.index = index;
			this.value = value;
			this.prevName = prevName;
			this.xmlType = xmlType;
			this.flag = flag;
		}

		/// <summary> Vytvorit konstantu tridy {@link SaxParseState}
		/// &#64;param stack nezapornost neni testovana
		/// &#64;param elems neprazdnost neni testovana
		/// &#64;param value neprazdnost neni testovana
		/// &#64;param prevName neprazdnost neni testovana </summary>
		public static SaxParseState create(Stack stack, int id, TreeData list, XSDElemMap elems, int index, string value, string prevName, XMLType xmlType, SaxSequenceFlag flag)
		{
			// Every reference argument is passed through SchemaException.ensure as a non-null
			// test, while the ensure(true) calls at the int positions test nothing, so id and
			// index accept any int, negative values included.
			SchemaException.ensure(stack != null);
			SchemaException.ensure(true);
			SchemaException.ensure(list != null);
			SchemaException.ensure(elems != null);
			SchemaException.ensure(true);
			SchemaException.ensure(value != null);
			SchemaException.ensure(prevName != null);
			SchemaException.ensure(xmlType != null);
			SchemaException.ensure(flag != null);
			return new SaxParseState(stack, id, list, elems, index, value, prevName, xmlType, flag);
		}

		/// <summary>
		/// The getters return the stored values as they are, and no copy is made in this class.
		/// </summary>
		public virtual Stack getStack()
		{
			return this.stack;
		}

		public virtual int getId()
		{
			return this.id;
		}

		public virtual TreeData getList()
		{
			return this.list;
		}

		public virtual XSDElemMap getElems()
		{
			return this.elems;
		}

		public virtual int getIndex()
		{
			return this.index;
		}

		public virtual string getValue()
		{
			return this.value;
		}

		public virtual string getPrevName()
		{
			return this.prevName;
		}

		public virtual XMLType getXmlType()
		{
			return this.xmlType;
		}

		public virtual SaxSequenceFlag getFlag()
		{
			return this.flag;
		}

		/// <summary> &#64;param stack nezapornost neni testovana </summary>
		public virtual SaxParseState setStack(Stack stack)
		{
			// The result is a fresh instance and this one is left as it was, so callers must keep
			// the returned value: s.setIndex(3) on its own leaves s.getIndex() at its old value.
			SchemaException.ensure(stack != null);
			return new SaxParseState(stack, this.id, this.list, this.elems, this.index, this.value, this.prevName, this.xmlType, this.flag);
		}

		public virtual SaxParseState setId(int id)
		{
			// id is not checked, so any int is accepted.
			SchemaException.ensure(true);
			return new SaxParseState(this.stack, id, this.list, this.elems, this.index, this.value, this.prevName, this.xmlType, this.flag);
		}

		public virtual SaxParseState setList(TreeData list)
		{
			SchemaException.ensure(list != null);
			return new SaxParseState(this.stack, this.id, list, this.elems, this.index, this.value, this.prevName, this.xmlType, this.flag);
		}

		/// <summary> &#64;param elems neprazdnost neni testovana </summary>
		public virtual SaxParseState setElems(XSDElemMap elems)
		{
			SchemaException.ensure(elems != null);
			return new SaxParseState(this.stack, this.id, this.list, elems, this.index, this.value, this.prevName, this.xmlType, this.flag);
		}

		public virtual SaxParseState setIndex(int index)
		{
			SchemaException.ensure(true);
			return new SaxParseState(this.stack, this.id, this.list, this.elems, index, this.value, this.prevName, this.xmlType, this.flag);
		}

		/// <summary> &#64;param value neprazdnost neni testovana </summary>
		public virtual SaxParseState setValue(string value)
		{
			SchemaException.ensure(value != null);
			return new SaxParseState(this.stack, this.id, this.list, this.elems, this.index, value, this.prevName, this.xmlType, this.flag);
		}

		/// <summary> &#64;param prevName neprazdnost neni testovana </summary>
		public virtual SaxParseState setPrevName(string prevName)
		{
			SchemaException.ensure(prevName != null);
			return new SaxParseState(this.stack, this.id, this.list, this.elems, this.index, this.value, prevName, this.xmlType, this.flag);
		}

		/// <summary> &#64;param xmlType neprazdnost neni testovana </summary>
		public virtual SaxParseState setXmlType(XMLType xmlType)
		{
			SchemaException.ensure(xmlType != null);
			return new SaxParseState(this.stack, this.id, this.list, this.elems, this.index, this.value, this.prevName, xmlType, this.flag);
		}

		/// <summary> &#64;param flag neprazdnost neni testovana </summary>
		public virtual SaxParseState setFlag(SaxSequenceFlag flag)
		{
			SchemaException.ensure(flag != null);
			return new SaxParseState(this.stack, this.id, this.list, this.elems, this.index, this.value, this.prevName, this.xmlType, flag);
		}

		/// <summary>
		/// Null and objects of any other type give false before eq runs, because the is test fails
		/// for them.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is SaxParseState) && eq((SaxParseState)obj));
		}

		public virtual bool eq(SaxParseState obj)
		{
			// A null argument returns false and the same instance returns true, and neither case
			// calls the field helpers.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The helpers are joined with &&, so the first one that returns false stops the rest
			// from running.
			return (eqStack(this, obj) && eqId(this, obj) && eqList(this, obj) && eqElems(this, obj) && eqIndex(this, obj) && eqValue(this, obj) && eqPrevName(this, obj) && eqXmlType(this, obj) && eqFlag(this, obj));
		}

		private static bool eqStack(SaxParseState o1, SaxParseState o2)
		{
			Stack p1 = o1.getStack();
			Stack p2 = o2.getStack();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqId(SaxParseState o1, SaxParseState o2)
		{
			int p1 = o1.getId();
			int p2 = o2.getId();
			return (p1 == p2);
		}

		private static bool eqList(SaxParseState o1, SaxParseState o2)
		{
			TreeData p1 = o1.getList();
			TreeData p2 = o2.getList();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqElems(SaxParseState o1, SaxParseState o2)
		{
			XSDElemMap p1 = o1.getElems();
			XSDElemMap p2 = o2.getElems();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqIndex(SaxParseState o1, SaxParseState o2)
		{
			int p1 = o1.getIndex();
			int p2 = o2.getIndex();
			return (p1 == p2);
		}

		private static bool eqValue(SaxParseState o1, SaxParseState o2)
		{
			string p1 = o1.getValue();
			string p2 = o2.getValue();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.Equals(p2))) ? false : true)));
		}

		private static bool eqPrevName(SaxParseState o1, SaxParseState o2)
		{
			string p1 = o1.getPrevName();
			string p2 = o2.getPrevName();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.Equals(p2))) ? false : true)));
		}

		private static bool eqXmlType(SaxParseState o1, SaxParseState o2)
		{
			XMLType p1 = o1.getXmlType();
			XMLType p2 = o2.getXmlType();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		private static bool eqFlag(SaxParseState o1, SaxParseState o2)
		{
			SaxSequenceFlag p1 = o1.getFlag();
			SaxSequenceFlag p2 = o2.getFlag();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		/// <summary>
		/// Builds text such as {stack=S, id=5, list=L, elems=E, index=0, value=v, prevName=p,
		/// xmlType=X, flag=addElem}, where each field is rendered through StringBuilder.Append.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("stack=");
			sb.Append(this.getStack());
			sb.Append(", ");
			sb.Append("id=");
			sb.Append(this.getId());
			sb.Append(", ");
			sb.Append("list=");
			sb.Append(this.getList());
			sb.Append(", ");
			sb.Append("elems=");
			sb.Append(this.getElems());
			sb.Append(", ");
			sb.Append("index=");
			sb.Append(this.getIndex());
			sb.Append(", ");
			sb.Append("value=");
			sb.Append(this.getValue());
			sb.Append(", ");
			sb.Append("prevName=");
			sb.Append(this.getPrevName());
			sb.Append(", ");
			sb.Append("xmlType=");
			sb.Append(this.getXmlType());
			sb.Append(", ");
			sb.Append("flag=");
			sb.Append(this.getFlag());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// A hash of 0 means it has not been computed yet, so the combination is built on the
			// first call and reused after that; this works because every other field is readonly.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each field adds a constant of its own to its hash and XORs the sum into the
				// running result; the reference fields are never null here because create and the
				// setters test them.
				result = result ^ ((((this.stack).GetHashCode() + -1595535560) | 0));
				result = result ^ ((((this.id + -1345880469) | 0)));
				result = result ^ ((((this.list).GetHashCode() + -605876754) | 0));
				result = result ^ ((((this.elems).GetHashCode() + -1608699020) | 0));
				result = result ^ ((((this.index + -1604946558) | 0)));
				result = result ^ ((((com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903) | 0)));
				result = result ^ ((((com.ms.vjsharp.lang.StringImpl.hashCode(this.prevName) + 1520989358) | 0)));
				result = result ^ ((((this.xmlType).GetHashCode() + -54472543) | 0));
				result = result ^ ((((this.flag).GetHashCode() + -606053188) | 0));
				// If the combined result were 0, the cache would look empty and the hash would be
				// recomputed on every call, so TYPE_HASH is stored in its place.
				this.hash = ((result == 0) ? TYPE_HASH : result);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Passes this to ObjectImpl.clone and then returns the shallow copy from
			// base.MemberwiseClone, which shares every field reference and carries over the cached
			// hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The lazy hash cache, the only field that is not readonly.
		/// </summary>
		private int hash;

		private readonly Stack stack;
		private readonly int id;
		private readonly TreeData list;
		private readonly XSDElemMap elems;
		private readonly int index;
		private readonly string value;
		private readonly string prevName;
		private readonly XMLType xmlType;
		private readonly SaxSequenceFlag flag;
		private const int TYPE_HASH = 1169415432;
	}
}
