/*
 * Derives two models from a model holding an ExtLogic: one lists the document's link titles as an
 * array of LinkItem, and one reports whether the logic has a selection. LinksFilter pulls the
 * links path out of the logic, or an empty path when there is no logic, and puts it behind an
 * equality-compared cache. LinkLabelsExtractor then flattens that nested path into LinkItem
 * values. getUniqueLabelName reads the current array and adds a counter suffix to a default name
 * from the dictionary until no existing title matches it.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.reportschema.document;
using genrap.ui.appLogic.portal.common.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.portal.common
{
	/// <exclude></exclude>
	public class LinkLabels
	{
		private readonly Model linkLabelsM;
		private readonly Dictionary dictionary;
		private readonly Model canAddLinkM;

		public LinkLabels(Model logicM, Dictionary dictionary)
		{
			// The extractor reads the cached links model, not logicM directly, and the cache
			// compares links with equals.
			Model rsLinksM = cachedModel(new FilterModel(logicM, getLinksFilter()));
			linkLabelsM = new FilterModel(rsLinksM, linkLabelsExtractor());
			this.dictionary = dictionary;
			// This model reads logicM directly, apart from the links cache; getCanAddLinkM exposes
			// it.
			canAddLinkM = createDocSelectionExistM(logicM);
		}

		public Model getLinkLabelsM()
		{
			return linkLabelsM;
		}
		private Filter getLinksFilter()
		{
			return new LinkLabels.LinksFilter(this);
		}

		/// <summary>
		/// The model value is cast to LinkItem[], which holds because LinkLabelsExtractor returns
		/// an array.
		/// </summary>
		public string getUniqueLabelName()
		{
			LinkItem[] labels = (LinkItem[])linkLabelsM.get();
			return getUniqueTitle((String)dictionary.get(OtherlabelDictLabelKeys.getNewLinkName()).get(), labels);
		}

		/// <summary>
		/// Tries the bare title first, then "title (2)", "title (3)" and so on. For example, with
		/// "Link" and "Link (2)" taken it returns "Link (3)". The match is exact, using string
		/// Equals.
		/// </summary>
		private static String getUniqueTitle(String title, LinkItem[] array)
		{
			String name = title;
			int i = 2;
			
			while (isTitleContained(name, array))
			{
				name = title + " (" + i + ")";
				i++;
			}

			return name;
		}

		private static bool isTitleContained(String title, LinkItem[] array)
		{						
			for (int i = 0; i < array.Length; i++)
			{
				LinkItem item = array[i];
				Err.errN(item);
				if (item.getTitle().Equals(title))				
					return true;				
			}

			return false;
		}

		private Filter linkLabelsExtractor()
		{
			return new LinkLabels.LinkLabelsExtractor(this);
		}

		/// <summary>
		/// Walks groups by outer index i and items by inner index j. The first argument is a
		/// running index across all groups, so groups of sizes 2 and 1 give (0,0,0), (1,1,0) and
		/// (2,0,1). An empty path gives LinkItems.EMPTY. The result of add is assigned back to
		/// retLinks.
		/// </summary>
		private static LinkItems getMyItems(RSContentLinksPath array)
		{
			LinkItems retLinks = LinkItems.EMPTY;
						
			for (int i = 0; i < array.size(); i++)
			{
				int subCount = array.get(i).size();
				for (int j = 0; j < subCount; j++)
				{
					LinkItem item = LinkItem.create(retLinks.size(), j, i, array.get(i).get(j).getTitle());
					retLinks = retLinks.add(item);				
				}
			}
			
			return retLinks;
		}

		private static Model createDocSelectionExistM(Model logicM)
		{
			Filter filter = new LinkLabels.DocSelectionExistFilter();
			return new FilterModel(logicM, filter);
		}

		public Model getCanAddLinkM()
		{
			return canAddLinkM;
		}

		private static Model cachedModel(Model model)
		{
			return new CachedModel(model, Comparators.getEqualsComparator());
		}	
		
		public class LinksFilter : Filter
		{
			private readonly LinkLabels owner;
			
			/// <summary>
			/// An option with no logic maps to an empty links path, so the labels array becomes
			/// empty rather than failing. An option that is neither none nor logic throws.
			/// </summary>
			public virtual Object filter(Object o)
			{
				LogicOption logicOption = ((ExtLogic)o).getLogicOption();
			
				Object retObject;
				
				if (logicOption.isNone())
				{                
					retObject = RSContentLinksPath.EMPTY;                					
				}
				else if (logicOption.isLogic())
				{
					Logic logic = logicOption.asLogic();                
					retObject = logic.getLinks();                
				}
				else	
				{
					throw Err.err();                
				}
			
				return retObject;
			}
			
			public LinksFilter(LinkLabels enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class LinkLabelsExtractor : Filter
		{
			private readonly LinkLabels owner;
			
			/// <summary>
			/// Copies the items into a LinkItem[] because getUniqueLabelName casts the model value
			/// to that array type.
			/// </summary>
			public virtual Object filter(Object linksCache)
			{
				LinkLabels.LinkLabelsExtractor _enclosing = this;
				RSContentLinksPath rsLinksPath = (RSContentLinksPath)linksCache;
			
				LinkItems titles = LinkLabels.getMyItems(rsLinksPath);
				Object retObject = _enclosing.asArray(titles);
			
				return retObject;
			}
			
			private LinkItem[] asArray(LinkItems titles)
			{
				LinkItem[] array = new LinkItem[titles.size()];
				for (int i = 0; i < titles.size(); i++)
				{
					array[i] = titles.get(i);
				}
			
				return array;
			}
			
			public LinkLabelsExtractor(LinkLabels enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class DocSelectionExistFilter : Filter
		{
			/// <summary>
			/// Yields FALSE when there is no logic; otherwise it wraps the logic's getIsSelection
			/// flag. Any other option throws.
			/// </summary>
			public virtual Object filter(Object o)
			{
				LogicOption logicOption = ((ExtLogic)o).getLogicOption();
			
				java.lang.Boolean retBoolean;

				if (logicOption.isNone())
				{
					retBoolean = java.lang.Boolean.FALSE;
				}
				else if (logicOption.isLogic())
				{
					retBoolean = new java.lang.Boolean(logicOption.asLogic().getIsSelection());
				}
				else
				{
					throw Err.errM(logicOption);
				}
			
				return retBoolean;
			}
			
			public DocSelectionExistFilter()
			{
			}
		}	
	}
}
