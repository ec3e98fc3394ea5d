/*
 * Converts the schema's data types, typed values, tree data and tree data limits back into their
 * file-format types, mirroring MapperOdlFromFF. Containers are rebuilt from EMPTY through add and
 * put, with the result reassigned at each step, and nested field data is converted recursively.
 * Plain data types have no list forms; list types come only from the ParamDataType overload, which
 * combines an element type with a list flag. A limits node's single child is written as a
 * one-element array, which the reading side reads back from index 0. Kinds with no branch throw
 * through Err.errM.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using ocean.common;
namespace genrap.fileformat.mapper.helpers
{
		public class MapperOdlToFF
		{
				/// <summary>
				/// Only the six scalar kinds have a branch, so input of any other kind throws
				/// through Err.errM.
				/// </summary>
				public static genrap.fileformat.types.datatypes.DataType map(DataType d)
				{
						genrap.fileformat.types.datatypes.DataType result;
						if (d.isInteger())
						{
								result = genrap.fileformat.types.datatypes.DataType.createInteger();
						}
						else
						{
								if (d.isBoolean())
								{
										result = genrap.fileformat.types.datatypes.DataType.createBoolean();
								}
								else
								{
										if (d.isDecimal())
										{
												result = genrap.fileformat.types.datatypes.DataType.createDecimal();
										}
										else
										{
												if (d.isString())
												{
														result = genrap.fileformat.types.datatypes.DataType.createString();
												}
												else
												{
														if (d.isDatetime())
														{
																result = genrap.fileformat.types.datatypes.DataType.createDatetime();
														}
														else
														{
																if (d.isError())
																{
																		result = genrap.fileformat.types.datatypes.DataType.createError();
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
						return result;
				}

				/// <summary>
				/// The value passes through unchanged; only its type is converted, through the
				/// DataType overload above.
				/// </summary>
				public static genrap.fileformat.types.datatypes.TypedValue map(TypedValue t)
				{
						return genrap.fileformat.types.datatypes.TypedValue.create(t.tryGetValue(), map(t.getType()));
				}

				public static genrap.fileformat.types.datatypes.TreeData map(TreeData t)
				{
						// Starts from an empty tree and puts each non-null entry with its value
						// converted. The tree that put returns replaces result on each pass.
						genrap.fileformat.types.datatypes.TreeData result = genrap.fileformat.types.datatypes.TreeData.EMPTY;
						{
								foreach (TreeData.Entry entry in t.getAll())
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
				/// The checks test distinct kinds, so their order does not change the result. An
				/// error becomes a file-format error with no detail, and identities are converted
				/// as nested trees.
				/// </summary>
				private static genrap.fileformat.types.datatypes.FieldData map(FieldData f)
				{
						genrap.fileformat.types.datatypes.FieldData result;
						if (f.isScalar())
						{
								result = genrap.fileformat.types.datatypes.FieldData.createScalar(f.asScalar());
						}
						else
						{
								if (f.isArr())
								{
										result = genrap.fileformat.types.datatypes.FieldData.createArr(map(f.asArr()));
								}
								else
								{
										if (f.isNull())
										{
												result = genrap.fileformat.types.datatypes.FieldData.createNull();
										}
										else
										{
												if (f.isError())
												{
														result = genrap.fileformat.types.datatypes.FieldData.createError();
												}
												else
												{
														if (f.isIdent())
														{
																result = genrap.fileformat.types.datatypes.FieldData.createIdent(map(f.asIdent()));
														}
														else
														{
																throw Err.errM((f));
														}
												}
										}
								}
						}
						return result;
				}

				/// <summary>
				/// Copies the elements in index order without converting them, replacing result
				/// with what add returns.
				/// </summary>
				private static genrap.fileformat.types.datatypes.DataValueArray map(DataValueArray a)
				{
						genrap.fileformat.types.datatypes.DataValueArray result = genrap.fileformat.types.datatypes.DataValueArray.EMPTY;
						int i;
						for (i = 0; (i < a.size()); i++)
						{
								result = result.add(a.get(i));
						}
						return result;
				}

				/// <summary>
				/// Converts each element through the FieldData overload in index order, so nested
				/// arrays and trees are converted recursively.
				/// </summary>
				private static genrap.fileformat.types.datatypes.ArrData map(ArrData a)
				{
						genrap.fileformat.types.datatypes.ArrData result = genrap.fileformat.types.datatypes.ArrData.EMPTY;
						int i;
						for (i = 0; (i < a.size()); i++)
						{
								result = result.add(map(a.get(i)));
						}
						return result;
				}

				/// <summary>
				/// Null maps to null, so optional limits stay absent. Anything else is converted by
				/// the private map.
				/// </summary>
				public static genrap.fileformat.types.datatypes.TreeDataLimits tryMap(TreeDataLimits pOrNull)
				{
						genrap.fileformat.types.datatypes.TreeDataLimits result;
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
				/// Uses the same scheme as the TreeData overload, with each entry's value converted
				/// through the ArrDataLimits overload.
				/// </summary>
				private static genrap.fileformat.types.datatypes.TreeDataLimits map(TreeDataLimits t)
				{
						genrap.fileformat.types.datatypes.TreeDataLimits result = genrap.fileformat.types.datatypes.TreeDataLimits.EMPTY;
						{
								foreach (TreeDataLimits.Entry entry in t.getAll())
								{
										if (entry != null)
										{
												result = result.put(entry.key, map(entry.value));
										}
								}
						}
						return result;
				}

				private static genrap.fileformat.types.datatypes.ArrDataLimits map(ArrDataLimits a)
				{
						// Copies the more-data flag and turns the single children tree into a
						// file-format array through mapArray.
						return genrap.fileformat.types.datatypes.ArrDataLimits.create(a.getMoreData(), mapArray(a.getChildren()));
				}

				/// <summary>
				/// The array always holds exactly one element, even when children is EMPTY, so an
				/// empty limits tree is written as an array holding one empty tree.
				/// </summary>
				private static genrap.fileformat.types.datatypes.TreeDataLimitsArray mapArray(TreeDataLimits children)
				{
						genrap.fileformat.types.datatypes.TreeDataLimitsArray result = genrap.fileformat.types.datatypes.TreeDataLimitsArray.EMPTY;
						result = result.add(map(children));
						return result;
				}

				/// <summary>
				/// Recombines the element type with the list flag. For example, Decimal with the
				/// flag true becomes DecimalList, and Decimal with false stays Decimal.
				/// </summary>
				public static genrap.fileformat.types.datatypes.DataType map(ParamDataType value)
				{
						DataType dataValue = value.getSimpleType();
						genrap.fileformat.types.datatypes.DataType result;
						if (dataValue.isInteger())
						{
								if (value.getList())
								{
										result = genrap.fileformat.types.datatypes.DataType.createIntegerList();
								}
								else
								{
										result = genrap.fileformat.types.datatypes.DataType.createInteger();
								}
						}
						else
						{
								if (dataValue.isBoolean())
								{
										if (value.getList())
										{
												result = genrap.fileformat.types.datatypes.DataType.createBooleanList();
										}
										else
										{
												result = genrap.fileformat.types.datatypes.DataType.createBoolean();
										}
								}
								else
								{
										if (dataValue.isDecimal())
										{
												if (value.getList())
												{
														result = genrap.fileformat.types.datatypes.DataType.createDecimalList();
												}
												else
												{
														result = genrap.fileformat.types.datatypes.DataType.createDecimal();
												}
										}
										else
										{
												if (dataValue.isString())
												{
														if (value.getList())
														{
																result = genrap.fileformat.types.datatypes.DataType.createStringList();
														}
														else
														{
																result = genrap.fileformat.types.datatypes.DataType.createString();
														}
												}
												else
												{
														if (dataValue.isDatetime())
														{
																if (value.getList())
																{
																		result = genrap.fileformat.types.datatypes.DataType.createDatetimeList();
																}
																else
																{
																		result = genrap.fileformat.types.datatypes.DataType.createDatetime();
																}
														}
														else
														{
																// Both branches give plain Error, so the list flag
																// is not written for error types. Error with the
																// flag true therefore reads back through mapParam as
																// Error with false.
																if (dataValue.isError())
																{
																		if (value.getList())
																		{
																				result = genrap.fileformat.types.datatypes.DataType.createError();
																		}
																		else
																		{
																				result = genrap.fileformat.types.datatypes.DataType.createError();
																		}
																}
																else
																{
																		// Reached when the element type matches none of the
																		// six scalar kinds.
																		throw Err.errM((dataValue));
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
