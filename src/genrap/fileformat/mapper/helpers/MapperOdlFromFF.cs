/*
 * Converts data types, typed values, tree data and tree data limits read from the file format into
 * the schema's data types. Each container is rebuilt from an empty value by repeated add or put
 * calls, with the result reassigned each time. Conversion recurses through nested data: tree
 * entries hold field data, and field data can hold arrays of field data or nested trees. Kinds the
 * target cannot express are narrowed: map drops the list flag of list types, error details become
 * an unknown error, and limits with several children keep only the first. Input that matches no
 * known kind throws through Err.errM.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using ocean.common;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperOdlFromFF
		{
				/// <summary>
				/// Shared boolean typed value whose value text is "true".
				/// </summary>
				public static readonly TypedValue TRUE = TypedValue.create("true", DataType.createBoolean());

				/// <summary>
				/// Each kind is tested in turn and the first match wins. The schema type has no
				/// list forms here, so a list type maps to its element type; for example,
				/// StringList becomes String. mapParam keeps the list flag instead.
				/// </summary>
				public static DataType map(genrap.fileformat.types.datatypes.DataType d)
				{
						DataType result;
						if (d.isInteger())
						{
								result = DataType.createInteger();
						}
						else
						{
								if (d.isBoolean())
								{
										result = DataType.createBoolean();
								}
								else
								{
										if (d.isDecimal())
										{
												result = DataType.createDecimal();
										}
										else
										{
												if (d.isString())
												{
														result = DataType.createString();
												}
												else
												{
														if (d.isDatetime())
														{
																result = DataType.createDatetime();
														}
														else
														{
																if (d.isError())
																{
																		result = DataType.createError();
																}
																else
																{
																		if (d.isIntegerList())
																		{
																				result = DataType.createInteger();
																		}
																		else
																		{
																				if (d.isBooleanList())
																				{
																						result = DataType.createBoolean();
																				}
																				else
																				{
																						if (d.isDecimalList())
																						{
																								result = DataType.createDecimal();
																						}
																						else
																						{
																								if (d.isStringList())
																								{
																										result = DataType.createString();
																								}
																								else
																								{
																										if (d.isDatetimeList())
																										{
																												result = DataType.createDatetime();
																										}
																										else
																										{
																												if (d.isErrorList())
																												{
																														result = DataType.createError();
																												}
																												else
																												{
																														if (d.isError())
																														{
																																result = DataType.createError();
																														}
																														else
																														{
																																// An unknown variant becomes the error type rather
																																// than throwing. Only input that matches none of the
																																// checks reaches Err.errM.
																																if (d.isUnknownVariant())
																																{
																																		result = DataType.createError();
																																}
																																else
																																{
																																		throw Err.errM((d));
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
						return result;
				}

				/// <summary>
				/// The value is passed on unchanged while its type is converted by map. A typed
				/// value declared as IntegerList therefore arrives typed as Integer.
				/// </summary>
				public static TypedValue map(genrap.fileformat.types.datatypes.TypedValue t)
				{
						return TypedValue.create(t.tryGetValue(), map(t.getType()));
				}

				public static TreeData map(genrap.fileformat.types.datatypes.TreeData t)
				{
						// The tree starts empty and grows by put, and the tree that put returns
						// replaces result on each pass. Null entries are skipped, so a tree
						// holding only null entries maps to EMPTY.
						TreeData result = TreeData.EMPTY;
						{
								foreach (genrap.fileformat.types.datatypes.TreeData.Entry entry in t.getAll())
								{
										if (entry != null)
										{
												result = result.put(entry.key, map(entry.value));
										}
								}
						}
						return result;
				}

				/// <summary>
				/// Scalars pass through as they are, identities are converted as nested trees, and
				/// arrays are converted element by element. Any error, and any unknown variant,
				/// becomes an error with unknown info, so the source's error details are not
				/// carried over.
				/// </summary>
				private static FieldData map(genrap.fileformat.types.datatypes.FieldData f)
				{
						FieldData result;
						if (f.isScalar())
						{
								result = FieldData.createScalar(f.asScalar());
						}
						else
						{
								if (f.isIdent())
								{
										result = FieldData.createIdent(map(f.asIdent()));
								}
								else
								{
										if (f.isArr())
										{
												result = FieldData.createArr(map(f.asArr()));
										}
										else
										{
												if (f.isNull())
												{
														result = FieldData.createNull();
												}
												else
												{
														if (f.isError())
														{
																result = FieldData.createError(DataErrorInfo.createUnknown());
														}
														else
														{
																if (f.isUnknownVariant())
																{
																		result = FieldData.createError(DataErrorInfo.createUnknown());
																}
																else
																{
																		throw Err.errM((f));
																}
														}
												}
										}
								}
						}
						return result;
				}

				/// <summary>
				/// Elements are copied one by one in index order without conversion. add returns
				/// the grown array, which replaces result.
				/// </summary>
				private static DataValueArray map(genrap.fileformat.types.datatypes.DataValueArray array)
				{
						DataValueArray result = DataValueArray.EMPTY;
						int i;
						for (i = 0; (i < array.size()); i++)
						{
								result = result.add(array.get(i));
						}
						return result;
				}

				/// <summary>
				/// Each element is converted with the FieldData overload in index order, so nested
				/// arrays and trees are mapped recursively.
				/// </summary>
				private static ArrData map(genrap.fileformat.types.datatypes.ArrData s)
				{
						ArrData result = ArrData.EMPTY;
						int i;
						for (i = 0; (i < s.size()); i++)
						{
								result = result.add(map(s.get(i)));
						}
						return result;
				}

				/// <summary>
				/// Null maps to null, so optional limits stay absent. Anything else goes to the
				/// private map.
				/// </summary>
				public static TreeDataLimits tryMap(genrap.fileformat.types.datatypes.TreeDataLimits pOrNull)
				{
						TreeDataLimits result;
						if ((pOrNull == null))
						{
								result = null;
						}
						else
						{
								result = map((pOrNull));
						}
						return result;
				}

				/// <summary>
				/// Built the same way as the TreeData overload: start from EMPTY and put each
				/// non-null entry, with its value converted by the ArrDataLimits overload.
				/// </summary>
				private static TreeDataLimits map(genrap.fileformat.types.datatypes.TreeDataLimits t)
				{
						TreeDataLimits result = TreeDataLimits.EMPTY;
						{
								foreach (genrap.fileformat.types.datatypes.TreeDataLimits.Entry entry in t.getAll())
								{
										if (entry != null)
										{
												result = result.put(entry.key, map(entry.value));
										}
								}
						}
						return result;
				}

				private static ArrDataLimits map(genrap.fileformat.types.datatypes.ArrDataLimits a)
				{
						// The more-data flag is copied, and the children array is reduced to a
						// single limits tree by the TreeDataLimitsArray overload.
						return ArrDataLimits.create(a.getMoreData(), map(a.getChildren()));
				}

				/// <summary>
				/// Only the first child is kept: an array of three limits maps to the limits at
				/// index 0, and an empty array maps to EMPTY. MapperOdlToFF.mapArray writes back a
				/// one-element array, so a single child survives the round trip.
				/// </summary>
				private static TreeDataLimits map(genrap.fileformat.types.datatypes.TreeDataLimitsArray children)
				{
						TreeDataLimits result;
						if ((children.size() > 0))
						{
								result = map(children.get(0));
						}
						else
						{
								result = TreeDataLimits.EMPTY;
						}
						return result;
				}

				/// <summary>
				/// Unlike map, list types keep their list flag here. IntegerList gives Integer with
				/// the flag true, and Integer gives Integer with false. An unknown variant becomes
				/// a non-list error type instead of throwing.
				/// </summary>
				public static ParamDataType mapParam(genrap.fileformat.types.datatypes.DataType type)
				{
						ParamDataType result;
						if (type.isInteger())
						{
								result = ParamDataType.create(DataType.createInteger(), false);
						}
						else
						{
								if (type.isBoolean())
								{
										result = ParamDataType.create(DataType.createBoolean(), false);
								}
								else
								{
										if (type.isDecimal())
										{
												result = ParamDataType.create(DataType.createDecimal(), false);
										}
										else
										{
												if (type.isString())
												{
														result = ParamDataType.create(DataType.createString(), false);
												}
												else
												{
														if (type.isDatetime())
														{
																result = ParamDataType.create(DataType.createDatetime(), false);
														}
														else
														{
																if (type.isError())
																{
																		result = ParamDataType.create(DataType.createError(), false);
																}
																else
																{
																		if (type.isIntegerList())
																		{
																				result = ParamDataType.create(DataType.createInteger(), true);
																		}
																		else
																		{
																				if (type.isBooleanList())
																				{
																						result = ParamDataType.create(DataType.createBoolean(), true);
																				}
																				else
																				{
																						if (type.isDecimalList())
																						{
																								result = ParamDataType.create(DataType.createDecimal(), true);
																						}
																						else
																						{
																								if (type.isStringList())
																								{
																										result = ParamDataType.create(DataType.createString(), true);
																								}
																								else
																								{
																										if (type.isDatetimeList())
																										{
																												result = ParamDataType.create(DataType.createDatetime(), true);
																										}
																										else
																										{
																												if (type.isErrorList())
																												{
																														result = ParamDataType.create(DataType.createError(), true);
																												}
																												else
																												{
																														if (type.isUnknownVariant())
																														{
																																result = ParamDataType.create(DataType.createError(), false);
																														}
																														else
																														{
																																// Reached only when the type matches none of the
																																// kinds above.
																																throw Err.errM((type));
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
						return result;
				}
		}
}
