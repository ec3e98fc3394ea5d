/*
 * Holds an immutable record of a required RelRef and two optional name strings. Setters return new
 * instances rather than changing this one, and equality compares all three fields. The hash is
 * computed once and cached. FieldTraverser exposes the fields by index 0 to 2 for reading. Constr
 * rebuilds an instance field by field, in order: each step finalizes the previous field's
 * sub-constructor, done must follow the third field, and only then does dispose return the object.
 */
namespace genrap.fileformat.types.ufn {
	using genrap.fileformat.types.expr;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;

  public class UFRelName : ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(UFRelName));
    public const System.String TYPE_NAME = "UFRelName";
    private const int TYPE_HASH = 1182427891;

    /// <summary>
    /// Zero means the hash is not computed yet. GetHashCode never stores zero as a result, so the
    /// computation runs only once.
    /// </summary>
    private int hash=0;
    private readonly RelRef rel;
    private readonly System.String nameFwd;
    private readonly System.String nameBkw;

    private UFRelName(RelRef rel, System.String nameFwd, System.String nameBkw) {
      this.rel=rel;
      this.nameFwd=nameFwd;
      this.nameBkw=nameBkw;
    }

    /// <summary>
    /// Only rel is checked for null. A null name is accepted and means that name is absent.
    /// </summary>
    public static UFRelName create(RelRef rel, System.String nameFwdOrNull, System.String nameBkwOrNull) {
      SchemaException.ensure(!(rel==null));
      return new UFRelName(rel, nameFwdOrNull, nameBkwOrNull);
    }

    public virtual RelRef getRel() {
      return rel;
    }

    public virtual System.String tryGetNameFwd() {
      return nameFwd;
    }

    public virtual System.String tryGetNameBkw() {
      return nameBkw;
    }

    /// <summary>
    /// Repeats the null check that create makes, because this path calls the private constructor
    /// directly.
    /// </summary>
    public virtual UFRelName setRel(RelRef rel) {
      SchemaException.ensure(!(rel==null));
      return new UFRelName(rel, nameFwd, nameBkw);
    }

    public virtual UFRelName setNameFwd(System.String nameFwdOrNull) {
      return new UFRelName(rel, nameFwdOrNull, nameBkw);
    }

    public virtual UFRelName setNameBkw(System.String nameBkwOrNull) {
      return new UFRelName(rel, nameFwd, nameBkwOrNull);
    }

    public override bool Equals(/*@Nullable*/System.Object obj) {
      return obj is UFRelName && eq((UFRelName)obj);
    }

    /// <summary>
    /// Checks reference identity first as a shortcut, then compares each field with a null-aware
    /// helper.
    /// </summary>
    public virtual bool eq(/*@Nullable*/UFRelName obj) {
      if (obj==null) { return false; }
      if (this==obj) { return true; }
      return eqRel(this, obj) && eqNameFwd(this, obj) && eqNameBkw(this, obj);
    }

    private static bool eqRel(UFRelName o1, UFRelName o2) {
      RelRef a=o1.getRel();
      RelRef b=o2.getRel();
      return a==null ? b==null : b==null ? false : a.eq(b);
    }

    private static bool eqNameFwd(UFRelName o1, UFRelName o2) {
      System.String a=o1.tryGetNameFwd();
      System.String b=o2.tryGetNameFwd();
      return a==null ? b==null : b==null ? false : a.Equals(b);
    }

    private static bool eqNameBkw(UFRelName o1, UFRelName o2) {
      System.String a=o1.tryGetNameBkw();
      System.String b=o2.tryGetNameBkw();
      return a==null ? b==null : b==null ? false : a.Equals(b);
    }

    public override System.String ToString() {
      java.lang.StringBuffer s=new java.lang.StringBuffer();
      s.append("{");
      s.append("rel=");
      s.append((System.Object)getRel());
      s.append(", ");
      s.append("nameFwd=");
      s.append(tryGetNameFwd());
      s.append(", ");
      s.append("nameBkw=");
      s.append(tryGetNameBkw());
      s.append("}");
      return s.ToString();
    }

    public override int GetHashCode() {
      // Each field's hash, plus its own constant, is XORed into TYPE_HASH. A null name contributes
      // its constant alone. If the final XOR happens to be zero, TYPE_HASH is stored instead, so
      // zero keeps meaning "not computed".
      if (hash==0) {
        int h=TYPE_HASH;
        h^=((rel)).GetHashCode()+1227387209;
        h^=nameFwd!=null ? (com.ms.vjsharp.lang.StringImpl.hashCode(nameFwd)+(-681743400)) : -681743400;
        h^=nameBkw!=null ? (com.ms.vjsharp.lang.StringImpl.hashCode(nameBkw)+(-681747597)) : -681747597;
        hash=h!=0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new FieldTraverser(this));
    }

    public static Constr constructor() {
      return new Constr();
    }

    public class Constr {		
      /// <summary>
      /// Holds the index of the next field to hand out. disposePrevious reads next-1 to decide
      /// which sub-constructor to finalize.
      /// </summary>
      private int next=0;
      private bool isDone=false;
      private RelRef.Constr relConstrOrNull=null;
      private SimpleConstr nameFwdConstrOrNull=null;
      private SimpleConstr nameBkwConstrOrNull=null;
      private RelRef relVal;
      private System.String nameFwdVal;
      private System.String nameBkwVal;

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new StructConstrAsStruct(this));
      }

      /// <summary>
      /// Valid only after done has run. Otherwise the ensure fails.
      /// </summary>
      public virtual UFRelName dispose() {
        SchemaException.ensure(isDone);
        return UFRelName.create(relVal, nameFwdVal, nameBkwVal);
      }
		
			/// <summary>
			/// For example, after rel's constructor is handed out, next is 1, so case 0 disposes it
			/// into relVal and requires that it exists. Cases 1 and 2 dispose only when a
			/// constructor exists, because a skipped name leaves it null. When next is 0, nothing
			/// has been started yet.
			/// </summary>
			private void disposePrevious() {
			  switch(next-1) {
				case -1: break;
				case 0: SchemaException.ensure(!(relConstrOrNull==null)); relVal=relConstrOrNull.dispose(); relConstrOrNull=null; break;
				case 1: if (nameFwdConstrOrNull!=null) { nameFwdVal=nameFwdConstrOrNull.dispose().asString(); nameFwdConstrOrNull=null; } break;
				case 2: if (nameBkwConstrOrNull!=null) { nameBkwVal=nameBkwConstrOrNull.dispose().asString(); nameBkwConstrOrNull=null; } break;
				default: throw SchemaException.err();
			  }
			}   
				     
			public class StructConstrAsStruct : StructConstr {
				public StructConstrAsStruct(Constr drl) { this.drl=drl; }
				
				private /*final*/ UFRelName.Constr drl;
			
				/// <summary>
				/// The switch reads next and then increments it, so fields come out as rel,
				/// nameFwd, nameBkw. A fourth call throws.
				/// </summary>
				public UntypedConstr nextFieldConstr() {
					drl.disposePrevious();
					switch (drl.next++) {
						case 0: drl.relConstrOrNull = RelRef.constructor(); return drl.relConstrOrNull.asUntyped();
						case 1: drl.nameFwdConstrOrNull = SimpleConstr.create(); return new UntypedConstr(drl.nameFwdConstrOrNull);
						case 2: drl.nameBkwConstrOrNull = SimpleConstr.create(); return new UntypedConstr(drl.nameBkwConstrOrNull);
						default: throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Only the two name fields can be skipped. The skipped field's value is set to
				/// null, and rel can never be skipped.
				/// </summary>
				public virtual void skipNextOptField() { 
					drl.disposePrevious(); 
					switch (drl.next++) {
						case 1: drl.nameFwdVal=null; break;
						case 2: drl.nameBkwVal=null; break;
						default: throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field has a default value, so this always throws.
				/// </summary>
				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}
					
				/// <summary>
				/// Requires all three fields to have been handed out or skipped. The
				/// disposePrevious call then finalizes the third field, which no later step would
				/// otherwise do.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!drl.isDone);
					SchemaException.ensure(drl.next==3);
					drl.disposePrevious();
					drl.isDone=true;
				}
			}			
    }

		public class FieldTraverser : StructTraverser {
			internal FieldTraverser(UFRelName t) {
				this.t = t;
			}
				
			private /*final*/ UFRelName t;
		
			/// <summary>
			/// An absent name returns null rather than a traverser. Indexes outside 0 to 2 throw.
			/// </summary>
			public SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: return t.getRel().traverser();
					case 1: return t.tryGetNameFwd()!=null ? new SchemaTraverser(SimpleVal.createString(t.tryGetNameFwd())) : null;
					case 2: return t.tryGetNameBkw()!=null ? new SchemaTraverser(SimpleVal.createString(t.tryGetNameBkw())) : null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Matches skipNextDefField: no field is ever treated as a default.
			/// </summary>
			public bool isDefault(int fieldIndex) { return false; }
		}
  }
}
