/*
 * Immutable two-variant state for page output: preprocessing carries a PagesPreprocessingState,
 * and generation carries a GeomPagesGenerationState. Both variants carry a payload, so there is
 * only the two-argument constructor. The mk methods build the payload from its parts and wrap it.
 * asPreprocessing and asGeneration ensure the variant before they cast, and match and matchUnpack
 * dispatch on the variant, throwing Err.errM for any other number.
 */
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.intf.types {

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class State : ImmObject {

    private const int TYPE_HASH = 1273437902;
    /// <summary>
    /// Cached hash, zero until GetHashCode first runs.
    /// </summary>
    private int hash;
    
    private State(int variant, object value) : base() {
      this.hash = 0;
      
      // Both variants require a payload, and it is checked here for either factory path.
      SchemaException.ensure(value != null);
      
      this.variant = variant;
      this.value = value;
    }

    public static State createPreprocessing(PagesPreprocessingState value) {
      return new State(0, value);
    }

    public static State createGeneration(GeomPagesGenerationState value) {
      return new State(1, value);
    }

    public static State mkPreprocessing(GeomPrintingScope scope) {
      return createPreprocessing(PagesPreprocessingState.create(scope));
    }

    /// <summary>
    /// All four arguments go unchanged to GeomPagesGenerationState.create; lastGeneratedPageNr is
    /// not checked at this level.
    /// </summary>
    public static State mkGeneration(PageLimits limits, LBreak currentBreak, int lastGeneratedPageNr, GeomPrintingScope scope) {
      return createGeneration(GeomPagesGenerationState.create(limits, currentBreak, lastGeneratedPageNr, scope));
    }

    private readonly int variant;
    
    private readonly object value;

    public virtual bool isPreprocessing() {
      return variant == 0;
    }

    public virtual PagesPreprocessingState asPreprocessing() {
      SchemaException.ensure(isPreprocessing());
      return (PagesPreprocessingState) value;
    }

    public virtual bool isGeneration() {
      return variant == 1;
    }

    public virtual GeomPagesGenerationState asGeneration() {
      SchemaException.ensure(isGeneration());
      return (GeomPagesGenerationState) value;
    }

    public virtual void match() {
      if (isPreprocessing()) {
      }
      else if (isGeneration()) {
      }
      else throw Err.errM(this);
    }

    /// <summary>
    /// Unlike match, this also calls the accessor for the current variant, so its ensure and cast
    /// run.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPreprocessing()) {
        asPreprocessing();
      }
      else if (isGeneration()) {
        asGeneration();
      }
      else throw Err.errM(this);
    }

    /// <summary>
    /// This method should only be used for debugging purposes: format of the returned 
    /// string representation is unstable.
    /// </summary>
    public override string ToString() {
      // Gives text such as preprocessing(...), with the payload's own string inside the
      // parentheses.
      if (isPreprocessing()) return new StringBuffer().append("preprocessing(").append(asPreprocessing()).append(")").ToString();
      else if (isGeneration()) return new StringBuffer().append("generation(").append(asGeneration()).append(")").ToString();
      else throw SchemaException.err();
    }
    
    /// <summary>
    /// Check if the given object is equal to this one.
    /// </summary>
    public virtual bool eq(State obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      
      // Two states are equal when they share a variant and their payloads are Equals.
      return this.variant == obj.variant &&
             (this.value == null ? obj.value == null : ((obj.value != null) && (this.value.Equals(obj.value))));
    }

    /// <summary>
    /// Check if an object is equal to this object (may be a subtype)
    /// </summary>
    public override bool Equals(object obj) {
      return obj is State && eq((State) obj);
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        // Preprocessing starts from 1601 and generation from 1*(1-79)+1601 = 1523, before the
        // payload's hash is XORed in.
        int hash = variant * (variant - 79) + 1601;
        {
         if (this.value != null) {
              hash ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
            } else hash ^= TYPE_HASH; 
        }
        
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      
      return this.hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
