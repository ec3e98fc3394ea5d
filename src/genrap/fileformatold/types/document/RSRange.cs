/*
 * Holds an immutable pair of double values, min and max, that a schema runtime can read and build
 * field by field. Instances come from create or from the nested Constr. Its FieldConstr receives
 * the two fields in order, each through a SimpleConstr, and yields the object once done has run.
 * FieldTraverser reads the same fields back by index, 0 for min and 1 for max. The setters return
 * new instances instead of changing this one.
 */
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.accessors.types;
using genrap.fileformatold.types.@base;
using com.ms.vjsharp.util;
namespace genrap.fileformatold.types.document
{
	//----- RSRANGE
	public class RSRange : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSRange));
		public const string TYPE_NAME = "RSRange";
		private const int TYPE_HASH = -2079162500;
		/// <summary>
		/// Cached result of GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly double/*REAL64*/ min;
		private readonly double/*REAL64*/ max;
		private RSRange(double/*REAL64*/ min, double/*REAL64*/ max)
		{
			hash = 0;
			this.min = min;
			this.max = max;
		}

		public static RSRange create(double/*REAL64*/ min, double/*REAL64*/ max)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RSRange(min, max);
		}

		public virtual double/*REAL64*/ getMin()
		{
			return min;
		}

		public virtual double/*REAL64*/ getMax()
		{
			return max;
		}

		/// <summary>
		/// Returns a copy with only min replaced and leaves the receiver unchanged, as setMax does
		/// for max.
		/// </summary>
		public virtual RSRange setMin(double/*REAL64*/ min)
		{
			SchemaException.ensure(true);
			return new RSRange(min, max);
		}

		public virtual RSRange setMax(double/*REAL64*/ max)
		{
			SchemaException.ensure(true);
			return new RSRange(min, max);
		}

		public override bool Equals(object obj)
		{
			return ((obj is RSRange) && eq((RSRange)obj));
		}

		public virtual bool eq(RSRange obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)(this) == (object)(obj))
			{
				return true;
			}
			// Bounds are compared with ==, so a NaN bound makes two distinct instances unequal,
			// while 0.0 and -0.0 compare equal.
			return eqMin(this, obj) && eqMax(this, obj);
		}

		private static bool eqMin(RSRange o1, RSRange o2)
		{
			double/*REAL64*/ v1 = o1.getMin();
			double/*REAL64*/ v2 = o2.getMin();
			return (v1 == v2);
		}

		private static bool eqMax(RSRange o1, RSRange o2)
		{
			double/*REAL64*/ v1 = o1.getMax();
			double/*REAL64*/ v2 = o2.getMax();
			return (v1 == v2);
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("min=");
			buf.append(getMin());
			buf.append(", ");
			buf.append("max=");
			buf.append(getMax());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = RSRange.TYPE_HASH;
				h ^= (Utilities.doubleToInt(min) ^ Utilities.doubleToInt(min * -2147483648.0)) + 1227382530;
				h ^= (Utilities.doubleToInt(max) ^ Utilities.doubleToInt(max * -2147483648.0)) + 1227382292;
				// A computed 0 is replaced by TYPE_HASH, so the cache never stays at 0 and is not
				// recomputed on every call.
				hash = (h != 0 ? h : RSRange.TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static RSRange.Constr constructor()
		{
			return new RSRange.Constr();
		}

		public class Constr
		{
			private int next;
			private bool isDone;
			private SimpleConstr minConstrOrNull;
			private SimpleConstr maxConstrOrNull;
			private double/*REAL64*/ minVal;
			private double/*REAL64*/ maxVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				minConstrOrNull = null;
				maxConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Only valid after FieldConstr.done has run; before that ensure fails.
			/// </summary>
			public virtual RSRange dispose()
			{
				SchemaException.ensure(isDone);
				return RSRange.create(minVal, maxVal);
			}

			public class FieldConstr : StructConstr
			{
				private readonly RSRange.Constr owner;
				public FieldConstr(RSRange.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Turns the previous field's constructor into its double, then opens a
				/// SimpleConstr for the field at next and advances next. Example: at next 1 it
				/// stores minVal, hands out the max constructor and leaves next at 2; a third call
				/// throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next /*lint -e{734}*/ ++)
					{
						case 0:
							owner.minConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.minConstrOrNull);
						case 1:
							owner.maxConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.maxConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Neither field may be skipped, so this always throws, after disposing the
				/// previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next /*lint -e{734}*/ ++)
					{
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// Both fields must have been requested; the pending max constructor is then
					// turned into maxVal.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}

				private void disposePrevious()
				{
					// next - 1 is the field whose constructor is still open; -1 means nothing has
					// been requested yet.
					switch (owner.next /*lint -e{734}*/ -1)
					{
						case 0/*lint -e{616}, -e{825} */:
							// A required field has no skip path, so its constructor must exist
							// here.
							SchemaException.ensure(owner.minConstrOrNull != null);
							owner.minVal = owner.minConstrOrNull.dispose().asDouble();
							owner.minConstrOrNull = null;
							break;
						case 1/*lint -e{616}, -e{825} */:
							SchemaException.ensure(owner.maxConstrOrNull != null);
							owner.maxVal = owner.maxConstrOrNull.dispose().asDouble();
							owner.maxConstrOrNull = null;
							break;
						case -1:
							break;
						default:
							throw SchemaException.err();
					}
				}
			}
		}

		public class FieldTraverser : StructTraverser
		{
			private readonly RSRange value;
			public FieldTraverser(RSRange value)
			{
				this.value = value;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				{
					switch (fieldIndex)
					{
						case 0:
							return new SchemaTraverser((SimpleVal.createDouble(value.getMin())));
						case 1:
							return new SchemaTraverser((SimpleVal.createDouble(value.getMax())));
						default:
							throw SchemaException.err();
					}
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default, so every index reports false.
				return false;
			}
		}
	}
}
