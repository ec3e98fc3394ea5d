/*
 * Holds an immutable value of three required fields (a datetime string, a CalendarKind and a
 * NumberFormat) and gives a schema runtime two ways to work with it. A traverser reads the fields
 * by index, and a Constr builds a new value one field at a time. Changes never alter an instance:
 * each set method returns a fresh copy with one field replaced. The builder's calls must come in a
 * fixed order: nextFieldConstr once for each of fields 0, 1 and 2, then done, then dispose.
 * Equality compares all three fields, and the hash is computed once and cached.
 */
namespace genrap.fileformatold.types.ufn
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class DateFormat : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DateFormat));
		public const String TYPE_NAME = @"DateFormat";
		private const int TYPE_HASH = -2146257563;
		
		/// <summary>
		/// Cached result of GetHashCode, where 0 means not yet computed; GetHashCode never stores
		/// 0, so the value is computed at most once per instance.
		/// </summary>
		private int hash;
		private readonly String datetime;
		private readonly CalendarKind calendar;
		private readonly NumberFormat numberFormat;
		
		private DateFormat(String datetime, CalendarKind calendar, NumberFormat numberFormat)
		{
			this.hash = 0;
			this.datetime = datetime;
			this.calendar = calendar;
			this.numberFormat = numberFormat;
		}
		
		/// <summary>
		/// Every field is required: each null argument fails its ensure before the private
		/// constructor runs, so every instance made here, by a set method or by Constr.dispose
		/// holds three non-null fields.
		/// </summary>
		public static DateFormat create(String datetime, CalendarKind calendar, NumberFormat numberFormat)
		{
			schema.runtime.err.SchemaException.ensure(datetime != null);
			schema.runtime.err.SchemaException.ensure(calendar != null);
			schema.runtime.err.SchemaException.ensure(numberFormat != null);
			return new DateFormat(datetime, calendar, numberFormat);
		}
		
		public virtual String getDatetime()
		{
			return this.datetime;
		}
		
		public virtual CalendarKind getCalendar()
		{
			return this.calendar;
		}
		
		public virtual NumberFormat getNumberFormat()
		{
			return this.numberFormat;
		}
		
		/// <summary>
		/// Returns a new instance with only datetime replaced and this one untouched; it applies
		/// the same null check as create, so the copy keeps the non-null rule.
		/// </summary>
		public virtual DateFormat setDatetime(String datetime)
		{
			schema.runtime.err.SchemaException.ensure(datetime != null);
			return new DateFormat(datetime, calendar, numberFormat);
		}
		
		public virtual DateFormat setCalendar(CalendarKind calendar)
		{
			schema.runtime.err.SchemaException.ensure(calendar != null);
			return new DateFormat(datetime, calendar, numberFormat);
		}
		
		public virtual DateFormat setNumberFormat(NumberFormat numberFormat)
		{
			schema.runtime.err.SchemaException.ensure(numberFormat != null);
			return new DateFormat(datetime, calendar, numberFormat);
		}
		
		/// <summary>Return true iff this object is equal to obj </summary>
		public override bool Equals(Object obj)
		{
			return (obj is DateFormat) && eq((DateFormat)obj);
		}
		
		/// <summary>Return true iff this object is equal to obj </summary>
		public virtual bool eq(DateFormat obj)
		{
			// A null argument is never equal, and the same reference is always equal without
			// comparing fields.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order and the && chain stops at the first
			// mismatch.
			return eqDatetime(this, obj) && eqCalendar(this, obj) && eqNumberFormat(this, obj);
		}
		
		private static bool eqDatetime(DateFormat o1, DateFormat o2)
		{
			String v1 = o1.getDatetime();
			String v2 = o2.getDatetime();
			// Two null strings count as equal and one null as unequal; otherwise StringImpl.equals
			// compares the text.
			return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (Object)v2);
		}
		
		private static bool eqCalendar(DateFormat o1, DateFormat o2)
		{
			CalendarKind v1 = o1.getCalendar();
			CalendarKind v2 = o2.getCalendar();
			// CalendarKind values are compared with their own eq, not by reference, so two
			// separately built but equal calendars match.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqNumberFormat(DateFormat o1, DateFormat o2)
		{
			NumberFormat v1 = o1.getNumberFormat();
			NumberFormat v2 = o2.getNumberFormat();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Builds text of the form {datetime=..., calendar=..., numberFormat=...}, using each
		/// field's own string form.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer temp_buffer;
			temp_buffer = new java.lang.StringBuffer();
			temp_buffer.append("{");
			temp_buffer.append("datetime=");
			temp_buffer.append(this.getDatetime());
			temp_buffer.append(", ");
			temp_buffer.append("calendar=");
			temp_buffer.append((Object)this.getCalendar());
			temp_buffer.append(", ");
			temp_buffer.append("numberFormat=");
			temp_buffer.append((Object)this.getNumberFormat());
			temp_buffer.append("}");
			return temp_buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			// Lazy: the hash is built only on the first call and reused after that, which the
			// readonly fields make valid.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash gets its own offset constant before the XOR, so the same hash
				// in a different field position gives a different result.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.datetime) + 294318283;
				h ^= this.calendar.GetHashCode() + -1677709170;
				h ^= this.numberFormat.GetHashCode() + -2049281552;
				// If the XORs cancel to exactly 0, TYPE_HASH is stored instead so that 0 keeps
				// meaning "not computed" and the next call does not recompute.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		// -- accessors
		
		/// <summary>Return traverser object.</summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a StructTraverserImpl bound to this instance; its field indexes 0, 1 and 2
			// match the builder's order.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		
		/// <summary>Return constructor object.</summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			// Each call returns a fresh builder with next at 0; fields are filled through
			// asUntyped, and the value comes out through dispose.
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Mutable, field-by-field builder for a DateFormat; StructConstrImpl drives its state, and
		/// dispose turns the collected values into an instance.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start (0 to 3); disposePrevious also reads next - 1 as
			/// the field started last.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-builder of the field now in progress; it is set by nextFieldConstr and cleared
			/// to null once disposePrevious has taken its value.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr datetimeConstrOrNull;
			private CalendarKind.Constr calendarConstrOrNull;
			private NumberFormat.Constr numberFormatConstrOrNull;
			private String datetimeVal;
			private CalendarKind calendarVal;
			private NumberFormat numberFormatVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.datetimeConstrOrNull = null;
				this.calendarConstrOrNull = null;
				this.numberFormatConstrOrNull = null;
			}
			
			/// <summary>Return untyped constructor object.</summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>Return the value built from the constructed fields.</summary>
			public virtual DateFormat dispose()
			{
				// Requires that done has run; the values then go through create, so its null
				// checks apply to them too.
				schema.runtime.err.SchemaException.ensure(isDone);
				return DateFormat.create(datetimeVal, calendarVal, numberFormatVal);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				
				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr by disposing its
				/// sub-builder into the matching Val field. Example: with next = 1, case 0 stores
				/// the datetime string. With next = 0 nothing has started, so case -1 does nothing.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case -1: 
							break;
						
						case 0: 
							// In this type a field can only be started through nextFieldConstr, so
							// a missing sub-builder here is an error, not a skipped field.
							schema.runtime.err.SchemaException.ensure(owner.datetimeConstrOrNull != null);
							owner.datetimeVal = owner.datetimeConstrOrNull.dispose().asString();
							owner.datetimeConstrOrNull = null;
							break;
						
						case 1: 
							schema.runtime.err.SchemaException.ensure(owner.calendarConstrOrNull != null);
							owner.calendarVal = owner.calendarConstrOrNull.dispose();
							owner.calendarConstrOrNull = null;
							break;
						
						case 2: 
							schema.runtime.err.SchemaException.ensure(owner.numberFormatConstrOrNull != null);
							owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
							owner.numberFormatConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finishes the previous field, then advances next and returns an untyped builder
				/// for the new field. Example: the first call finds next = 0, does nothing in
				/// disposePrevious, sets next to 1 and returns the datetime builder; the second
				/// call stores datetime and returns the calendar builder.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					{
						StructConstrImpl temp_this = this;
						temp_this.disposePrevious();
					}
					int current;
					// next is advanced before the switch, so a call past field 2 still moves next
					// to 4 before it throws, and done's check of next == 3 then fails.
					owner.next = (int)((current = owner.next) + 1);
					switch (current)
					{
						
						case 0: 
							owner.datetimeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.datetimeConstrOrNull);
						
						case 1: 
							owner.calendarConstrOrNull = CalendarKind.constructor();
							return owner.calendarConstrOrNull.asUntyped();
						
						case 2: 
							owner.numberFormatConstrOrNull = NumberFormat.constructor();
							return owner.numberFormatConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No DateFormat field is optional, so each call finishes the previous field,
				/// advances next and then always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					{
						StructConstrImpl temp_this = this;
						temp_this.disposePrevious();
					}
					int current;
					owner.next = (int)((current = owner.next) + 1);
					switch (current)
					{
						
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void skipNextDefField()
				{
					// No field has a default value, which matches isDefault always returning
					// false.
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void done()
				{
					bool expected = true;
					StructConstrImpl self = this;
					// isDone ^ true is true only while isDone is false, so done succeeds once per
					// builder.
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ expected);
					// next == 3 means nextFieldConstr started all three fields in order.
					schema.runtime.err.SchemaException.ensure((owner.next == 3 ? 1 : 0) != 0);
					// The last field (numberFormat) has no later nextFieldConstr call to finish
					// it, so done disposes it here.
					self.disposePrevious();
					owner.isDone = true;
				}
				
				public StructConstrImpl(Constr constr)
				{
					owner = constr;
					
					if (constr == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[InnerAttribute]
		[JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DateFormat owner;
			
			/// <summary>
			/// Indexes follow the builder's order; the datetime string has no traverser of its own,
			/// so it is wrapped as a string SimpleVal, while the other two fields supply their own
			/// traversers.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getDatetime()));
					
					case 1: 
						return owner.getCalendar().traverser();
					
					case 2: 
						return owner.getNumberFormat().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field of this type has a default value, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public StructTraverserImpl(DateFormat value)
			{
				owner = value;
				
				if (value == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(value);
				}
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
