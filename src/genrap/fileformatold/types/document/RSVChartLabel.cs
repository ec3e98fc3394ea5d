/*
 * Defines an immutable value pairing a label text with an RSFont, plus two schema runtime adapters
 * for it. Instances are made only through create, the setters or a Constr, and each path rejects a
 * null text or font via SchemaException.ensure, so both fields are set in every instance. Constr
 * builds a value field by field: its FieldConstr hands out sub-constructors for text (index 0)
 * then font (index 1), finalizes each when the next one starts or when done() runs, and dispose()
 * then calls create. Traverser works the other way, exposing each stored field by the same index.
 */
namespace genrap.fileformatold.types.document
{
	
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartLabel : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartLabel));
		public const System.String TYPE_NAME = "RSVChartLabel";
		private const int TYPE_HASH = (int) (- 913207861);
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly System.String text;
		private readonly genrap.fileformatold.types.document.RSFont font;
		/// <summary>
		/// Private so the null checks in create and the setters cannot be bypassed; hash starts at
		/// 0 so it is computed on first use.
		/// </summary>
		private RSVChartLabel(System.String text, genrap.fileformatold.types.document.RSFont font)
		{
			this.hash = 0;
			this.text = text;
			this.font = font;
		}
		
		/// <summary>
		/// Factory that enforces the non-null rule for both fields before constructing; a null text
		/// or font is rejected by SchemaException.ensure.
		/// </summary>
		public static genrap.fileformatold.types.document.RSVChartLabel create(System.String text, genrap.fileformatold.types.document.RSFont font)
		{
			int tempVar;
			if (text == null)
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar != 0);
			int tempVar2;
			if (font == null)
			{
				tempVar2 = 0;
			}
			else
			{
				tempVar2 = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar2 != 0);
			return new genrap.fileformatold.types.document.RSVChartLabel(text, font);
		}
		
		public virtual System.String getText()
		{
			return text;
		}
		public virtual genrap.fileformatold.types.document.RSFont getFont()
		{
			return font;
		}
		/// <summary>
		/// Returns a new label with the given text and the current font; the receiver is left
		/// unchanged, and its cached hash is not carried over.
		/// </summary>
		public virtual genrap.fileformatold.types.document.RSVChartLabel setText(System.String text)
		{
			int tempVar;
			if (text == null)
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar != 0);
			return new genrap.fileformatold.types.document.RSVChartLabel(text, font);
		}
		
		/// <summary>
		/// Same copy-on-write rule as setText, replacing the font and keeping the text.
		/// </summary>
		public virtual genrap.fileformatold.types.document.RSVChartLabel setFont(genrap.fileformatold.types.document.RSFont font)
		{
			int tempVar;
			if (font == null)
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar != 0);
			return new genrap.fileformatold.types.document.RSVChartLabel(text, font);
		}
		
		/// <summary>
		/// True only for another RSVChartLabel whose fields match per eq; null or any other type
		/// gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			int tempVar;
			if (!(obj is genrap.fileformatold.types.document.RSVChartLabel) || !eq((genrap.fileformatold.types.document.RSVChartLabel) obj))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		/// <summary>
		/// Checks null and reference identity first, then compares text and font; both helpers must
		/// agree for a true result.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.document.RSVChartLabel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			int tempVar;
			if (!eqText(this, obj) || !eqFont(this, obj))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		/// <summary>
		/// Treats two null texts as equal and one null as unequal; otherwise compares string
		/// contents with StringImpl.equals rather than by reference.
		/// </summary>
		private static bool eqText(genrap.fileformatold.types.document.RSVChartLabel o1, genrap.fileformatold.types.document.RSVChartLabel o2)
		{
			System.String thisVal = o1.getText();
			System.String otherVal = o2.getText();
			int tempVar;
			if (thisVal == null)
			{
				if (otherVal != null)
				{
					tempVar = 0;
				}
				else
				{
					tempVar = 1;
				}
			}
			else if (otherVal == null || !com.ms.vjsharp.lang.StringImpl.equals(thisVal, otherVal))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		/// <summary>
		/// Same null handling as eqText, but delegates the comparison to RSFont.eq, so font
		/// equality follows that type's rules.
		/// </summary>
		private static bool eqFont(genrap.fileformatold.types.document.RSVChartLabel o1, genrap.fileformatold.types.document.RSVChartLabel o2)
		{
			genrap.fileformatold.types.document.RSFont thisVal = o1.getFont();
			genrap.fileformatold.types.document.RSFont otherVal = o2.getFont();
			int tempVar;
			if (thisVal == null)
			{
				if (otherVal != null)
				{
					tempVar = 0;
				}
				else
				{
					tempVar = 1;
				}
			}
			else if (otherVal == null || !thisVal.eq(otherVal))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		
		/// <summary>
		/// Renders as {text=..., font=...}; for text "Title" the result starts with "{text=Title,
		/// font=" and ends with the font's own ToString output and a closing brace.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("text=");
			buf.append(getText());
			buf.append(", ");
			buf.append("font=");
			buf.append((System.Object) getFont());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Computes the hash once and reuses it: the type seed is XORed with each field's hash plus
		/// a fixed per-field offset. font is dereferenced directly, which relies on the non-null
		/// invariant from create and the setters.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tempVar = TYPE_HASH;
				tempVar ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + - 605642115;
				tempVar ^= font.GetHashCode() + - 606049889;
				// A computed 0 would look uncomputed and be recalculated on every call, so it is
				// replaced by TYPE_HASH; if the XORs cancel to 0, hash becomes TYPE_HASH.
				hash = tempVar != 0?tempVar:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Wraps a Traverser over this instance so schema code can read its fields by index.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSVChartLabel.Constr constructor()
		{
			return new RSVChartLabel.Constr();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Mutable builder for RSVChartLabel; a fresh one comes from RSVChartLabel.constructor(),
		/// is driven through the FieldConstr that asUntyped() wraps, and yields a label from
		/// dispose() only after done() has run.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x0029)]
		public class Constr
		{
			/// <summary>
			/// Count of fields whose sub-constructor has been handed out: 0 before any, 1 after
			/// text, 2 after font.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-constructor for the field being filled; it is nulled once its value is moved
			/// into textVal or fontVal.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;
			private genrap.fileformatold.types.document.RSFont.Constr fontConstrOrNull;
			private System.String textVal;
			private genrap.fileformatold.types.document.RSFont fontVal;
			
			[com.ms.vjsharp.cor.JavaFlags(0x0002)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.textConstrOrNull = null;
				this.fontConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RSVChartLabel.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Refuses to build before done(); create then re-checks that neither collected value
			/// is null.
			/// </summary>
			public virtual RSVChartLabel dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSVChartLabel.create(textVal, fontVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			/// <summary>
			/// Field-by-field driver that updates the owning Constr's next, isDone and field slots
			/// in place.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(0x8002)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSVChartLabel.Constr constr;
				
				/// <summary>
				/// Finalizes the field started most recently, index next - 1: -1 means none yet, 0
				/// moves the text out of its SimpleConstr, 1 takes the built RSFont. With next ==
				/// 2, case 1 disposes fontConstrOrNull into fontVal. Clearing the slot afterwards
				/// makes a repeat for the same index fail the non-null check.
				/// </summary>
				private void  disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							int tempVar;
							if (constr.textConstrOrNull == null)
							{
								tempVar = 0;
							}
							else
							{
								tempVar = 1;
							}
							schema.runtime.err.SchemaException.ensure(tempVar != 0);
							constr.textVal = constr.textConstrOrNull.dispose().asString();
							constr.textConstrOrNull = null;
							break;
						
						case 1: 
							int tempVar2;
							if (constr.fontConstrOrNull == null)
							{
								tempVar2 = 0;
							}
							else
							{
								tempVar2 = 1;
							}
							schema.runtime.err.SchemaException.ensure(tempVar2 != 0);
							constr.fontVal = constr.fontConstrOrNull.dispose();
							constr.fontConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Closes the previous field before opening the next, then post-increments next;
				/// the first call returns a text constructor (index 0), the second a font
				/// constructor (index 1), and a third throws after finalizing the font.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((constr.next++))
					{
						
						case 0: 
							constr.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(constr.textConstrOrNull);
						
						case 1: 
							constr.fontConstrOrNull = genrap.fileformatold.types.document.RSFont.constructor();
							return constr.fontConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					constr.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Always throws, since neither field has a default value to skip to.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Accepts one call only (isDone ^ true is !isDone) and only after both fields were
				/// started (next == 2); the check on next comes before disposePrevious, so a
				/// missing field is rejected before anything is finalized.
				/// </summary>
				public virtual void  done()
				{
					bool tempVar = true;
					schema.runtime.err.SchemaException.ensure(constr.isDone ^ tempVar);
					schema.runtime.err.SchemaException.ensure((constr.next == 2?1:0) != 0);
					disposePrevious();
					constr.isDone = true;
				}
				
				public FieldConstr(RSVChartLabel.Constr constr)
				{
					this.constr = constr;
					if (null == constr)
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// Read-side counterpart of FieldConstr, using the same field order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSVChartLabel label;
			
			/// <summary>
			/// Index 0 wraps the text as a string SimpleVal; index 1 returns the font's own
			/// traverser so nested fields are read through it; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int index = fieldIndex;
				switch (index)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(label.getText()));
					
					case 1: 
						return label.getFont().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Always false, matching skipNextDefField: no field of this type has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public Traverser(RSVChartLabel label)
			{
				this.label = label;
				if (null == label)
					com.ms.vjsharp.lang.ObjectImpl.getClass(label);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
