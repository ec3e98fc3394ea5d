/*
 * Pairs a ScrollTo position, either an offset or none, with a ScrollContent in an immutable value.
 * create and both setters reject null through SchemaException.ensure before they reach the private
 * constructor, so both fields are non-null on every instance built here. A setter returns a new
 * instance and leaves the receiver unchanged. Equality delegates to each component's eq.
 * GetHashCode combines the components' hash codes once and caches the result.
 */
using schema.runtime.datatypes;

using StringBuffer = java.lang.StringBuffer;
using SchemaException = schema.runtime.err.SchemaException;
using ScrollContent = seeshell.scrollbar.intf.types.ScrollContent;

// file Scrolling.jsp (schema file), immutable class "Scrolling"

namespace genrap.ui.compLib.types
{

/// Reprezenta scrolling-ul orizontal/vertical.
public class Scrolling : ImmObject
{

   // -----------------------------------------------------
   // immutable accessor methods
   // -----------------------------------------------------

   /// Getter pentru atributul scrolling.
   public virtual ScrollTo getScrolling()
   {
      return this.scrolling;
   }

   /// Getter pentru atributul content.
   public virtual ScrollContent getContent()
   {
      return this.content;
   }

   // -----------------------------------------------------
   // immutable modification methods
   // -----------------------------------------------------

   /// Setter pentru atributul scrolling.
   public virtual Scrolling setScrolling(ScrollTo scrolling)
   {
      // A null argument fails the ensure here, before any new instance exists.
      SchemaException.ensure(scrolling != null);
      return new Scrolling(scrolling, this.content);
   }

   /// Setter pentru atributul content.
   public virtual Scrolling setContent(ScrollContent content)
   {
      SchemaException.ensure(content != null);
      return new Scrolling(this.scrolling, content);
   }

   // -----------------------------------------------------
   // satisfying ImmObject interface
   // -----------------------------------------------------

   public override bool Equals(object obj)
   {
      return (obj is Scrolling) && eq((Scrolling) obj);
   }

   /// <summary>
   /// Returns false for null and true for the same reference; otherwise both components must be
   /// equal.
   /// </summary>
   public virtual bool eq(Scrolling obj)
   {
      if (obj == null)
      {
         return false;
      }
      if (this == obj)
      {
         return true;
      }

      return (eqScrolling(this, obj)) && (eqContent(this, obj));
   }

   private static bool eqScrolling(Scrolling o1, Scrolling o2)
   {
      ScrollTo scrolling1 = o1.getScrolling();
      ScrollTo scrolling2 = o2.getScrolling();
      // Null on both sides counts as equal; otherwise ScrollTo.eq compares the variant and the
      // value.
      return (scrolling1 == null) ? (scrolling2 == null) : ((scrolling2 != null) && (scrolling1.eq(scrolling2)));
   }

   private static bool eqContent(Scrolling o1, Scrolling o2)
   {
      ScrollContent content1 = o1.getContent();
      ScrollContent content2 = o2.getContent();
      // Same null handling as eqScrolling, with the comparison delegated to ScrollContent.eq.
      return (content1 == null) ? (content2 == null) : ((content2 != null) && (content1.eq(content2)));
   }

   /// Obtine textul asociat instantei.
   public override string ToString()
   {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("scrolling=");
      // The object cast selects the object overload of append, so the component's own text is
      // used, giving for example scrolling=offset(5).
      sb.append((object) getScrolling());
      sb.append(", ");
      sb.append("content=");
      sb.append((object) getContent());
      sb.append("}");
      return sb.ToString();
   }

   public override int GetHashCode()
   {
      int hash1 = hash;
      if (hash1 == 0)
      {
         int h = TYPE_HASH;
         // Calls GetHashCode on both fields directly and relies on the non-null rule that create
         // and the setters enforce.
         h ^= scrolling.GetHashCode() + 1181521573;
         h ^= content.GetHashCode() - 1452141271;
         // A zero result is replaced by TYPE_HASH, so the cache never holds 0 after the first
         // call.
         hash1 = hash = (h != 0 ? h : TYPE_HASH);
      }
      return hash1;
   }

   // -----------------------------------------------------
   // private constructor, used for creating immutable objects
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei Scrolling fara a verifica parametrii.
   private Scrolling(ScrollTo scrolling, ScrollContent content)
   {
      this.scrolling = scrolling;
      this.content = content;
   }

   // -----------------------------------------------------
   // class factory
   // -----------------------------------------------------

   /// Creeaza o instanta a clasei Scrolling.
   public static Scrolling create(ScrollTo scrolling, ScrollContent content)
   {
      SchemaException.ensure(scrolling != null);
      SchemaException.ensure(content != null);
      return new Scrolling(scrolling, content);
   }

   // -----------------------------------------------------
   // immutable representation
   // -----------------------------------------------------

   private const int TYPE_HASH = -1873198635;

   /// <summary>
   /// Cache for GetHashCode, where 0 stands for not yet computed.
   /// </summary>
   private int hash = 0;

   /// Getter pentru atributul scrolling.
   private readonly ScrollTo scrolling;

   /// Getter pentru atributul content.
   private readonly ScrollContent content;

}

}
