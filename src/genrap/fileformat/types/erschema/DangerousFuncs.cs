/*
 * Holds an immutable record of two boolean flags, sql and where, together with the schema
 * runtime's accessors for it. Values come from create or from a Constr, which receives the two
 * fields in order through FieldConstr and yields a record only after done. The set methods return
 * new instances instead of changing the receiver. FieldTraverser exposes the fields by index, 0
 * for sql and 1 for where, which is the same order Constr expects. Equality compares both flags,
 * and the hash is computed once and cached in the only field that changes after construction.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.text;
using java.util;
using java.util.zip;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

#pragma warning disable 108

namespace genrap.fileformat.types.erschema
{
	/// <miniDoc>
	/// Datatype: record
	/// </miniDoc>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DangerousFuncs : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DangerousFuncs));
		
		public const string TYPE_NAME = "DangerousFuncs";
		
		/// <summary>
		/// Seeds GetHashCode and replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = -58380763;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed; GetHashCode never stores zero, so the
		/// cache test stays valid.
		/// </summary>
		private int hash;
		
		private readonly bool sql;
		
		private readonly bool where;
		
		private DangerousFuncs(bool sql, bool where)
		{
			hash = 0;
			this.sql = sql;
			this.where = where;
		}
		
		/// <summary>
		/// Both ensure calls pass true, so any pair of flags is accepted.
		/// </summary>
		public static DangerousFuncs create(bool sql, bool where)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		
		public virtual bool getSql()
		{
			return sql;
		}
		
		public virtual bool getWhere()
		{
			return where;
		}
		
		/// <summary>
		/// Returns a copy with sql replaced and where carried over; the receiver keeps its old
		/// value.
		/// </summary>
		public virtual DangerousFuncs setSql(bool sql)
		{
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		
		public virtual DangerousFuncs setWhere(bool where)
		{
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		
		public override bool Equals(System.Object obj)
		{
			return 
				bool.Parse(
					(obj is DangerousFuncs && eq((DangerousFuncs) obj)).ToString());
		}
		
		/// <summary>
		/// Null is unequal and the same reference is equal; otherwise both flags must match.
		/// </summary>
		public virtual bool eq(DangerousFuncs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			return bool.Parse((eqSql(this, obj) && eqWhere(this, obj)).ToString());
		}
		
		private static bool eqSql(DangerousFuncs o1, DangerousFuncs o2)
		{
			bool x1 = o1.getSql();
			bool x2 = o2.getSql();
			return bool.Parse((x1 == x2).ToString());
		}
		
		private static bool eqWhere(DangerousFuncs o1, DangerousFuncs o2)
		{
			bool x1 = o1.getWhere();
			bool x2 = o2.getWhere();
			return bool.Parse((x1 == x2).ToString());
		}
		
		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("sql=");
			b.append(getSql());
			b.append(", ");
			b.append("where=");
			b.append(getWhere());
			b.append("}");
			return b.ToString();
		}
		
		/// <summary>
		/// Each flag XORs one of two constants into TYPE_HASH, and the two constants for a flag are
		/// bitwise complements (1227388542 and -1227388543), so flipping a flag flips every bit of
		/// its contribution. For sql=true and where=false the hash is TYPE_HASH ^ 1227388542 ^
		/// 1592194664. A result of 0 is stored as TYPE_HASH, so the next call still sees a computed
		/// value.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (sql ? 1227388542 : -1227388543);
				h = h ^ (where ? -1592194665 : 1592194664);
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Wraps a FieldTraverser over this record so a reader can walk its fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new DangerousFuncs.FieldTraverser(this));
		}
		
		[JavaFlags(25)]
		public static DangerousFuncs.Constr constructor()
		{
			return new DangerousFuncs.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Builds one record field by field. next counts the fields started, the OrNull
		/// constructors hold the field still being filled, and sqlVal and whereVal receive the
		/// finished values.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			private SimpleConstr sqlConstrOrNull;
			
			private SimpleConstr whereConstrOrNull;
			
			private bool sqlVal;
			
			private bool whereVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				sqlConstrOrNull = null;
				whereConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new DangerousFuncs.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Throws unless FieldConstr.done has run, so a half-built record is never returned.
			/// </summary>
			public virtual DangerousFuncs dispose()
			{
				SchemaException.ensure(isDone);
				return DangerousFuncs.create(sqlVal, whereVal);
			}
			[JavaFlags(4227077)]
			 [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr dac;
				
				/// <summary>
				/// Finishes the field opened by the latest nextFieldConstr. next-1 is -1 before any
				/// field, 0 while sql is open and 1 while where is open. The value is read as a
				/// bool and the constructor reference is dropped, so each field is committed once.
				/// </summary>
				private void disposePrevious()
				{
					switch (dac.next - 1)
					{
						case -1:
						{
							break;
						}
						
						case 0:
						{
							SchemaException.ensure((object) dac.sqlConstrOrNull != null);
							dac.sqlVal = dac.sqlConstrOrNull.dispose().asBool();
							dac.sqlConstrOrNull = null;
							break;
						}
						
						case 1:
						{
							SchemaException.ensure((object) dac.whereConstrOrNull != null);
							dac.whereVal = dac.whereConstrOrNull.dispose().asBool();
							dac.whereConstrOrNull = null;
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Commits the previous field, then opens the field at the old value of next. On
				/// the first call next is 0: nothing is committed, next becomes 1 and sql opens.
				/// The second call commits sql, sets next to 2 and opens where. A third call
				/// throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int n;
					dac.next = (n = dac.next) + 1;
					switch (n)
					{
						case 0:
						{
							dac.sqlConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(dac.sqlConstrOrNull);
						}
						
						case 1:
						{
							dac.whereConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(dac.whereConstrOrNull);
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Both fields are required, so skipping either one, or skipping past the end,
				/// throws after next has advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					int n;
					dac.next = (n = dac.next) + 1;
					switch (n)
					{
						case 0:
						{
							throw SchemaException.err();
						}
						
						case 1:
						{
							throw SchemaException.err();
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// No field has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run before and that both fields were opened (next ==
				/// 2), then commits where so that dispose can build the record.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(dac.isDone == true ? false : true);
					SchemaException.ensure(dac.next == 2);
					disposePrevious();
					dac.isDone = true;
				}
				
				public FieldConstr(Constr a) : base()
				{
					dac = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private DangerousFuncs dad;
			
			/// <summary>
			/// Wraps the requested flag as a bool value: index 0 is sql, 1 is where, and any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createBool(dad.getSql()));
					}
					
					case 1:
					{
						return new SchemaTraverser(SimpleVal.createBool(dad.getWhere()));
					}
					
					default:
					{
						throw SchemaException.err();
					}
					
				}
			}
			
			/// <summary>
			/// Always false, because neither field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(DangerousFuncs a) : base()
			{
				dad = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
