/*
 * Chooses one action for every data remapper, either automatically or by asking the user.
 * SelectRemapperDialogImpl forwards to tryDoSelectRemapper, which drops empty remappers and takes
 * a default for each remapper with exactly one action that adds no parameter. It passes the rest
 * to trySpecialSelectRemapper, which may still pick silently or show RemapperDialog. The UF
 * schema, ER schema and component config are fetched afresh from logicM, docM and ufsConfM on
 * every call, so later changes to those models are seen.
 */
using System;

using java.lang;

using com.ms.vjsharp.@lang;

using genrap.ui.framework;

using genrap.ui.compLib.@base;

using genrap.ui.appLogic.fd;

using genrap.ui.appLogic.helpers;

using genrap.logic.intf.appliers;

using genrap.reportschema;

using genrap.ufn.helpers;

using genrap.melvoro.factory;

using genrap.melvoro.intf;

using genrap.ufn.intf.types;

using genrap.melvoro.types;

using genrap.ui.lang;

using genrap.odl.intf.types.erschema;

using ocean.common;

using genrap.ui.appLogic.dialogs;

using ocean.models;



using Integer = System.Int32;
using JThrowable = System.Exception;
using JProperties = System.Collections.Hashtable;
using JVector = System.Collections.ArrayList;
using JStack = System.Collections.Stack;
using JEnumeration = System.Collections.IEnumerator;
using JRandom = System.Random;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// <p>Title: RemapperMgr</p>
	/// <p>Description: Klasa obsuguj¹ca remappery</p>
	/// </summary>
	public class RemapperMgr
	{
		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;

		/// <summary>
		/// Model obiektu ExtLogic
		/// </summary>
		private readonly Model logicM;

		/// <summary>
		/// Model obiektu DocumentOption
		/// </summary>
		private readonly Model docM;

		/// <summary>
		/// Model obiektu UFSCompConfig
		/// </summary>
		private readonly Model ufsConfM;

		private readonly Dictionary dictionary;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="pc">ParentComp</param>
		/// <param name="cFactory">CompsFactory</param>
		/// <param name="logicM">Model obiektu ExtLogic</param>
		/// <param name="docM">Model obiektu DocumentOption</param>
		/// <param name="ufsConfM">Model obiektu UFSCompConfig</param>
		/// <param name="dictionary">Dictionary</param>
		public RemapperMgr(ParentComp pc, CompsFactory cFactory, Model logicM, Model docM, Model ufsConfM, Dictionary dictionary)
		{
			this.parentComp=pc;
			this.cFactory=cFactory;
			this.logicM=logicM;
			this.docM=docM;
			this.ufsConfM=ufsConfM;
			this.dictionary=dictionary;
		}
		/// <summary>
		/// Udostêpnia obiekt SelectRemapperDialog
		/// </summary>
		public virtual SelectRemapperDialog getSelectRemapperDialog()
		{
			// Each call returns a new wrapper; every wrapper delegates to this manager and shares
			// its models.
			return new SelectRemapperDialogImpl(this);
		}
		private SelectedRemapperArray trySpecialSelectRemapper(DataRemapperArray rarray)
		{
			// Stays EMPTY when rarray is empty, so no dialog is shown.
			SelectedRemapperArray selRemArr=SelectedRemapperArray.EMPTY;
			MelvoRoIntfFunc ufsVIntfFunc=MelvoRoFactoryFunc.createMelvoRoIntf(UFNHelpers.getEnhancedUFNames(this.getUFSchema()), this.getERSchema(), this.getUFSCompConfig());
			// Filters the remappers against the display configuration and the UF schema
			// privileges; this adjusted list only decides whether a silent pick is possible.
			DataRemapperArray remappers=RemapperHelper.adjustRemapperToDataDisplayConfiguration(rarray, this.getERSchema(), RemapperHelper.tryGetPrivileges(this.getUFSchema().tryGetPrivileges()), ufsVIntfFunc);
			// Exactly one remapper with exactly one action after adjusting is selected without a
			// dialog, even if that action adds a parameter.
			if (remappers.size()==1 && remappers.get(0).getActions().size()==1)
			{
				DataRemapper remapper=remappers.get(0);
				selRemArr=this.getOneElementArray(remapper, remapper.getActions().get(0));
			}
			else
			{
				if (rarray.size()!=0)
				{
					// The dialog gets the unadjusted rarray, not the filtered list.
					selRemArr=RemapperDialog.tryShow(this.parentComp, this.cFactory, rarray, this.getERSchema(), this.getUFSchema(), this.getUFSCompConfig(), this.dictionary);
				}
			}
			return selRemArr;
		}
		private SelectedRemapperArray getOneElementArray(DataRemapper remapper, RemapperAction action)
		{
			SelectedRemapperArray arr=SelectedRemapperArray.EMPTY.add(SelectedRemapper.create(remapper.getKey(), action));
			return arr;
		}
		private UFSCompConfig getUFSCompConfig()
		{
			UFSCompConfig ufsConf=(UFSCompConfig) this.ufsConfM.get();
			return ufsConf;
		}
		private UFSchema getUFSchema()
		{
			UFSchema ufs=((ExtLogic) this.logicM.get()).getUfs();
			return ufs;
		}
		private ERSchema getERSchema()
		{
			DocumentOption docO=(DocumentOption) this.docM.get();
			ERSchema er=ODDLHelper.getERSchema(docO);
			return er;
		}
		private SelectedRemapperArray tryDoSelectRemapper(DataRemapperArray rarray)
		{
			// Empty remappers are dropped first, so results and the returned array are indexed by
			// this filtered list.
			rarray=RemapperHelper.removeEmptyRemappers(rarray);
			SelectedRemapper[] results=new SelectedRemapper[rarray.size()];
			for (int i=0; i<rarray.size(); i++)
			{
				// A null entry marks a remapper whose action must come from the user.
				results[i]=this.tryGetDefaultRemapper(rarray.get(i));
			}
			DataRemapperArray needUserRemappers=DataRemapperArray.EMPTY;
			for (int i=0; i<rarray.size(); i++)
			{
				if (results[i]==null)
				{
					needUserRemappers=needUserRemappers.add(rarray.get(i));
				}
			}
			if (needUserRemappers.size()>0)
			{
				SelectedRemapperArray selRemArr=this.trySpecialSelectRemapper(needUserRemappers);
				// A cancelled, empty or incomplete choice cancels the whole selection, returning null
				// even if some remappers had defaults.
				if (selRemArr==null || selRemArr.size()<needUserRemappers.size())
				{
					return null;
				}
				// User choices fill the null slots in order: defaults [A, null, B, null] with
				// choices [x, y] give [A, x, B, y]; this relies on the choices coming back in the
				// order of needUserRemappers, and extra choices are ignored.
				int selectedIndex=0;
				for (int i=0; i<rarray.size(); i++)
				{
					if (results[i]==null)
					{
						results[i]=selRemArr.get(selectedIndex++);
					}
				}
			}
			SelectedRemapperArray arr=SelectedRemapperArray.EMPTY;
			for (int i=0; i<rarray.size(); i++)
			{
				arr=arr.add(results[i]);
			}
			return arr;
		}
		/// <summary>
		/// A default exists only for a single action that is not an add-parameter kind; no actions
		/// or several actions yield null.
		/// </summary>
		private SelectedRemapper tryGetDefaultRemapper(DataRemapper remapper)
		{
			RemapperActionArray arr=remapper.getActions();
			SelectedRemapper selRem;
			if (arr.size()==0)
			{
				selRem=null;
			}
			else
			{
				if (arr.size()==1)
				{
					if (!isAddParam(arr.get(0)))
					{
						selRem=SelectedRemapper.create(remapper.getKey(), arr.get(0));
					}
					else
					{
						selRem=null;
					}
				}
				else
				{
					selRem=null;
				}
			}
			return selRem;
		}
		/// <summary>
		/// Three add-parameter kinds give true, five known other kinds give false, and any other
		/// kind throws, so a new action kind must be classified here.
		/// </summary>
		private static bool isAddParam(RemapperAction act)
		{
			bool ret;
			if (act.isAddParam() || act.isAddOptParam() || act.isAddVParam())
			{
				ret=true;
			}
			else
			{
				if (act.isLinkTo() || act.isDomainAll() || act.isIterGroup() || act.isLinkToValue() || act.isFunction())
				{
					ret=false;
				}
				else
				{
					throw Err.errM(act);
				}
			}
			return ret;
		}
		public class SelectRemapperDialogImpl:SelectRemapperDialog
		{
			private RemapperMgr owner;
			public virtual SelectedRemapperArray trySelectRemapper(DataRemapperArray rarray)
			{
				SelectedRemapperArray arr=this.owner.tryDoSelectRemapper(rarray);
				return arr;
			}
			public SelectRemapperDialogImpl(RemapperMgr owner)
			{
				this.owner=owner;
			}
		}
	}
}
