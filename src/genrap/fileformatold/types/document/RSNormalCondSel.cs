/*
 * Defines an immutable pair of selection pointers, begin and end, each an RSSelPtr, plus its
 * schema builder and traverser. create and the setters reject null pointers and always return new
 * instances. The nested Constr fills field 0 (begin) and then field 1 (end), and each field must
 * be built through a nested RSSelPtr builder, because neither field has a default. FieldTraverser
 * reads the two fields back by the same indexes.
 */
namespace genrap.fileformatold.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	public class RSNormalCondSel : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSNormalCondSel));
		public const string TYPE_NAME = "RSNormalCondSel";
		/// <summary>
		/// Seed for the hash, and the fallback stored when the mixed hash comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -216720848;
		/// <summary>
		/// Lazily computed hash cache, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly RSSelPtr begin;
		private readonly RSSelPtr end;
		private RSNormalCondSel(RSSelPtr begin, RSSelPtr end)
		{
			this.hash = 0;
			this.begin = begin;
			this.end = end;
		}
		/// <summary>
		/// Both pointers must be non-null. GetHashCode relies on this when it calls
		/// begin.GetHashCode and end.GetHashCode without a null test.
		/// </summary>
		public static RSNormalCondSel create(RSSelPtr begin, RSSelPtr end)
		{
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			return new RSNormalCondSel(begin, end);
		}
		public virtual RSSelPtr getBegin()
		{
			return this.begin;
		}
		public virtual RSSelPtr getEnd()
		{
			return this.end;
		}
		/// <summary>
		/// Returns a new selection with only begin replaced. The instance it is called on is left
		/// unchanged.
		/// </summary>
		public virtual RSNormalCondSel setBegin(RSSelPtr begin)
		{
			SchemaException.ensure(begin != null);
			return new RSNormalCondSel(begin, this.end);
		}
		public virtual RSNormalCondSel setEnd(RSSelPtr end)
		{
			SchemaException.ensure(end != null);
			return new RSNormalCondSel(this.begin, end);
		}
		public override bool Equals(object obj)
		{
			return obj is RSNormalCondSel && this.eq((RSNormalCondSel) obj);
		}
		public virtual bool eq(RSNormalCondSel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Begin is compared first, and end is only checked if the begins are equal under
			// RSSelPtr.eq.
			return RSNormalCondSel.eqBegin(this, obj) && RSNormalCondSel.eqEnd(this, obj);
		}
		private static bool eqBegin(RSNormalCondSel o1, RSNormalCondSel o2)
		{
			RSSelPtr val = o1.getBegin();
			RSSelPtr o = o2.getBegin();
			return val != null ? o != null && val.eq(o) : o == null;
		}
		private static bool eqEnd(RSNormalCondSel o1, RSNormalCondSel o2)
		{
			RSSelPtr val = o1.getEnd();
			RSSelPtr o = o2.getEnd();
			return val != null ? o != null && val.eq(o) : o == null;
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("begin=");
			sb.append((object) this.getBegin());
			sb.append(", ");
			sb.append("end=");
			sb.append((object) this.getEnd());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = genrap.fileformatold.types.document.RSNormalCondSel.TYPE_HASH;
				// The two different offsets keep a swapped begin/end pair with equal hashes from
				// producing the same result.
				result ^= this.begin.GetHashCode() + -1611676327;
				result ^= this.end.GetHashCode() + 1227374987;
				// If the XOR gives 0, TYPE_HASH (-216720848) is stored, so the cache does not stay
				// "empty" forever.
				this.hash = result != 0 ? result : genrap.fileformatold.types.document.RSNormalCondSel.TYPE_HASH;
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// A one-shot builder. Call nextFieldConstr twice, then done, then dispose; any other order
		/// throws SchemaException.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// The index of the next field to build (0 begin, 1 end).
			/// </summary>
			private int next;
			private bool isDone;
			private RSSelPtr.Constr beginConstrOrNull;
			private RSSelPtr.Constr endConstrOrNull;
			private RSSelPtr beginVal;
			private RSSelPtr endVal;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.beginConstrOrNull = null;
				this.endConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			public virtual RSNormalCondSel dispose()
			{
				SchemaException.ensure(this.isDone);
				return genrap.fileformatold.types.document.RSNormalCondSel.create(this.beginVal, this.endVal);
			}
			public class FieldConstr : StructConstr
			{
				private RSNormalCondSel.Constr owner;
				public FieldConstr(RSNormalCondSel.Constr owner)
				{
					this.owner = owner;
				}
				/// <summary>
				/// Unlike a builder whose fields can be defaulted, the previous field here must
				/// have an open nested builder, because skipping is never allowed. A missing
				/// builder therefore raises an error.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.owner.beginConstrOrNull != null);
						this.owner.beginVal = this.owner.beginConstrOrNull.dispose();
						this.owner.beginConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.owner.endConstrOrNull != null);
						this.owner.endVal = this.owner.endConstrOrNull.dispose();
						this.owner.endConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// The first call opens the begin builder and sets next to 1. The second call
				/// finalizes begin into beginVal, opens the end builder and sets next to 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
					case 0:
						this.owner.beginConstrOrNull = RSSelPtr.constructor();
						return this.owner.beginConstrOrNull.asUntyped();
					case 1:
						this.owner.endConstrOrNull = RSSelPtr.constructor();
						return this.owner.endConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Neither field is optional, so this always ends in an error.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// Neither field has a default, so any attempt to skip to one is rejected.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires both fields to have been opened (next == 2), then finalizes end before
				/// marking the builder as finished.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}
			}
		}
		public class FieldTraverser : StructTraverser
		{
			private RSNormalCondSel owner;
			public FieldTraverser(RSNormalCondSel owner)
			{
				this.owner = owner;
			}
			/// <summary>
			/// Index 0 is begin and index 1 is end; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return this.owner.getBegin().traverser();
				case 1:
					return this.owner.getEnd().traverser();
				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// No field has a default, so every index, valid or not, reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}
	}
}
