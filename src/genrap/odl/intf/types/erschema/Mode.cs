using genrap.odl.intf.types.expr;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;

namespace genrap.odl.intf.types.erschema
{
	/// <summary>
	/// An immutable three-valued tag whose value is held in variant: 0 for in, 1 for out, 2 for
	/// inout. The constructor is private, so the only instances are the three shared constants
	/// handed out by createIn, createOut and createInout.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Mode : ImmObject
	{
		/// <summary>Return true iff this=inout. </summary>
		/// <returns>boolean</returns>
		public virtual bool isInout()
		{
			// Only CONST_INOUT is built with variant 2, so this is true exactly for the instance
			// createInout returns.
			return (variant == 2?1:0) != 0;
		}

		/// <summary>Return true iff this=out. </summary>
		/// <returns>boolean</returns>
		public virtual bool isOut()
		{
			return (variant == 1?1:0) != 0;
		}

		/// <summary>Return true iff this=in. </summary>
		/// <returns>boolean</returns>
		public virtual bool isIn()
		{
			int a;
			// Any nonzero variant, whether out or inout, makes this false; only CONST_IN carries
			// 0.
			if (variant != 0)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public override string ToString()
		{
			// The checks run in the order in, out, inout, and each returns a fixed keyword. A
			// variant outside 0 to 2 falls through to the schema exception.
			if (isIn())
			{
				return "in";
			}
			if (isOut())
			{
				return "out";
			}
			if (isInout())
			{
				return "inout";
			}
			throw SchemaException.err();
		}

		public virtual void  match()
		{
			// Returns without effect for each of the three known variants and throws Err.errM with
			// this instance for any other. A caller uses it to check that the tag is one of the
			// known cases.
			if (isIn())
			{
				return ;
			}
			if (isOut())
			{
				return ;
			}
			if (isInout())
			{
				return ;
			}
			throw Err.errM(this);
		}

		public virtual bool eq(Mode obj)
		{
			// A null argument gives false rather than an exception, so eq can be called with any
			// Mode reference.
			if (obj == null)
			{
				return false;
			}
			int a;
			// Only the tag is compared. Because every Mode is one of three shared instances, this
			// gives the same answer as comparing references.
			if (variant == obj.variant)
			{
				a = 1;
			}
			else
			{
				a = 0;
			}
			return a != 0;
		}

		public override bool Equals(object obj)
		{
			int a;
			// A null or non-Mode argument fails the type test and yields false before eq is
			// reached, so eq only ever sees a Mode here.
			if (!(obj is Mode) || !eq((Mode)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public override int GetHashCode()
		{
			// Addition binds tighter than xor, so this is (variant * (variant - 79) + 1601) ^
			// TYPE_HASH. For in, 0 * -79 + 1601 = 1601; for out, 1 * -78 + 1601 = 1523; for inout,
			// 2 * -77 + 1601 = 1447. Each is then xored with TYPE_HASH, so the three hashes
			// differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// No allocation happens; every call returns the same CONST_IN reference. The same holds
		/// for createOut and createInout.
		/// </summary>
		public static Mode createIn()
		{
			return CONST_IN;
		}

		public static Mode createOut()
		{
			return CONST_OUT;
		}

		public static Mode createInout()
		{
			return CONST_INOUT;
		}

		/// <summary>
		/// Set once by the private constructor and read by the is-methods, eq and GetHashCode.
		/// </summary>
		private readonly int variant;
		private const int TYPE_HASH = 2403779;
		/// <summary>
		/// These three static instances are the only Mode objects the class creates. They are built
		/// in declaration order during type initialization.
		/// </summary>
		private static readonly Mode CONST_IN = new Mode(0);
		private static readonly Mode CONST_OUT = new Mode(1);
		private static readonly Mode CONST_INOUT = new Mode(2);

		private Mode(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// The clone helper runs first, and its result is discarded. Only after it returns does the
		/// runtime make a shallow copy of the fields.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// An immutable record of three parts: entities, rels and functions. create and every setter
	/// reject null, so all three fields are non-null in any instance. Changes are made by the set
	/// methods, which build a new instance and leave the old one untouched.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLCompact : ImmObject
	{
		public virtual EntitiesCompact getEntities()
		{
			return entities;
		}

		public virtual RelsCompact getRels()
		{
			return rels;
		}

		public virtual FunctionMapping getFunctions()
		{
			return functions;
		}

		/// <summary>
		/// The parameter shadows the field, so the new instance gets the argument for entities and
		/// keeps this instance's rels and functions. A null argument fails the ensure check before
		/// anything is built. The new object starts with hash 0, so its hash is computed afresh.
		/// </summary>
		public virtual ODDLCompact setEntities(EntitiesCompact entities)
		{
			int a;
			if (entities == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLCompact(entities, rels, functions);
		}

		/// <summary>
		/// The same pattern as setEntities: rels comes from the argument, and entities and
		/// functions are copied from this instance.
		/// </summary>
		public virtual ODDLCompact setRels(RelsCompact rels)
		{
			int a;
			if (rels == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLCompact(entities, rels, functions);
		}

		/// <summary>
		/// functions comes from the argument; entities and rels are carried over from this
		/// instance.
		/// </summary>
		public virtual ODDLCompact setFunctions(FunctionMapping functions)
		{
			int a;
			if (functions == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLCompact(entities, rels, functions);
		}

		public override bool Equals(object obj)
		{
			int a;
			// A null or foreign-typed argument fails the type test and gives false without calling
			// eq.
			if (!(obj is ODDLCompact) || !eq((ODDLCompact)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual bool eq(ODDLCompact obj)
		{
			if (obj == null)
			{
				return false;
			}
			// When both references point to one object, the result is true without any field being
			// compared.
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			int a;
			// The parts are compared in the order entities, rels, functions, and the comparison
			// stops at the first mismatch, so later eq calls are skipped.
			if (!eqEntities(this, obj) || !eqRels(this, obj) || !eqFunctions(this, obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		/// <summary>
		/// Two nulls count as equal, and one null against a non-null counts as unequal. Otherwise
		/// the result is the component's own eq. The same null rule is used by eqRels and
		/// eqFunctions.
		/// </summary>
		private static bool eqEntities(ODDLCompact o1, ODDLCompact o2)
		{
			EntitiesCompact entities = o1.getEntities();
			EntitiesCompact entities_1 = o2.getEntities();
			int c;
			if (entities == null)
			{
				if (entities_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (entities_1 == null || !entities.eq(entities_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqRels(ODDLCompact o1, ODDLCompact o2)
		{
			RelsCompact rels = o1.getRels();
			RelsCompact rels_1 = o2.getRels();
			int c;
			if (rels == null)
			{
				if (rels_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (rels_1 == null || !rels.eq(rels_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqFunctions(ODDLCompact o1, ODDLCompact o2)
		{
			FunctionMapping functions = o1.getFunctions();
			FunctionMapping functions_1 = o2.getFunctions();
			int c;
			if (functions == null)
			{
				if (functions_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (functions_1 == null || !functions.eq(functions_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		public override string ToString()
		{
			// The output has the form {entities=E, rels=R, functions=F}, where each part is
			// appended through its own string form.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("entities=");
			buf.append(getEntities());
			buf.append(", ");
			buf.append("rels=");
			buf.append(getRels());
			buf.append(", ");
			buf.append("functions=");
			buf.append(getFunctions());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// A hash of 0 means not yet computed. The value is worked out on first use and then
			// reused, which works because the fields never change. No null checks are needed,
			// since construction rejects nulls.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each part's hash is shifted by its own additive constant before the xor. Without
				// the shift, two parts with equal hashes would cancel each other out.
				h ^= entities.GetHashCode() + 693468433;
				h ^= rels.GetHashCode() + -605702070;
				h ^= functions.GetHashCode() + 623148107;
				// If the xor comes out as exactly 0, TYPE_HASH is stored instead. Otherwise the
				// cache would still read as empty and the hash would be recomputed on every call.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// The arguments are checked in the order entities, rels, functions, and the first null one
		/// raises the schema exception before anything is allocated.
		/// </summary>
		public static ODDLCompact create(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
		{
			int a;
			if (entities == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			int a_1;
			if (rels == null)
			{
				a_1 = 0;
			}
			else
			{
				a_1 = 1;
			}
			SchemaException.ensure(a_1 != 0);
			int a_2;
			if (functions == null)
			{
				a_2 = 0;
			}
			else
			{
				a_2 = 1;
			}
			SchemaException.ensure(a_2 != 0);
			return new ODDLCompact(entities, rels, functions);
		}

		private const int TYPE_HASH = -1426335930;
		/// <summary>
		/// Not readonly, because GetHashCode fills it in lazily after construction.
		/// </summary>
		private int hash;
		private readonly EntitiesCompact entities;
		private readonly RelsCompact rels;
		private readonly FunctionMapping functions;

		/// <summary>
		/// Private, so every instance goes through create or a setter and therefore has passed the
		/// null checks.
		/// </summary>
		private ODDLCompact(EntitiesCompact entities, RelsCompact rels, FunctionMapping functions)
		{
			hash = 0;
			this.entities = entities;
			this.rels = rels;
			this.functions = functions;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// An immutable wrapper around one non-null EntitiesIndex. It uses the same copy-on-set,
	/// null-rejecting and cached-hash pattern as ODDLCompact.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLIndex : ImmObject
	{
		public virtual EntitiesIndex getEntities()
		{
			return entities;
		}

		/// <summary>
		/// Builds a new wrapper around the argument. With only one field, nothing is carried over
		/// from this instance.
		/// </summary>
		public virtual ODDLIndex setEntities(EntitiesIndex entities)
		{
			int a;
			if (entities == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLIndex(entities);
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is ODDLIndex) || !eq((ODDLIndex)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual bool eq(ODDLIndex obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			// After the null and same-reference shortcuts, equality depends only on the wrapped
			// entities.
			return eqEntities(this, obj);
		}

		private static bool eqEntities(ODDLIndex o1, ODDLIndex o2)
		{
			EntitiesIndex entities = o1.getEntities();
			EntitiesIndex entities_1 = o2.getEntities();
			int c;
			if (entities == null)
			{
				if (entities_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (entities_1 == null || !entities.eq(entities_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("entities=");
			buf.append(getEntities());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The single field is mixed into TYPE_HASH, and a zero result is replaced by
				// TYPE_HASH in the next step so the cache stays valid.
				h ^= entities.GetHashCode() + 693468433;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// A null argument is rejected through SchemaException.ensure.
		/// </summary>
		public static ODDLIndex create(EntitiesIndex entities)
		{
			int a;
			if (entities == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLIndex(entities);
		}

		private const int TYPE_HASH = -335646283;
		private int hash;
		private readonly EntitiesIndex entities;

		private ODDLIndex(EntitiesIndex entities)
		{
			hash = 0;
			this.entities = entities;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// An immutable pair of a non-null ERSchema and a non-null Mapping. It is the payload carried
	/// by the schema case of ODDLSchemaResult.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLSchema : ImmObject
	{
		public virtual ERSchema getEr()
		{
			return er;
		}

		public virtual Mapping getMapping()
		{
			return mapping;
		}

		/// <summary>
		/// The mapping is kept from this instance, and er is replaced by the argument after the
		/// null check.
		/// </summary>
		public virtual ODDLSchema setEr(ERSchema er)
		{
			int a;
			if (er == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLSchema(er, mapping);
		}

		/// <summary>
		/// The er is kept from this instance, and mapping is replaced by the argument.
		/// </summary>
		public virtual ODDLSchema setMapping(Mapping mapping)
		{
			int a;
			if (mapping == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new ODDLSchema(er, mapping);
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is ODDLSchema) || !eq((ODDLSchema)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual bool eq(ODDLSchema obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			int a;
			// er is compared before mapping, and the comparison stops at the first difference.
			if (!eqEr(this, obj) || !eqMapping(this, obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		/// <summary>
		/// Applies the same null rule as the other helpers: both null is equal, one null is
		/// unequal, and otherwise ERSchema.eq decides.
		/// </summary>
		private static bool eqEr(ODDLSchema o1, ODDLSchema o2)
		{
			ERSchema er = o1.getEr();
			ERSchema er_1 = o2.getEr();
			int c;
			if (er == null)
			{
				if (er_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (er_1 == null || !er.eq(er_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqMapping(ODDLSchema o1, ODDLSchema o2)
		{
			Mapping mapping = o1.getMapping();
			Mapping mapping_1 = o2.getMapping();
			int c;
			if (mapping == null)
			{
				if (mapping_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (mapping_1 == null || !mapping.eq(mapping_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("er=");
			buf.append(getEr());
			buf.append(", ");
			buf.append("mapping=");
			buf.append(getMapping());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The two hashes are offset by different constants before being xored into
				// TYPE_HASH, then cached in hash.
				h ^= er.GetHashCode() + -1345880579;
				h ^= mapping.GetHashCode() + -1566115458;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Both arguments must be non-null. er is checked first, so a call with two nulls reports
		/// the er check.
		/// </summary>
		public static ODDLSchema create(ERSchema er, Mapping mapping)
		{
			int a;
			if (er == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			int a_1;
			if (mapping == null)
			{
				a_1 = 0;
			}
			else
			{
				a_1 = 1;
			}
			SchemaException.ensure(a_1 != 0);
			return new ODDLSchema(er, mapping);
		}

		private const int TYPE_HASH = -1538848482;
		private int hash;
		private readonly ERSchema er;
		private readonly Mapping mapping;

		private ODDLSchema(ERSchema er, Mapping mapping)
		{
			hash = 0;
			this.er = er;
			this.mapping = mapping;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// A three-case result: cancel (variant 0), error (variant 1) or schema (variant 2). Only
	/// schema carries a value, an ODDLSchema. Cancel and error are shared singletons; each schema
	/// result is a new object.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODDLSchemaResult : ImmObject
	{
		/// <summary>Return true iff this=cancel. </summary>
		/// <returns>boolean</returns>
		public virtual bool isCancel()
		{
			int a;
			// Variant 0 is used only by CONST_CANCEL, so only the createCancel result answers
			// true.
			if (variant != 0)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		/// <summary>Return true iff this=schema. </summary>
		/// <returns>boolean</returns>
		public virtual bool isSchema()
		{
			return (variant == 2?1:0) != 0;
		}

		/// <summary>Return true iff this=error. </summary>
		/// <returns>boolean</returns>
		public virtual bool isError()
		{
			return (variant == 1?1:0) != 0;
		}

		/// <summary>Ensure this=schema(x), and then return x.</summary>
		/// <returns>ODDLSchema</returns>
		public virtual ODDLSchema asSchema()
		{
			// Calling this on a cancel or error result fails the ensure check before the cast. For
			// a schema result, the value is always the ODDLSchema that createSchema received.
			SchemaException.ensure(isSchema());
			return (ODDLSchema)value;
		}

		/// <summary>
		/// Returns silently for cancel, error and schema, and throws Err.errM for any other
		/// variant.
		/// </summary>
		public virtual void  match()
		{
			if (isCancel())
			{
				return ;
			}
			if (isError())
			{
				return ;
			}
			if (isSchema())
			{
				return ;
			}
			throw Err.errM(this);
		}

		public virtual void  matchUnpack()
		{
			if (isCancel())
			{
				return ;
			}
			if (isError())
			{
				return ;
			}
			if (isSchema())
			{
				// Unlike match, the schema case also runs asSchema, which re-checks the variant
				// and casts the payload, so a wrong payload type would surface here.
				asSchema();
				return ;
			}
			throw Err.errM(this);
		}

		public override string ToString()
		{
			if (isCancel())
			{
				return "cancel";
			}
			if (isError())
			{
				return "error";
			}
			if (isSchema())
			{
				// For example, a schema result prints as schema({er=..., mapping=...}), because
				// the payload's ToString is appended between the parentheses.
				return new StringBuffer().append("schema(").append(asSchema()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ODDLSchemaResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			// Results with different variants are never equal. With the same variant, the payloads
			// are compared next.
			if (variant == obj.variant)
			{
				int cCheckCollectionEquals;
				// Cancel and error have a null value, so two results of the same such variant are
				// equal through the both-null branch. Schema payloads are compared with Equals,
				// which calls ODDLSchema.eq.
				if (value == null)
				{
					if (obj.value != null)
					{
						cCheckCollectionEquals = 0;
					}
					else
					{
						cCheckCollectionEquals = 1;
					}
				}
				else if (obj.value == null || !value.Equals(obj.value))
				{
					cCheckCollectionEquals = 0;
				}
				else
				{
					cCheckCollectionEquals = 1;
				}
				if (cCheckCollectionEquals != 0)
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is ODDLSchemaResult) || !eq((ODDLSchemaResult)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is variant * (variant - 79) + 1601: 1601 for cancel, 1523 for error and
				// 1447 for schema.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// A string payload is hashed with the string hash helper; any other payload,
					// here an ODDLSchema, goes through the object hash helper.
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					// Cancel and error have no payload, so TYPE_HASH is mixed in instead. Cancel
					// hashes to 1601 ^ TYPE_HASH and error to 1523 ^ TYPE_HASH.
					h ^= TYPE_HASH;
				}
				// Zero is replaced by TYPE_HASH so that a computed hash never looks like the empty
				// cache.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		public static ODDLSchemaResult createCancel()
		{
			return CONST_CANCEL;
		}

		public static ODDLSchemaResult createError()
		{
			return CONST_ERROR;
		}

		/// <summary>
		/// The two-argument constructor rejects a null schema, so a schema result always carries a
		/// payload.
		/// </summary>
		public static ODDLSchemaResult createSchema(ODDLSchema value)
		{
			return new ODDLSchemaResult(2, value);
		}

		/// <summary>
		/// A shortcut that builds the ODDLSchema first, with its null checks on er and mapping, and
		/// then wraps it as a schema result.
		/// </summary>
		public static ODDLSchemaResult mkSchema(ERSchema er, Mapping mapping)
		{
			return createSchema(ODDLSchema.create(er, mapping));
		}

		private const int TYPE_HASH = -271978789;
		private int hash;
		/// <summary>
		/// Shared instances for the two payload-free cases, built with the one-argument
		/// constructor, which sets value to null.
		/// </summary>
		private static readonly ODDLSchemaResult CONST_CANCEL = new ODDLSchemaResult(0);
		private static readonly ODDLSchemaResult CONST_ERROR = new ODDLSchemaResult(1);
		private readonly int variant;
		
		/// <summary>
		/// Typed as object, so asSchema has to cast it back to ODDLSchema.
		/// </summary>
		private readonly System.Object value;

		private ODDLSchemaResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// The null check runs before any field is assigned, so a failed call leaves no partly
		/// built instance in use.
		/// </summary>
		private ODDLSchemaResult(int variant, object value)
		{
			hash = 0;
			int a;
			if (value == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			this.variant = variant;
			this.value = value;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// An immutable primary-key column: an attribute reference, a data type from the datatypes
	/// namespace, and an SQL type string. All three are required to be non-null, and the set
	/// methods return new instances.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumn : ImmObject
	{
		public virtual AttrRef getAttrRef()
		{
			return attrRef;
		}

		public virtual genrap.odl.intf.types.datatypes.DataType getErType()
		{
			return erType;
		}

		public virtual System.String getSqlType()
		{
			return sqlType;
		}

		/// <summary>
		/// Replaces only attrRef; erType and sqlType are copied from this instance.
		/// </summary>
		public virtual PKColumn setAttrRef(AttrRef attrRef)
		{
			int a;
			if (attrRef == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumn(attrRef, erType, sqlType);
		}

		/// <summary>
		/// Replaces only erType; attrRef and sqlType are carried over.
		/// </summary>
		public virtual PKColumn setErType(genrap.odl.intf.types.datatypes.DataType erType)
		{
			int a;
			if (erType == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumn(attrRef, erType, sqlType);
		}

		/// <summary>
		/// Replaces only sqlType after the null check; attrRef and erType are carried over.
		/// </summary>
		public virtual PKColumn setSqlType(System.String sqlType)
		{
			int a;
			if (sqlType == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumn(attrRef, erType, sqlType);
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is PKColumn) || !eq((PKColumn)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual bool eq(PKColumn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			int a;
			// The fields are compared in the order attrRef, erType, sqlType, and the comparison
			// stops at the first field that differs.
			if (!eqAttrRef(this, obj) || !eqErType(this, obj) || !eqSqlType(this, obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		private static bool eqAttrRef(PKColumn o1, PKColumn o2)
		{
			AttrRef attrRef = o1.getAttrRef();
			AttrRef attrRef_1 = o2.getAttrRef();
			int c;
			if (attrRef == null)
			{
				if (attrRef_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (attrRef_1 == null || !attrRef.eq(attrRef_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqErType(PKColumn o1, PKColumn o2)
		{
			genrap.odl.intf.types.datatypes.DataType erType = o1.getErType();
			genrap.odl.intf.types.datatypes.DataType erType_1 = o2.getErType();
			int c;
			if (erType == null)
			{
				if (erType_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (erType_1 == null || !erType.eq(erType_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqSqlType(PKColumn o1, PKColumn o2)
		{
			// The SQL type strings are compared through the Java string equality helper, which
			// compares characters exactly, so case differences make the columns unequal.
			System.String sqlType = o1.getSqlType();
			System.String sqlType_1 = o2.getSqlType();
			int c;
			if (sqlType == null)
			{
				if (sqlType_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (sqlType_1 == null || !com.ms.vjsharp.lang.StringImpl.equals(sqlType, sqlType_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("attrRef=");
			buf.append(getAttrRef());
			buf.append(", ");
			buf.append("erType=");
			buf.append(getErType());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(getSqlType());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= attrRef.GetHashCode() + 1216427410;
				h ^= erType.GetHashCode() + 1674984151;
				// The string is hashed with the Java string hash helper, which is computed from
				// its characters, so equal strings give equal contributions.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// The checks run in the order attrRef, erType, sqlType, and the first null argument raises
		/// the schema exception.
		/// </summary>
		public static PKColumn create(AttrRef attrRef, genrap.odl.intf.types.datatypes.DataType erType, System.String sqlType)
		{
			int a;
			if (attrRef == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			int a_1;
			if (erType == null)
			{
				a_1 = 0;
			}
			else
			{
				a_1 = 1;
			}
			SchemaException.ensure(a_1 != 0);
			int a_2;
			if (sqlType == null)
			{
				a_2 = 0;
			}
			else
			{
				a_2 = 1;
			}
			SchemaException.ensure(a_2 != 0);
			return new PKColumn(attrRef, erType, sqlType);
		}

		private const int TYPE_HASH = 1853169969;
		private int hash;
		private readonly AttrRef attrRef;
		private readonly genrap.odl.intf.types.datatypes.DataType erType;
		private readonly System.String sqlType;

		private PKColumn(AttrRef attrRef, genrap.odl.intf.types.datatypes.DataType erType, System.String sqlType)
		{
			hash = 0;
			this.attrRef = attrRef;
			this.erType = erType;
			this.sqlType = sqlType;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

namespace genrap.odl.intf.types.erschema
{
	
	/// <summary>
	/// A compact form of a primary-key column: an SQL column name, an SQL type string and a data
	/// type. All three are non-null, and the class follows the same immutable copy-on-set pattern
	/// as PKColumn.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumnCompact : ImmObject
	{
		public virtual System.String getSqlCol()
		{
			return sqlCol;
		}

		public virtual System.String getSqlType()
		{
			return sqlType;
		}

		public virtual genrap.odl.intf.types.datatypes.DataType getType()
		{
			return type;
		}

		/// <summary>
		/// Replaces only sqlCol; sqlType and type are carried over from this instance.
		/// </summary>
		public virtual PKColumnCompact setSqlCol(System.String sqlCol)
		{
			int a;
			if (sqlCol == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}

		/// <summary>
		/// Replaces only sqlType; sqlCol and type are carried over.
		/// </summary>
		public virtual PKColumnCompact setSqlType(System.String sqlType)
		{
			int a;
			if (sqlType == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}

		/// <summary>
		/// Replaces only type; sqlCol and sqlType are carried over.
		/// </summary>
		public virtual PKColumnCompact setType(genrap.odl.intf.types.datatypes.DataType type)
		{
			int a;
			if (type == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}

		public override bool Equals(object obj)
		{
			int a;
			if (!(obj is PKColumnCompact) || !eq((PKColumnCompact)obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		public virtual bool eq(PKColumnCompact obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			int a;
			// The two string fields are compared first and type last, and the comparison stops at
			// the first mismatch.
			if (!eqSqlCol(this, obj) || !eqSqlType(this, obj) || !eqType(this, obj))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			return a != 0;
		}

		private static bool eqSqlCol(PKColumnCompact o1, PKColumnCompact o2)
		{
			// The column names are compared character by character through the string equality
			// helper, with two nulls counting as equal.
			System.String sqlCol = o1.getSqlCol();
			System.String sqlCol_1 = o2.getSqlCol();
			int c;
			if (sqlCol == null)
			{
				if (sqlCol_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (sqlCol_1 == null || !com.ms.vjsharp.lang.StringImpl.equals(sqlCol, sqlCol_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqSqlType(PKColumnCompact o1, PKColumnCompact o2)
		{
			System.String sqlType = o1.getSqlType();
			System.String sqlType_1 = o2.getSqlType();
			int c;
			if (sqlType == null)
			{
				if (sqlType_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (sqlType_1 == null || !com.ms.vjsharp.lang.StringImpl.equals(sqlType, sqlType_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		private static bool eqType(PKColumnCompact o1, PKColumnCompact o2)
		{
			genrap.odl.intf.types.datatypes.DataType type = o1.getType();
			genrap.odl.intf.types.datatypes.DataType type_1 = o2.getType();
			int c;
			if (type == null)
			{
				if (type_1 != null)
				{
					c = 0;
				}
				else
				{
					c = 1;
				}
			}
			else if (type_1 == null || !type.eq(type_1))
			{
				c = 0;
			}
			else
			{
				c = 1;
			}
			return c != 0;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("sqlCol=");
			buf.append(getSqlCol());
			buf.append(", ");
			buf.append("sqlType=");
			buf.append(getSqlType());
			buf.append(", ");
			buf.append("type=");
			buf.append(getType());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Both string fields use the Java string hash. sqlType uses the same offset as in
				// PKColumn, but TYPE_HASH differs, so the results differ.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048;
				h ^= type.GetHashCode() + -605623158;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// All three arguments are checked in order before construction, so a returned instance
		/// never holds a null field.
		/// </summary>
		public static PKColumnCompact create(System.String sqlCol, System.String sqlType, genrap.odl.intf.types.datatypes.DataType type)
		{
			int a;
			if (sqlCol == null)
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SchemaException.ensure(a != 0);
			int a_1;
			if (sqlType == null)
			{
				a_1 = 0;
			}
			else
			{
				a_1 = 1;
			}
			SchemaException.ensure(a_1 != 0);
			int a_2;
			if (type == null)
			{
				a_2 = 0;
			}
			else
			{
				a_2 = 1;
			}
			SchemaException.ensure(a_2 != 0);
			return new PKColumnCompact(sqlCol, sqlType, type);
		}

		private const int TYPE_HASH = -659740494;
		private int hash;
		private readonly System.String sqlCol;
		private readonly System.String sqlType;
		private readonly genrap.odl.intf.types.datatypes.DataType type;

		private PKColumnCompact(System.String sqlCol, System.String sqlType, genrap.odl.intf.types.datatypes.DataType type)
		{
			hash = 0;
			this.sqlCol = sqlCol;
			this.sqlType = sqlType;
			this.type = type;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
