using schema.runtime.datatypes;

using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;

// file SeeshellClipboardExtCmd.jsp (schema file), immutable class "SeeshellClipboardExtCmd"

namespace genrap.ui.compLib.types
{

/// Reprezinta un command (emis sau receptionat pe clipboard), in care se regasesc dupa matchuri textul si clipboardId-ul.
public class SeeshellClipboardExtCmd : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Daca continutul e o valoare de tip pasteResult.
   public virtual bool isPasteResult()
   {
      // The only variant is 0, paste result, carrying a SeeshellClipboardContent.
      return (variant == 0);
   }

   /// Daca continutul e o valoare de tip pasteResult obtine valoarea de tip pasteResult sau arunca SchemaException daca continutul nu e de acest tip. ATENTIE: Daca metoda nu arunca exceptie, ea returneaza ceva valid, respectiv valoarea.
   public virtual SeeshellClipboardContent asPasteResult()
   {
      // Throws SchemaException if the variant is not pasteResult; with a single variant this never
      // fails for instances from the factories.
      SchemaException.ensure(isPasteResult());
      return ((SeeshellClipboardContent) value);
   }

   /// Folositor in construcia de if-uri in cascada. Arunca o exceptie daca nici o conditie nu e indeplinita.
   public virtual void match()
   {
      if (isPasteResult())
      {
      }
      else
      {
         throw Err.errM(this);
      }
   }

   /// Folositor in constructia de if-uri in cascada unde o component e valoarea de tip generic. Arunca o exceptie daca nici o conditie nu e indeplinita.
   public virtual void matchUnpack()
   {
      if (isPasteResult())
      {
         asPasteResult();
      }
      else
      {
         throw Err.errM(this);
      }
   }

   /// Interfata cu under-method-uri, echivalent cu match-ul.
   /// Pentru orice match cu un argument (getter al cazului activ) cu "->" genereza un under-method cu intreaga solutie.
   /// Pentru orice match fara argument (getter al cazului activ) cu "->" genereza un under-method doar cu partea dreapta.
   /// Sub-cazurile sunt considerate si ele, daca exista.
   /// Exemplu: in cazul match-ului
   /// P ifEven
   ///   p -> p.init()
   /// |   x -> x.one()
   /// |   two -> two.two()
   /// O ifOdd
   ///   x -> x.three()
   /// |   three
   ///       1 -> expr1()
   /// |       2 -> expr2()
   /// va aparea un tip
   /// public static interface ExampleTypeAMM
   /// {
   ///    void invoke1(P o)
   ///    void invoke1x(Even.X value);
   ///    void invoke1twoX(Even.Two value);
   ///    void invoke2(O o);
   ///    void invoke2x(Odd.X value);
   ///    void invoke2three(Odd.Three value);
   ///    void invoke2three1();
   ///    void invoke2three2();
   /// }
   public interface MM
   {
      /// <summary>
      /// Single-method callback taking the whole command; MMConv adapts it to MMIntf, which
      /// receives the id and text separately.
      /// </summary>
      void invoke(SeeshellClipboardExtCmd cmd);
   }

   /// Helper classes and procedures for conversions involving "MM" and "MMIntf".
   public class MMConv
   {

      // Dummy default constructor, public.
      public MMConv()
      {
         // Do nothing
      }

      /// Obins a MMIntf instance from a MM instance.
      public static MMIntf asIntf(MM mm)
      {
         return new MyMMIntf(mm);
      }

      /// Obtins a MM instance from a MMIntf instance.
      public static MM asSimple(MMIntf mm)
      {
         return new MyMM(mm);
      }

      private class MyMM : MM
      {

         // Constructor.
         public MyMM(MMIntf mm)
         {
            this.mm = mm;
         }

         // Implementation of MM methods.
         public virtual void invoke(SeeshellClipboardExtCmd cmd)
         {
            if (cmd.isPasteResult())
            {
               SeeshellClipboardContent value = cmd.asPasteResult();
               // The text may be null, so MMIntf.pasteResult implementations must accept a null
               // textOrNull.
               mm.pasteResult(value.getId(), value.tryGetText());
            }
            else
            {
               // Unreachable for instances from createPasteResult, which always uses variant 0.
               throw Err.err();
            }
         }

         private readonly MMIntf mm;

      }

      private class MyMMIntf : MMIntf
      {

         // Constructor.
         public MyMMIntf(MM mm)
         {
            this.mm = mm;
         }

         // Implementation of MMIntf methods.
         public virtual void pasteResult(ClipboardCmdId id, string textOrNull)
         {
            // SeeshellClipboardContent.create throws SchemaException for a null id before mm is
            // invoked; a null text passes through.
            mm.invoke(createPasteResult(SeeshellClipboardContent.create(id, textOrNull)));
         }

         private readonly MM mm;

      }

   }

   // Interface with one method per variant.
   public interface MMIntf
   {
      void pasteResult(ClipboardCmdId id, string textOrNull);
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei SeeshellClipboardExtCmd pentru o valoare de tipul pasteResult.
   public static SeeshellClipboardExtCmd createPasteResult(SeeshellClipboardContent value)
   {
      return new SeeshellClipboardExtCmd(0, value);
   }

   /// <summary>
   /// Convenience form that builds the content from an id and an optional text; a null id throws, a
   /// null text is kept.
   /// </summary>
   public static SeeshellClipboardExtCmd mkPasteResult(ClipboardCmdId id, string textOrNull)
   {
      return createPasteResult(SeeshellClipboardContent.create(id, textOrNull));
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      if (isPasteResult())
      {
         return new StringBuffer().append("pasteResult").append("(").append((object) asPasteResult()).append(")").ToString();
      }
      else
      {
         throw SchemaException.err();
      }
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public virtual bool eq(SeeshellClipboardExtCmd obj)
   {
      // Equality delegates to SeeshellClipboardContent.Equals, so commands with the same id and
      // text are equal.
      return (obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
   }

   public override bool Equals(object obj)
   {
      return (obj is SeeshellClipboardExtCmd) && eq((SeeshellClipboardExtCmd) obj);
   }

   public override int GetHashCode()
   {
      int hash1 = hash;
      if (hash1 == 0)
      {
         if (value != null)
         {
            // The payload is never a string here, so the content's own hash is mixed with 1601,
            // the prefix for variant 0.
            hash1 = (variant * (variant - 79) + 1601) ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode());
         }
         else
         {
            hash1 = (variant * (variant - 79) + 1601) ^ TYPE_HASH;
         }
         hash = (hash1 != 0 ? hash1 : TYPE_HASH);
      }
      return hash;
   }

   // -----------------------------------------------------
   // private constructor, used for creating immutable objects
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei SeeshellClipboardExtCmd fara a verifica parametrii.
   private SeeshellClipboardExtCmd(int variant, object value)
   {
      // A null content is rejected, so asPasteResult never returns null.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
   }

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = -194551566;

   private int hash = 0;

   private readonly int variant;

   private readonly object value;

}

}
