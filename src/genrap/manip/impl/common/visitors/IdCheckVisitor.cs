/*
 * Checks whether a candidate identifier is already in use in a document's data. Each walk hook
 * compares the identifiers it sees with newId and clears a shared flag on any match. The flag
 * starts true and is never set back, so getResult returns false if any grid, chart, defined
 * identifier or expression reference matched. Objects are returned unchanged and prompts are not
 * inspected.
 */
using System;
namespace genrap.manip.impl.common.visitors
{
	public class IdCheckVisitor : DataWalkerVisitor
	{
		
		private readonly System.String newId;
		/// <summary>
		/// Result shared by all hook calls; because it only moves from true to false, one instance
		/// covers one walk.
		/// </summary>
		private bool res;
		public IdCheckVisitor(System.String newId)
		{
			this.newId = newId;
			res = true;
		}
		
		public virtual genrap.reportschema.document.RSGrid walkGrid(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSGrid grid)
		{
			if (grid.getBaseRef().getIdent().Equals(newId))
			{
				res = false;
			}
			return grid;
		}
		
		public virtual genrap.reportschema.document.RSChart walkChart(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSChart chart)
		{
			if (chart.getBaseRef().getIdent().Equals(newId))
			{
				res = false;
			}
			return chart;
		}
		
		public virtual genrap.odl.intf.types.query.IdentExpr walkExpr(genrap.odl.intf.types.query.QueryEnv env, System.String id, genrap.odl.intf.types.query.IdentExpr expr)
		{
			if (id.Equals(newId))
			{
				res = false;
			}
			return expr;
		}
		
		public virtual genrap.reportschema.document.Expr walkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.QueryEnv folioEnv, genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprOrigin origin)
		{
			genrap.manip.impl.types.VarRefOption varRef = genrap.manip.impl.common.helpers.IdHelper.getVarRefOption(expr);
			if (varRef.isGlobal())
			{
				genrap.reportschema.document.VarRef vRef = varRef.asGlobal();
				if (vRef.getIdent().Equals(newId))
				{
					res = false;
				}
			}
			else if (varRef.isFolioNew())
			{
				genrap.reportschema.document.VarRef vRef = varRef.asFolioNew();
				if (vRef.getIdent().Equals(newId))
				{
					res = false;
				}
			}
			else if (varRef.isWordy())
			{
				// For a wordy reference the main id and the value, major and minor idents are all
				// compared with newId.
				genrap.reportschema.document.VarRef vRef;
				genrap.manip.impl.types.VarRefWordyStruct wordyStr = varRef.asWordy();
				if (wordyStr.getMainId().Equals(newId))
				{
					res = false;
				}
				vRef = wordyStr.getValue();
				genrap.reportschema.document.VarRef vRefMajor = wordyStr.getMajor();
				genrap.reportschema.document.VarRef vRefMinor = wordyStr.getMinor();
				if (vRef.getIdent().Equals(newId) || vRefMajor.getIdent().Equals(newId) || vRefMinor.getIdent().Equals(newId))
				{
					res = false;
				}
			}
			else if (varRef.isId())
			{
				if (varRef.asId().Equals(newId))
				{
					res = false;
				}
			}
			else
			{
				// Any other reference form raises an error carrying varRef.
				throw ocean.common.Err.errM(varRef);
			}
			return expr;
		}
		/// <summary>
		/// Meant to be read after the walk; before any hook has run it returns true.
		/// </summary>
		public virtual bool getResult()
		{
			return res;
		}
		
		public virtual genrap.reportschema.document.ParamPrompt walkPrompt(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.ParamPrompt prompt)
		{
			return prompt;
		}
	}
}
