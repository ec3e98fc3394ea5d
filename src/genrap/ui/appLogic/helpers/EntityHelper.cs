/*
 * Reduces the entity, relationship and function definitions of a schema to the names present in
 * the matching UF dictionaries. Each method enumerates the definitions, looks each key up with
 * tryGet, and replaces the local collection with the value returned by remove or put. A null entry
 * throws from Err.err. Entities that are kept also lose every attribute not listed for them in the
 * attribute dictionary.
 */
using ocean.models;

using genrap.ui.appLogic.intf;

using genrap.logic.factory;
using genrap.logic.intf.appliers;

using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;


using System.Collections;
using genrap.ufn.intf.types;
using ocean.common;

using Entity = genrap.odl.intf.types.erschema.Entity;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.helpers
{
	public class EntityHelper
	{
        public static  EntityDefs cropEnts(EntityDefs ents, UFEntityDict ufents, UFAttrDictDict ufentattrs)
        {
            IEnumerator eies = ents.getAll().GetEnumerator();
            while (eies.MoveNext())
            {
                EntityDefs.Entry ei = (EntityDefs.Entry)eies.Current;
                if (ei == null)
                {
                    throw Err.err();
                }
                string ename = ei.key;
                Entity ent = ei.value;
                // An entity missing from ufents is dropped entirely. A present one is rebuilt with
                // cropped attributes and put back under the same name.
                UFEntityName ufent = ufents.tryGet(ename);
                if (ufent == null)
                {
                    ents = ents.remove(ename);
                }
                else
                {
                    UFAttrDict ufattrs = ufentattrs.tryGet(ename);
                    ent = cropEntAttrsToUF(ent, ufattrs);
                    ents = ents.put(ename, ent);
                }
            }
            return ents;
        }

        /// <summary>
        /// Relationships are kept or removed by name only, and kept ones are not changed.
        /// </summary>
        public static RelationshipDefs cropRels(RelationshipDefs rels, UFRelDict ufrels)
        {
            IEnumerator eies = rels.getAll().GetEnumerator();
            while (eies.MoveNext())
            {
                RelationshipDefs.Entry ei = (RelationshipDefs.Entry)eies.Current;
                if (ei == null)
                {
                    throw Err.err();
                }
                string relName = ei.key;
                UFRelName ufrel = ufrels.tryGet(relName);
                if (ufrel == null)
                {
                    rels = rels.remove(relName);
                }
            }
            return rels;
        }

        /// <summary>
        /// Functions follow the same rule: a name absent from uffuncs is removed.
        /// </summary>
        public static FunctionDefs cropFuncs(FunctionDefs funcs, UFFunDict uffuncs)
        {
            IEnumerator eies = funcs.getAll().GetEnumerator();
            while (eies.MoveNext())
            {
                FunctionDefs.Entry ei = (FunctionDefs.Entry)eies.Current;
                if (ei == null)
                {
                    throw Err.err();
                }
                string funName = ei.key;
                UFFunDictElem uffunc = uffuncs.tryGet(funName);
                if (uffunc == null)
                {
                    funcs = funcs.remove(funName);
                }
            }
            return funcs;
        }

        /// <summary>
        /// When the entity has no attribute dictionary, all its attributes are cleared but the
        /// entity itself stays. For example, an entity listed in ufents with no entry in ufentattrs
        /// comes back with RecAttrType.EMPTY.
        /// </summary>
        private static Entity cropEntAttrsToUF(Entity ent, UFAttrDict ufattrsOrNull)
        {
            if (ufattrsOrNull == null)
            {
                ent = ent.setAttr(RecAttrType.EMPTY);
            }
            else
            {
                RecAttrType attrs = ent.getAttr();

                IEnumerator eits = attrs.getAll().GetEnumerator();
                while (eits.MoveNext())
                {
                    RecAttrType.Entry ei = (RecAttrType.Entry)eits.Current;
                    if (ei == null)
                    {
                        throw Err.err();
                    }
                    string attrname = ei.key;
                    // Attributes are matched by name. Unlisted ones are removed from attrs, which
                    // is then set back on the entity.
                    UFAttrName ufidx = ufattrsOrNull.tryGet(attrname);
                    if (ufidx == null)
                    {
                        attrs = attrs.remove(attrname);
                    }
                }
                ent = ent.setAttr(attrs);
            }
            return ent;
        }
	}
}
