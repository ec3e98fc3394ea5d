/*
 * Holds an immutable record of four required parts (a title string, an expression, a conditional
 * selection and a style modifier) and lets it be rebuilt field by field through a streaming
 * constructor. Instances come only from create or from the set methods, and each of these checks
 * its argument for null, so every stored field is non-null. Equality compares the four fields in
 * turn, and the hash is computed once and then cached. FieldTraverser exposes the fields by index
 * 0 to 3 for reading. Constr and its FieldConstr accept them back in that same order, and
 * Constr.dispose works only after FieldConstr.done.
 */
using System;

using System.Text;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {
	public class RSContentModifier : ImmObject {

			// static data
			public static readonly Schema SCHEMA = new Schema(typeof(RSContentModifier));
			public const string TYPE_NAME = "RSContentModifier";


	// constructors

		private RSContentModifier(string title, Expr expr, RSCondSel selection, RSStyleModifier modifier) {
			// Zero marks the hash as not yet computed; GetHashCode fills it in on first use.
			hash = 0;

			this.title = title;
			this.expr = expr;
			this.selection = selection;
			this.modifier = modifier;
		}

	// constructors

		public static RSContentModifier create(string title, Expr expr, RSCondSel selection, RSStyleModifier modifier) {

			// Every field is required, so a null in any argument fails here before an instance
			// exists.
			SchemaException.ensure(title != null); SchemaException.ensure(expr != null); SchemaException.ensure(selection != null); SchemaException.ensure(modifier != null);

			return new RSContentModifier(title, expr, selection, modifier);
		}
		

	// data memebers accessors
			

		public virtual string getTitle() {
			return this.title;
		}
		public virtual Expr getExpr() { return this.expr; }
		public virtual RSCondSel getSelection() {
			return this.selection;
		}
		public virtual RSStyleModifier getModifier() {
			return this.modifier;
		}

	// copany constructors

		public virtual RSContentModifier setTitle(string title) {

			// Each set method copies the other three fields into a new instance and leaves this
			// one unchanged, so callers must keep the returned object.
			SchemaException.ensure(title != null);

			return new RSContentModifier(title, expr, selection, modifier);
		}
			 
		public virtual RSContentModifier setExpr(Expr expr) {

			SchemaException.ensure(expr != null);

			return new RSContentModifier(title, expr, selection, modifier);
		}
			 
		public virtual RSContentModifier setSelection(RSCondSel selection) {

			SchemaException.ensure(selection != null);

			return new RSContentModifier(title, expr, selection, modifier);
		}
			 
		public virtual RSContentModifier setModifier(RSStyleModifier modifier) {

			SchemaException.ensure(modifier != null);

			return new RSContentModifier(title, expr, selection, modifier);
		}
			 

	// auxiliary methods
			

		public override bool Equals(object obj) {
			// Null or an object of any other type is unequal; otherwise the field-wise eq decides.
			return (obj is RSContentModifier) && eq((RSContentModifier)obj);

		}

		public virtual bool eq(RSContentModifier obj) {
			if (obj == null) return false;
			// The same reference skips the four field comparisons.
			if (this == obj) return true;

			// Fields are compared in declaration order and evaluation stops at the first mismatch;
			// sub-objects are compared with their own eq rather than Equals.
			return eqTitle(this, obj) && eqExpr(this, obj) && eqSelection(this, obj) && eqModifier(this, obj);
		}

		private static bool eqTitle(RSContentModifier o1, RSContentModifier o2) {
			string v1 = o1.getTitle();
			string v2 = o2.getTitle();
			// Two null titles count as equal; otherwise string Equals compares the characters
			// ordinally.
			return
				(v1 == null && v2 == null) || 
				(v1 != null && v2 != null && v1.Equals(v2));
		}
		private static bool eqExpr(RSContentModifier o1, RSContentModifier o2) {
			Expr v1 = o1.getExpr();
			Expr v2 = o2.getExpr();
			return
				(v1 == null && v2 == null) ||
				(v1 != null && v2 != null && v1.eq(v2));

		}
		private static bool eqSelection(RSContentModifier o1, RSContentModifier o2) {
			RSCondSel v1 = o1.getSelection();
			RSCondSel v2 = o2.getSelection();
			return
				(v1 == null && v2 == null) ||
				(v1 != null && v2 != null && v1.eq(v2));

		}
		private static bool eqModifier(RSContentModifier o1, RSContentModifier o2) {
			RSStyleModifier v1 = o1.getModifier();
			RSStyleModifier v2 = o2.getModifier();
			return
				(v1 == null && v2 == null) ||
				(v1 != null && v2 != null && v1.eq(v2));

		}


		public override string ToString() {
			// Produces text such as {title=T, expr=..., selection=..., modifier=...}, using each
			// part's own ToString.
			StringBuilder buffer = new StringBuilder();
		    buffer.Append("{");
		    buffer.Append("title=");
		    buffer.Append(getTitle());
		    buffer.Append(", ");
		    buffer.Append("expr=");
		    buffer.Append(getExpr());
		    buffer.Append(", ");
		    buffer.Append("selection=");
		    buffer.Append(getSelection());
		    buffer.Append(", ");
		    buffer.Append("modifier=");
		    buffer.Append(getModifier());
		    buffer.Append("}");


			return buffer.ToString();
		}

		public override int GetHashCode() {
			// Caching is possible because every field is readonly and cannot change after
			// construction.
			if (hash == 0) {
				int hs = TYPE_HASH;
				// Each field's hash is offset by its own constant before being XORed in; unchecked
				// is needed because constants such as 0xa0ef6f08 exceed int.MaxValue and are
				// reinterpreted as negative ints.
				hs ^= title.GetHashCode() + unchecked((int)0xa0ef6f08);
				hs ^= expr.GetHashCode() + unchecked((int)0xdbe01745);
				hs ^= selection.GetHashCode() + unchecked((int)0xc73de63c);
				hs ^= modifier.GetHashCode() + unchecked((int)0x81f13827);

				// A combined result of exactly 0 is replaced by TYPE_HASH, because 0 would look
				// uncomputed and be recalculated on every call.
				this.hash = hs == 0 ? TYPE_HASH : hs;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static Constr constructor() {
			return new Constr();
		}

			/* internal auxiliary methods */

			private const int TYPE_HASH = 0x290cd5ef;
			private int hash;

			// data members
			private readonly string title;
			private readonly Expr expr;
			private readonly RSCondSel selection;
			private readonly RSStyleModifier modifier;
			// data members


			public class FieldTraverser : StructTraverser {
				private readonly RSContentModifier that;
				public virtual SchemaTraverser tryGetField(int fieldIndex) {
					// Indexes follow the field order title 0, expr 1, selection 2, modifier 3, the
					// same order FieldConstr expects; the title is wrapped as a simple string
					// value while the others supply their own traversers.
					switch (fieldIndex) {
						case 0: return new SchemaTraverser(SimpleVal.createString(that.getTitle()));
						case 1: return that.getExpr().traverser();
						case 2: return that.getSelection().traverser();
						case 3: return that.getModifier().traverser();
					}
					// Any index outside 0 to 3 is an error.
					throw SchemaException.err();
				}
				public virtual bool isDefault(int fieldIndex) {
					// No field has a default, so every field is reported as present.
					return false;
				}

				public FieldTraverser(RSContentModifier _that) {
					this.that = _that;
				}
			}



			public class Constr { // struct constr
				public virtual UntypedConstr asUntyped() {
					return new UntypedConstr(new FieldConstr(this));
				}
				public virtual RSContentModifier dispose() {
					// Only valid after FieldConstr.done has set isDone; create then re-checks that
					// none of the gathered values is null.
					SchemaException.ensure(this.isDone);
					return RSContentModifier.create(this.titleVal, this.exprVal, this.selectionVal, this.modifierVal);
				}

				public class FieldConstr : StructConstr {
					private readonly Constr constr;
					
					private void disposePrevious() {
						// next already points past the field most recently started, so next-1
						// selects the field whose sub-constructor is still pending, and -1 means
						// no field has started yet. For example, after the first nextFieldConstr
						// call next is 1, so the following call finishes the title.
						switch (this.constr.next-1) {
							case -1: break;
							// The title's simple constructor yields a generic value that is
							// converted to a string; clearing the holder afterwards leaves only
							// the finished value in Constr.
							case 0: SchemaException.ensure(this.constr.titleConstrOrNull != null); this.constr.titleVal = this.constr.titleConstrOrNull.dispose().asString(); this.constr.titleConstrOrNull = null; break;
							case 1: SchemaException.ensure(this.constr.exprConstrOrNull != null); this.constr.exprVal = this.constr.exprConstrOrNull.dispose(); this.constr.exprConstrOrNull = null; break;
							case 2: SchemaException.ensure(this.constr.selectionConstrOrNull != null); this.constr.selectionVal = this.constr.selectionConstrOrNull.dispose(); this.constr.selectionConstrOrNull = null; break;
							case 3: SchemaException.ensure(this.constr.modifierConstrOrNull != null); this.constr.modifierVal = this.constr.modifierConstrOrNull.dispose(); this.constr.modifierConstrOrNull = null; break;
							default: throw SchemaException.err();
						}
					}

					public virtual UntypedConstr  nextFieldConstr(){
						
						disposePrevious();
						// The post-increment picks the field at the old value of next and then
						// advances it, so four calls yield title, expr, selection and modifier in
						// turn, and a fifth call throws.
						switch(this.constr.next++) {
							case 0: this.constr.titleConstrOrNull = SimpleConstr.create(); return new UntypedConstr(this.constr.titleConstrOrNull);
							case 1: this.constr.exprConstrOrNull = Expr.constructor(); return this.constr.exprConstrOrNull.asUntyped();
							case 2: this.constr.selectionConstrOrNull = RSCondSel.constructor(); return this.constr.selectionConstrOrNull.asUntyped();
							case 3: this.constr.modifierConstrOrNull = RSStyleModifier.constructor(); return this.constr.modifierConstrOrNull.asUntyped();
						}
						throw SchemaException.err();
					}

					/// <summary>
					/// Every field is required, so skipping an optional field always throws, after
					/// finishing the previous field and advancing the position.
					/// </summary>
					public virtual void skipNextOptField() {

						disposePrevious();
						this.constr.next++;
						throw SchemaException.err();
					}
					

					public virtual void skipNextDefField() {
						// No field has a default value, so this always throws.
						throw SchemaException.err();
					}
					

					public virtual void done() {
						bool isComplete = true;

						// isDone XOR true holds only while isDone is false, so done can succeed
						// only once.
						SchemaException.ensure(this.constr.isDone ^ isComplete);
						// All four fields must have been started; next reaches 4 only after the
						// fourth nextFieldConstr call.
						SchemaException.ensure(this.constr.next == 4);
						
						// With next at 4, this finishes the modifier, the last field still
						// pending.
						disposePrevious();
						this.constr.isDone = true;
					}
					


					public FieldConstr(Constr _constr) {
						this.constr = _constr;
					}
				}

				
				/// <summary>
				/// Index of the next field to start, from 0 to 4; FieldConstr reads and advances
				/// it.
				/// </summary>
				private int next;
				private bool isDone;
				/// <summary>
				/// Each ...ConstrOrNull holds the sub-constructor of the field being built and is
				/// null otherwise, while the ...Val fields receive the finished values.
				/// </summary>
				private SimpleConstr titleConstrOrNull;
				private Expr.Constr exprConstrOrNull;
				private RSCondSel.Constr selectionConstrOrNull;
				private RSStyleModifier.Constr modifierConstrOrNull;
				private string titleVal;
				private Expr exprVal;
				private RSCondSel selectionVal;
				private RSStyleModifier modifierVal;
				public Constr() {
					next = 0;
					isDone = false;
					titleConstrOrNull = null;
					exprConstrOrNull = null;
					selectionConstrOrNull = null;
					modifierConstrOrNull = null;
				}
				
			}
	}
}
