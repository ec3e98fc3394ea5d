using schema.runtime.datatypes;

using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;

// file SeeshellClipboardContent.jsp (schema file), immutable class "SeeshellClipboardContent"

namespace genrap.ui.compLib.types
{

/// Reprezinta id-ul asociat unui text (folosit pentru cereri de paste). Id-ul nu trebuie sa fie unic.
public class SeeshellClipboardContent : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Getter pentru atributul id.
   public virtual ClipboardCmdId getId()
   {
      return this.id;
   }

   /// Getter pentru atributul text.
   public virtual string tryGetText()
   {
      return this.text;
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Setter pentru atributul id.
   public virtual SeeshellClipboardContent setId(ClipboardCmdId id)
   {
      // The id is mandatory; a null id throws SchemaException.
      SchemaException.ensure(id != null);
      return new SeeshellClipboardContent(id, this.text);
   }

   /// Setter pentru atributul text.
   public virtual SeeshellClipboardContent setText(string textOrNull)
   {
      // No check here: the text may be set to null, which tryGetText then returns.
      return new SeeshellClipboardContent(this.id, textOrNull);
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public override bool Equals(object obj)
   {
      return (obj is SeeshellClipboardContent) && eq((SeeshellClipboardContent) obj);
   }

   public virtual bool eq(SeeshellClipboardContent obj)
   {
      if (obj == null)
      {
         return false;
      }
      if (this == obj)
      {
         return true;
      }

      return (eqId(this, obj)) && (eqText(this, obj));
   }

   private static bool eqId(SeeshellClipboardContent o1, SeeshellClipboardContent o2)
   {
      ClipboardCmdId id1 = o1.getId();
      ClipboardCmdId id2 = o2.getId();
      return (id1 == null) ? (id2 == null) : ((id2 != null) && (id1.eq(id2)));
   }

   private static bool eqText(SeeshellClipboardContent o1, SeeshellClipboardContent o2)
   {
      string text1 = o1.tryGetText();
      string text2 = o2.tryGetText();
      // Two null texts are equal; a null text never equals any string, including an empty one.
      return (text1 == null) ? (text2 == null) : ((text2 != null) && (text1.Equals(text2)));
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("id=");
      sb.append((object) getId());
      sb.append(", ");
      sb.append("text=");
      sb.append(tryGetText());
      sb.append("}");
      return sb.ToString();
   }

   public override int GetHashCode()
   {
      int hash1 = hash;
      if (hash1 == 0)
      {
         int h = TYPE_HASH;
         h ^= id.GetHashCode() - 1345880469;
         // A null text contributes the constant -605642115 alone, which is also what a text whose
         // J# hash is 0 contributes, so such pairs collide in hash but still differ in equality.
         h ^= ((text != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(text) - 605642115) : -605642115);
         // Zero is replaced by TYPE_HASH because the cache uses zero as "not computed".
         hash1 = hash = (h != 0 ? h : TYPE_HASH);
      }
      return hash1;
   }

   // -----------------------------------------------------
   // private constructor, used for creating immutable objects
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei SeeshellClipboardContent fara a verifica parametrii.
   private SeeshellClipboardContent(ClipboardCmdId id, string text)
   {
      this.id = id;
      this.text = text;
   }

   // -----------------------------------------------------
   // class factory
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei SeeshellClipboardContent.
   public static SeeshellClipboardContent create(ClipboardCmdId id, string textOrNull)
   {
      // Only the id is checked; textOrNull is stored as given.
      SchemaException.ensure(id != null);
      return new SeeshellClipboardContent(id, textOrNull);
   }

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = 522077696;

   private int hash = 0;

   /// Getter pentru atributul id.
   private readonly ClipboardCmdId id;

   /// Getter pentru atributul text.
   private readonly string text;

}

}
