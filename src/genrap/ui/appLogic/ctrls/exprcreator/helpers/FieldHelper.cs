/*
 * Turns a tree node picked for an expression into the text to insert plus a cursor position, or
 * hands the node back as an entity or a folder. Each public method tests the node kinds in the
 * same order and throws Err.errM for a node that matches none. Fields give their field text,
 * values a valueref(stack, item) call and params a param("...") call. Procedures give a call with
 * empty argument slots.
 */
using System;
using System.Text;
using ocean.common;
using genrap.ui.appLogic.ctrls.exprcreator.types;


namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
    public class FieldHelper
    {
        /// <summary>
        /// Entity and folder nodes return null here because they have no insert text.
        /// </summary>
        public static FieldSpecInfo tryGetFieldSpec(FieldTreeNode node)
        {
            FieldSpecInfo result;

            if (node.isEntity())
            {
                result = null;
            }
            else if (node.isField())
            {
                result = mkSpecInfo(node.asField().getField());
            }
            else if (node.isValue())
            {
                result = mkSpecInfo(getValueSpec(node.asValue()));
            }
            else if (node.isParam())
            {
                result = mkSpecInfo(getParamSpec(node.asParam()));
            }
            else if (node.isProc())
            {
                result = getProcSpecInfo(node.asProc());
            }
            else if (node.isFolder())
            {
                result = null;
            }
            else
            {
                throw Err.errM(node);
            }

            return result;
        }

        /// <summary>
        /// The cursor goes at the end of the inserted text.
        /// </summary>
        static FieldSpecInfo mkSpecInfo(String spec)
        {
            return FieldSpecInfo.create(spec, spec.Length);
        }

        /// <summary>
        /// Gives the param("name") form that CaretListenerHelper reads as a param context.
        /// </summary>
        static String getParamSpec(String param)
        {
            return "param(\"" + param + "\")";
        }

        static String getValueSpec(genrap.odl.intf.types.expr.LocalEnvRef localRef)
        {
            return "valueref(" + localRef.getStackIx() + ", " + localRef.getItemIx() + ")";
        }

        /// <summary>
        /// Builds name( , , ) with one slot per parameter and puts the cursor right after "( ".
        /// E.g. "max" with 2 params gives "max( , )" and position 5. With 0 params the text is
        /// "max()" and the position equals its length. capacity is only the initial size of the
        /// buffer.
        /// </summary>
        static FieldSpecInfo getProcSpecInfo(ProcedureSpec spec)
        {
            int capacity = spec.getName().Length + spec.getParams() * 2 + 1;
            StringBuilder buf = new StringBuilder(capacity);
            buf.Append(spec.getName());
            int cursorPos = buf.Length + 2;
            buf.Append("(");
            for (int i = 0, n = spec.getParams(); i < n; i++)
            {
                if (i == 0)
                    buf.Append(" ");
                else
                    buf.Append(", ");
            }
            buf.Append(")");
            return FieldSpecInfo.create(buf.ToString(), cursorPos);
        }

        /// <summary>
        /// Only an entity node yields a value; every other known kind gives null.
        /// </summary>
        public static EntityRefNode tryGetEntity(FieldTreeNode node)
        {
            EntityRefNode result;

            if (node.isEntity())
            {
                result = node.asEntity();
            }
            else if (node.isField())
            {
                result = null;
            }
            else if (node.isValue())
            {
                result = null;
            }
            else if (node.isParam())
            {
                result = null;
            }
            else if (node.isProc())
            {
                result = null;
            }
            else if (node.isFolder())
            {
                result = null;
            }
            else
            {
                throw Err.errM(node);
            }

            return result;
        }

        /// <summary>
        /// Only a folder node yields a value; every other known kind gives null.
        /// </summary>
        public static Folder tryGetFolder(FieldTreeNode node)
        {
            Folder result;

            if (node.isEntity())
            {
                result = null;
            }
            else if (node.isField())
            {
                result = null;
            }
            else if (node.isValue())
            {
                result = null;
            }
            else if (node.isParam())
            {
                result = null;
            }
            else if (node.isProc())
            {
                result = null;
            }
            else if (node.isFolder())
            {
                result = node.asFolder();
            }
            else
            {
                throw Err.errM(node);

            }

            return result;
        }
    }
}
