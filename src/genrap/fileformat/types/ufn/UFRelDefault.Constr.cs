/*
 * Builds a UFRelDefault field by field through the untyped struct-constructor protocol. Constr
 * counts the fields requested so far in next and keeps the RelRef constructor for the field in
 * progress. StructConstrImpl finishes that constructor into relVal when the next field is
 * requested or when done is called. The struct has one field, rel, which cannot be skipped, and
 * done requires that it was requested. dispose then creates the value.
 */
namespace genrap.fileformat.types.ufn
{
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	using RelRef = genrap.fileformat.types.expr.RelRef;
	public partial class UFRelDefault
	{
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out; it is 1 once rel has been requested.
			/// </summary>
			private int next;
			private bool isDone;
			private genrap.fileformat.types.expr.RelRef.Constr relConstrOrNull;
			private RelRef relVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				relConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			public virtual UFRelDefault dispose()
			{
				SchemaException.ensure(isDone); /*$post*/
				return UFRelDefault.create(relVal);
			}

			public class StructConstrImpl : StructConstr
			{
				private UFRelDefault.Constr it;
				private void disposePrevious()
				{
					// next - 1 is the field handed out last: -1 means none yet, and 0 means rel,
					// whose constructor is disposed into relVal and then cleared so it cannot be
					// disposed twice.
					switch ((it.next - 1))
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							SchemaException.ensure(it.relConstrOrNull != null); /*$privpost*/
							it.relVal = it.relConstrOrNull.dispose();
							it.relConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch sees the old index, so the first call builds rel
					// and any later call throws.
					switch ((it.next++))
					{
						case 0:
						{
							it.relConstrOrNull = RelRef.constructor();
							return it.relConstrOrNull.asUntyped();
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					// This switch has no cases, so skipping throws every time, after the pending
					// field has been disposed and next bumped.
					switch ((it.next++))
					{
					}
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					// rel has no default value, so this throws every time.
					throw SchemaException.err();
				}

				public virtual void done()
				{
					bool _post = true;
					SchemaException.ensure((it.isDone ^ _post));
					// Exactly one field must have been requested; e.g. calling done while next is
					// still 0 fails here.
					SchemaException.ensure(it.next == 1);
					disposePrevious();
					it.isDone = true;
				}

				
				public StructConstrImpl(UFRelDefault.Constr _it)
				{
					it = _it;
				}
			}
		}
	}
}
