/*
 * Shows a modal OK/Cancel dialog for choosing a number format plus either a negative-number style
 * or a calendar kind, and returns the choices. The static tryShow builds an instance. Its
 * constructor seeds three SimpleModels from the arguments and lays out radio-button groups bound
 * to them. Each group writes the user's choice back into its model, either directly or through a
 * nested ArgProc. On OK the current model values are packed into an AdvancedDialogRes, and Cancel
 * yields null.
 */
using System;

using ocean.common;
using ocean.models;

using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.fd.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.lang.helpers;

using RadioButton = genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton;

namespace genrap.ui.appLogic.fd
{
	public class NumberFormatDialog
	{
		private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);

		private readonly CompsFactory cFactory;
		/// <summary>
		/// Holds the selected NumberFormat. It is seeded from the constructor argument and returned
		/// unchanged if the user never touches the group.
		/// </summary>
		private readonly ocean.models.SimpleModel formatSM;
		/// <summary>
		/// Holds a CalendarOption, not a CalendarKind. The calendar group reads it through
		/// CalendarFilter and writes it through CalendarChangedProc.
		/// </summary>
		private readonly ocean.models.SimpleModel calendarSM;
		/// <summary>
		/// Holds the NegFormat. When a calendar is given, its group is never shown, so OK returns
		/// the value that was passed in.
		/// </summary>
		private readonly ocean.models.SimpleModel negFormatSM;
		private readonly ParentComp pc;
		private readonly Dictionary dictionary;
		private readonly DialogContent content;

