using schema.runtime.datatypes;

using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;

// file SeeshellClipboardCmd.jsp (schema file), immutable class "SeeshellClipboardCmd"

namespace genrap.ui.compLib.types
{

/// Reprezinta un command (fie text neparsat, fie o cerere de paste) trimis la clipboard-ul seeshell-ului.
public class SeeshellClipboardCmd : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Daca continutul e o valoare de tip sendToClipboard.
   public virtual bool isSendToClipboard()
   {
      // Variant 0 carries the text to send; variant 1 carries a ClipboardCmdId for a paste
      // request.
      return (variant == 0);
   }

   /// Daca continutul e o valoare de tip sendToClipboard obtine valoarea de tip sendToClipboard sau arunca SchemaException daca continutul nu e de acest tip. ATENTIE: Daca metoda nu arunca exceptie, ea returneaza ceva valid, respectiv valoarea.
   public virtual string asSendToClipboard()
   {
      // Throws SchemaException for a paste request, so check isSendToClipboard first.
      SchemaException.ensure(isSendToClipboard());
      return ((string) value);
   }

   /// Daca continutul e o valoare de tip pasteRequest.
   public virtual bool isPasteRequest()
   {
      return (variant == 1);
   }

   /// Daca continutul e o valoare de tip pasteRequest obtine valoarea de tip pasteRequest sau arunca SchemaException daca continutul nu e de acest tip. ATENTIE: Daca metoda nu arunca exceptie, ea returneaza ceva valid, respectiv valoarea.
   public virtual ClipboardCmdId asPasteRequest()
   {
      // Throws SchemaException for a send command, so check isPasteRequest first.
      SchemaException.ensure(isPasteRequest());
      return ((ClipboardCmdId) value);
   }

   /// Folositor in construcia de if-uri in cascada. Arunca o exceptie daca nici o conditie nu e indeplinita.
   public virtual void match()
   {
      if (isSendToClipboard())
      {
      }
      else if (isPasteRequest())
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
      if (isSendToClipboard())
      {
         asSendToClipboard();
      }
      else if (isPasteRequest())
      {
         asPasteRequest();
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
      /// Single-method callback receiving the whole command; MMConv converts it to and from MMIntf,
      /// which has one method per variant.
      /// </summary>
      void invoke(SeeshellClipboardCmd cmd);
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
         // Wraps an MM so callers can use the per-variant methods; each call is turned back into a
         // command object.
         return new MyMMIntf(mm);
      }

      /// Obtins a MM instance from a MMIntf instance.
      public static MM asSimple(MMIntf mm)
      {
         return new MyMM(mm);
      }

      /// <summary>
      /// Adapter that unpacks a command and forwards to the matching MMIntf method; a paste request
      /// passes only the string id, not the ClipboardCmdId.
      /// </summary>
      private class MyMM : MM
      {

         // Constructor.
         public MyMM(MMIntf mm)
         {
            this.mm = mm;
         }

         // Implementation of MM methods.
         public virtual void invoke(SeeshellClipboardCmd cmd)
         {
            if (cmd.isSendToClipboard())
            {
               string value = cmd.asSendToClipboard();
               mm.sendToClipboard(value);
            }
            else if (cmd.isPasteRequest())
            {
               ClipboardCmdId value = cmd.asPasteRequest();
               mm.pasteRequest(value.getId());
            }
            else
            {
               // Unreachable for instances from the factories, which only produce variants 0 and
               // 1.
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
         public virtual void sendToClipboard(string value)
         {
            // A null text makes the constructor throw SchemaException before mm is called.
            mm.invoke(createSendToClipboard(value));
         }

         // Implementation of MMIntf methods.
         public virtual void pasteRequest(string id)
         {
            // The id string goes through ClipboardCmdId.create, so whatever checks that factory
            // applies also apply here.
            mm.invoke(createPasteRequest(ClipboardCmdId.create(id)));
         }

         private readonly MM mm;

      }

   }

   // Interface with one method per variant.
   public interface MMIntf
   {
      void sendToClipboard(string value);
      void pasteRequest(string id);
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei SeeshellClipboardCmd pentru o valoare de tipul sendToClipboard.
   public static SeeshellClipboardCmd createSendToClipboard(string value)
   {
      // The text must not be null; the constructor rejects it with SchemaException. An empty
      // string is accepted.
      return new SeeshellClipboardCmd(0, value);
   }

   /// Creeaza o instanta a clasei SeeshellClipboardCmd pentru o valoare de tipul pasteRequest.
   public static SeeshellClipboardCmd createPasteRequest(ClipboardCmdId value)
   {
      return new SeeshellClipboardCmd(1, value);
   }

   /// <summary>
   /// Convenience form of createPasteRequest that builds the ClipboardCmdId from a plain string.
   /// </summary>
   public static SeeshellClipboardCmd mkPasteRequest(string id)
   {
      return createPasteRequest(ClipboardCmdId.create(id));
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      if (isSendToClipboard())
      {
         return new StringBuffer().append("sendToClipboard").append("(").append(asSendToClipboard()).append(")").ToString();
      }
      else if (isPasteRequest())
      {
         return new StringBuffer().append("pasteRequest").append("(").append((object) asPasteRequest()).append(")").ToString();
      }
      else
      {
         throw SchemaException.err();
      }
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public virtual bool eq(SeeshellClipboardCmd obj)
   {
      // Same variant plus equal payload means equal; a send text and a paste id are never equal
      // even when their strings match, because the variants differ.
      return (obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
   }

   public override bool Equals(object obj)
   {
      return (obj is SeeshellClipboardCmd) && eq((SeeshellClipboardCmd) obj);
   }

   public override int GetHashCode()
   {
      int hash1 = hash;
      if (hash1 == 0)
      {
         if (value != null)
         {
            // Variant 0 mixes 1601 into the J# string hash of the text; variant 1 mixes 1523 into
            // the id's hash.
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

   /// Creeaza o instanta a clasei SeeshellClipboardCmd fara a verifica parametrii.
   private SeeshellClipboardCmd(int variant, object value)
   {
      // Every variant carries a payload, so null is rejected for both.
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
   }

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = 1262775873;

   private int hash = 0;

   private readonly int variant;

   private readonly object value;

}

}
