/*
 * Holds four fields (pageSize, margin, headers, defHTabSize) as an immutable value whose fields
 * must all be non-null when built through create, the setters or the builder. Setters return new
 * copies rather than changing this one. Constr assembles a value step by step: its
 * StructConstrImpl hands out one nested field constructor at a time in fixed order and collects
 * each finished field. Calling done() and then dispose() yields the result. StructTraverserImpl
 * reads the same four fields by index 0 to 3 in that order.
 */
using System;
// generated
namespace genrap.fileformat.types.clipboard {
   public class ReportProperties: schema.runtime.datatypes.ImmObject {
      public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ReportProperties));
      public const String TYPE_NAME = "ReportProperties";
      const int TYPE_HASH = 343806375;

      /// <summary>
      /// Lazily filled cache for GetHashCode; 0 means not yet computed.
      /// </summary>
      int hash;
      private readonly genrap.fileformat.types.document.PageDim pageSize;
      private readonly genrap.fileformat.types.document.RSMargin margin;
      private readonly genrap.fileformat.types.document.RSReportHeaders headers;
      private readonly genrap.fileformat.types.@base.Length defHTabSize;
      private ReportProperties(genrap.fileformat.types.document.PageDim pageSize, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSReportHeaders headers, genrap.fileformat.types.@base.Length defHTabSize) {
         this.hash = 0;
         this.pageSize = pageSize;
         this.margin = margin;
         this.headers = headers;
         this.defHTabSize = defHTabSize;
      }
      /// <summary>
      /// Every field must be non-null; each ensure check runs before construction, so a null
      /// argument raises the schema error instead of producing a partial object.
      /// </summary>
      public static ReportProperties create(genrap.fileformat.types.document.PageDim pageSize, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSReportHeaders headers, genrap.fileformat.types.@base.Length defHTabSize) {
         schema.runtime.err.SchemaException.ensure(pageSize!=null);
         schema.runtime.err.SchemaException.ensure(margin!=null);
         schema.runtime.err.SchemaException.ensure(headers!=null);
         schema.runtime.err.SchemaException.ensure(defHTabSize!=null);
         return new ReportProperties(pageSize, margin, headers, defHTabSize);
      }

      public virtual genrap.fileformat.types.document.PageDim getPageSize() { return pageSize; }
      public virtual genrap.fileformat.types.document.RSMargin getMargin() { return margin; }
      public virtual genrap.fileformat.types.document.RSReportHeaders getHeaders() { return headers; }
      public virtual genrap.fileformat.types.@base.Length getDefHTabSize() { return defHTabSize; }

      /// <summary>
      /// Each setter re-checks its argument and builds a fresh object with the other three fields
      /// copied, leaving this instance and its cached hash unchanged.
      /// </summary>
      public virtual ReportProperties setPageSize(genrap.fileformat.types.document.PageDim pageSize) {
         schema.runtime.err.SchemaException.ensure(pageSize!=null);
         return new ReportProperties(pageSize, this.margin, this.headers, this.defHTabSize);
      }
      public virtual ReportProperties setMargin(genrap.fileformat.types.document.RSMargin margin) {
         schema.runtime.err.SchemaException.ensure(margin!=null);
         return new ReportProperties(this.pageSize, margin, this.headers, this.defHTabSize);
      }
      public virtual ReportProperties setHeaders(genrap.fileformat.types.document.RSReportHeaders headers) {
         schema.runtime.err.SchemaException.ensure(headers!=null);
         return new ReportProperties(this.pageSize, this.margin, headers, this.defHTabSize);
      }
      public virtual ReportProperties setDefHTabSize(genrap.fileformat.types.@base.Length defHTabSize) {
         schema.runtime.err.SchemaException.ensure(defHTabSize!=null);
         return new ReportProperties(this.pageSize, this.margin, this.headers, defHTabSize);
      }

      public override bool Equals(Object obj) {
         return obj is ReportProperties  && eq(((ReportProperties)obj));
      }
      /// <summary>
      /// Identical references short-circuit to true; otherwise all four fields must match through
      /// their own eq methods, checked in declaration order and stopping at the first mismatch.
      /// </summary>
      public virtual bool eq(ReportProperties obj) {
         if (obj==null) {
            return false;
         } else if (this==obj) {
            return true;
         } else {
            return eqPageSize(this, obj) &&  eqMargin(this, obj) &&  eqHeaders(this, obj) &&  eqDefHTabSize(this, obj);
         }
      }
      /// <summary>
      /// Treats two null fields as equal and a null against a non-null as unequal, then defers to
      /// the field type's eq.
      /// </summary>
      private static bool eqPageSize(ReportProperties o1, ReportProperties o2) {
         genrap.fileformat.types.document.PageDim pageSize1 = o1.getPageSize();
         genrap.fileformat.types.document.PageDim pageSize2 = o2.getPageSize();
         if (pageSize1==null) {
            return pageSize2==null;
         } else {
            return pageSize2 != null  && pageSize1.eq(pageSize2);
         }
      }
      private static bool eqMargin(ReportProperties o1, ReportProperties o2) {
         genrap.fileformat.types.document.RSMargin margin1 = o1.getMargin();
         genrap.fileformat.types.document.RSMargin margin2 = o2.getMargin();
         if (margin1==null) {
            return margin2==null;
         } else {
            return margin2 != null  && margin1.eq(margin2);
         }
      }
      private static bool eqHeaders(ReportProperties o1, ReportProperties o2) {
         genrap.fileformat.types.document.RSReportHeaders headers1 = o1.getHeaders();
         genrap.fileformat.types.document.RSReportHeaders headers2 = o2.getHeaders();
         if (headers1==null) {
            return headers2==null;
         } else {
            return headers2 != null  && headers1.eq(headers2);
         }
      }
      private static bool eqDefHTabSize(ReportProperties o1, ReportProperties o2) {
         genrap.fileformat.types.@base.Length defHTabSize1 = o1.getDefHTabSize();
         genrap.fileformat.types.@base.Length defHTabSize2 = o2.getDefHTabSize();
         if (defHTabSize1==null) {
            return defHTabSize2==null;
         } else {
            return defHTabSize2 != null  && defHTabSize1.eq(defHTabSize2);
         }
      }

      /// <summary>
      /// Produces text in the form {pageSize=..., margin=..., headers=..., defHTabSize=...}, using
      /// each field's own ToString.
      /// </summary>
      public override String ToString() {
         System.Text.StringBuilder buf = new System.Text.StringBuilder();
         buf.Append("{");
         buf.Append("pageSize");
         buf.Append("=");
         buf.Append(getPageSize());
         buf.Append(", ");
         buf.Append("margin");
         buf.Append("=");
         buf.Append(getMargin());
         buf.Append(", ");
         buf.Append("headers");
         buf.Append("=");
         buf.Append(getHeaders());
         buf.Append(", ");
         buf.Append("defHTabSize");
         buf.Append("=");
         buf.Append(getDefHTabSize());
         buf.Append("}");
         return buf.ToString();
      }
      /// <summary>
      /// Mixes each field's hash, shifted by its own offset, into TYPE_HASH by XOR. A result of 0
      /// is replaced by TYPE_HASH, because a stored 0 would look uncomputed and force recomputation
      /// on every call. This relies on all fields being non-null, as create guarantees.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            int a = TYPE_HASH;
            a ^= pageSize.GetHashCode()-639955840;
            a ^= margin.GetHashCode()+1889193726;
            a ^= headers.GetHashCode()-1608363978;
            a ^= defHTabSize.GetHashCode()-1115607165;
            this.hash = a != 0 ? a : TYPE_HASH;
         }
         return this.hash;
      }

      public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
         return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
      }
      public static ReportProperties.Constr constructor() {
         return new ReportProperties.Constr();
      }
      /// <summary>
      /// The ...ConstrOrNull fields hold the nested constructor of the field currently being
      /// filled, and the ...Val fields hold finished values.
      /// </summary>
      public class Constr {
         public Constr() {
            index = 0;
            isDone = false;
            pageSizeConstrOrNull = null;
            marginConstrOrNull = null;
            headersConstrOrNull = null;
            defHTabSizeConstrOrNull = null;
         }
         /// <summary>
         /// Number of fields handed out so far; the field being filled is index-1, so 0 means none
         /// has started and 4 means all four have.
         /// </summary>
         private int index;
         /// <summary>
         /// Set once by done(); dispose() refuses to build until it is true.
         /// </summary>
         private bool isDone;
         private genrap.fileformat.types.document.PageDim.Constr pageSizeConstrOrNull;
         private genrap.fileformat.types.document.RSMargin.Constr marginConstrOrNull;
         private genrap.fileformat.types.document.RSReportHeaders.Constr headersConstrOrNull;
         private genrap.fileformat.types.@base.Length.Constr defHTabSizeConstrOrNull;
         private genrap.fileformat.types.document.PageDim pageSizeVal;
         private genrap.fileformat.types.document.RSMargin marginVal;
         private genrap.fileformat.types.document.RSReportHeaders headersVal;
         private genrap.fileformat.types.@base.Length defHTabSizeVal;
         public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
         }
         /// <summary>
         /// Passes the collected values through create, so a field left null still fails its
         /// non-null check there.
         /// </summary>
         public virtual ReportProperties dispose() {
            schema.runtime.err.SchemaException.ensure(isDone);
            return ReportProperties.create(pageSizeVal, marginVal, headersVal, defHTabSizeVal);
         }
         public class StructConstrImpl: schema.runtime.accessors.constructors.StructConstr {
            public StructConstrImpl(ReportProperties.Constr constr) {
               this.owner = constr;
            }
            private ReportProperties.Constr owner;
            /// <summary>
            /// Finishes the nested constructor of the field handed out last (index-1), storing its
            /// result and clearing the constructor reference. With index 0 the case is -1 and
            /// nothing is pending. Each nested dispose applies that field type's own completion
            /// check.
            /// </summary>
            void disposePrevious() {
               switch (this.owner.index-1) {
               case -1:
                  break;
               case 0:
                  schema.runtime.err.SchemaException.ensure(owner.pageSizeConstrOrNull!=null);
                  this.owner.pageSizeVal = owner.pageSizeConstrOrNull.dispose();
                  owner.pageSizeConstrOrNull = null;
                  break;
               case 1:
                  schema.runtime.err.SchemaException.ensure(owner.marginConstrOrNull!=null);
                  this.owner.marginVal = owner.marginConstrOrNull.dispose();
                  owner.marginConstrOrNull = null;
                  break;
               case 2:
                  schema.runtime.err.SchemaException.ensure(owner.headersConstrOrNull!=null);
                  this.owner.headersVal = owner.headersConstrOrNull.dispose();
                  owner.headersConstrOrNull = null;
                  break;
               case 3:
                  schema.runtime.err.SchemaException.ensure(owner.defHTabSizeConstrOrNull!=null);
                  this.owner.defHTabSizeVal = owner.defHTabSizeConstrOrNull.dispose();
                  owner.defHTabSizeConstrOrNull = null;
                  break;
               default:
                  throw schema.runtime.err.SchemaException.err();
               }
            }
            /// <summary>
            /// Closes the previous field before opening the next, so at most one nested constructor
            /// is live at a time. For example, the first call sees index 0, disposes nothing and
            /// returns the pageSize constructor. The fifth call disposes the defHTabSize field,
            /// moves index to 5 and throws.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
               ReportProperties.Constr.StructConstrImpl a = this;
               a.disposePrevious();
               // Post-increment: the local holds the field being opened, while owner.index already
               // points past it for the next disposePrevious.
               int index = this.owner.index++;
               switch (index) {
               case 0:
                  this.owner.pageSizeConstrOrNull = genrap.fileformat.types.document.PageDim.constructor();
                  return this.owner.pageSizeConstrOrNull.asUntyped();
               case 1:
                  this.owner.marginConstrOrNull = genrap.fileformat.types.document.RSMargin.constructor();
                  return this.owner.marginConstrOrNull.asUntyped();
               case 2:
                  this.owner.headersConstrOrNull = genrap.fileformat.types.document.RSReportHeaders.constructor();
                  return this.owner.headersConstrOrNull.asUntyped();
               case 3:
                  this.owner.defHTabSizeConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
                  return this.owner.defHTabSizeConstrOrNull.asUntyped();
               default:
                  throw schema.runtime.err.SchemaException.err();
               }
            }
            /// <summary>
            /// Always ends in the schema error after closing the previous field and advancing the
            /// index, so skipping a field is never accepted.
            /// </summary>
            public virtual void skipNextOptField() {
               ReportProperties.Constr.StructConstrImpl a = this;
               a.disposePrevious();
               int index = this.owner.index++;
               throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Always throws, so no field can be filled from a default.
            /// </summary>
            public virtual void skipNextDefField() {
               throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Needs all four fields handed out (index 4) and closes the last one before marking
            /// the builder finished.
            /// </summary>
            public virtual void done() {
               // XOR with true negates the flag, so this requires done() not to have run already.
               schema.runtime.err.SchemaException.ensure(owner.isDone^true);
               schema.runtime.err.SchemaException.ensure(this.owner.index==4);
               ReportProperties.Constr.StructConstrImpl a = this;
               a.disposePrevious();
               this.owner.isDone = true;
            }
         }
      }
      /// <summary>
      /// Exposes the four fields by position for schema-driven reading.
      /// </summary>
      public class StructTraverserImpl: schema.runtime.accessors.traversers.StructTraverser {
         public StructTraverserImpl(ReportProperties value) {
            this.owner = value;
         }
         private ReportProperties owner;
         /// <summary>
         /// Indices 0 to 3 follow the same order as nextFieldConstr; any other index throws.
         /// </summary>
         public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
            case 0:return owner.getPageSize().traverser();
            case 1:return owner.getMargin().traverser();
            case 2:return owner.getHeaders().traverser();
            case 3:return owner.getDefHTabSize().traverser();
            default:
               throw schema.runtime.err.SchemaException.err();
            }
         }
         /// <summary>
         /// Returns false for every index, matching the builder, which rejects default fields.
         /// </summary>
         public virtual bool isDefault(int fieldIndex) {
            return false;
         }
      }
   }
}
