using System;

namespace genrap.fileformatold.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;

	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

	using StructConstr = schema.runtime.accessors.constructors.StructConstr;

	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;

	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

	/// <summary>
	/// <para>Generated from user data type: DateFormat
	/// </para>
	/// <para>
	/// {datetime:string, calendar:CalendarKind, numberFormat:NumberFormat}
	/// </para>
	/// </summary>
	public class DateFormat : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Schema object that ties this type to its description in the file format, read through
		/// DateFormatN.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = DateFormatN.SCHEMA_Fields.DateFormat;

		public const string TYPE_NAME = "DateFormat";


		private const int TYPE_HASH = -2146257563;


		/// <summary>
		/// Zero marks the hash as not computed yet; a real result of 0 is stored as TYPE_HASH.
		/// </summary>
		private int hash = 0; // = 0 means not yet set

		//
		// States
		//
		private readonly string datetime;
		/// <summary>
		/// All three fields are required, and create and every setter reject null.
		/// </summary>
		private readonly CalendarKind calendar;
		private readonly NumberFormat numberFormat;

		//
		// Constructor
		//
		private DateFormat(string datetime, CalendarKind calendar, NumberFormat numberFormat)
		{
			this.datetime = datetime;
			this.calendar = calendar;
			this.numberFormat = numberFormat;
		}

		/// <summary>
		/// The only public way to build a value; the private constructor does not check its
		/// arguments.
		/// </summary>
		public static DateFormat create(string datetime, CalendarKind calendar, NumberFormat numberFormat)
		{
			SchemaException.ensure(datetime != null);
			SchemaException.ensure(calendar != null);
			SchemaException.ensure(numberFormat != null);

			return new DateFormat(datetime, calendar, numberFormat);
		}

		//
		// Field getters and setters
		//
		/// <summary>
		/// <para>Get field datetime
		/// </para>
		/// </summary>
		public virtual string getDatetime()
		{
			return this.datetime;
		}
		/// <summary>
		/// <para>Get field calendar
		/// </para>
		/// </summary>
		public virtual CalendarKind getCalendar()
		{
			return this.calendar;
		}
		/// <summary>
		/// <para>Get field numberFormat
		/// </para>
		/// </summary>
		public virtual NumberFormat getNumberFormat()
		{
			return this.numberFormat;
		}
		/// <summary>
		/// <para>Procude new value with field datetime
		/// </para>
		/// </summary>
		public virtual DateFormat setDatetime(string datetime)
		{
			// Setters never change this object; each returns a new value, and the cached hash is
			// not carried over.
			SchemaException.ensure(datetime != null);

			return new DateFormat(datetime, this.calendar, this.numberFormat);
		}
		/// <summary>
		/// <para>Procude new value with field calendar
		/// </para>
		/// </summary>
		public virtual DateFormat setCalendar(CalendarKind calendar)
		{
			SchemaException.ensure(calendar != null);

			return new DateFormat(this.datetime, calendar, this.numberFormat);
		}
		/// <summary>
		/// <para>Procude new value with field numberFormat
		/// </para>
		/// </summary>
		public virtual DateFormat setNumberFormat(NumberFormat numberFormat)
		{
			SchemaException.ensure(numberFormat != null);

			return new DateFormat(this.datetime, this.calendar, numberFormat);
		}

		public override bool Equals(object obj)
		{
			return ((obj is DateFormat) && eq((DateFormat)obj));
		}
		public virtual bool eq(DateFormat obj)
		{
			// Same reference returns true without comparing fields; otherwise all three fields
			// must match.
			return (this == obj) || ((obj != null) && (eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj)));
		}
		private static bool eqDatetime(DateFormat o1, DateFormat o2)
		{
			string v1 = o1.getDatetime(), v2 = o2.getDatetime();
			// The null branches cannot be reached through create, which forbids null fields.
			return (v1 == null ? (v2 == null) : ((v2 != null) && v1.Equals(v2)));
		} // "...v1.Equals(v2)" works for Java strings too
		private static bool eqCalendar(DateFormat o1, DateFormat o2)
		{
			CalendarKind v1 = o1.getCalendar(), v2 = o2.getCalendar();
			return (v1 == null ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}
		private static bool eqNumberFormat(DateFormat o1, DateFormat o2)
		{
			NumberFormat v1 = o1.getNumberFormat(), v2 = o2.getNumberFormat();
			return (v1 == null ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("datetime=");
			sb.Append(getDatetime());
			sb.Append(", ");
			sb.Append("calendar=");
			sb.Append(getCalendar());
			sb.Append(", ");
			sb.Append("numberFormat=");
			sb.Append(getNumberFormat());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// The string hash uses the J# runtime, so it matches Java String.hashCode rather
				// than the .NET string hash.
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.datetime) + 294318283;
				// Each field gets its own added constant before the XOR so that swapping equal
				// hashes between fields does not cancel out.
				hash ^= this.calendar.GetHashCode() + -1677709170;
				hash ^= this.numberFormat.GetHashCode() + -2049281552;
				// This is the cache for later calls, which is valid only because all fields are
				// immutable.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}

		//
		// Traverser
		//
		/// <summary>
		/// <para>Traverser for this type
		/// </para>
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public class FieldTraverser : StructTraverser
		{/// <summary>
		 /// <para>Traverse the field of given unit.
		 /// Null if not set and <strong>no default value</strong>
		 /// </para>
		 /// </summary>
		 public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Field indexes follow declaration order: 0 datetime, 1 calendar, 2 numberFormat;
				// the constructor below uses the same order.
				switch (fieldIndex)
				{
					case 0: // datetime
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(self.getDatetime()));
					case 1: // calendar
						return self.getCalendar().traverser();
					case 2: // numberFormat
						return self.getNumberFormat().traverser();
					default:
						throw SchemaException.err();
				}
			}
		 /// <summary>
		 /// <para>True iff next is a field of default value.
		 /// May always return false! Only for optimisation
		 /// </para>
		 /// </summary>
		 public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default value, so every field is always written out.
				return false;
			}
			public FieldTraverser(DateFormat __enclosing)
			{
				self = __enclosing;
			}
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DateFormat self;
		}

		//
		// Constructor
		//
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Builds a DateFormat while loading, in strict field order: three calls to
		/// nextFieldConstr, each filled in, then done, then dispose.
		/// </summary>
		public class Constr
		{

			/// <summary>
			/// Index of the next field to hand out; next - 1 is the field whose nested constructor
			/// is still open.
			/// </summary>
			private int next;
			private bool isDone;

			private SimpleConstr datetimeConstrOrNull;
			private CalendarKind.Constr calendarConstrOrNull;
			private NumberFormat.Constr numberFormatConstrOrNull;

			private string datetimeVal;
			private CalendarKind calendarVal;
			private NumberFormat numberFormatVal;

			public Constr()
			{
				// private, only flat included subtypes
				next = 0;
				isDone = false;

				datetimeConstrOrNull = null;
				calendarConstrOrNull = null;
				numberFormatConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			public class FieldConstr : StructConstr
			{[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr self;
				/// <summary>
				/// <para>Dispose the previous obtained subconstructor, if any
				/// </para>
				/// </summary>
				private void disposePrevious()
				{
					// The value of a field is only collected when the next field is requested or
					// done is called, so each nested constructor must be complete by then.
					switch (self.next - 1)
					{
						case 0: // datetime
							SchemaException.ensure(self.datetimeConstrOrNull != null);

							self.datetimeVal = self.datetimeConstrOrNull.dispose().asString();
							self.datetimeConstrOrNull = null;
							break;
						case 1: // calendar
							SchemaException.ensure(self.calendarConstrOrNull != null);

							self.calendarVal = self.calendarConstrOrNull.dispose();
							self.calendarConstrOrNull = null;
							break;
						case 2: // numberFormat
							SchemaException.ensure(self.numberFormatConstrOrNull != null);

							self.numberFormatVal = self.numberFormatConstrOrNull.dispose();
							self.numberFormatConstrOrNull = null;
							break;
						// Reached on the first call, when no field has been handed out yet.
						case -1: // no previous
							break;
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// <para>Get constructor for next field (according to order). Only actually
				/// skipped fields may be absent.
				/// </para>
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					// Collects the previous field before next is increased, because
					// disposePrevious uses next - 1.
					this.disposePrevious();
					switch (self.next++)
					{
						case 0:
							self.datetimeConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(self.datetimeConstrOrNull);
						case 1:
							self.calendarConstrOrNull = CalendarKind.constructor();
							return self.calendarConstrOrNull.asUntyped();
						case 2:
							self.numberFormatConstrOrNull = NumberFormat.constructor();
							return self.numberFormatConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// <para>Should only be called if default! Faster to determine and not create
				/// </para>
				/// </summary>
				public virtual void skipNextOptField()
				{
					// No field is optional, so this always throws; the previous field is still
					// collected and next still moves first.
					this.disposePrevious();
					switch (self.next++)
					{
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// <para>Should only be called if default! Faster to determine and not create
				/// </para>
				/// </summary>
				public virtual void skipNextDefField()
				{
					// No field has a default value, so skipping one is always an error.
					throw SchemaException.err();
				}
				/// <summary>
				/// <para>End of constructor
				/// </para>
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!self.isDone);
					// All three fields must have been requested; the last one is collected by the
					// call below.
					SchemaException.ensure(self.next == 3);

					disposePrevious();
					self.isDone = true;
				}
				public FieldConstr(Constr __enclosing)
				{
					self = __enclosing;
				}

			}

			public virtual DateFormat dispose()
			{
				SchemaException.ensure(isDone);

				// create checks the fields again, so a missing field makes this throw rather than
				// return a partial value.
				return DateFormat.create(datetimeVal, calendarVal, numberFormatVal);
			}

		}

	}
}
