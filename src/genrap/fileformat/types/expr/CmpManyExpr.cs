/*
 * Holds an immutable comparison node made of two value expressions, a ForExpr, a CmpExprKind and a
 * CmpManyKind, and lets generic schema code read it and build it one field at a time. Instances
 * come only from create or the copying setters, and both reject null fields, so every getter
 * returns a value. The traverser exposes the fields by index 0 to 4, and the Constr builder fills
 * them in that same order, so the two index maps must stay in step. Equality and hashing use all
 * five fields, and the hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.fileformat.types;
using genrap.fileformat.types.expr;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.expr {
	public class CmpManyExpr : ImmObject {
		public const String TYPE_NAME = "CmpManyExpr";
		/// <summary>
		/// Seeds GetHashCode and is also the fallback stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -444148678;

		/// <summary>
		/// Cached hash, where zero means not yet computed; that is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;

		// Fields.
		private readonly ValueExpr valueExpr;
		private readonly ForExpr iter;
		private readonly ValueExpr expr;
		private readonly CmpExprKind cmpKind;
		private readonly CmpManyKind kind;

		/// <summary>
		/// Private, so every instance goes through create or a setter. Both check for null before
		/// calling it, which means all five fields are always set.
		/// </summary>
		private CmpManyExpr( ValueExpr valueExpr, ForExpr iter, ValueExpr expr, CmpExprKind cmpKind, CmpManyKind kind ) {

			// Init hash.
			this.hash = 0;

			// Setters.
			this.valueExpr = valueExpr;
			this.iter = iter;
			this.expr = expr;
			this.cmpKind = cmpKind;
			this.kind = kind;

		}

		// Create.
		public static CmpManyExpr create( ValueExpr valueExpr, ForExpr iter, ValueExpr expr, CmpExprKind cmpKind, CmpManyKind kind ) {
			// All five fields are required, so a null argument fails its check here before any
			// object is built.
			SchemaException.ensure( valueExpr != null );
			SchemaException.ensure( iter != null );
			SchemaException.ensure( expr != null );
			SchemaException.ensure( cmpKind != null );
			SchemaException.ensure( kind != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}

		// Getters.
		virtual public ValueExpr getValueExpr() {
			return valueExpr;
		}
		virtual public ForExpr getIter() {
			return iter;
		}
		virtual public ValueExpr getExpr() {
			return expr;
		}
		virtual public CmpExprKind getCmpKind() {
			return cmpKind;
		}
		virtual public CmpManyKind getKind() {
			return kind;
		}

		// Setters.
		virtual public CmpManyExpr setValueExpr( ValueExpr valueExpr ) {
			SchemaException.ensure( valueExpr != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}
		virtual public CmpManyExpr setIter( ForExpr iter ) {
			SchemaException.ensure( iter != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}
		virtual public CmpManyExpr setExpr( ValueExpr expr ) {
			SchemaException.ensure( expr != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}
		virtual public CmpManyExpr setCmpKind( CmpExprKind cmpKind ) {
			SchemaException.ensure( cmpKind != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}
		virtual public CmpManyExpr setKind( CmpManyKind kind ) {
			SchemaException.ensure( kind != null );
			return new CmpManyExpr( valueExpr, iter, expr, cmpKind, kind );
		}

		// Checking for equality.
		public override bool Equals( Object obj ) {
			return obj is CmpManyExpr && eq( ( CmpManyExpr )obj );
		}
		/// <summary>
		/// A reference match returns early. Otherwise the fields are compared in constructor order
		/// and the walk stops at the first mismatch.
		/// </summary>
		virtual public bool eq( CmpManyExpr obj ) {
			if ( obj == null ) {
				return false;
			}
			if ( this == obj ) {
				return true;
			}
			return ( eqValueExpr( this, obj ) && eqIter( this, obj ) && eqExpr( this, obj ) && eqCmpKind( this, obj ) && eqKind( this, obj ) );
		}
		/// <summary>
		/// Because create rejects nulls, both sides normally hold values and the result rests on
		/// ValueExpr.eq. The null branches make two missing fields compare equal.
		/// </summary>
		private static bool eqValueExpr( CmpManyExpr o1, CmpManyExpr o2 ) {
			ValueExpr v1 = o1.getValueExpr();
			ValueExpr v2 = o2.getValueExpr();
			return v1 == null ? v2 == null : ( v2 != null && v1.eq( v2 ) );
		}
		private static bool eqIter( CmpManyExpr o1, CmpManyExpr o2 ) {
			ForExpr v1 = o1.getIter();
			ForExpr v2 = o2.getIter();
			return v1 == null ? v2 == null : ( v2 != null && v1.eq( v2 ) );
		}
		private static bool eqExpr( CmpManyExpr o1, CmpManyExpr o2 ) {
			ValueExpr v1 = o1.getExpr();
			ValueExpr v2 = o2.getExpr();
			return v1 == null ? v2 == null : ( v2 != null && v1.eq( v2 ) );
		}
		private static bool eqCmpKind( CmpManyExpr o1, CmpManyExpr o2 ) {
			CmpExprKind v1 = o1.getCmpKind();
			CmpExprKind v2 = o2.getCmpKind();
			return v1 == null ? v2 == null : ( v2 != null && v1.eq( v2 ) );
		}
		private static bool eqKind( CmpManyExpr o1, CmpManyExpr o2 ) {
			CmpManyKind v1 = o1.getKind();
			CmpManyKind v2 = o2.getKind();
			return v1 == null ? v2 == null : ( v2 != null && v1.eq( v2 ) );
		}

		// Show.
		public override String ToString() {
			// Renders as {valueExpr=..., iter=..., expr=..., cmpKind=..., kind=...}, where each
			// part is the field's own string form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append( "{" );
			sb.append( "valueExpr=" );
			sb.append( getValueExpr() );
			sb.append( ", " );
			sb.append( "iter=" );
			sb.append( getIter() );
			sb.append( ", " );
			sb.append( "expr=" );
			sb.append( getExpr() );
			sb.append( ", " );
			sb.append( "cmpKind=" );
			sb.append( getCmpKind() );
			sb.append( ", " );
			sb.append( "kind=" );
			sb.append( getKind() );
			sb.append( "}" );
			return sb.ToString();
		}

		// Hash code.
		public override int GetHashCode() {
			// Computed lazily. Each field's hash is offset by its own constant before it is XORed
			// in, so two fields with equal hashes do not simply cancel each other out.
			if ( hash == 0 ) {
				int hashTemp = TYPE_HASH;
				hashTemp = hashTemp ^ ( valueExpr.GetHashCode() + -2419786 );
				hashTemp = hashTemp ^ ( iter.GetHashCode() + -605955992 );
				hashTemp = hashTemp ^ ( expr.GetHashCode() + -606070971 );
				hashTemp = hashTemp ^ ( cmpKind.GetHashCode() + -1508770134 );
				hashTemp = hashTemp ^ ( kind.GetHashCode() + -605906716 );
				// A result of exactly zero would look uncomputed and be recomputed on every call,
				// so it is replaced by TYPE_HASH.
				hash = hashTemp != 0 ? hashTemp : TYPE_HASH;
			}
			return hash;
		}

		// Traverser.
		virtual public SchemaTraverser traverser() {
			return new SchemaTraverser( new StructTraverserImpl( this ) );
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private CmpManyExpr outer;

			/// <summary>
			/// Indexes follow declaration order: 0 valueExpr, 1 iter, 2 expr, 3 cmpKind, 4 kind,
			/// the same order Constr uses. Each case hands back that field's own traverser, and any
			/// other index is a schema error.
			/// </summary>
			virtual public SchemaTraverser tryGetField( int fieldIndex ) {
				switch ( fieldIndex ) {
					case 0 :
						return outer.getValueExpr().traverser();
					case 1 :
						return outer.getIter().traverser();
					case 2 :
						return outer.getExpr().traverser();
					case 3 :
						return outer.getCmpKind().traverser();
					case 4 :
						return outer.getKind().traverser();
					default :
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value, so this answers false for every index, including
			/// indexes that tryGetField would reject.
			/// </summary>
			virtual public bool isDefault( int fieldIndex ) {
				return false;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone( (Object)( this ));
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString( (Object)this );
			}
			public StructTraverserImpl( CmpManyExpr outer ) {
				this.outer = outer;
				if ( outer == null ) {
					com.ms.vjsharp.lang.ObjectImpl.getClass( (Object)( outer ));
				}
			}
		}
		
		// Schema.
		public static readonly Schema SCHEMA = new Schema(typeof(CmpManyExpr));
		// Constructor.
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}

		/// <summary>
		/// Builds a node in a fixed sequence. Each nextFieldConstr call hands out a sub-builder for
		/// the next field, and the following call, or done, collects that sub-builder's result.
		/// Once done has run, dispose creates the node.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr {

			/// <summary>
			/// Index of the next field to start. After all five fields have been started it is 5,
			/// which is the value done requires.
			/// </summary>
			int next;
			bool isDone;

			/// <summary>
			/// Sub-builder for the field currently being filled. It is set to null once its result
			/// moves into the matching Val field, so at most one of these five is non-null at a
			/// time.
			/// </summary>
			ValueExpr.Constr valueExprConstrOrNull;
			ForExpr.Constr iterConstrOrNull;
			ValueExpr.Constr exprConstrOrNull;
			CmpExprKind.Constr cmpKindConstrOrNull;
			CmpManyKind.Constr kindConstrOrNull;
			ValueExpr valueExprVal;
			ForExpr iterVal;
			ValueExpr exprVal;
			CmpExprKind cmpKindVal;
			CmpManyKind kindVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {

				next = 0;
				isDone = false;
				valueExprConstrOrNull = null;
				iterConstrOrNull = null;
				exprConstrOrNull = null;
				cmpKindConstrOrNull = null;
				kindConstrOrNull = null;
			}

			virtual public UntypedConstr asUntyped() {
				return new UntypedConstr( new CmpManyExpr.Constr.StructConstrImpl( this ) );
			}

			/// <summary>
			/// Works only after done has collected all five values. It may be called again, and
			/// each call builds a new node from the same values.
			/// </summary>
			virtual public CmpManyExpr dispose() {
				SchemaException.ensure( isDone );
				return create( valueExprVal, iterVal, exprVal, cmpKindVal, kindVal );
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone( (Object)( this ));
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString( (Object)this );
			}
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private CmpManyExpr.Constr outer;
				/// <summary>
				/// Collects the result of the field started by the last nextFieldConstr call, which
				/// is index next - 1. For example, after the first call next is 1, so case 0 moves
				/// the valueExpr result into valueExprVal; before any call next is 0, and case -1
				/// does nothing.
				/// </summary>
				private void disposePrevious() {
					switch (outer.next - 1) {
						case -1 :
							break;
						case 0 :
							// The sub-builder must still be present. Collecting the same field a
							// second time fails here because the first collection set it to null.
							SchemaException.ensure(outer.valueExprConstrOrNull != null);
							outer.valueExprVal = outer.valueExprConstrOrNull.dispose();
							outer.valueExprConstrOrNull = null;
							break;
						case 1 :
							SchemaException.ensure(outer.iterConstrOrNull != null);
							outer.iterVal = outer.iterConstrOrNull.dispose();
							outer.iterConstrOrNull = null;
							break;
						case 2 :
							SchemaException.ensure(outer.exprConstrOrNull != null);
							outer.exprVal = outer.exprConstrOrNull.dispose();
							outer.exprConstrOrNull = null;
							break;
						case 3 :
							SchemaException.ensure(outer.cmpKindConstrOrNull != null);
							outer.cmpKindVal = outer.cmpKindConstrOrNull.dispose();
							outer.cmpKindConstrOrNull = null;
							break;
						case 4 :
							SchemaException.ensure(outer.kindConstrOrNull != null);
							outer.kindVal = outer.kindConstrOrNull.dispose();
							outer.kindConstrOrNull = null;
							break;
						default :
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the previous field, then starts the one at index next and advances the
				/// counter with the post-increment. A sixth call first collects kind, then finds no
				/// case for 5, leaves next at 6 and throws.
				/// </summary>
				virtual public UntypedConstr nextFieldConstr() {
					disposePrevious();
					switch (outer.next++) {
						case 0 :
							outer.valueExprConstrOrNull = ValueExpr.constructor();
							return outer.valueExprConstrOrNull.asUntyped();
						case 1 :
							outer.iterConstrOrNull = ForExpr.constructor();
							return outer.iterConstrOrNull.asUntyped();
						case 2 :
							outer.exprConstrOrNull = ValueExpr.constructor();
							return outer.exprConstrOrNull.asUntyped();
						case 3 :
							outer.cmpKindConstrOrNull = CmpExprKind.constructor();
							return outer.cmpKindConstrOrNull.asUntyped();
						case 4 :
							outer.kindConstrOrNull = CmpManyKind.constructor();
							return outer.kindConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}

				virtual public void skipNextOptField() {
					disposePrevious();
					outer.next++;
					throw SchemaException.err();
				}

				virtual public void skipNextDefField() {
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all five fields have been started and that done has not run
				/// before. It then collects the last field, kind, which nothing else would collect.
				/// A second call to done fails the first check, and a call after only four fields
				/// fails the second.
				/// </summary>
				virtual public void done() {
					SchemaException.ensure(!outer.isDone);
					SchemaException.ensure(outer.next == 5);
					disposePrevious();
					outer.isDone = true;
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone( (Object)( this ));
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString( (Object)this );
				}
				public StructConstrImpl( CmpManyExpr.Constr outer ) {
					this.outer = outer;
					if ( outer == null ) {
						com.ms.vjsharp.lang.ObjectImpl.getClass( (Object)( outer ));
					}
				}
			}
		}
	}
}