		private NumberFormatDialog
		(
			ParentComp pc,
			CompsFactory factory,
			NumberFormat ef,
			CalendarOption calendar,
			NegFormat negFormat,
			Dictionary dictionary
		)
		{
			this.pc = pc;
			cFactory = factory;
			this.dictionary = dictionary;
			this.formatSM = new SimpleModel(ef);
			this.calendarSM = new SimpleModel(calendar);
			this.negFormatSM = new SimpleModel(negFormat);
			// The panel is created first so DialogContent can wrap its handle. fillMainPanel then
			// fills that same panel.
			Panel mainP = FrameworkCreator.createPanel(new UniLayout(0, 0, 0, 10));
			this.content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getNumberFormat()), mainP.getHandle());

			this.fillMainPanel(mainP, this.isCalendar(calendar));
		}

		/// <summary>
		/// A none option gives false and a calendar gives true. Any other state throws rather than
		/// falling back to a default.
		/// </summary>
		private bool isCalendar(CalendarOption calendar)
		{
			bool ret;
			if (calendar.isNone())
			{
				ret = false;
			}
			else if (calendar.isCalendar())
			{
				ret = true;
			}
			else
			{
				throw Err.errM(calendar);
			}
			return ret;
		}

		/// <summary>
		/// Exactly one of the negative-format and calendar groups is added. The negative-format
		/// group goes above the number-format group, and the calendar group goes below it.
		/// </summary>
		private void fillMainPanel(Panel panel, bool isCalendar)
		{
			if (!isCalendar)
			{
				CompsHelper.addToPanel(panel, this.getNegFormatComp());
			}
			CompsHelper.addToPanel(panel, this.getNumberFormatComp());
			if (isCalendar)
			{
				CompsHelper.addToPanel(panel, this.addCalendarKind());
			}
		}

		private CompHandle getNumberFormatComp()
		{
			RadioButton[] buttons = new RadioButton[]
			{
				new RadioButton
				(
					NumberFormat.createEuropean(),
					this.dictionary.get(OtherlabelDictLabelKeys.getEuropeanNumberFormat()),
					TRUE_MODEL,
					null
				),

				new RadioButton
				(
					NumberFormat.createArabicIndic(),
					this.dictionary.get(OtherlabelDictLabelKeys.getArabicIndicNumberFormat()),
					TRUE_MODEL,
					null
				),

				new RadioButton
				(
					NumberFormat.createEasternArabicIndic(),
					this.dictionary.get(OtherlabelDictLabelKeys.getEasternArabicIndicNumberFormat()),
					TRUE_MODEL,
					null
				)
			};

			// The group reads and writes formatSM directly, so no conversion sits between the
			// buttons' NumberFormat values and the model.
			CompHandle handle = NewRadioButtonGroup.create
			(
				this.cFactory,
				this.dictionary.get(LabelDictLabelKeys.getNumberFormat()),
				this.formatSM.getModel(),
				this.formatSM.getSetter(),
				buttons
			);

			return handle;
		}

		/// <summary>
		/// Each call builds a fresh instance, so no selection carries over between showings.
		/// </summary>
		public static AdvancedDialogRes tryShow
		(
			ParentComp pc,
			CompsFactory cFactory,
			NumberFormat ef,
			CalendarOption calendar,
			NegFormat negFormat,
			Dictionary dictionary
		)
		{
			NumberFormatDialog np = new NumberFormatDialog(pc, cFactory, ef, calendar, negFormat, dictionary);
			return np.tryShow();
		}

		private AdvancedDialogRes tryShow()
		{
			DialogResult res = OkCancelDialog.show
			(
				this.pc, this.cFactory, this.dictionary.get(TitleDictLabelKeys.getNumberFormat()), this.content, this.dictionary
			);

			AdvancedDialogRes ret;
			// OK returns all three models, including any whose group was hidden. Cancel returns
			// null, so callers must check for it, and any other result throws.
			if (res.isOK())
			{
				ret = AdvancedDialogRes.create
				(
					(NumberFormat)this.formatSM.get(),
					(CalendarOption)this.calendarSM.get(),
					(NegFormat)this.negFormatSM.get()
				);
			}
			else if (res.isCANCEL())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(res);
			}

			return ret;
		}

		private CompHandle addCalendarKind()
		{
			Panel mainP = FrameworkCreator.createPanel(new TableLayout(1));

			RadioButton[] buttons = new RadioButton[]
			{
				new RadioButton
				(
					CalendarKind.createGregorian(),
					this.dictionary.get(OtherlabelDictLabelKeys.getGregorian()),
					TRUE_MODEL,
					null
				),

				new RadioButton
				(
					CalendarKind.createPersian(),
					this.dictionary.get(OtherlabelDictLabelKeys.getPersian()),
					TRUE_MODEL,
					null
				)
			};

			// The buttons carry CalendarKind values while calendarSM holds a CalendarOption. The
			// FilterModel unwraps the option for reading, and CalendarChangedProc wraps the kind
			// back for writing.
			CompHandle catalogsHandle = NewRadioButtonGroup.create
			(
				this.cFactory,
				this.dictionary.get(LabelDictLabelKeys.getCalendar()),
				new FilterModel
				(
					this.calendarSM.getModel(),
					new NumberFormatDialog.CalendarFilter(this)
				),
				this.getCalendarChangedProc(),
				buttons
			);

			mainP.add(catalogsHandle, ImmOption.createNone());
			return mainP.getHandle();
		}

		private CompHandle getNegFormatComp()
		{
			RadioButton[] buttons = new RadioButton[]
			{
				new RadioButton
				(
					NegFormat.createMinus(),
					this.dictionary.get(OtherlabelDictLabelKeys.getNegFormatMinus()),
					TRUE_MODEL,
					null
				),

				new RadioButton
				(
					NegFormat.createParenthesis(),
					this.dictionary.get(OtherlabelDictLabelKeys.getNegFormatParenthesis()),
					TRUE_MODEL,
					null
				)
			};

			CompHandle handle = NewRadioButtonGroup.create
			(
				this.cFactory,
				this.dictionary.get(LabelDictLabelKeys.getNegFormat()),
				this.negFormatSM.getModel(),
				this.getNegFormatChangedProc(),
				buttons
			);

			return handle;
		}

		private ArgProc getNegFormatChangedProc()
		{
			ArgProc proc = new NumberFormatDialog.NegFormatChangedProc(this);
            return proc;
        }

		private ArgProc getCalendarChangedProc()
		{
			ArgProc proc = new NumberFormatDialog.CalendarChangedProc(this);
            return proc;
        }

		/// <summary>
		/// Unwraps a CalendarOption to its CalendarKind, and a none option throws. The constructor
		/// builds this group only when isCalendar is true, so the filter never sees a none option
		/// from this dialog.
		/// </summary>
		private class CalendarFilter : Filter
		{
			private NumberFormatDialog dialog;

			public virtual Object filter(Object o)
			{
				CalendarOption calOp = (CalendarOption)o;
				if (calOp.isNone())
				{
					throw Err.err();
				}

				Object ret;
				if (calOp.isCalendar())
				{
					ret = calOp.asCalendar();
				}
				else
				{
					throw Err.errM(calOp);
				}

				return ret;
			}

			internal CalendarFilter(NumberFormatDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private class NegFormatChangedProc : ArgProc
		{
			private NumberFormatDialog dialog;

			/// <summary>
			/// Stores the argument into negFormatSM unchanged, which makes it act as a plain setter
			/// for that model.
			/// </summary>
			public virtual void run(Object param)
			{
				dialog.negFormatSM.set(param);
			}

			internal NegFormatChangedProc(NumberFormatDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private class CalendarChangedProc : ArgProc
		{
			private NumberFormatDialog dialog;

			/// <summary>
			/// Gregorian and Persian both become CalendarOption.createCalendar of the same kind,
			/// and any other kind throws. A new calendar button therefore also needs a branch here.
			/// </summary>
			public virtual void run(Object param)
			{
				CalendarKind ck = (CalendarKind)param;

				if (ck.isGregorian())
				{
					dialog.calendarSM.set(CalendarOption.createCalendar(ck));
				}
				else if (ck.isPersian())
				{
					dialog.calendarSM.set(CalendarOption.createCalendar(ck));
				}
				else
				{
					throw Err.errM(ck);
				}
			}

			internal CalendarChangedProc(NumberFormatDialog dialog)
			{
				this.dialog = dialog;
			}
		}
	}
}
