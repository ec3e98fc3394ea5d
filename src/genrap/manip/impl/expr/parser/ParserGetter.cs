/*
 * Resolves parsed tokens and names into schema references: domain expressions, entity references,
 * link expressions, and a data type chosen from a literal's text. getDomainExpr sends
 * variable-reference tokens through parseLinkExpr. That method strips empty path segments, finds
 * the entity behind the environment reference and lets UFNParser resolve the rest of the path.
 * Domain-all tokens and getEntityRef resolve entity names through findEntity. A name that is not
 * found as a UF name falls back to an EntityRef built from the raw name.
 */
using System;
namespace genrap.manip.impl.expr.parser {
	public class ParserGetter {
		/// <summary>
		/// Handles only variable-reference and domain-all tokens; any other token kind throws
		/// internalError.
		/// </summary>
		public static genrap.odl.intf.types.expr.DomainExpr getDomainExpr(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.impl.types.ExprToken token, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.QueryEnv env) {
			genrap.odl.intf.types.expr.DomainExpr ret;
			
			if (token.isVarref()) {
				genrap.manip.impl.types.VarRefPath varref = token.asVarref();
				ret = genrap.odl.intf.types.expr.DomainExpr.createLink(parseLinkExpr(schema, ufn, varref, env));
			}
			else if (token.isDomainAll()) {
				genrap.odl.intf.types.expr.EntityRef entity = findEntity(schema, token.asDomainAll().getEntity(), ufn);
				ret = genrap.odl.intf.types.expr.DomainExpr.createAll(entity);
			}
			else
				throw genrap.manip.impl.err.ManipErrors.internalError();
			return ret;
		}
		public static genrap.odl.intf.types.expr.EntityRef getEntityRef(genrap.odl.intf.types.erschema.ERSchema schema, System.String entityName, genrap.ufn.intf.types.UFNames ufn) {
			
			return findEntity(schema, entityName, ufn);
		}

		/// <summary>
		/// If the environment reference yields no entity option, or an option without an entity, an
		/// EntityRef with an empty name becomes the starting point, so path parsing still runs.
		/// </summary>
		public static genrap.odl.intf.types.expr.LinkExpr parseLinkExpr(genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.manip.impl.types.VarRefPath path, genrap.odl.intf.types.query.QueryEnv env) {
			
			// Empty segments are dropped before lookup. For example, the path a, "", b becomes a,
			// b.
			path = removeEmptyRels(path);
			genrap.odl.intf.types.expr.EntityRef entityRef;
			
			genrap.odl.intf.types.query.EntityRefOption entRefOpt = genrap.manip.impl.common.helpers.DataEnvHelpers.tryGetEntity(env, path.getEnvRef());

			if (entRefOpt == null) {
				entityRef = genrap.odl.intf.types.expr.EntityRef.create("");
			}
			else {
				entityRef = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entRefOpt);
				if (entityRef == null) {
					entityRef = genrap.odl.intf.types.expr.EntityRef.create("");
				}
			}

			genrap.odl.intf.types.expr.LinkPath linkpath = UFNParser.parseVarRefPath(path.getPath(), ufn, entityRef, schema);
			return genrap.manip.impl.expr.parser.ParserHelper.mkLinkExpr(path.getEnvRef(), linkpath);
		}
		/// <summary>
		/// Rebuilds the path from StringArray.EMPTY by adding each non-empty segment in its
		/// original order. It returns whatever setPath yields for the filtered array.
		/// </summary>
		public static genrap.manip.impl.types.VarRefPath removeEmptyRels(genrap.manip.impl.types.VarRefPath path) {
			
			genrap.manip.impl.types.StringArray oldStringArray = path.getPath();
			genrap.manip.impl.types.StringArray newStringArray = genrap.manip.impl.types.StringArray.EMPTY;


			for (System.Int32 i = 0, stop = oldStringArray.size(); i < stop; i++) {
				System.String element = oldStringArray.get(i);

				if (!element.Equals("")) {
					newStringArray = newStringArray.add(element);
				}
			}

			return path.setPath(newStringArray);
		}

		/// <summary>
		/// Tries the UF-name lookup first and uses the raw entity name only when that lookup
		/// returns null.
		/// </summary>
		private static genrap.odl.intf.types.expr.EntityRef findEntity(genrap.odl.intf.types.erschema.ERSchema schema, System.String entName, genrap.ufn.intf.types.UFNames ufn) {

			genrap.odl.intf.types.expr.EntityRef name = UFNParser.tryGetEntityFromUFName(entName, ufn);
			
			genrap.odl.intf.types.expr.EntityRef ret;
			
			if (name != null) {
				ret = name;
			}
			else {
				ret = genrap.odl.intf.types.expr.EntityRef.create(entName);
			}
			return ret;
		}

		/// <summary>
		/// The tests run in order: integer, then number, then datetime. Text accepted by an earlier
		/// test gets that type even if a later test would also accept it. Text that passes none of
		/// them is typed as String.
		/// </summary>
		public static genrap.odl.intf.types.datatypes.DataType getDataTypeForNumber(System.String expr) {
			
			genrap.odl.intf.types.datatypes.DataType ret;
			
			if (genrap.manip.impl.expr.parser.ParserHelper.isInteger(expr)) {
				ret = genrap.odl.intf.types.datatypes.DataType.createInteger();
			}
			else if (genrap.manip.impl.expr.parser.ParserHelper.isNumber(expr)) {
				ret = genrap.odl.intf.types.datatypes.DataType.createDecimal();
			}
			else if (genrap.manip.impl.expr.parser.ParserHelper.isDatetime(expr)) {
				ret = genrap.odl.intf.types.datatypes.DataType.createDatetime();
			}
			else {
				ret = genrap.odl.intf.types.datatypes.DataType.createString();
			}
			return ret;
		}
	}
}
