/*
 * Holds an immutable range of three required RSVRangeValue fields (min, max, unit) and lets the
 * schema runtime build and walk it by field index. The setters never change an instance; each
 * returns a new one with a fresh, uncomputed hash. Constr, driven through FieldConstr, opens one
 * nested RSVRangeValue builder per field in index order 0, 1, 2. It completes each one when the
 * next is opened or when done runs, and dispose passes the collected values to create.
 * FieldTraverser exposes the same three indices in the same order, so traversal output matches
 * what the builder accepts.
 */
using System.ComponentModel;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.fileformat.types.document
{
	/// <summary>
	/// Immutable numeric range record. Minimum, maximum and step unit are all required and
	/// non-null. Nothing here checks how min and max relate to each other.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVRange : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVRange));
		public const string TYPE_NAME = "RSVRange";
		private const int TYPE_HASH = 70755336;

		private int hash;
		private readonly RSVRangeValue min;
		private readonly RSVRangeValue max;
		private readonly RSVRangeValue unit;

		/// <summary>
		/// Performs no null checks itself; create and the three setters check first, so every
		/// instance has non-null fields, which GetHashCode and FieldTraverser rely on when they
		/// call methods on them without checking.
		/// </summary>
		private RSVRange(RSVRangeValue min, RSVRangeValue max, RSVRangeValue unit)
		{
			hash = 0;
			this.min = min;
			this.max = max;
			this.unit = unit;
		}

		public static RSVRange create(RSVRangeValue min, RSVRangeValue max, RSVRangeValue unit)
		{
			SchemaException.ensure(!(min == null));
			SchemaException.ensure(!(max == null));
			SchemaException.ensure(!(unit == null));
			return new RSVRange(min, max, unit);
		}

		public virtual RSVRangeValue getMin()
		{
			return this.min;
		}

		public virtual RSVRangeValue getMax()
		{
			return this.max;
		}

		public virtual RSVRangeValue getUnit()
		{
			return this.unit;
		}

		/// <summary>
		/// The current instance is left untouched and the new one starts with hash 0, so its hash
		/// is computed again on first use.
		/// </summary>
		public virtual RSVRange setMin(RSVRangeValue min)
		{
			SchemaException.ensure(!(min == null));
			return new RSVRange(min, this.max, this.unit);
		}

		public virtual RSVRange setMax(RSVRangeValue max)
		{
			SchemaException.ensure(!(max == null));
			return new RSVRange(this.min, max, this.unit);
		}

		public virtual RSVRange setUnit(RSVRangeValue unit)
		{
			SchemaException.ensure(!(unit == null));
			return new RSVRange(this.min, this.max, unit);
		}

		public override bool Equals(object obj)
		{
			return obj is RSVRange && eq((RSVRange) obj);
		}

		public virtual bool eq(RSVRange obj)
		{
			// Compares min, then max, then unit, and stops at the first field that differs.
			return (obj == null) ? false : (object)this == (object)obj || (eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj));
		}

		private static bool eqMin(RSVRange o1, RSVRange o2)
		{
			RSVRangeValue a = o1.getMin();
			RSVRangeValue b = o2.getMin();
			// Field equality goes through RSVRangeValue.eq, so two separately created value(1.0)
			// instances count as equal even though they are different references.
			return (a == null) ? b == null : (b != null && a.eq(b));
		}

		private static bool eqMax(RSVRange o1, RSVRange o2)
		{
			RSVRangeValue a = o1.getMax();
			RSVRangeValue b = o2.getMax();
			return (a == null) ? b == null : (b != null && a.eq(b));
		}

		private static bool eqUnit(RSVRange o1, RSVRange o2)
		{
			RSVRangeValue a = o1.getUnit();
			RSVRangeValue b = o2.getUnit();
			return (a == null) ? b == null : (b != null && a.eq(b));
		}

		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("min=");
			// The cast selects the object overload, so the text of each field comes from
			// RSVRangeValue.ToString, giving for example "{min=auto, max=auto, unit=auto}".
			b.append((object) getMin());
			b.append(", ");
			b.append("max=");
			b.append((object) getMax());
			b.append(", ");
			b.append("unit=");
			b.append((object) getUnit());
			b.append("}");
			return b.ToString();
		}

		/// <summary>
		/// Computed lazily and cached. A zero result is replaced by TYPE_HASH so that zero can keep
		/// meaning "not yet computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets a distinct offset. Without it, equal min and max values would
				// XOR each other away.
				h ^= (min.GetHashCode() + 1227382530);
				h ^= (max.GetHashCode() + 1227382292);
				h ^= (unit.GetHashCode() + (-605604140));
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// The traverser reads fields by index: 0 is min, 1 is max and 2 is unit, the same
			// order Constr expects.
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			// Returns a fresh builder on each call; a builder serves one construction only,
			// because done refuses to run twice.
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder driven by the schema runtime. It takes exactly fields 0..2 (min, max, unit) in
		/// that order, then done(), then dispose().
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Counts the fields opened so far, starting at 0; next - 1 is the index of the field
			/// whose sub-builder may still be open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the sub-builder for the open field; nextFieldConstr sets it, and
			/// disposePrevious clears it once its value has been moved into minVal.
			/// </summary>
			private RSVRangeValue.Constr minConstrOrNull;
			private RSVRangeValue.Constr maxConstrOrNull;
			private RSVRangeValue.Constr unitConstrOrNull;
			/// <summary>
			/// These stay null until disposePrevious completes the matching sub-builder; create in
			/// dispose rejects any that are still null.
			/// </summary>
			private RSVRangeValue minVal;
			private RSVRangeValue maxVal;
			private RSVRangeValue unitVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.minConstrOrNull = null;
				this.maxConstrOrNull = null;
				this.unitConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				// Each call wraps a new FieldConstr, but every wrapper shares this Constr's state
				// through owner.
				return new UntypedConstr(new FieldConstr(this));
			}

			public virtual RSVRange dispose()
			{
				// Can be called again after done; each call builds a new RSVRange from the same
				// collected values.
				SchemaException.ensure(isDone);
				return RSVRange.create(this.minVal, this.maxVal, this.unitVal);
			}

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
				private Constr owner;

				/// <summary>
				/// Completes the sub-builder opened by the previous nextFieldConstr. Every field is
				/// required, so a missing sub-builder is an error.
				/// </summary>
				private void disposePrevious()
				{
					// Trace: before any field is opened next is 0 and a is -1, so there is nothing
					// to complete; after min is opened next is 1 and a is 0, which disposes the
					// min sub-builder.
					int a = this.owner.next - 1;
					switch (a)
					{
						case -1: 
						{
							break;
						}

						case 0: 
						{
							SchemaException.ensure(!(this.owner.minConstrOrNull == null));
							this.owner.minVal = this.owner.minConstrOrNull.dispose();
							this.owner.minConstrOrNull = null;
							break;
						}

						case 1: 
						{
							SchemaException.ensure(!(this.owner.maxConstrOrNull == null));
							this.owner.maxVal = this.owner.maxConstrOrNull.dispose();
							this.owner.maxConstrOrNull = null;
							break;
						}

						case 2: 
						{
							SchemaException.ensure(!(this.owner.unitConstrOrNull == null));
							this.owner.unitVal = this.owner.unitConstrOrNull.dispose();
							this.owner.unitConstrOrNull = null;
							break;
						}

						default: 
						{
							// Reached only once next has gone past 3, after an extra
							// nextFieldConstr or skipNextOptField call.
							throw SchemaException.err();
						}

					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: index holds the old value, and next has already advanced
					// when the switch runs, so even an out-of-range index leaves next incremented.
					int index = this.owner.next++;
					switch (index)
					{
						case 0: 
						{
							// The caller fills the returned untyped view; the value is only read
							// out when the following nextFieldConstr or done calls
							// disposePrevious.
							this.owner.minConstrOrNull = RSVRangeValue.constructor();
							return this.owner.minConstrOrNull.asUntyped();
						}

						case 1: 
						{
							this.owner.maxConstrOrNull = RSVRangeValue.constructor();
							return this.owner.maxConstrOrNull.asUntyped();
						}

						case 2: 
						{
							this.owner.unitConstrOrNull = RSVRangeValue.constructor();
							return this.owner.unitConstrOrNull.asUntyped();
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				/// <summary>
				/// RSVRange has no optional fields, so skipping a field always fails.
				/// </summary>
				public virtual void skipNextOptField()
				{
					// Completes the previous field and advances next before throwing, so the
					// builder's state still changes on this failing call.
					disposePrevious();
					int index = this.owner.next++;
					switch (index)
					{
						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				/// <summary>
				/// No field has a default, so this fails without advancing next.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// A second done call fails here, before disposePrevious could run twice.
					SchemaException.ensure(!(this.owner.isDone));
					// Requires that all three fields were opened. The final disposePrevious then
					// completes the unit field.
					SchemaException.ensure(this.owner.next == 3);
					// With next at 3, a is 2, so this completes the unit sub-builder.
					disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(Constr a)
				{
					// The field is assigned before the check, but a null argument still throws
					// NullPointerException, so no FieldConstr is returned without an owner.
					this.owner = a;
					if ((object) a == (object) null)
					{
						throw new NullPointerException();
					}
				}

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

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSVRange owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int index = fieldIndex;
				switch (index)
				{
					case 0: 
					{
						// Calls traverser() directly because getMin cannot return null on any
						// instance built through create or the setters.
						return this.owner.getMin().traverser();
					}

					case 1: 
					{
						return this.owner.getMax().traverser();
					}

					case 2: 
					{
						return this.owner.getUnit().traverser();
					}

					default: 
					{
						throw SchemaException.err();
					}

				}
			}

			/// <summary>
			/// No field of RSVRange has a default, so every field is always written out.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSVRange a)
			{
				// A null argument throws NullPointerException, so every traverser that is returned
				// has an RSVRange to read from.
				this.owner = a;
				if ((object) a == (object) null)
				{
					throw new NullPointerException();
				}
			}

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
