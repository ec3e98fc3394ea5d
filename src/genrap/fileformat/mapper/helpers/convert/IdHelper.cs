using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.mapper.helpers.convert
{
	using StringBuffer = java.lang.StringBuffer;
	using Character = java.lang.Character;
	using Err = ocean.common.Err;
	using ExprWithId = genrap.fileformat.types.document.ExprWithId;
	using Wordy = genrap.fileformat.types.document.Wordy;
	using LocalExpr = genrap.fileformat.types.document.LocalExpr;
	using NewLocalExpr = genrap.fileformat.types.document.NewLocalExpr;
	using LocalExprKind = genrap.fileformat.types.document.LocalExprKind;
	using NewLocalExprKind = genrap.fileformat.types.document.NewLocalExprKind;
	using NewFolioSum = genrap.fileformat.types.document.NewFolioSum;
	using VarRef = genrap.fileformat.types.document.VarRef;
	using ForExprVal = genrap.fileformat.types.expr.ForExprVal;
	using ForExpr = genrap.fileformat.types.expr.ForExpr;
	using Expr = genrap.fileformat.types.document.Expr;

	using RSQueryVarRef = genrap.fileformat.types.query.RSQueryVarRef;
	using VarRefOption = genrap.fileformat.mapper.helpers.types.VarRefOption;
	using VarRefWordyStruct = genrap.fileformat.mapper.helpers.types.VarRefWordyStruct;
	using ExprKind = genrap.fileformat.types.document.ExprKind;

	/// <summary>
	/// Класс, предоставляющий возможность работы с идентификаторами переменных.
	/// 
	/// </summary>
	public class IdHelper
	{

		/// <summary>
		/// Индекс, по которому содержится выражение, создающее переменную
		/// с индентификатором, содержащимся в параметре {@link Wordy#setValue} или
		/// {@link Wordy#getValue}
		/// <p>Используется в {@link IdHelper#setVarRefForLocal} и
		/// {@link IdHelper#setIdForLocal} 
		/// </summary>
		public const int WORDY_VALUE_IX = 0;

		/// <summary>
		/// Индекс, по которому содержится выражение, создающее переменную
		/// с индентификатором, содержащимся в параметре {@link Wordy#setMajorText}
		/// или {@link Wordy#getMajorText}
		/// <p>Используется в {@link IdHelper#setVarRefForLocal} и
		/// {@link IdHelper#setIdForLocal} 
		/// </summary>
		public const int WORDY_MAJOR_TEXT_IX = 1;

		/// <summary>
		/// Индекс, по которому содержится выражение, создающее переменную
		/// с индентификатором, содержащимся в параметре {@link Wordy#setMinorText}
		/// или {@link Wordy#getMinorText}
		/// <p>Используется в {@link IdHelper#setVarRefForLocal} и
		/// {@link IdHelper#setIdForLocal} 
		/// </summary>
		public const int WORDY_MINOR_TEXT_IX = 2;

		/// <summary>
		/// Индекс, по которому содержится выражение, содержащее переменную
		/// с индентификатором, содержащимся в параметре {@link NewFolioSum#getExpr}
		/// <p> Используется в {@link IdHelper#setVarRefForLocal} и
		/// {@link IdHelper#setIdForLocal} 
		/// </summary>
		public const int FOLIO_EXPR_IX = 0;

		/// <summary>
		/// Возвращает идентификатор переменной, выражение
		/// которой содержится в параметре <tt>expr</tt>.
		/// Если переменная не является глобальной или результирующей и не содержит идентификатора,
		/// метод вернет <tt>null</tt>.
		/// </summary>
		public static string tryGetId(Expr expr)
		{
			string ret;
			// Only expressions without an id are read here: a global yields its own ident, a local
			// folio sum yields the ident of its inner expression, and an ExprWithId yields its id.
			// All other known variants give null.
			if (expr.isGlobal())
			{
				ret = expr.asGlobal().getIdent();
			}
			else if (expr.isLocal())
			{
				LocalExprKind local;
				local = expr.asLocal().getKind();
				if (local.isFolioSum())
				{
					ret = local.asFolioSum().getExpr().getIdent();
				}
				else if (local.isPageNr())
				{
					ret = null;
				}
				else if (local.isPagesCount())
				{
					ret = null;
				}
				else if (local.isRowNr())
				{
					ret = null;
				}
				else if (local.isRowsCount())
				{
					ret = null;
				}
				else if (local.isUnknownVariant())
				{
					ret = null;
				}
				else
				{
					// A local kind not matched above is treated as a programming error rather than
					// mapped to null, so a new kind must be added here explicitly.
					throw Err.errM(local);
				}
			}
			else if (expr.isError())
			{
				ret = null;
			}
			else if (expr.isExprWithId())
			{
				ret = expr.asExprWithId().getId();
			}
			else if (expr.isUnknownVariant())
			{
				// Unknown variants are tolerated and give null, unlike an unmatched known type,
				// which throws.
				ret = null;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		/// <summary>
		/// Устанавливает идентификатор переменной.
		/// Если выражение, переданное в параметре <tt>expr</tt> является глобальным,
		/// локальным или ошибочным,
		/// повлечет появление исключения.
		/// </summary>
		/// <param name="expr">выражение, к которому нужно установить новый идентификатор</param>
		/// <param name="id">новый идентификатор</param>
		/// <returns> выражение, отличающееся от expr только измененным id</returns>
		public static Expr setIdForGlobal(Expr expr, string id)
		{
			Expr ret;
			// Only an ExprWithId carries an id that can be replaced; the inner expression is kept
			// as is and only the id changes.
			if (expr.isExprWithId())
			{
				ret = Expr.mkExprWithId(id, expr.asExprWithId().getExpr());
			}
			else if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				throw Err.err();
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				// An unknown variant is passed through unchanged, so the id is silently not set.
				ret = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		/// <summary>
		/// An identifier is legal when it is non-empty, starts with a letter and continues with
		/// letters, ASCII digits or underscores. For example "a1_b" is legal, while "1a" and "a-b"
		/// are not.
		/// </summary>
		public static bool isIdLegal(string ident)
		{
			bool ret;
			// An empty string is rejected before ident[0] is read, which would otherwise throw.
			if (ident.Length == 0)
			{
				ret = false;
			}
			else if (!isLetter(ident[0]))
			{
				ret = false;
			}
			else
			{
				ret = true;
				for (int ix = 1; ix < ident.Length; ix++)
				{
					char c;
					c = ident[ix];
					if (!isLetter(c) && !isDigit(c) && !isOtherAllowed(c))
					{
						ret = false;
						break;
					}
				}
			}
			return ret;
		}

		private static bool isOtherAllowed(char c)
		{
			bool ret;
			ret = c == '_';
			return ret;
		}

		/// <summary>
		/// Letter tests use the Java Character rules, so non-Latin letters such as Cyrillic count
		/// as letters; digits are limited to ASCII 0 to 9.
		/// </summary>
		private static bool isLetter(char c)
		{
			bool ret;
			ret = Character.isLetter(c);
			return ret;
		}

		private static bool isDigit(char c)
		{
			bool ret;
			ret = c >= '0' && c <= '9';
			return ret;
		}

		/// <summary>
		/// Делает из строки корректный идентификатор, удаляя все неподходящие
		/// символы
		/// </summary>
		public static string prepareLegalId(string ident)
		{
			StringBuffer buf;
			buf = new StringBuffer();
			string ret;
			// If the first character is not a letter the whole result is empty rather than
			// stripped, so "1abc" gives "" while "a-b1" gives "ab1". An empty result is never a
			// legal identifier.
			if (ident.Equals(""))
			{
				ret = "";
			}
			else if (!isLetter(ident[0]))
			{
				ret = "";
			}
			else
			{
				// The loop starts at 0 but the first character is already known to be a letter, so
				// the result always begins with that letter.
				for (int ix = 0; ix < ident.Length; ix++)
				{
					char c;
					c = ident[ix];
					if (isLetter(c) || isDigit(c) || isOtherAllowed(c))
					{
						buf.append(c);
					}
				}
				ret = buf.ToString();
			}
			return ret;
		}

		/// <summary>
		/// Возвращает, если это возможно, <tt>ForExpr</tt>, находящийся
		/// в параметре <tt>forExprVal</tt>
		/// </summary>
		public static ForExpr tryGetForExpr(ForExprVal forExprVal)
		{
			ForExpr ret;
			if (forExprVal.isForExpr())
			{
				ret = forExprVal.asForExpr();
			}
			else if (forExprVal.isRef())
			{
				ret = null;
			}
			else if (forExprVal.isUnknownVariant())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(forExprVal);
			}
			return ret;
		}

		/// <summary>
		/// Возвращает, если это возможно, id, находящийся
		/// в параметре <tt>forExpr</tt>
		/// </summary>
		public static string tryGetId(ForExprVal forExpr)
		{
			string ret;
			if (forExpr.isForExpr())
			{
				ret = null;
			}
			else if (forExpr.isRef())
			{
				ret = forExpr.asRef();
			}
			else if (forExpr.isUnknownVariant())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(forExpr);
			}
			return ret;
		}

		/// <summary>
		/// Устанавливает, если это возможно, id в параметре <tt>forExpr</tt>
		/// </summary>
		public static ForExprVal setId(ForExprVal forExpr, string id)
		{
			ForExprVal ret;
			// An inline ForExpr cannot take an id, so setting one is an error; only a reference is
			// rebuilt with the new name.
			if (forExpr.isForExpr())
			{
				throw Err.err();
			}
			else if (forExpr.isRef())
			{
				ret = ForExprVal.createRef(id);
			}
			else if (forExpr.isUnknownVariant())
			{
				// An unknown variant yields a fresh unknown variant, and the id is dropped.
				ret = ForExprVal.createUnknownVariant();
			}
			else
			{
				throw Err.errM(forExpr);
			}
			return ret;
		}

		/// <summary>
		/// Если <code>expr</code> содержит идентификатор, создает вариантную запись
		/// {@link VarRefOption} для выражения из него (см. {@link #getVarRefOption(ExprKind,
		/// String)}), иначе вернет <code>null</code>.
		/// </summary>
		public static VarRefOption tryGetVarRefOption(Expr expr)
		{
			VarRefOption ret;
			if (expr.isGlobal())
			{
				ret = null;
			}
			else if (expr.isLocal())
			{
				ret = null;
			}
			else if (expr.isError())
			{
				ret = null;
			}
			else if (expr.isExprWithId())
			{
				// Only ExprWithId can produce an option, because the id comes from the wrapper and
				// the kind comes from the wrapped expression.
				ret = getVarRefOption(expr.asExprWithId().getExpr(), expr.asExprWithId().getId());
			}
			else if (expr.isUnknownVariant())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		/// <summary>
		/// Создает вариантную запись, которая зависит от значений параметров:
		/// <ul>
		///   <li><code>expr.isGlobal()</code> -
		/// 	{@link  VarRefOption#createGlobal(VarRef)}<br/>
		/// 	где аргумент для createGlobal - результат вызова
		/// 	{@link VarRef#create(String, RSQueryVarRef)}<br/>
		/// 	&nbsp; в аргумент id - id из <code>id</code><br/>
		/// 	и в аргумент query - expr из <code>expr.getKind()</code>
		///   </li>
		///   <li><code>expr.isError()</code> - {@link VarRefOption#createId(String)}</li>
		///   <li><code>expr.isLocal()</code> - см 
		/// 	{@link #getVarRefOption(NewLocalExpr,String)}</li>
		/// </ul>
		/// </summary>
		private static VarRefOption getVarRefOption(ExprKind expr, string id)
		{
			VarRefOption ret;
			if (expr.isGlobal())
			{
				RSQueryVarRef query;
				query = expr.asGlobal();
				ret = VarRefOption.createGlobal(VarRef.create(id, query));
			}
			else if (expr.isError())
			{
				ret = VarRefOption.createId(id);
			}
			else if (expr.isLocal())
			{
				ret = getVarRefOption(expr.asLocal(), id);
			}
			else if (expr.isUnknownVariant())
			{
				// Error and unknown kinds still keep their id as a plain id option, so the id is
				// not lost.
				ret = VarRefOption.createId(id);
			}
			else
			{
				// Unlike its siblings this branch throws without the value, so the error message
				// does not show the offending kind.
				throw Err.err();
			}
			return ret;
		}

		/// <summary>
		/// Зависит от значения <tt>expr.getKind()</tt>:
		/// <ul>
		///   <li><tt>kind.isFolioSum()</tt> -
		/// 	  {@link VarRefOption#createFolioNew(VarRef)}<br/>
		/// 	  где аргумент для createFolioNew - результат вызова
		/// 	  {@link VarRef#create(String, NewLocalExpr)}<br/>
		/// 	  &nbsp; в аргумент id - id из <tt>id</tt><br/>
		/// 	  и в аргумент expr - expr из <tt>kind</tt>
		/// 	<br/>
		///   </li>
		///   <li><tt>PageNr, PagesCount, RowNr, RowsCount</tt> -
		/// 	  {@link VarRefOption#createId(String)} c аргументом из
		/// 	  <tt>id</tt></li>
		///   <li><tt>kind.isWordy()</tt> -
		/// 	  {@link VarRefOption#createWordy(VarRefWordyStruct)}<br/>
		/// 	  где аргумент для createWordy - структура
		/// 	  {@link VarRefWordyStruct} созданная путем вызова
		/// 	  {@link VarRefWordyStruct#create(String, VarRef, VarRef, VarRef)}<br/>
		/// 	  &nbsp; в аргумент id - id из <tt>id</tt><br/>
		/// 	  и в аргумент value, majorText, minorText соответственно -
		/// 	  getValue(), getMajorText(), getMinorText() из
		/// 	  <tt>kind.asWordy()</tt>
		/// 	</li>
		/// </ul>
		/// </summary>
		private static VarRefOption getVarRefOption(NewLocalExpr expr, string id)
		{
			NewLocalExprKind kind;
			kind = expr.getKind();
			VarRefOption ret;
			if (kind.isFolioSum())
			{
				// A folio sum keeps its inner expression alongside the id; the counters and row
				// parity kinds carry no data, so only the id is kept.
				ret = VarRefOption.createFolioNew(VarRef.create(id, kind.asFolioSum().getExpr()));
			}
			else if (kind.isPageNr())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isPagesCount())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isRowNr())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isRowsCount())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isWordy())
			{
				Wordy wordy;
				VarRef value;
				VarRef majorText;
				VarRef minorText;
				wordy = kind.asWordy();
				value = wordy.getValue();
				majorText = wordy.getMajorText();
				minorText = wordy.getMinorText();
				// A wordy kind keeps all three references, value, major text and minor text, in
				// one struct together with the id.
				ret = VarRefOption.createWordy(VarRefWordyStruct.create(id, value, majorText, minorText));
			}
			else if (kind.isEvenRow())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isOddRow())
			{
				ret = VarRefOption.createId(id);
			}
			else if (kind.isUnknownVariant())
			{
				ret = VarRefOption.createId(id);
			}
			else
			{
				throw Err.errM(kind);
			}
			return ret;
		}

		/// <summary>
		/// <p> Устанавливает в <tt>expr</tt> переменную, соответствующую типу
		/// <tt>ref</tt><br/>
		/// Если <tt>expr</tt> не содержит идентификатора с
		/// глобальным ExprKind, получится исключение.
		/// </summary>
		/// <param name="expr">выражение, для которого</param>
		/// <returns> выражение, аналогичное исходному с добавленным запросом</returns>
		public static Expr setVarRefForGlobal(Expr expr, RSQueryVarRef @ref)
		{
			Expr ret;
			if (expr.isExprWithId())
			{
				// The id stays the same; only the query inside the wrapped global kind is
				// replaced. The wrapped kind must be global, otherwise the nested call throws.
				ret = Expr.mkExprWithId(expr.asExprWithId().getId(), setVarRefForGlobal(expr.asExprWithId().getExpr(), @ref));
			}
			else if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				throw Err.err();
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				// An unknown variant is replaced by a new unknown variant rather than returned as
				// is, unlike setVarRefForLocal, which returns it unchanged.
				ret = Expr.createUnknownVariant();
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static ExprKind setVarRefForGlobal(ExprKind expr, RSQueryVarRef query)
		{
			ExprKind ret;
			if (expr.isGlobal())
			{
				ret = ExprKind.createGlobal(query);
			}
			else if (expr.isLocal())
			{
				throw Err.err();
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				ret = ExprKind.createUnknownVariant();
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		/// <summary>
		/// Устанавливает идентификатор по индексу, в NewLocalExpr(LocalWordy, NewFolioSum)
		/// </summary>
		public static Expr setIdForLocal(Expr expr, string id, int ix)
		{
			Expr ret;
			if (expr.isExprWithId())
			{
				// Uses createExprWithId with the rebuilt wrapper, so the existing id is kept and
				// only the ident inside the local kind changes.
				ret = Expr.createExprWithId(setIdForLocal(expr.asExprWithId(), id, ix));
			}
			else if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				throw Err.err();
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				ret = Expr.createUnknownVariant();
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static ExprWithId setIdForLocal(ExprWithId expr, string id, int ix)
		{
			ExprWithId ret;
			ret = expr.setExpr(setIdForLocal(expr.getExpr(), id, ix));
			return ret;
		}

		private static ExprKind setIdForLocal(ExprKind expr, string id, int ix)
		{
			ExprKind ret;
			if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				ret = ExprKind.createLocal(setIdForLocal(expr.asLocal(), id, ix));
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				ret = ExprKind.createUnknownVariant();
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static NewLocalExpr setIdForLocal(NewLocalExpr expr, string id, int ix)
		{
			NewLocalExpr ret;
			ret = expr.setKind(setIdForLocal(expr.getKind(), id, ix));
			return ret;
		}

		private static NewLocalExprKind setIdForLocal(NewLocalExprKind expr, string id, int ix)
		{
			NewLocalExprKind ret;
			if (expr.isFolioSum())
			{
				// Only a wordy kind has idents to set; every other local kind, including a folio
				// sum, is returned unchanged and the id is ignored.
				ret = expr;
			}
			else if (expr.isPageNr())
			{
				ret = expr;
			}
			else if (expr.isPagesCount())
			{
				ret = expr;
			}
			else if (expr.isRowNr())
			{
				ret = expr;
			}
			else if (expr.isRowsCount())
			{
				ret = expr;
			}
			else if (expr.isWordy())
			{
				ret = NewLocalExprKind.createWordy(setIdForLocal(expr.asWordy(), id, ix));
			}
			else if (expr.isEvenRow())
			{
				ret = expr;
			}
			else if (expr.isOddRow())
			{
				ret = expr;
			}
			else if (expr.isUnknownVariant())
			{
				ret = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static Wordy setIdForLocal(Wordy expr, string id, int ix)
		{
			Wordy ret;
			// ix selects which of the three references receives the ident; any value other than
			// WORDY_VALUE_IX, WORDY_MAJOR_TEXT_IX or WORDY_MINOR_TEXT_IX throws.
			if (ix == WORDY_VALUE_IX)
			{
				ret = expr.setValue(expr.getValue().setIdent(id));
			}
			else if (ix == WORDY_MAJOR_TEXT_IX)
			{
				ret = expr.setMajorText(expr.getMajorText().setIdent(id));
			}
			else if (ix == WORDY_MINOR_TEXT_IX)
			{
				ret = expr.setMinorText(expr.getMinorText().setIdent(id));
			}
			else
			{
				throw Err.err();
			}
			return ret;
		}

		/// <summary>
		/// Устанавливает переменную по индексу в NewLocalExpr(LocalWordy, NewFolioSum)
		/// </summary>
		public static Expr setVarRefForLocal(Expr expr, RSQueryVarRef @ref, int ix)
		{
			Expr ret;
			if (expr.isExprWithId())
			{
				ret = Expr.mkExprWithId(expr.asExprWithId().getId(), setVarRefForLocal(expr.asExprWithId().getExpr(), @ref, ix));
			}
			else if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				throw Err.err();
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				// An unknown variant is returned unchanged, so the query is not applied.
				ret = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static ExprKind setVarRefForLocal(ExprKind expr, RSQueryVarRef query, int ix)
		{
			ExprKind ret;
			if (expr.isGlobal())
			{
				throw Err.err();
			}
			else if (expr.isLocal())
			{
				ret = ExprKind.createLocal(setVarRefForLocal(expr.asLocal(), query, ix));
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				ret = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static NewLocalExpr setVarRefForLocal(NewLocalExpr expr, RSQueryVarRef query, int ix)
		{
			NewLocalExpr ret;
			ret = expr.setKind(setVarRefForLocal(expr.getKind(), query, ix));
			return ret;
		}

		private static NewLocalExprKind setVarRefForLocal(NewLocalExprKind expr, RSQueryVarRef query, int ix)
		{
			NewLocalExprKind ret;
			if (expr.isFolioSum())
			{
				// Both a folio sum and a wordy kind take a query; the remaining kinds are returned
				// unchanged.
				ret = NewLocalExprKind.createFolioSum(setVarRefForLocal(expr.asFolioSum(), query, ix));
			}
			else if (expr.isPageNr())
			{
				ret = expr;
			}
			else if (expr.isPagesCount())
			{
				ret = expr;
			}
			else if (expr.isRowNr())
			{
				ret = expr;
			}
			else if (expr.isRowsCount())
			{
				ret = expr;
			}
			else if (expr.isWordy())
			{
				ret = NewLocalExprKind.createWordy(setVarRefForLocal(expr.asWordy(), query, ix));
			}
			else if (expr.isEvenRow())
			{
				ret = expr;
			}
			else if (expr.isOddRow())
			{
				ret = expr;
			}
			else if (expr.isUnknownVariant())
			{
				ret = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return ret;
		}

		private static NewFolioSum setVarRefForLocal(NewFolioSum expr, RSQueryVarRef query, int ix)
		{
			// A folio sum holds a single expression, so ix must be FOLIO_EXPR_IX, which is 0. The
			// value 0 is also WORDY_VALUE_IX, so a caller cannot tell from ix alone which kind it
			// will hit.
			Err.ensure(ix == FOLIO_EXPR_IX);
			NewFolioSum ret;
			ret = expr.setExpr(query);
			return ret;
		}

		private static Wordy setVarRefForLocal(Wordy expr, RSQueryVarRef query, int ix)
		{
			Wordy ret;
			if (ix == WORDY_VALUE_IX)
			{
				ret = expr.setValue(expr.getValue().setQuery(query));
			}
			else if (ix == WORDY_MAJOR_TEXT_IX)
			{
				ret = expr.setMajorText(expr.getMajorText().setQuery(query));
			}
			else if (ix == WORDY_MINOR_TEXT_IX)
			{
				ret = expr.setMinorText(expr.getMinorText().setQuery(query));
			}
			else
			{
				throw Err.err();
			}
			return ret;
		}

		#region Boilerplate

		public IdHelper()
		{
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		#endregion
	}

}
