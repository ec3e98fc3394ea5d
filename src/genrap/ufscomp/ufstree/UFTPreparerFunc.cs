/*
 * Splits entity, field and link nodes into those with a UF name (by UFSFunc.hasUFName) and those
 * without, so callers can list them either in input order or with the UF ones first. The
 * constructor runs EntitySpliter once over the entity nodes and keeps its three lists. The static
 * getAttrsFun and getLinksFun do the same for fields and links through AttrSpliter and
 * LinkSpliter, wrapping the results in AttrsFun and LinksFun. An entity also counts as UF when it
 * has a user-defined link or expression, or any field or link with a UF name. Every list is grown
 * by reassigning the result of add.
 */
using ocean.common;
using genrap.ufscomp.types;
namespace genrap.ufscomp.ufstree {
       public class UFTPreparerFunc {
       /// <summary>
       /// All entities in input order, as built by the splitter.
       /// </summary>
       private readonly UFTEntities entities;
       /// <summary>
       /// Entities with a UF name or a UF child, in input order.
       /// </summary>
       private readonly UFTEntities ufEntities;
       private readonly UFTEntities notUfEntities;
       /// <summary>
       /// Returns at the first user-defined link, user-defined expression, or field or link with a
       /// UF name; an entity with none of these returns false.
       /// </summary>
       private static bool hasUFChild(UFTEntityNd entity)  {
          if(entity.getUserDefLinks().size() > 0)
               {return true;}
          else if(entity.getUserDefExprs().size() > 0)
               {return true;}
          else {
             UFTFieldNds fields=entity.getFields();
             for(int i=0, n=fields.size(); i<n; i++)
                   if(UFSFunc.hasUFName(fields.get(i)))
                      {return true;}
             UFTLinkNds links=entity.getLinks();
             for(int i=0, n=links.size(); i<n; i++)
                   if(UFSFunc.hasUFName(links.get(i)))
                      {return true;}
             return false;
          }
       }
       /// <summary>
       /// The split is done once here; the three lists stay fixed for the life of this object.
       /// </summary>
       public UFTPreparerFunc (UFTEntityNds nds)  {
          UFTPreparerFunc.EntitySpliter splitter=
                   new UFTPreparerFunc.EntitySpliter(nds);
          entities=splitter.getAll();
          ufEntities=splitter.getUFEntities();
          notUfEntities=splitter.getNotUFEntities();
       }
       public virtual UFTEntities getUFSEntities ()  {
          return ufEntities;
       }
       public virtual UFTEntities getNotUFSEntities ()  {
          return notUfEntities;
       }
       /// <summary>
       /// If B and C are UF and A is not, input A, B, C gives B, C, A with ufnFirst and A, B, C
       /// without it.
       /// </summary>
       public virtual UFTEntities getAllEntities (bool ufnFirst)  {
          return ufnFirst? concat(ufEntities, notUfEntities): entities;
       }
       /// <summary>
       /// Appends each element of other after base by reassigning base to the result of add, so
       /// base's elements keep their place ahead of other's.
       /// </summary>
       private UFTEntities concat (UFTEntities @base, UFTEntities other)  {
          for(int i=0, n=other.size(); i<n; i++)
                @base=@base.add(other.get(i));
          return @base;
       }
       /// <summary>
       /// Splits the fields once and holds the split in an AttrsFun, which can then return either
       /// ordering on each call.
       /// </summary>
       public static AttrsFun getAttrsFun (UFTFieldNds nds)  {
          UFTPreparerFunc.AttrSpliter func=
                new UFTPreparerFunc.AttrSpliter(nds);
          return new UFTPreparerFunc.AttrsFun(func.getAll(),func.getUfFields(),func.getNotUfFields());
       }
       public static LinksFun getLinksFun (UFTLinkNds nds)  {
          UFTPreparerFunc.LinkSpliter func=
                new UFTPreparerFunc.LinkSpliter(nds);
          return new UFTPreparerFunc.LinksFun(
                func.getAll(),
                func.getUfLinks(),
                func.getNotUfLinks());
       }
       /// <summary>
       /// Holds a precomputed split of links; getLinks chooses between the input order and the
       /// UF-first order.
       /// </summary>
       public class LinksFun {
          private readonly UFTLinkNds all;
          private readonly UFTLinkNds ufLinks;
          private readonly UFTLinkNds notUfLinks;
          public LinksFun (UFTLinkNds all, UFTLinkNds ufLinks, UFTLinkNds notUFLinks)  {
             this.all=all;
             this.ufLinks=ufLinks;
             this.notUfLinks=notUFLinks;
          }
          public virtual UFTLinkNds getLinks (bool ufnFirst)  {
             return ufnFirst? concat(ufLinks, notUfLinks): all;
          }
          private UFTLinkNds concat (UFTLinkNds @base, UFTLinkNds other)  {
             for(int i=0, n=other.size(); i<n; i++)
                   @base=@base.add(other.get(i));
             return @base;
          }
          public virtual UFTLinkNds getUfLinks ()  {
             return ufLinks;
          }
          public virtual UFTLinkNds getNotUfLinks ()  {
             return notUfLinks;
          }
       }
       /// <summary>
       /// Partitions links in a single pass from the constructor. Each link goes into exactly one
       /// of the two lists and keeps its relative order, while all holds the input as given.
       /// </summary>
       private class LinkSpliter {
          private readonly UFTLinkNds all;
          private UFTLinkNds ufLinks;
          private UFTLinkNds notUfLinks;
          public LinkSpliter (UFTLinkNds all)  {
             this.all=all;
             this.ufLinks=UFTLinkNds.EMPTY;
             this.notUfLinks=UFTLinkNds.EMPTY;
             doSplit(all);
          }
          private void doSplit (UFTLinkNds fields)  {
             for(int i=0, n=fields.size(); i<n; i++)  {
                UFTLinkNd e=fields.get(i);
                // Only the link's own name is tested here; links have no child check like entities
                // do.
                if(UFSFunc.hasUFName(e))
                   ufLinks=ufLinks.add(e);
                else notUfLinks=notUfLinks.add(e);
             }
          }
          public virtual UFTLinkNds getAll ()  {
             return all;
          }
          public virtual UFTLinkNds getUfLinks ()  {
             return ufLinks;
          }
          public virtual UFTLinkNds getNotUfLinks ()  {
             return notUfLinks;
          }
       }
       /// <summary>
       /// Holds a precomputed split of fields; getAttrs chooses between the input order and the
       /// UF-first order.
       /// </summary>
       public class AttrsFun {
          private readonly UFTFieldNds all;
          private readonly UFTFieldNds ufFields;
          private readonly UFTFieldNds notUfFields;
          public AttrsFun (UFTFieldNds all, UFTFieldNds ufFields, UFTFieldNds notUFFields)  {
             this.all=all;
             this.ufFields=ufFields;
             this.notUfFields=notUFFields;
          }
          public virtual UFTFieldNds getAttrs (bool ufnFirst)  {
             return ufnFirst? concat(ufFields, notUfFields): all;
          }
          private UFTFieldNds concat (UFTFieldNds @base, UFTFieldNds other)  {
             for(int i=0, n=other.size(); i<n; i++)
                   @base=@base.add(other.get(i));
             return @base;
          }
          public virtual UFTFieldNds getUfFields ()  {
             return ufFields;
          }
          public virtual UFTFieldNds getNotUfFields ()  {
             return notUfFields;
          }
       }
       /// <summary>
       /// Partitions fields the same way as LinkSpliter: one pass, each field in exactly one list,
       /// relative order kept.
       /// </summary>
       private class AttrSpliter {
          private readonly UFTFieldNds all;
          private UFTFieldNds ufFields;
          private UFTFieldNds notUfFields;
          public AttrSpliter (UFTFieldNds all)  {
             this.all=all;
             this.ufFields=UFTFieldNds.EMPTY;
             this.notUfFields=UFTFieldNds.EMPTY;
             doSplit(all);
          }
          private void doSplit (UFTFieldNds fields)  {
             for(int i=0, n=fields.size(); i<n; i++)  {
                UFTFieldNd e=fields.get(i);
                if(UFSFunc.hasUFName(e))
                   ufFields=ufFields.add(e);
                else notUfFields=notUfFields.add(e);
             }
          }
          public virtual UFTFieldNds getAll ()  {
             return all;
          }
          public virtual UFTFieldNds getUfFields ()  {
             return ufFields;
          }
          public virtual UFTFieldNds getNotUfFields ()  {
             return notUfFields;
          }
       }
       /// <summary>
       /// Unlike the field and link splitters, this one rebuilds all from the array elements
       /// instead of keeping the input, and treats an entity as UF when it has a UF name or a UF
       /// child.
       /// </summary>
       private class EntitySpliter {
          private UFTEntities ufEnt;
          private UFTEntities notUfEnt;
          private UFTEntities all;
          public EntitySpliter (UFTEntityNds nds)  {
             ufEnt=UFTEntities.EMPTY;
             notUfEnt=UFTEntities.EMPTY;
             all=UFTEntities.EMPTY;
             countEntities(nds);
          }
          private void countEntities (UFTEntityNds nds)  {
             UFTEntityNdsElem[] arr=nds.getAll();
             for(int i=0, n=arr.Length; i<n; i++)  {
                UFTEntityNdsElem e=arr[i];
                // A null slot in the array raises Err.err(), so the whole preparation fails
                // instead of skipping that slot.
                if(e==null)
                      throw Err.err();
                UFTEntityNd val=e.getVal();
                if(UFSFunc.hasUFName(val) || UFTPreparerFunc.hasUFChild(val))
                      ufEnt=ufEnt.add(val);
                else notUfEnt=notUfEnt.add(val);
                // Every entity is added to all whichever list it went into, so all keeps the input
                // order.
                all=all.add(val);
             }
          }
          public virtual UFTEntities getUFEntities ()  {
             return ufEnt;
          }
          public virtual UFTEntities getNotUFEntities ()  {
             return notUfEnt;
          }
          public virtual UFTEntities getAll ()  {
             return all;
          }
       }
          
    }
}
