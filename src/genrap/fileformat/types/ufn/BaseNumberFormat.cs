using System;

namespace genrap.fileformat.types.ufn
{
	/// <summary>
	/// Immutable number-format record with five fields in a fixed order: digtSep, digtsAfterSep,
	/// grouping, numberFormat and negFormat. That order is also the field order used by Constr and
	/// FieldTraverser.
	/// </summary>
	public class BaseNumberFormat: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Virtual self-consistent Schema.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(BaseNumberFormat));
		/// <summary>
		/// Schema name.
		/// </summary>
		public const System.String TYPE_NAME = "BaseNumberFormat";
		/// <summary>
		/// Schema hash (unique identifier of schema contents).
		/// </summary>
		private const int TYPE_HASH = -162442703;
		/// <summary>
		/// hashCode() cache. 0 = invalid value.
		/// As the valid hash value <c>0</c> may happen, a real
		/// hashCode will be <c>TYPE_HASH</c> in that case.
		/// </summary>
		private int hash;

		// Schema fields:

		private readonly System.String digtSep;
		/// <summary>
		/// Any int is accepted. No range is checked on creation or in setDigtsAfterSep.
		/// </summary>
		private readonly int digtsAfterSep;
		private readonly GroupFormat grouping;

		private readonly NumberFormat numberFormat;

			private readonly NegFormat negFormat;

		// Default values for fields:
		private static readonly NumberFormat DEFAULT_NUMBERFORMAT_VALUE = NumberFormat.createEuropean();
		/// <summary>
		/// Defaults for fields 3 and 4, used when skipNextDefField() skips them and compared
		/// against in isDefault().
		/// </summary>
		private static readonly NegFormat DEFAULT_NEGFORMAT_VALUE = NegFormat.createMinus();

		// Constructors
		private BaseNumberFormat(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
		{
			// 0 marks the hash cache as not yet computed. It is filled lazily by GetHashCode,
			// which runs only after all fields have been assigned.
			this.hash = 0;
			this.digtSep = digtSep;
			this.digtsAfterSep = digtsAfterSep;
			this.grouping = grouping;
			this.numberFormat = numberFormat;
			this.negFormat = negFormat;
		}

			/// <summary>
			/// Constructs and returns a value of type BaseNumberFormat
			/// with the given values of fields.
			/// </summary>
			public static BaseNumberFormat create(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
			{
				// All reference fields must be non-null, so equality and hashing can dereference
				// them.
				schema.runtime.err.SchemaException.ensure(((digtSep) != null));
				// digtsAfterSep is an int, so it has no null check. This check always passes.
				schema.runtime.err.SchemaException.ensure(true);
				schema.runtime.err.SchemaException.ensure(((grouping) != null));
				schema.runtime.err.SchemaException.ensure(((numberFormat) != null));
				schema.runtime.err.SchemaException.ensure(((negFormat) != null));
				return ((new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat, negFormat)));
			}

		// Accessors

		/// <summary>
		/// Returns the value of field 'digtSep'.
		/// </summary>
		public virtual System.String getDigtSep()
			{
			return this.digtSep;
			}

		/// <summary>
		/// Returns the value of field 'digtsAfterSep'.
		/// </summary>
		public virtual int getDigtsAfterSep()
			{
			return this.digtsAfterSep;
			}

		/// <summary>
		/// Returns the value of field 'grouping'.
		/// </summary>
		public virtual GroupFormat getGrouping()
			{
			return this.grouping;
			}

		/// <summary>
		/// Returns the value of field 'numberFormat'.
		/// </summary>
		public virtual NumberFormat getNumberFormat()
			{
			return this.numberFormat;
			}

		/// <summary>
		/// Returns the value of field 'negFormat'.
		/// </summary>
		public virtual NegFormat getNegFormat()
			{
			return this.negFormat;
			}

		// Mutators

			/// <summary>
			/// Returns a value of type BaseNumberFormat with the
			/// field 'digtSep' set to the given value.
			/// </summary>
			public virtual BaseNumberFormat setDigtSep(System.String digtSep)
				{
					genrap.fileformat.types.ufn.BaseNumberFormat _genrap_oldVal = (this); System.String _digtSep = digtSep;
					schema.runtime.err.SchemaException.ensure(((_digtSep) != null));
					// Copies the other four fields from this instance. The new instance starts
					// with an empty hash cache, so the cached hash is never reused after a field
					// changes.
					return ((new BaseNumberFormat(_digtSep, _genrap_oldVal.digtsAfterSep, _genrap_oldVal.grouping, _genrap_oldVal.numberFormat, _genrap_oldVal.negFormat)));
				}

			/// <summary>
			/// Returns a value of type BaseNumberFormat with the
			/// field 'digtsAfterSep' set to the given value.
			/// </summary>
			public virtual BaseNumberFormat setDigtsAfterSep(int digtsAfterSep)
				{
					genrap.fileformat.types.ufn.BaseNumberFormat _genrap_oldVal = (this); int _digtsAfterSep = digtsAfterSep;
					schema.runtime.err.SchemaException.ensure(true);
					return ((new BaseNumberFormat(_genrap_oldVal.digtSep, _digtsAfterSep, _genrap_oldVal.grouping, _genrap_oldVal.numberFormat, _genrap_oldVal.negFormat)));
				}

			/// <summary>
			/// Returns a value of type BaseNumberFormat with the
			/// field 'grouping' set to the given value.
			/// </summary>
			public virtual BaseNumberFormat setGrouping(GroupFormat grouping)
				{
					genrap.fileformat.types.ufn.BaseNumberFormat _genrap_oldVal = (this); genrap.fileformat.types.ufn.GroupFormat _grouping = (grouping);
					schema.runtime.err.SchemaException.ensure(((_grouping) != null));
					return ((new BaseNumberFormat(_genrap_oldVal.digtSep, _genrap_oldVal.digtsAfterSep, _grouping, _genrap_oldVal.numberFormat, _genrap_oldVal.negFormat)));
				}

			/// <summary>
			/// Returns a value of type BaseNumberFormat with the
			/// field 'numberFormat' set to the given value.
			/// </summary>
			public virtual BaseNumberFormat setNumberFormat(NumberFormat numberFormat)
				{
					genrap.fileformat.types.ufn.BaseNumberFormat _genrap_oldVal = (this); genrap.fileformat.types.ufn.NumberFormat _numberFormat = (numberFormat);
					schema.runtime.err.SchemaException.ensure(((_numberFormat) != null));
					return ((new BaseNumberFormat(_genrap_oldVal.digtSep, _genrap_oldVal.digtsAfterSep, _genrap_oldVal.grouping, _numberFormat, _genrap_oldVal.negFormat)));
				}

			/// <summary>
			/// Returns a value of type BaseNumberFormat with the
			/// field 'negFormat' set to the given value.
			/// </summary>
			public virtual BaseNumberFormat setNegFormat(NegFormat negFormat)
				{
					genrap.fileformat.types.ufn.BaseNumberFormat _genrap_oldVal = (this); genrap.fileformat.types.ufn.NegFormat _negFormat = (negFormat);
					schema.runtime.err.SchemaException.ensure(((_negFormat) != null));
					return ((new BaseNumberFormat(_genrap_oldVal.digtSep, _genrap_oldVal.digtsAfterSep, _genrap_oldVal.grouping, _genrap_oldVal.numberFormat, _negFormat)));
				}

		// Equality

		/// <summary>
		/// Structural equality. Constant time.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is BaseNumberFormat && eq((BaseNumberFormat)obj));
		}

		/// <summary>
		/// Structural equality. Constant time.
		/// </summary>
		public virtual bool eq(BaseNumberFormat obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// The fields are compared in order and stop at the first difference. The work does
				// not depend on the record's size beyond the nested eq calls.
				return (eqDigtSep(this, obj)
					&& eqDigtsAfterSep(this, obj)
					&& eqGrouping(this, obj)
					&& eqNumberFormat(this, obj)
					&& eqNegFormat(this, obj));
			}
		}

		private static bool eqDigtSep(BaseNumberFormat o1, BaseNumberFormat o2)
      {
			System.String digtSep1 = o1.getDigtSep(); System.String digtSep2 = o2.getDigtSep();
			// Null-aware comparison, although create() and the setters never allow a null digtSep.
			return (((digtSep1 == null) ? digtSep2 == null : ((digtSep2 != null) && digtSep1.Equals((System.Object) digtSep2))));
      }

		private static bool eqDigtsAfterSep(BaseNumberFormat o1, BaseNumberFormat o2)
      {
			int digtsAfterSep1 = o1.getDigtsAfterSep(); int digtsAfterSep2 = o2.getDigtsAfterSep();
			return (((digtsAfterSep1 == digtsAfterSep2)));
      }

		private static bool eqGrouping(BaseNumberFormat o1, BaseNumberFormat o2)
      {
			GroupFormat grouping1 = o1.getGrouping(); GroupFormat grouping2 = o2.getGrouping();
			return (((grouping1 == null) ? grouping2 == null : ((grouping2 != null) && grouping1.eq(grouping2))));
      }

		private static bool eqNumberFormat(BaseNumberFormat o1, BaseNumberFormat o2)
      {
			NumberFormat numberFormat1 = o1.getNumberFormat(); NumberFormat numberFormat2 = o2.getNumberFormat();
			return (((numberFormat1 == null) ? numberFormat2 == null : ((numberFormat2 != null) && numberFormat1.eq(numberFormat2))));
      }

		private static bool eqNegFormat(BaseNumberFormat o1, BaseNumberFormat o2)
      {
			NegFormat negFormat1 = o1.getNegFormat(); NegFormat negFormat2 = o2.getNegFormat();
			return (((negFormat1 == null) ? negFormat2 == null : ((negFormat2 != null) && negFormat1.eq(negFormat2))));
      }

		/// <summary>
		/// String representation (for debug).
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf;
			buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("digtSep=");
			buf.Append(getDigtSep());
			buf.Append(", ");
			buf.Append("digtsAfterSep=");
			buf.Append(getDigtsAfterSep());
			buf.Append(", ");
			buf.Append("grouping=");
			buf.Append(getGrouping());
			buf.Append(", ");
			buf.Append("numberFormat=");
			buf.Append(getNumberFormat());
			buf.Append(", ");
			buf.Append("negFormat=");
			buf.Append(getNegFormat());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Hash code. Use cache or compute in constant time.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				// Each field's hash gets its own additive constant before the XOR, so equal values
				// in different fields do not cancel each other out.
				h ^= ((this.digtSep != null) ? this.digtSep.GetHashCode() : 0) + -742894724;
				h ^= this.digtsAfterSep + 370051891;
				// Unlike digtSep, these fields are dereferenced without a null check. This relies
				// on create() having rejected null.
				h ^= this.grouping.GetHashCode() + -993013165;
				h ^= this.numberFormat.GetHashCode()  + -2049281552;
				h ^= this.negFormat.GetHashCode()     + -1523935657;
				// A computed 0 would look like an empty cache and be recomputed on every call, so
				// it is replaced by TYPE_HASH.
				this.hash = ((h != 0)?h:TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Schema traverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Record constructor.
		/// This constructor will not be available before the class static initialization has finished.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Constructs a value of type BaseNumberFormat
		/// depending on the given traverser position.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to construct.
			/// </summary>
			private int next;
			/// <summary>
			/// Whether the parent has closed this constructor.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// <c>null</c> = not used.
			/// Otherwise, the unfinished constructor.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr digtSepConstrOrNull;
			/// <summary>
			/// <c>null</c> = not used.
			/// Otherwise, the unfinished constructor.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr digtsAfterSepConstrOrNull;
			/// <summary>
			/// <c>null</c> = not used.
			/// Otherwise, the unfinished constructor.
			/// </summary>
			private GroupFormat.Constr groupingConstrOrNull;
			/// <summary>
			/// <c>null</c> = not used.
			/// Otherwise, the unfinished constructor.
			/// </summary>
			private NumberFormat.Constr numberFormatConstrOrNull;
			/// <summary>
			/// <c>null</c> = not used.
			/// Otherwise, the unfinished constructor.
			/// </summary>
			private NegFormat.Constr negFormatConstrOrNull;

			/// <summary>
			/// Values of fields.
			/// </summary>
			private System.String digtSepVal;
			/// <summary>
			/// These values collect the field results until dispose() passes them to create(). That
			/// call re-applies the non-null checks on the collected values.
			/// </summary>
			private int digtsAfterSepVal;
			private GroupFormat groupingVal;
			private NumberFormat numberFormatVal;
			private NegFormat negFormatVal;
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				/// <summary>
				/// Enclosing instance of Constr.
				/// </summary>
				
					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					private readonly BaseNumberFormat.Constr owner;
					/// <summary>
					/// Disposes the contents of the field whose constructor is currently open.
					/// Does nothing if no constructor is open.
					/// </summary>
					private void  disposePrevious()
					{
						// owner.next - 1 is the index of the field whose constructor is open. It
						// is -1 before the first field.
						switch (owner.next - 1)
							{
							case -1:
								break;
							case 0:
								// Fields 0 to 2 have no default, so their constructor must have
								// been opened.
								schema.runtime.err.SchemaException.ensure(((owner.digtSepConstrOrNull) != null));
								owner.digtSepVal = owner.digtSepConstrOrNull.dispose().asString();
								owner.digtSepConstrOrNull = null;
								break;
							case 1:
								schema.runtime.err.SchemaException.ensure(((owner.digtsAfterSepConstrOrNull) != null));
								owner.digtsAfterSepVal = owner.digtsAfterSepConstrOrNull.dispose().asInt();
								owner.digtsAfterSepConstrOrNull = null;
								break;
							case 2:
								schema.runtime.err.SchemaException.ensure(((owner.groupingConstrOrNull) != null));
								owner.groupingVal = owner.groupingConstrOrNull.dispose();
								owner.groupingConstrOrNull = null;
								break;
							case 3:
								// Fields 3 and 4 may have been filled by skipNextDefField()
								// without a constructor, so a null constructor here is normal.
								if (owner.numberFormatConstrOrNull != null)
								{
									owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
									owner.numberFormatConstrOrNull = null;
								}
								break;
							case 4:
								if (owner.negFormatConstrOrNull != null)
								{
									owner.negFormatVal = owner.negFormatConstrOrNull.dispose();
									owner.negFormatConstrOrNull = null;
								}
								break;
							default:
								// Index 5 or more means done() or a later call came after all
								// fields had been handled. Such a call is rejected.
								throw schema.runtime.err.SchemaException.err();
							}
					}

					/// <summary>
					/// Returns the constructor of the next field in definition order.
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
					{
						disposePrevious();
						// Post-increment: the current index chooses which field to open, and next
						// then points past it. This is what disposePrevious relies on.
						switch ((owner.next++))
						{
							case 0:
								{owner.digtSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtSepConstrOrNull);}
							case 1:
								{owner.digtsAfterSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtsAfterSepConstrOrNull);}
							case 2:
								{owner.groupingConstrOrNull = GroupFormat.constructor(); return owner.groupingConstrOrNull.asUntyped();}
							case 3:
								{owner.numberFormatConstrOrNull = genrap.fileformat.types.ufn.NumberFormat.constructor(); return owner.numberFormatConstrOrNull.asUntyped();}
							case 4:
								{owner.negFormatConstrOrNull = genrap.fileformat.types.ufn.NegFormat.constructor(); return owner.negFormatConstrOrNull.asUntyped();}
							default:
								throw schema.runtime.err.SchemaException.err();
						}
					}

					/// <summary>
					/// Skips the next optional field. (Absence of value.)
					/// </summary>
					public virtual void  skipNextOptField()
					{
						disposePrevious();
						// No field of this record is optional. Any call fails, after next has
						// already been advanced.
						switch ((owner.next++))
						{
							default:
								throw schema.runtime.err.SchemaException.err();
						}
					}

					/// <summary>
					/// Skips the next default field.
					/// (Uses the default value from the schema.)
					/// </summary>
					public virtual void  skipNextDefField()
					{
						disposePrevious();
						// Only fields 3 and 4 have defaults. Skipping fields 0 to 2 fails.
						switch ((owner.next++))
						{
							case 3:
								owner.numberFormatVal = BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE; break;
							case 4:
								owner.negFormatVal = BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE; break;
							default:
								throw schema.runtime.err.SchemaException.err();
						}
					}

					/// <summary>
					/// Finalizes the construction of the record.
					/// </summary>
					public virtual void  done()
					{
						bool _genrap_expected = true;

						schema.runtime.err.SchemaException.ensure(owner.isDone ^ _genrap_expected);
						// All five fields must have been opened or skipped. For example, stopping
						// after grouping leaves next at 3 and fails here.
						schema.runtime.err.SchemaException.ensure((((owner.next == 5))?1:0)!=0);
						// Finishes field 4 if it was opened rather than skipped.
						disposePrevious();
						owner.isDone = true;
					}

				public FieldConstr(Constr enclosing): base()
				{
					this.owner = enclosing;
				}
			} // enclosing FieldConstr

			/// <summary>
			/// Default constructor.
			/// </summary>
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.digtSepConstrOrNull = null;
				this.digtsAfterSepConstrOrNull = null;
				this.groupingConstrOrNull = null;
				this.numberFormatConstrOrNull = null;
				this.negFormatConstrOrNull = null;
			}

			/// <summary>
			/// Returns the new untyped constructor for the contents of the record.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Returns the constructed value.
			/// </summary>
			public virtual BaseNumberFormat dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				// Fails through create() if any required field never received a value, because its
				// collected value is still null.
				return BaseNumberFormat.create(digtSepVal, digtsAfterSepVal, groupingVal, numberFormatVal, negFormatVal);
			}
		} // enclosing Constr

		/// <summary>
		/// Schema traverser.
		/// </summary>
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Enclosing instance of BaseNumberFormat.
			/// </summary>
			
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly BaseNumberFormat record;
				public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
				{
						switch (fieldIndex)
						{
							case 0:
								// Field indexes match the order used by nextFieldConstr, 0 to 4.
								return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(record.getDigtSep()));
							case 1:
								return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(record.getDigtsAfterSep()));
							case 2:
								return record.getGrouping().traverser();
							case 3:
								return record.getNumberFormat().traverser();
							case 4:
								return record.getNegFormat().traverser();
							default:
								throw schema.runtime.err.SchemaException.err();
						}
				}

				/// <summary>
				/// Only fields that have defaults can report true. Fields 0 to 2 always give false.
				/// </summary>
				public virtual bool isDefault(int fieldIndex)
				{
						switch (fieldIndex)
						{
							case 3:
								return (((BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE == null) ? record.getNumberFormat() == null : ((record.getNumberFormat() != null) && BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE.eq(record.getNumberFormat()))));
							case 4:
								return (((BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE == null) ? record.getNegFormat() == null : ((record.getNegFormat() != null) && BaseNumberFormat.DEFAULT_NEGFORMAT_VALUE.eq(record.getNegFormat()))));
							default:
								return false;
						}
				}

			public FieldTraverser(BaseNumberFormat enclosing)
					{this.record = enclosing;}
		} // enclosing FieldTraverser
	}
}
