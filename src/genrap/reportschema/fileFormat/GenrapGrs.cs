/*
 * Holds one immutable bundle: a report schema, an optional ODDL compact form, an optional ODDL
 * schema, query arguments, a database server option and an optional UFN file location. Instances
 * come only from create, which rejects a null report schema, arguments or server. Each set method
 * builds a fresh instance with one field swapped, so a held reference never changes. Equality
 * compares the six fields in order through their own eq methods, and the hash code is computed on
 * first request and then cached.
 */
using System.Text;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {
	public class GenrapGrs : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Seed for the hash code, and the value stored instead whenever the combined hash would be
		/// zero.
		/// </summary>
		private static readonly int TYPE_HASH = - 1647160265;

		/// <summary>
		/// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;

		/// <summary>
		/// rpt, args and server are checked non-null by create and by their setters; oddl,
		/// oddlSchema and ufnFile may be null, and the equality, ToString and hash code below each
		/// handle that case.
		/// </summary>
		private readonly genrap.reportschema.document.ReportSchema rpt;
		private readonly genrap.odl.intf.types.erschema.ODDLCompact oddl;
		private readonly genrap.odl.intf.types.erschema.ODDLSchema oddlSchema;
		private readonly genrap.odl.intf.types.query.RSQueryArgs args;
		private readonly genrap.ufn.intf.types.DatabaseServerOption server;
		private readonly UFNFilePath ufnFile;

		/// <summary>
		/// Does no checking itself, so every public route into it must validate first; create and
		/// the setters do this for the required fields.
		/// </summary>
		private GenrapGrs(genrap.reportschema.document.ReportSchema rpt, genrap.odl.intf.types.erschema.ODDLCompact oddl, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.odl.intf.types.query.RSQueryArgs args, genrap.ufn.intf.types.DatabaseServerOption server, UFNFilePath ufnFile) {

			hash = 0;
			this.rpt = rpt;
			this.oddl = oddl;
			this.oddlSchema = oddlSchema;
			this.args = args;
			this.server = server;
			this.ufnFile = ufnFile;
		}

		/// <summary>
		/// The only public way to build an instance: a null rpt, args or server fails
		/// SchemaException.ensure before anything is allocated, while the three OrNull parameters
		/// are stored as given.
		/// </summary>
		public static GenrapGrs create(genrap.reportschema.document.ReportSchema rpt, genrap.odl.intf.types.erschema.ODDLCompact oddlOrNull, genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull, genrap.odl.intf.types.query.RSQueryArgs args, genrap.ufn.intf.types.DatabaseServerOption server, UFNFilePath ufnFileOrNull) {
			SchemaException.ensure(rpt != null);
			SchemaException.ensure(args != null);
			SchemaException.ensure(server != null);
			return new GenrapGrs(rpt, oddlOrNull, oddlSchemaOrNull, args, server, ufnFileOrNull);
		}

		public virtual genrap.reportschema.document.ReportSchema getRpt() {
		return rpt;
		}

		/// <summary>
		/// The try prefix marks getters that can return null; getRpt, getArgs and getServer cannot.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.ODDLCompact tryGetOddl() {
		return oddl;
		}

		public virtual genrap.odl.intf.types.erschema.ODDLSchema tryGetOddlSchema() {
		return oddlSchema;
		}

		public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs() {
		return args;
		}

		public virtual genrap.ufn.intf.types.DatabaseServerOption getServer() {
		return server;
		}

		public virtual UFNFilePath tryGetUfnFile() {
		return ufnFile;
		}

		/// <summary>
		/// Copies every other field into a new instance and repeats the non-null check of create,
		/// so a replaced required field keeps the same rule.
		/// </summary>
		public virtual GenrapGrs setRpt(genrap.reportschema.document.ReportSchema rpt) {
			SchemaException.ensure(rpt != null);
			return new GenrapGrs(rpt, oddl, oddlSchema, args, server, ufnFile);
		} 

		/// <summary>
		/// Passing null clears the optional ODDL compact form; no check is applied.
		/// </summary>
		public virtual GenrapGrs setOddl(genrap.odl.intf.types.erschema.ODDLCompact oddlOrNull) {
			return new GenrapGrs(rpt, oddlOrNull, oddlSchema, args, server, ufnFile);
		} 

		public virtual GenrapGrs setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull) {
			return new GenrapGrs(rpt, oddl, oddlSchemaOrNull, args, server, ufnFile);
		} 

		public virtual GenrapGrs setArgs(genrap.odl.intf.types.query.RSQueryArgs args) {
			SchemaException.ensure(args != null);
			return new GenrapGrs(rpt, oddl, oddlSchema, args, server, ufnFile);
		} 

		public virtual GenrapGrs setServer(genrap.ufn.intf.types.DatabaseServerOption server) {
			SchemaException.ensure(server != null);
			return new GenrapGrs(rpt, oddl, oddlSchema, args, server, ufnFile);
		} 

		public virtual GenrapGrs setUfnFile(UFNFilePath ufnFileOrNull) {
			return new GenrapGrs(rpt, oddl, oddlSchema, args, server, ufnFileOrNull);
		} 

		public override bool Equals(object obj) {
		return ((obj is GenrapGrs) && eq((GenrapGrs) obj));
		} 

		/// <summary>
		/// Reference-identical objects return true at once; otherwise the per-field helpers run
		/// left to right and the &amp;&amp; chain stops at the first field that differs.
		/// </summary>
		public virtual bool eq(GenrapGrs obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			bool ret;
			ret = eqRpt(this, obj) && eqOddl(this, obj) && eqOddlSchema(this, obj) && eqArgs(this, obj) && eqServer(this, obj) && eqUfnFile(this, obj);
			return ret;
		}

		/// <summary>
		/// Each eq helper treats two nulls as equal and one null as unequal, and otherwise defers
		/// to the field type's own eq rather than Equals.
		/// </summary>
		private static bool eqRpt(GenrapGrs o1, GenrapGrs o2) {
			ReportSchema o1Rpt = o1.getRpt();
			ReportSchema o2Rpt = o2.getRpt();
			bool ret;
			if (o1Rpt == null) {
				if (o2Rpt != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Rpt == null) || !o1Rpt.eq(o2Rpt)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqOddl(GenrapGrs o1, GenrapGrs o2) {
			ODDLCompact o1Oddl = o1.tryGetOddl();
			ODDLCompact o2Oddl = o2.tryGetOddl();
			bool ret;
			if (o1Oddl == null) {
				if (o2Oddl != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Oddl == null) || !o1Oddl.eq(o2Oddl)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqOddlSchema(GenrapGrs o1, GenrapGrs o2) {
			ODDLSchema o1OddlSchema = o1.tryGetOddlSchema();
			ODDLSchema o2OddlSchema = o2.tryGetOddlSchema();
			bool ret;
			if (o1OddlSchema == null) {
				if (o2OddlSchema != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2OddlSchema == null) || !o1OddlSchema.eq(o2OddlSchema)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqArgs(GenrapGrs o1, GenrapGrs o2) {
			RSQueryArgs o1Args = o1.getArgs();
			RSQueryArgs o2Args = o2.getArgs();
			bool ret;
			if (o1Args == null) {
				if (o2Args != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Args == null) || !o1Args.eq(o2Args)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqServer(GenrapGrs o1, GenrapGrs o2) {
			DatabaseServerOption o1Server = o1.getServer();
			DatabaseServerOption o2Server = o2.getServer();
			bool ret;
			if (o1Server == null) {
				if (o2Server != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Server == null) || !o1Server.eq(o2Server)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		/// <summary>
		/// Two UFN file paths are equal only when both the path and the file name match, as
		/// UFNFilePath.eq requires.
		/// </summary>
		private static bool eqUfnFile(GenrapGrs o1, GenrapGrs o2) {
			UFNFilePath o1UfnFile = o1.tryGetUfnFile();
			UFNFilePath o2UfnFile = o2.tryGetUfnFile();
			bool ret;
			if (o1UfnFile == null) {
				if (o2UfnFile != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2UfnFile == null) || !o1UfnFile.eq(o2UfnFile)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		/// <summary>
		/// Produces {rpt=..., oddl=..., ...}; the optional fields are coalesced to the text null
		/// because StringBuilder.Append of a null object appends nothing.
		/// </summary>
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("rpt=");
			sb.Append(getRpt());
			sb.Append(", ");
			sb.Append("oddl=");
			sb.Append((object) tryGetOddl() ?? "null");
			sb.Append(", ");
			sb.Append("oddlSchema=");
			sb.Append((object) tryGetOddlSchema() ?? "null");
			sb.Append(", ");
			sb.Append("args=");
			sb.Append(getArgs());
			sb.Append(", ");
			sb.Append("server=");
			sb.Append(getServer());
			sb.Append(", ");
			sb.Append("ufnFile=");
			sb.Append((object) tryGetUfnFile() ?? "null");
			sb.Append("}");
			return (sb.ToString());
		}

		/// <summary>
		/// XORs the type seed with each field's hash plus a per-field constant. An absent optional
		/// field contributes its constant alone, so a null oddl still XORs in -605792659. A total
		/// of exactly zero is replaced by TYPE_HASH so the zero in hash keeps meaning not computed.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int tot = TYPE_HASH;
				tot = ((tot) ^ ((rpt.GetHashCode()) + 1227387558));
				tot = ((tot) ^ ((oddl != null) ? ((oddl.GetHashCode()) + -605792659) : -605792659));
				tot = ((tot) ^ ((oddlSchema != null) ? ((oddlSchema.GetHashCode()) + -770100626) : -770100626));
				tot = ((tot) ^ ((args.GetHashCode()) + -606196179));
				tot = ((tot) ^ ((server.GetHashCode()) + 2064677011));
				tot = ((tot) ^ ((ufnFile != null) ? ((ufnFile.GetHashCode()) + 1378994121) : 1378994121));
				hash = (tot != 0)?tot:TYPE_HASH;
			}
			return hash;
		} 

	} 
} 
