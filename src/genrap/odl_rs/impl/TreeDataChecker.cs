/*
 * Walks a name path into a TreeData, runs a check on each scalar it reaches and writes the result
 * back. A TreeData step uses up one path name, a FieldData step branches on the field kind, and an
 * ArrData step applies the remaining path to every element. Each private step returns null when
 * nothing changed, so the public entry points can return the input tree as it was. One family of
 * methods handles checks that can only add an error; the other handles barcode checks, which can
 * also replace the value.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_rs.impl.types;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.odl_rs.impl
{
		public class TreeDataChecker {
				
				/// <summary>
				/// Returns td itself when the path is empty, names an absent field, or no reached
				/// scalar failed; otherwise it returns the rebuilt tree.
				/// </summary>
				public static TreeData checkValue(ValueCheckerFunc checker, DataPtr valuePtr, TreeData td) {
						TreeData td2 = tryCheck(checker, valuePtr, td);
						return td2 != null ? td2 : td;
				}
				
				/// <summary>
				/// Null means unchanged. Only the first path name is used here and the rest passes
				/// down, so a path of two names can reach a field inside each record of an array
				/// field.
				/// </summary>
				private static TreeData tryCheck(ValueCheckerFunc checker, DataPtr valuePtr, TreeData td) {
						bool flag = false;
						if (valuePtr.size() > 0) {
								string name = valuePtr.get(0);
								FieldData fd = td.tryGet(name);
								if (fd != null) {
										FieldData fd2 = tryCheck(checker, valuePtr.remove(0), fd);
										if (fd2 != null) {
												td = td.put(name, fd2);
												flag = true;
										}
								}
						}
						return !flag ? null : td;
				}
				
				private static FieldData tryCheck(ValueCheckerFunc checker, DataPtr ptr, FieldData fd) {
						FieldData result = null;
						// A scalar ends the walk whatever is left of the path. A failed check
						// turns the field into an error field; a passing value leaves result null.
						if (fd.isScalar()) {
								DataErrorInfo lei = checker.tryCheck(fd.asScalar());
								if (lei != null) {
										result = FieldData.createError(lei);
								}
						} else if (!fd.isIdent()) {
								if (fd.isArr()) {
										ArrData arr = tryCheck(checker, ptr, fd.asArr());
										if (arr != null) {
												result = FieldData.createArr(arr);
										}
								} else if (!fd.isNull() && !fd.isError()) {
										throw Err.errM(fd);
								}
						}
						return result;
				}
				
				private static ArrData tryCheck(ValueCheckerFunc checker, DataPtr ptr, ArrData arr) {
						bool flag = false;
						// Every element is checked with the same remaining path, and put stores
						// element i's new tree so the returned array carries all the changes.
						for (int i = 0; i < arr.size(); i++) {
								TreeData td = tryCheck(checker, ptr, arr.get(i));
								if (td != null) {
										arr = arr.put(i, td);
										flag = true;
								}
						}
						return !flag ? null : arr;
				}
				
				/// <summary>
				/// Same walk as checkValue, but the barcode checker may also replace a valid scalar
				/// with a new value.
				/// </summary>
				public static TreeData checkBarcodeValue(BarcodeCheckerFunc checker, DataPtr valuePtr, TreeData td, RSBarcode barcode) {
						TreeData td2 = tryCheck(checker, valuePtr, td, barcode);
						return td2 != null ? td2 : td;
				}
				
				private static TreeData tryCheck(BarcodeCheckerFunc checker, DataPtr valuePtr, TreeData td, RSBarcode barcode) {
						bool flag = false;
						if (valuePtr.size() > 0) {
								string name = valuePtr.get(0);
								FieldData fd = td.tryGet(name);
								if (fd != null) {
										FieldData fd2 = tryCheck(checker, valuePtr.remove(0), fd, barcode);
										if (fd2 != null) {
												td = td.put(name, fd2);
												flag = true;
										}
								}
						}
						return !flag ? null : td;
				}
				
				private static FieldData tryCheck(BarcodeCheckerFunc checker, DataPtr ptr, FieldData fd, RSBarcode barcode) {
						FieldData result = null;
						if (fd.isScalar()) {
								DataErrorInfoOrValue lei = checker.check(fd.asScalar(), barcode);
								// Unlike the plain check, a reached scalar always yields a
								// replacement field, either the returned value or an error, so the
								// tree is always rebuilt along that path.
								if (lei.isValue()) {
										result = FieldData.createScalar(lei.asValue());
								} else if (lei.isErrorInfo()) {
										result = FieldData.createError(lei.asErrorInfo());
								} else {
										// A result that is neither a value nor error info throws.
										throw Err.errM(lei);
								}
						} else if (!fd.isIdent()) {
								if (fd.isArr()) {
										ArrData arr = tryCheck(checker, ptr, fd.asArr(), barcode);
										if (arr != null) {
												result = FieldData.createArr(arr);
										}
								} else if (!fd.isNull() && !fd.isError()) {
										throw Err.errM(fd);
								}
						}
						return result;
				}
				
				private static ArrData tryCheck(BarcodeCheckerFunc checker, DataPtr ptr, ArrData arr, RSBarcode barcode) {
						bool flag = false;
						for (int i = 0; i < arr.size(); i++) {
								TreeData td = tryCheck(checker, ptr, arr.get(i), barcode);
								if (td != null) {
										arr = arr.put(i, td);
										flag = true;
								}
						}
						return !flag ? null : arr;
				}
				
				public TreeDataChecker() {
				}
				
				public interface ValueCheckerFunc {
						
						DataErrorInfo tryCheck(string value);
				}
				
				public interface BarcodeCheckerFunc {
						
						DataErrorInfoOrValue check(string value, RSBarcode barcode);
				}
		}
}
