/*
 * Bundles a UFSchemaElem, a UFName, an ExprFormat and DefaultFields into one immutable command.
 * All four fields are required: create and every setter pass each supplied value through
 * SchemaException.ensure against null, and the private constructor offers no other way in. Each
 * setter rebuilds the object with one field replaced and the other three copied. eq compares the
 * fields in declaration order and stops at the first mismatch. GetHashCode XORs all four into one
 * lazily cached value, each offset by its own constant, and ToString lists them in the same order.
 */
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
   // Immutable data object.
   /// <summary>
   /// SetUFNameCmd = struct {
   ///    elem: UFSchemaElem,
   ///    name: UFName,
   ///    format: ExprFormat,
   ///    fields: DefaultFields
   /// }
   /// </summary>
   public class SetUFNameCmd : ImmObject {
      /// <summary>
      /// All four fields are non-null for any instance, and GetHashCode depends on that because it
      /// calls GetHashCode on each of them without a null test.
      /// </summary>
      private readonly UFSchemaElem elem;
      private readonly UFName name;
      private readonly ExprFormat format;
      private readonly DefaultFields fields;
      
      private SetUFNameCmd(UFSchemaElem elem, UFName name, ExprFormat format, DefaultFields fields) {
         this.elem = elem;
         this.name = name;
         this.format = format;
         this.fields = fields;
      }
      
      /// <summary>
      /// Validates all four arguments before allocating, so a new instance is only created when
      /// every field is present.
      /// </summary>
      public static SetUFNameCmd create(UFSchemaElem elem, UFName name, ExprFormat format, DefaultFields fields) {
         SchemaException.ensure(elem != null);
         SchemaException.ensure(name != null);
         SchemaException.ensure(format != null);
         SchemaException.ensure(fields != null);
         
         return new SetUFNameCmd(elem, name, format, fields);
      }
      
      public virtual UFSchemaElem getElem() {
         return this.elem;
      }
      
      public virtual UFName getName() {
         return this.name;
      }
      
      public virtual ExprFormat getFormat() {
         return this.format;
      }
      
      public virtual DefaultFields getFields() {
         return this.fields;
      }
      
      /// <summary>
      /// Like the other three setters, it returns a new command and leaves this one unchanged;
      /// callers must use the returned value.
      /// </summary>
      public virtual SetUFNameCmd setElem(UFSchemaElem elem) {
         SchemaException.ensure(elem != null);
         
         return new SetUFNameCmd(elem, this.name, this.format, this.fields);
      }
      
      public virtual SetUFNameCmd setName(UFName name) {
         SchemaException.ensure(name != null);
         
         return new SetUFNameCmd(this.elem, name, this.format, this.fields);
      }
      
      public virtual SetUFNameCmd setFormat(ExprFormat format) {
         SchemaException.ensure(format != null);
         
         return new SetUFNameCmd(this.elem, this.name, format, this.fields);
      }
      
      public virtual SetUFNameCmd setFields(DefaultFields fields) {
         SchemaException.ensure(fields != null);
         
         return new SetUFNameCmd(this.elem, this.name, this.format, fields);
      }
      
      public override bool Equals(object obj) {   
         return  obj is SetUFNameCmd && this.eq( (SetUFNameCmd) obj);
      }
      
      public virtual bool eq(SetUFNameCmd obj) {
         if (obj == null) return false;
         if ((object)this == (object)obj) return true;
         // The && chain short-circuits, so eqName runs only once eqElem has matched, and so on
         // down to eqFields.
         return SetUFNameCmd.eqElem(this, obj) && SetUFNameCmd.eqName(this, obj) && SetUFNameCmd.eqFormat(this, obj) && SetUFNameCmd.eqFields(this, obj);
      }
      
      /// <summary>
      /// Handles a null on either side, with null equal to null, before falling back to
      /// UFSchemaElem.eq for value comparison; eqName, eqFormat and eqFields follow the same
      /// pattern.
      /// </summary>
      private static bool eqElem(SetUFNameCmd o1, SetUFNameCmd o2) {
         UFSchemaElem v1 = o1.getElem();
         UFSchemaElem v2 = o2.getElem();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      private static bool eqName(SetUFNameCmd o1, SetUFNameCmd o2) {
         UFName v1 = o1.getName();
         UFName v2 = o2.getName();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      private static bool eqFormat(SetUFNameCmd o1, SetUFNameCmd o2) {
         ExprFormat v1 = o1.getFormat();
         ExprFormat v2 = o2.getFormat();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      private static bool eqFields(SetUFNameCmd o1, SetUFNameCmd o2) {
         DefaultFields v1 = o1.getFields();
         DefaultFields v2 = o2.getFields();
         return v1 == null? v2 == null
              : v2 == null? false
              : v1.eq(v2); 
      }
      
      /// <summary>
      /// Gives {elem=&lt;elem&gt;, name=&lt;name&gt;, format=&lt;format&gt;,
      /// fields=&lt;fields&gt;}, with each part taken from that field's own string form.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("elem=");  buf.append((object)this.getElem());  buf.append(", ");
         buf.append("name=");  buf.append((object)this.getName());  buf.append(", ");
         buf.append("format=");  buf.append((object)this.getFormat());  buf.append(", ");
         buf.append("fields=");  buf.append((object)this.getFields());
         buf.append("}");
         return buf.ToString();
      }
      
      /// <summary>
      /// Cached hash where zero means not yet computed; it is filled on the first GetHashCode call.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = 1514183900;
      public override int GetHashCode() {
         if (this.hash == 0) {
            int hash = TYPE_HASH;
            // Each field hash is offset by a distinct constant before the XOR, so two fields with
            // equal hashes do not cancel each other out as a plain XOR of equal values would.
            hash ^= this.elem.GetHashCode() + -606082849;
            hash ^= this.name.GetHashCode() + -605825061;
            hash ^= this.format.GetHashCode() + 1701724487;
            hash ^= this.fields.GetHashCode() + 1695795209;
            // Keeps zero free as the "not computed" marker by replacing a computed zero with
            // TYPE_HASH.
            hash = hash != 0 ? hash : TYPE_HASH;
            this.hash = hash;
         }
         return this.hash;
      }
      
      /// <summary>
      /// Public shallow copy: the clone shares all four field references and also copies the cached
      /// hash.
      /// </summary>
      public new virtual object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
