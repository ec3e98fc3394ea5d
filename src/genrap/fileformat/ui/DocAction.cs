/*
 * Models a document action as one of 35 fixed variants, each held as a shared instance that
 * carries only an integer index from 0 to 34. Values come from the static create methods, or from
 * a builder. The builder is driven through an untyped adapter: name one variant with
 * untypedVariantConstr, call done to pick the matching singleton, then read it with dispose. Going
 * the other way, ToString and the traverser's getVariantName turn an instance back into the same
 * name. Adding or renumbering a variant means keeping the name lists, the index-to-singleton
 * switch, the constants and the is* predicates in step.
 */
namespace genrap.fileformat.ui
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;

	/// <summary>
	/// A DocAction has no state besides its variant index. The private constructor is called only
	/// by the static constants, so each variant has exactly one instance.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DocAction : ImmObject
	{
		/// <summary>
		/// Metadata object storing reflective information about the schema
		/// </summary>
		public static readonly Schema SCHEMA = new Schema();

		public const string TYPE_NAME = "DocAction";

		/// <summary>
		/// Combined by XOR into every hash in GetHashCode, so the hash of a DocAction also depends
		/// on its type and not only on its index.
		/// </summary>
		private const int TYPE_HASH = 1450001774;

		/// <summary>
		/// Each call returns a fresh, single-use builder. Its chosen and result state is not shared
		/// with any other builder.
		/// </summary>
		public static DocAction.Constr constructor()
		{
			return new DocAction.Constr();
		}

		/// <summary>
		/// Holds the build state that VariantConstrImpl writes and dispose reads. The order is: one
		/// untypedVariantConstr call, then done, then dispose.
		/// </summary>
		public class Constr {
			/// <summary>
			/// -1 means no variant has been named yet. Otherwise it holds the index set by
			/// untypedVariantConstr, numbered the same way as the variant field of DocAction.
			/// </summary>
			private int chosen = -1;

			/// <summary>
			/// Stays null until done has mapped chosen to a singleton. dispose and done both check
			/// it to enforce call order.
			/// </summary>
			private DocAction resultOrNull = null;

			/// <summary>
			/// Fails via SchemaException.ensure if done has not run. The result is never cleared,
			/// so repeated calls return the same singleton.
			/// </summary>
			public DocAction dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			/// <summary>
			/// Each call makes a new adapter, but every adapter points at this same Constr. A
			/// variant chosen through one adapter is therefore seen by all of them, and so is the
			/// single-choice check.
			/// </summary>
			public UntypedConstr asUntyped() {
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// The protocol drives this adapter on behalf of its owning Constr. Every method reads
			/// or writes the owner's chosen and resultOrNull fields.
			/// </summary>
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr {
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Calling GetType on a null argument throws NullReferenceException, so a null
				/// owner is rejected here rather than at first use.
				/// </summary>
				public VariantConstrImpl(Constr constr) {
					owner = constr;
					if (constr == null) {
						constr.GetType();
					}
				}

				/// <summary>
				/// No DocAction variant carries a value, so there is nothing for a typed
				/// sub-builder to fill, and this call always throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName) {
					throw SchemaException.err();
				}

				/// <summary>
				/// The ensure rejects a second choice on the same builder. Names are compared one
				/// by one in this order, and the first match sets its index; for example,
				/// "saveGrsAs" gives chosen = 4. An unknown name throws before any assignment, so
				/// chosen stays -1 in that case.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "newGrs")) {
						owner.chosen = 0;
					}
					else {
						if (StringImpl.equals(variantName, "openGrs")) {
							owner.chosen = 1;
						}
						else {
							if (StringImpl.equals(variantName, "closeGrs")) {
								owner.chosen = 2;
							}
							else {
								if (StringImpl.equals(variantName, "saveGrs")) {
									owner.chosen = 3;
								}
								else {
									if (StringImpl.equals(variantName, "saveGrsAs")) {
										owner.chosen = 4;
									}
									else {
										if (StringImpl.equals(variantName, "associateWithUfn")) {
											owner.chosen = 5;
										}
										else {
											if (StringImpl.equals(variantName, "newUfn")) {
												owner.chosen = 6;
											}
											else {
												if (StringImpl.equals(variantName, "openUfn")) {
													owner.chosen = 7;
												}
												else {
													if (StringImpl.equals(variantName, "saveUfn")) {
														owner.chosen = 8;
													}
													else {
														if (StringImpl.equals(variantName, "saveUfnAs")) {
															owner.chosen = 9;
														}
														else {
															if (StringImpl.equals(variantName, "savePasswdInUnf")) {
																owner.chosen = 10;
															}
															else {
																if (StringImpl.equals(variantName, "savePasswdInGrs")) {
																	owner.chosen = 11;
																}
																else {
																	if (StringImpl.equals(variantName, "generatePdf")) {
																		owner.chosen = 12;
																	}
																	else {
																		if (StringImpl.equals(variantName, "generatePdfAdvanced")) {
																			owner.chosen = 13;
																		}
																		else {
																			if (StringImpl.equals(variantName, "generatePs")) {
																				owner.chosen = 14;
																			}
																			else {
																				if (StringImpl.equals(variantName, "generateHtml")) {
																					owner.chosen = 15;
																				}
																				else {
																					if (StringImpl.equals(variantName, "generateXls")) {
																						owner.chosen = 16;
																					}
																					else {
																						if (StringImpl.equals(variantName, "generateRtf")) {
																							owner.chosen = 17;
																						}
																						else {
																							if (StringImpl.equals(variantName, "generateRtfAdvanced")) {
																								owner.chosen = 18;
																							}
																							else {
																								if (StringImpl.equals(variantName, "generateGrsVer2006")) {
																									owner.chosen = 19;
																								}
																								else {
																									if (StringImpl.equals(variantName, "generateUfnVer2006")) {
																										owner.chosen = 20;
																									}
																									else {
																										if (StringImpl.equals(variantName, "xlsPreview")) {
																											owner.chosen = 21;
																										}
																										else {
																											if (StringImpl.equals(variantName, "importHtml")) {
																												owner.chosen = 22;
																											}
																											else {
																												if (StringImpl.equals(variantName, "importRtf")) {
																													owner.chosen = 23;
																												}
																												else {
																													if (StringImpl.equals(variantName, "undo")) {
																														owner.chosen = 24;
																													}
																													else {
																														if (StringImpl.equals(variantName, "redo")) {
																															owner.chosen = 25;
																														}
																														else {
																															if (StringImpl.equals(variantName, "reloadGrs")) {
																																owner.chosen = 26;
																															}
																															else {
																																if (StringImpl.equals(variantName, "selectDataSource")) {
																																	owner.chosen = 27;
																																}
																																else {
																																	if (StringImpl.equals(variantName, "showPrintDialog")) {
																																		owner.chosen = 28;
																																	}
																																	else {
																																		if (StringImpl.equals(variantName, "showPrintPreviewDialog")) {
																																			owner.chosen = 29;
																																		}
																																		else {

																																			if (StringImpl.equals(variantName, "goOffline")) {
																																				owner.chosen = 30;
																																			}
																																			else {
																																				if (StringImpl.equals(variantName, "metaDataRetrieve")) {
																																					owner.chosen = 31;
																																				}
																																				else {
																																					if (StringImpl.equals(variantName, "saveODDLInUfn")) {
																																						owner.chosen = 32;
																																					}
																																					else {

																																						if (StringImpl.equals(variantName, "exit")) {
																																							owner.chosen = 33;
																																						}
																																						else {
																																							// "unknownVariant" is itself a valid name and maps
																																							// to index 34. Only a string that matches none of
																																							// the 35 names reaches the throw.
																																							if (!StringImpl.equals(variantName, "unknownVariant")) {
																																								throw SchemaException.err();
																																							}
																																							else {
																																								owner.chosen = 34;
																																							}

																																						}

																																					}

																																				}

																																			}

																																		}

																																	}

																																}

																															}

																														}

																													}

																												}

																											}

																										}

																									}

																								}

																							}

																						}

																					}

																				}

																			}

																		}

																	}

																}

															}

														}

													}

												}

											}

										}

									}

								}

							}

						}

					}

				}

				/// <summary>
				/// The ensure blocks a second done on the same builder. If untypedVariantConstr was
				/// never called, chosen is still -1 and falls through to the default throw.
				/// Example: after "undo", chosen is 24, and this stores createUndo()'s singleton.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = DocAction.createNewGrs();
							break;
						case 1:
							owner.resultOrNull = DocAction.createOpenGrs();
							break;
						case 2:
							owner.resultOrNull = DocAction.createCloseGrs();
							break;
						case 3:
							owner.resultOrNull = DocAction.createSaveGrs();
							break;
						case 4:
							owner.resultOrNull = DocAction.createSaveGrsAs();
							break;
						case 5:
							owner.resultOrNull = DocAction.createAssociateWithUfn();
							break;
						case 6:
							owner.resultOrNull = DocAction.createNewUfn();
							break;
						case 7:
							owner.resultOrNull = DocAction.createOpenUfn();
							break;
						case 8:
							owner.resultOrNull = DocAction.createSaveUfn();
							break;
						case 9:
							owner.resultOrNull = DocAction.createSaveUfnAs();
							break;
						case 10:
							owner.resultOrNull = DocAction.createSavePasswdInUnf();
							break;
						case 11:
							owner.resultOrNull = DocAction.createSavePasswdInGrs();
							break;
						case 12:
							owner.resultOrNull = DocAction.createGeneratePdf();
							break;
						case 13:
							owner.resultOrNull = DocAction.createGeneratePdfAdvanced();
							break;
						case 14:
							owner.resultOrNull = DocAction.createGeneratePs();
							break;
						case 15:
							owner.resultOrNull = DocAction.createGenerateHtml();
							break;
						case 16:
							owner.resultOrNull = DocAction.createGenerateXls();
							break;
						case 17:
							owner.resultOrNull = DocAction.createGenerateRtf();
							break;
						case 18:
							owner.resultOrNull = DocAction.createGenerateRtfAdvanced();
							break;
						case 19:
							owner.resultOrNull = DocAction.createGenerateGrsVer2006();
							break;
						case 20:
							owner.resultOrNull = DocAction.createGenerateUfnVer2006();
							break;
						case 21:
							owner.resultOrNull = DocAction.createXlsPreview();
							break;
						case 22:
							owner.resultOrNull = DocAction.createImportHtml();
							break;
						case 23:
							owner.resultOrNull = DocAction.createImportRtf();
							break;
						case 24:
							owner.resultOrNull = DocAction.createUndo();
							break;
						case 25:
							owner.resultOrNull = DocAction.createRedo();
							break;
						case 26:
							owner.resultOrNull = DocAction.createReloadGrs();
							break;
						case 27:
							owner.resultOrNull = DocAction.createSelectDataSource();
							break;
						case 28:
							owner.resultOrNull = DocAction.createShowPrintDialog();
							break;
						case 29:
							owner.resultOrNull = DocAction.createShowPrintPreviewDialog();
							break;
						case 30:
							owner.resultOrNull = DocAction.createGoOffline();
							break;
						case 31:
							owner.resultOrNull = DocAction.createMetaDataRetrieve();
							break;
						case 32:
							owner.resultOrNull = DocAction.createSaveODDLInUfn();
							break;
						case 33:
							owner.resultOrNull = DocAction.createExit();
							break;
						case 34:
							owner.resultOrNull = DocAction.createUnknownVariant();
							break;
						// This is reached when chosen is still -1, meaning no variant was named
						// before done.
						default:
							throw SchemaException.err();
					}
				}
			}
		}

		/// <summary>
		/// These 35 shared instances are the only DocAction objects created. Each constructor
		/// argument must match the index used in untypedVariantConstr, done and the matching is*
		/// predicate.
		/// </summary>
		private static readonly DocAction CONST_NEWGRS = new DocAction(0);

		private static readonly DocAction CONST_OPENGRS = new DocAction(1);

		private static readonly DocAction CONST_CLOSEGRS = new DocAction(2);

		private static readonly DocAction CONST_SAVEGRS = new DocAction(3);

		private static readonly DocAction CONST_SAVEGRSAS = new DocAction(4);

		private static readonly DocAction CONST_ASSOCIATEWITHUFN = new DocAction(5);

		private static readonly DocAction CONST_NEWUFN = new DocAction(6);

		private static readonly DocAction CONST_OPENUFN = new DocAction(7);

		private static readonly DocAction CONST_SAVEUFN = new DocAction(8);

		private static readonly DocAction CONST_SAVEUFNAS = new DocAction(9);

		private static readonly DocAction CONST_SAVEPASSWDINUNF = new DocAction(10);

		private static readonly DocAction CONST_SAVEPASSWDINGRS = new DocAction(11);

		private static readonly DocAction CONST_GENERATEPDF = new DocAction(12);

		private static readonly DocAction CONST_GENERATEPDFADVANCED = new DocAction(13);

		private static readonly DocAction CONST_GENERATEPS = new DocAction(14);

		private static readonly DocAction CONST_GENERATEHTML = new DocAction(15);

		private static readonly DocAction CONST_GENERATEXLS = new DocAction(16);

		private static readonly DocAction CONST_GENERATERTF = new DocAction(17);

		private static readonly DocAction CONST_GENERATERTFADVANCED = new DocAction(18);

		private static readonly DocAction CONST_GENERATEGRSVER2006 = new DocAction(19);

		private static readonly DocAction CONST_GENERATEUFNVER2006 = new DocAction(20);

		private static readonly DocAction CONST_XLSPREVIEW = new DocAction(21);

		private static readonly DocAction CONST_IMPORTHTML = new DocAction(22);

		private static readonly DocAction CONST_IMPORTRTF = new DocAction(23);

		private static readonly DocAction CONST_UNDO = new DocAction(24);

		private static readonly DocAction CONST_REDO = new DocAction(25);

		private static readonly DocAction CONST_RELOADGRS = new DocAction(26);

		private static readonly DocAction CONST_SELECTDATASOURCE = new DocAction(27);

		private static readonly DocAction CONST_SHOWPRINTDIALOG = new DocAction(28);

		private static readonly DocAction CONST_SHOWPRINTPREVIEWDIALOG = new DocAction(29);

		private static readonly DocAction CONST_GOOFFLINE = new DocAction(30);

		private static readonly DocAction CONST_METADATARETRIEVE = new DocAction(31);

		private static readonly DocAction CONST_SAVEODDLINUFN = new DocAction(32);

		private static readonly DocAction CONST_EXIT = new DocAction(33);

		private static readonly DocAction CONST_UNKNOWNVARIANT = new DocAction(34);

		/// <summary>
		/// The index of the variant. Because construction is limited to the constants above, it
		/// always lies between 0 and 34.
		/// </summary>
		private readonly int variant;

		private DocAction(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant without allocating. Repeated calls, and done for index 0,
		/// all yield the same reference.
		/// </summary>
		public static DocAction createNewGrs()
		{
			return CONST_NEWGRS;
		}

		public static DocAction createOpenGrs()
		{
			return CONST_OPENGRS;
		}

		public static DocAction createCloseGrs()
		{
			return CONST_CLOSEGRS;
		}

		public static DocAction createSaveGrs()
		{
			return CONST_SAVEGRS;
		}

		public static DocAction createSaveGrsAs()
		{
			return CONST_SAVEGRSAS;
		}

		public static DocAction createAssociateWithUfn()
		{
			return CONST_ASSOCIATEWITHUFN;
		}

		public static DocAction createNewUfn()
		{
			return CONST_NEWUFN;
		}

		public static DocAction createOpenUfn()
		{
			return CONST_OPENUFN;
		}

		public static DocAction createSaveUfn()
		{
			return CONST_SAVEUFN;
		}

		public static DocAction createSaveUfnAs()
		{
			return CONST_SAVEUFNAS;
		}

		public static DocAction createSavePasswdInUnf()
		{
			return CONST_SAVEPASSWDINUNF;
		}

		public static DocAction createSavePasswdInGrs()
		{
			return CONST_SAVEPASSWDINGRS;
		}

		public static DocAction createGeneratePdf()
		{
			return CONST_GENERATEPDF;
		}

		public static DocAction createGeneratePdfAdvanced()
		{
			return CONST_GENERATEPDFADVANCED;
		}

		public static DocAction createGeneratePs()
		{
			return CONST_GENERATEPS;
		}

		public static DocAction createGenerateHtml()
		{
			return CONST_GENERATEHTML;
		}

		public static DocAction createGenerateXls()
		{
			return CONST_GENERATEXLS;
		}

		public static DocAction createGenerateRtf()
		{
			return CONST_GENERATERTF;
		}

		public static DocAction createGenerateRtfAdvanced()
		{
			return CONST_GENERATERTFADVANCED;
		}

		public static DocAction createGenerateGrsVer2006()
		{
			return CONST_GENERATEGRSVER2006;
		}

		public static DocAction createGenerateUfnVer2006()
		{
			return CONST_GENERATEUFNVER2006;
		}

		public static DocAction createXlsPreview()
		{
			return CONST_XLSPREVIEW;
		}

		public static DocAction createImportHtml()
		{
			return CONST_IMPORTHTML;
		}

		public static DocAction createImportRtf()
		{
			return CONST_IMPORTRTF;
		}

		public static DocAction createUndo()
		{
			return CONST_UNDO;
		}

		public static DocAction createRedo()
		{
			return CONST_REDO;
		}

		public static DocAction createReloadGrs()
		{
			return CONST_RELOADGRS;
		}

		public static DocAction createSelectDataSource()
		{
			return CONST_SELECTDATASOURCE;
		}

		public static DocAction createShowPrintDialog()
		{
			return CONST_SHOWPRINTDIALOG;
		}

		public static DocAction createShowPrintPreviewDialog()
		{
			return CONST_SHOWPRINTPREVIEWDIALOG;
		}

		public static DocAction createGoOffline()
		{
			return CONST_GOOFFLINE;
		}

		public static DocAction createMetaDataRetrieve()
		{
			return CONST_METADATARETRIEVE;
		}

		public static DocAction createSaveODDLInUfn()
		{
			return CONST_SAVEODDLINUFN;
		}

		public static DocAction createExit()
		{
			return CONST_EXIT;
		}

		public static DocAction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Tests the predicates in order and returns as soon as one holds, with no other effect.
		/// Err.errM is reached only for an index outside 0–34, and the private constructor together
		/// with the fixed constants never produces one.
		/// </summary>
		public virtual void match()
		{
			if (!(this.isNewGrs()))
			{
				if (!(this.isOpenGrs()))
				{
					if (!this.isCloseGrs())
					{
						if (!this.isSaveGrs())
						{
							if (!this.isSaveGrsAs())
							{
								if (!this.isAssociateWithUfn())
								{
									if (!(this.isNewUfn()))
									{
										if (!this.isOpenUfn())
										{
											if (!this.isSaveUfn())
											{
												if (!this.isSaveUfnAs())
												{
													if (!this.isSavePasswdInUnf())
													{
														if (!this.isSavePasswdInGrs())
														{
															if (!this.isGeneratePdf())
															{
																if (!this.isGeneratePdfAdvanced())
																{
																	if (!this.isGeneratePs())
																	{
																		if (!this.isGenerateHtml())
																		{
																			if (!this.isGenerateXls())
																			{
																				if (!this.isGenerateRtf())
																				{
																					if (!this.isGenerateRtfAdvanced())
																					{
																						if (!(this.isGenerateGrsVer2006()))
																						{
																							if (!(this.isGenerateUfnVer2006()))
																							{
																								if (!(this.isXlsPreview()))
																								{
																									if (!this.isImportHtml())
																									{
																										if (!this.isImportRtf())
																										{
																											if (!this.isUndo())
																											{
																												if (!this.isRedo())
																												{
																													if (!(this.isReloadGrs()))
																													{
																														if (!(this.isSelectDataSource()))
																														{
																															if (!(this.isShowPrintDialog()))
																															{
																																if (!(this.isShowPrintPreviewDialog()))
																																{
																																	if (!(this.isGoOffline()))
																																	{
																																		if (!(this.isMetaDataRetrieve()))
																																		{
																																			if (!(this.isSaveODDLInUfn()))
																																			{
																																				if (!(this.isExit()))
																																				{
																																					// This is the last variant tested. Only if this
																																					// check also fails does the method throw.
																																					if (!(this.isUnknownVariant()))
																																					{
																																						{throw Err.errM(this);
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each is* predicate compares the stored index with one fixed number. Exactly one of the
		/// 35 predicates is true for any instance.
		/// </summary>
		public virtual bool isNewGrs()
		{
			return variant == 0;
		}

		public virtual bool isOpenGrs()
		{
			return variant == 1;
		}

		public virtual bool isCloseGrs()
		{
			return variant == 2;
		}

		public virtual bool isSaveGrs()
		{
			return variant == 3;
		}

		public virtual bool isSaveGrsAs()
		{
			return variant == 4;
		}

		public virtual bool isAssociateWithUfn()
		{
			return variant == 5;
		}

		public virtual bool isNewUfn()
		{
			return variant == 6;
		}

		public virtual bool isOpenUfn()
		{
			return variant == 7;
		}

		public virtual bool isSaveUfn()
		{
			return variant == 8;
		}

		public virtual bool isSaveUfnAs()
		{
			return variant == 9;
		}

		public virtual bool isSavePasswdInUnf()
		{
			return variant == 10;
		}

		public virtual bool isSavePasswdInGrs()
		{
			return variant == 11;
		}

		public virtual bool isGeneratePdf()
		{
			return variant == 12;
		}

		public virtual bool isGeneratePdfAdvanced()
		{
			return variant == 13;
		}

		public virtual bool isGeneratePs()
		{
			return variant == 14;
		}

		public virtual bool isGenerateHtml()
		{
			return variant == 15;
		}

		public virtual bool isGenerateXls()
		{
			return variant == 16;
		}

		public virtual bool isGenerateRtf()
		{
			return variant == 17;
		}

		public virtual bool isGenerateRtfAdvanced()
		{
			return variant == 18;
		}

		public virtual bool isGenerateGrsVer2006()
		{
			return variant == 19;
		}

		public virtual bool isGenerateUfnVer2006()
		{
			return variant == 20;
		}

		public virtual bool isXlsPreview()
		{
			return variant == 21;
		}

		public virtual bool isImportHtml()
		{
			return variant == 22;
		}

		public virtual bool isImportRtf()
		{
			return variant == 23;
		}

		public virtual bool isUndo()
		{
			return variant == 24;
		}

		public virtual bool isRedo()
		{
			return variant == 25;
		}

		public virtual bool isReloadGrs()
		{
			return variant == 26;
		}

		public virtual bool isSelectDataSource()
		{
			return variant == 27;
		}

		public virtual bool isShowPrintDialog()
		{
			return variant == 28;
		}

		public virtual bool isShowPrintPreviewDialog()
		{
			return variant == 29;
		}

		public virtual bool isGoOffline()
		{
			return variant == 30;
		}

		public virtual bool isMetaDataRetrieve()
		{
			return variant == 31;
		}

		public virtual bool isSaveODDLInUfn()
		{
			return variant == 32;
		}

		public virtual bool isExit()
		{
			return variant == 33;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 34;
		}

		/// <summary>
		/// Returns the same string that untypedVariantConstr accepts for this variant, so the names
		/// round-trip. For example, createUndo() gives "undo", feeding that back to a builder sets
		/// chosen to 24, and done yields the same createUndo() instance.
		/// </summary>
		public override string ToString()
		{
			if(this.isNewGrs()){
				return "newGrs";
			}
			if(this.isOpenGrs()){
				return "openGrs";
			}
			if(this.isCloseGrs()){
				return "closeGrs";
			}
			if(this.isSaveGrs()){
				return "saveGrs";
			}
			if(this.isSaveGrsAs()){
				return "saveGrsAs";
			}
			if(this.isAssociateWithUfn()){
				return "associateWithUfn";
			}
			if(this.isNewUfn()){
				return "newUfn";
			}
			if(this.isOpenUfn()){
				return "openUfn";
			}
			if(this.isSaveUfn()){
				return "saveUfn";
			}
			if(this.isSaveUfnAs()){
				return "saveUfnAs";
			}
			if(this.isSavePasswdInUnf()){
				return "savePasswdInUnf";
			}
			if(this.isSavePasswdInGrs()){
				return "savePasswdInGrs";
			}
			if(this.isGeneratePdf()){
				return "generatePdf";
			}
			if(this.isGeneratePdfAdvanced()){
				return "generatePdfAdvanced";
			}
			if(this.isGeneratePs()){
				return "generatePs";
			}
			if(this.isGenerateHtml()){
				return "generateHtml";
			}
			if(this.isGenerateXls()){
				return "generateXls";
			}
			if(this.isGenerateRtf()){
				return "generateRtf";
			}
			if(this.isGenerateRtfAdvanced()){
				return "generateRtfAdvanced";
			}
			if(this.isGenerateGrsVer2006()){
				return "generateGrsVer2006";
			}
			if(this.isGenerateUfnVer2006()){
				return "generateUfnVer2006";
			}
			if(this.isXlsPreview()){
				return "xlsPreview";
			}
			if(this.isImportHtml()){
				return "importHtml";
			}
			if(this.isImportRtf()){
				return "importRtf";
			}
			if(this.isUndo()){
				return "undo";
			}
			if(this.isRedo()){
				return "redo";
			}
			if(this.isReloadGrs()){
				return "reloadGrs";
			}
			if(this.isSelectDataSource()){
				return "selectDataSource";
			}
			if(this.isShowPrintDialog()){
				return "showPrintDialog";
			}
			if(this.isShowPrintPreviewDialog()){
				return "showPrintPreviewDialog";
			}
			if(this.isGoOffline()){
				return "goOffline";
			}
			if(this.isMetaDataRetrieve()){
				return "metaDataRetrieve";
			}
			if(this.isSaveODDLInUfn()){
				return "saveODDLInUfn";
			}
			if(this.isExit()){
				return "exit";
			}
			if(this.isUnknownVariant()){
				return "unknownVariant";
			}
			// Reachable only if variant lies outside 0–34, since each valid index matches one
			// branch above.
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares indices, which is the same as comparing references because each variant has one
		/// instance. A null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(DocAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		/// <summary>
		/// The is check fails for null and for objects of other types, so both return false before
		/// the cast runs.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is DocAction && this.eq((DocAction)obj);
		}

		/// <summary>
		/// Equal variants give equal hashes, which keeps GetHashCode consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			// The quadratic v*(v-79)+1601 goes down at every step from 0 to 34, so no two variants
			// share a value. For example, 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 34 gives
			// 34*(-45)+1601 = 71.
			int varHash = variant * (variant - 79) + 1601;
			return varHash ^ TYPE_HASH;
		}

		/// <summary>
		/// Each call wraps this instance in a new adapter. Traversal only reads the variant index
		/// and never changes it.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		/// <summary>
		/// This is the read side of the variant protocol and the counterpart of VariantConstrImpl.
		/// It reports which variant the owner holds and supplies no payload.
		/// </summary>
		public class VariantTraverserImpl : VariantTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private DocAction owner;

			/// <summary>
			/// As in VariantConstrImpl, calling GetType on a null argument throws
			/// NullReferenceException, so a null owner fails at construction.
			/// </summary>
			public VariantTraverserImpl(DocAction action) {
				owner = action;
				if (action == null) {
					action.GetType();
				}
			}

			/// <summary>
			/// Returns null because no variant carries a value. This matches typedVariantConstr,
			/// which always throws.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				return null;
			}

			/// <summary>
			/// Uses the same names in the same order as ToString. Both lists must change together
			/// with untypedVariantConstr, or a name written here could not be read back into a
			/// builder.
			/// </summary>
			public virtual String getVariantName() {
				if (owner.isNewGrs()) {
					return "newGrs";
				}
				if (owner.isOpenGrs()) {
					return "openGrs";
				}
				if (owner.isCloseGrs()) {
					return "closeGrs";
				}
				if (owner.isSaveGrs()) {
					return "saveGrs";
				}
				if (owner.isSaveGrsAs()) {
					return "saveGrsAs";
				}
				if (owner.isAssociateWithUfn()) {
					return "associateWithUfn";
				}
				if (owner.isNewUfn()) {
					return "newUfn";
				}
				if (owner.isOpenUfn()) {
					return "openUfn";
				}
				if (owner.isSaveUfn()) {
					return "saveUfn";
				}
				if (owner.isSaveUfnAs()) {
					return "saveUfnAs";
				}
				if (owner.isSavePasswdInUnf()) {
					return "savePasswdInUnf";
				}
				if (owner.isSavePasswdInGrs()) {
					return "savePasswdInGrs";
				}
				if (owner.isGeneratePdf()) {
					return "generatePdf";
				}
				if (owner.isGeneratePdfAdvanced()) {
					return "generatePdfAdvanced";
				}
				if (owner.isGeneratePs()) {
					return "generatePs";
				}
				if (owner.isGenerateHtml()) {
					return "generateHtml";
				}
				if (owner.isGenerateXls()) {
					return "generateXls";
				}
				if (owner.isGenerateRtf()) {
					return "generateRtf";
				}
				if (owner.isGenerateRtfAdvanced()) {
					return "generateRtfAdvanced";
				}
				if (owner.isGenerateGrsVer2006()) {
					return "generateGrsVer2006";
				}
				if (owner.isGenerateUfnVer2006()) {
					return "generateUfnVer2006";
				}
				if (owner.isXlsPreview()) {
					return "xlsPreview";
				}
				if (owner.isImportHtml()) {
					return "importHtml";
				}
				if (owner.isImportRtf()) {
					return "importRtf";
				}
				if (owner.isUndo()) {
					return "undo";
				}
				if (owner.isRedo()) {
					return "redo";
				}
				if (owner.isReloadGrs()) {
					return "reloadGrs";
				}
				if (owner.isSelectDataSource()) {
					return "selectDataSource";
				}
				if (owner.isShowPrintDialog()) {
					return "showPrintDialog";
				}
				if (owner.isShowPrintPreviewDialog()) {
					return "showPrintPreviewDialog";
				}
				if (owner.isGoOffline()) {
					return "goOffline";
				}
				if (owner.isMetaDataRetrieve()) {
					return "metaDataRetrieve";
				}
				if (owner.isSaveODDLInUfn()) {
					return "saveODDLInUfn";
				}
				if (owner.isExit()) {
					return "exit";
				}
				if (owner.isUnknownVariant()) {
					return "unknownVariant";
				}
				// As in ToString, this is reachable only for an index outside 0–34.
				throw SchemaException.err();
			}
		}
	}
}
