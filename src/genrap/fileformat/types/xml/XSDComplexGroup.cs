using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.xml
{
	/// <summary>
	/// <p>A structure with the fields:
	/// 	<table border=1px cellpadding=3>
	/// 		<tr bgcolor=lightblue><th>name</th><th>type</th></tr>
	/// 	 <tr bgcolor=lightcyan><td>qty</td><td>ElemQty</td></tr>
	/// 	 <tr bgcolor=lightcyan><td>elems</td><td>XSDElemMap</td></tr>
	/// </table>
	/// </p>
	/// </summary>
	public class XSDComplexGroup : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDComplexGroup));

		public const String TYPE_NAME = "XSDComplexGroup";

		private const int TYPE_HASH = 1874330360;
		private int hash;
		private readonly ElemQty qty;
		private readonly XSDElemMap elems;

		/// <summary>
		/// Does no null checks; the public paths check first, through create and the setters.
		/// </summary>
		private XSDComplexGroup(ElemQty qty, XSDElemMap elems) : base()
		{
			hash = 0;
			this.qty = qty;
			this.elems = elems;
			return;
		}


		/// <param name="qty">  of type ElemQty must not be null, see also #getQty </param>
		/// <param name="elems">  of type XSDElemMap must not be null, see also #getElems </param>
		/// <returns>  constructed XSDComplexGroup </returns>
		/// <exception cref=""> java.lang.NullPointerException if qty or elems is null
		/// </exception>
		public static XSDComplexGroup create(ElemQty qty, XSDElemMap elems)
		{
			// Both fields are required; with these checks every instance holds non-null qty and
			// elems, which GetHashCode depends on.
			SchemaException.ensure(qty != null);
			SchemaException.ensure(elems != null);
			return new XSDComplexGroup(qty, elems);
		}


		public virtual ElemQty getQty()
		{
			return qty;
		}

		public virtual XSDElemMap getElems()
		{
			return elems;
		}


		/// <param name="qty"> - the new value of the qty field </param>
		/// <returns>  a copy of this value with the field qty replaced by qty </returns>
		/// <exception cref=""> java.lang.NullPointerException if qty is null </exception>
		/// <seealso> #getQty() </seealso>
		public virtual XSDComplexGroup setQty(ElemQty qty)
		{
			SchemaException.ensure(qty != null);
			// Returns a new value sharing the unchanged field, so the original instance is not
			// modified.
			return new XSDComplexGroup(qty, elems);
		}

		/// <param name="elems"> - the new value of the elems field </param>
		/// <returns>  a copy of this value with the field elems replaced by elems </returns>
		/// <exception cref=""> java.lang.NullPointerException if elems is null </exception>
		/// <seealso> #getElems() </seealso>
		public virtual XSDComplexGroup setElems(XSDElemMap elems)
		{
			SchemaException.ensure(elems != null);
			return new XSDComplexGroup(qty, elems);
		}

		/// <returns>  true if and only if o is an XSDComplexGroup and equal to this </returns>
		/// <seealso cref=""> eq(XSDComplexGroup)
		/// </seealso>
		public override bool Equals(Object obj)
		{
			return obj is XSDComplexGroup && eq((XSDComplexGroup)obj);
		}

		/// <param name="obj">  the comparison partner </param>
		/// <returns>  true if <code>this</code> is equal to <code>obj</code>, otherwise false </returns>
		public virtual bool eq(XSDComplexGroup obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqQty(this, obj) && eqElems(this, obj);
		}

		private static bool eqQty(XSDComplexGroup o1, XSDComplexGroup o2)
		{
			ElemQty o1Qty = o1.getQty();
			ElemQty o2Qty = o2.getQty();
			// The null branches cannot be reached through create, which rejects nulls; they only
			// keep the comparison symmetric.
			return (o1Qty == null)?(o2Qty == null):(o2Qty != null && o1Qty.eq(o2Qty));
		}

		private static bool eqElems(XSDComplexGroup o1, XSDComplexGroup o2)
		{
			XSDElemMap o1Elems = o1.getElems();
			XSDElemMap o2Elems = o2.getElems();
			return (o1Elems == null)?(o2Elems == null):(o2Elems != null && o1Elems.eq(o2Elems));
		}


		/// <returns>  a string representation of <code>this</code> </returns>
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("qty=");
			stringBuffer.append((Object)getQty());
			stringBuffer.append(", ");
			stringBuffer.append("elems=");
			stringBuffer.append((Object)getElems());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field hash is offset by its own constant before the XOR, so swapping equal
				// hashes between qty and elems changes the result.
				int hashNum = TYPE_HASH;
				hashNum ^= (qty.GetHashCode() + 1227386726);
				hashNum ^= (elems.GetHashCode() + -1608699020);
				// Zero is reserved as the "not yet computed" marker for hash, so a zero result is
				// stored as TYPE_HASH.
				hash = (hashNum != 0) ? hashNum : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new XSDComplexGroupTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// <p>An uninitialized constructor of type XSD.XSDComplexGroup
		/// </p>
		/// </summary>
		public class Constr
		{
			private int next;

			private bool isDone;

			private ElemQty.Constr qtyConstrOrNull;

			private XSDElemMap.Constr elemsConstrOrNull;

			private ElemQty qtyVal;
			private XSDElemMap elemsVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				qtyConstrOrNull = null;
				elemsConstrOrNull = null;
				return;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new FieldsConstr(this));
			}


			public virtual XSDComplexGroup dispose()
			{
				SchemaException.ensure(isDone);
				// Goes through create, so a builder whose field constructors yielded null fails
				// the null checks here.
				return XSDComplexGroup.create(qtyVal, elemsVal);
			}


			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}


			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}


			public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private XSDComplexGroup.Constr owner;

				private void disposePrevious()
				{
					// next counts the fields already started, so previous is the field whose
					// builder is still open: -1 before any field, 0 for qty, 1 for elems.
					int previous = owner.next - 1;
					switch (previous)
					{
						case -1:  break;

						case 0:
							SchemaException.ensure(owner.qtyConstrOrNull != null);
							owner.qtyVal = owner.qtyConstrOrNull.dispose();
							// Clearing the builder reference makes disposing the same field twice
							// fail the ensure instead of reusing a stale builder.
							owner.qtyConstrOrNull = null;
							break;

						case 1:
							SchemaException.ensure(owner.elemsConstrOrNull != null);
							owner.elemsVal = owner.elemsConstrOrNull.dispose();
							owner.elemsConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();
					}
				}


				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int current;
					// Fields must be requested strictly in order, qty (0) then elems (1); a third
					// request throws.
					owner.next = (current = owner.next) + 1;
					switch (current)
					{
						case 0:
							owner.qtyConstrOrNull = ElemQty.constructor();
							return owner.qtyConstrOrNull.asUntyped();
						case 1:
							owner.elemsConstrOrNull = XSDElemMap.constructor();
							return owner.elemsConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}


				/// <summary>
				/// Neither field is optional, so skipping always throws, but only after the open
				/// field is disposed and next has advanced.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					int current;
					owner.next = (current = owner.next) + 1;
					switch (current)
					{
						default:
							throw SchemaException.err();
					}
				}


				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}


				public virtual void  done()
				{
					bool doneValue = true;
					SchemaException.ensure((owner.isDone?1:0) != (doneValue?1:0));
					// Both fields must have been started; done() then disposes the elems builder
					// still open.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldsConstr(Constr enclosingInstance)
					: base()
				{
					owner = enclosingInstance;
					if (enclosingInstance == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(enclosingInstance);
					}
				}
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		public class XSDComplexGroupTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private XSDComplexGroup owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int index = fieldIndex;
				switch (index)
				{
					case 0:
						return owner.getQty().traverser();
					case 1:
						return owner.getElems().traverser();
					default:
						throw SchemaException.err();
				}
			}


			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default value, so no field is ever reported as default.
				return false;
			}

			public XSDComplexGroupTraverser(XSDComplexGroup enclosingInstance)
				: base()
			{
				owner = enclosingInstance;
				if (enclosingInstance == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(enclosingInstance);
				}
			}
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
