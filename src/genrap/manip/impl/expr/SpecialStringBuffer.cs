/*
 * Collects text in segments separated by mark, cut and shift calls, then lays it out with line
 * breaks and two-space indentation. Each call ends the current segment as one entry in a list of
 * parts. Except for a plain cut, it also records the part count at that moment as a position.
 * Marks open a nested group, shifts close the innermost one, and priority cuts record optional
 * break points. dispose hands these lists to a private disposer that walks the parts once and
 * decides at each boundary whether to emit a newline. A group that fits in the room left before
 * its character limit gets no breaks at its own boundaries.
 */
namespace genrap.manip.impl.expr
{
	using IntList = genrap.manip.impl.types.IntList;
	using StringList = genrap.manip.impl.types.StringList;
	using BoolStack = genrap.manip.impl.types.BoolStack;
	using StringBuild = ocean.common.StringBuild;
	/// <summary>
	/// Prosty bufor tekstu ze specjalnymi instrukcjami formatowania 
	/// </summary>
	public class SpecialStringBuffer
	{
		
		/// <summary>
		/// Character limit for short-mark groups and priority cuts. Lengths count only appended
		/// text, never the indentation written after a newline.
		/// </summary>
		private const int SHORT_LINE_BOUNDARY = 75;
		/// <summary>
		/// Limit used by long-mark groups, and by short-mark groups whose enclosing group is
		/// long-mark or is a short group that fit on one line.
		/// </summary>
		private const int WIDE_LINE_BOUNDARY = 100;
		
		/// <summary>
		/// Finished segments in order. Every position list below holds values of lines.size() taken
		/// right after a segment was added, so position p is the boundary after part p-1.
		/// </summary>
		private StringList lines;
		private IntList shortMarks;
		private IntList longMarks;
		/// <summary>
		/// One entry per shift call, in call order; several shifts may share a position.
		/// </summary>
		private IntList shifts;
		/// <summary>
		/// priorCutsPos and priorCutsPri are parallel lists: entry k of each describes the same
		/// cut, so they are always appended together.
		/// </summary>
		private IntList priorCutsPos;
		private IntList priorCutsPri;
		
		private StringBuild buffer;
		
		public SpecialStringBuffer()
		{
			this.buffer = new StringBuild();
			this.lines = StringList.EMPTY;
			this.shortMarks = IntList.EMPTY;
			this.longMarks = IntList.EMPTY;
			this.shifts = IntList.EMPTY;
			this.priorCutsPos = IntList.EMPTY;
			this.priorCutsPri = IntList.EMPTY;
		}
		
		public virtual void  append(System.String s)
		{
			this.buffer.append(s);
		}
		
		public virtual void  append(char c)
		{
			this.buffer.append(c);
		}
		
		/// <summary>
		/// Ends the segment and opens a short group at its end, the same as mark(false).
		/// </summary>
		public virtual void  mark()
		{
			this.lines = this.lines.add(this.buffer.dispose());
			this.shortMarks = this.shortMarks.add(this.lines.size());
			this.buffer = new StringBuild();
		}
		
		public virtual void  mark(bool wide)
		{
			this.lines = this.lines.add(this.buffer.dispose());
			// A wide group always measures against 100 characters and makes its directly nested
			// short groups do the same.
			if (wide)
			{
				this.longMarks = this.longMarks.add(this.lines.size());
			}
			else
			{
				this.shortMarks = this.shortMarks.add(this.lines.size());
			}
			this.buffer = new StringBuild();
		}
		
		/// <summary>
		/// Records no position, so the break here follows only the enclosing group: a newline
		/// outside any group or inside one that did not fit, none inside one that fit.
		/// </summary>
		public virtual void  cut()
		{
			this.lines = this.lines.add(this.buffer.dispose());
			this.buffer = new StringBuild();
		}
		
		public virtual void  cut(int priority)
		{
			this.lines = this.lines.add(this.buffer.dispose());
			// A priority of zero or less records nothing, making this call the same as cut().
			if (priority > 0)
			{
				this.priorCutsPos = this.priorCutsPos.add(this.lines.size());
				this.priorCutsPri = this.priorCutsPri.add(priority);
			}
			this.buffer = new StringBuild();
		}
		
		public virtual void  shift()
		{
			System.String dispose = this.buffer.dispose();
			// An empty segment is not stored, so a shift right after mark or cut closes the group
			// at the boundary already recorded instead of adding an empty part.
			if (!dispose.Equals(""))
			{
				this.lines = this.lines.add(dispose);
			}
			this.shifts = this.shifts.add(this.lines.size());
			this.buffer = new StringBuild();
		}
		
		public virtual System.String dispose()
		{
			// The text still in the buffer becomes the last part even if empty, so there is at
			// least one part and the final segment never gets a trailing newline.
			StringList allPartsOfLines = this.lines.add(this.buffer.dispose());
			return new SpecialStringBufferDisposer(this.shortMarks, this.longMarks, this.shifts, this.priorCutsPos, this.priorCutsPri, allPartsOfLines).dispose();
		}

        /// <summary>
        /// Single-pass layout over the recorded parts. The five index fields point at the next
        /// unconsumed entry of each position list and only move forward. The two stacks hold, per
        /// open group, whether its boundaries break and whether nested short groups use the wide
        /// limit; null is an empty stack.
        /// </summary>
        private class SpecialStringBufferDisposer
        {
            private int shortMarksIx;
            private int longMarksIx;
            private int priorCutsPosIx;
            private int priorCutsPriIx;
            private int shiftsIx;
            private readonly IntList shortMarks;
            private readonly IntList longMarks;
            private readonly IntList shifts;
            private readonly IntList priorCutsPos;
            private readonly IntList priorCutsPri;
            private readonly StringList lines;
            private BoolStack breaksOrNull;
            private BoolStack widesOrNull;

            public SpecialStringBufferDisposer(IntList shortMarks, IntList longMarks, IntList shifts, IntList priorCutsPos, IntList priorCutsPri, StringList lines)
            {
                this.breaksOrNull = null;
                this.widesOrNull = null;
                this.shortMarks = shortMarks;
                this.longMarks = longMarks;
                this.shifts = shifts;
                this.priorCutsPos = priorCutsPos;
                this.priorCutsPri = priorCutsPri;
                this.lines = lines;
                this.shortMarksIx = 0;
                this.longMarksIx = 0;
                this.priorCutsPosIx = 0;
                this.priorCutsPriIx = 0;
                this.shiftsIx = 0;
            }

            /// <summary>
            /// After part i, marks at boundary i+1 raise the indent, the newline choice sees any
            /// mark just pushed, shifts there are popped, and only then is the indentation written.
            /// For parts "f(", "a,", "b", ")" with a short mark at 1 and a shift at 3, the group
            /// measures 3 characters against 73 of room, does not break, and the result is
            /// "f(a,b)".
            /// </summary>
            public virtual string dispose()
            {
                var indent = 0;
                var lineChars = 0;
                var builder = new StringBuild();
                var i = 0;
                var size = this.lines.size();
                var last = size - 1;
                while (i < size)
                {
                    builder.append(this.lines.get(i));
                    lineChars += this.lines.get(i).Length;
                    indent += 2*this.processMarks(i, lineChars);
                    var newLine = this.processNewLine(i, lineChars);
                    indent -= 2*this.processShifts(i);
                    // lineChars restarts at zero on each new line, so indentation never counts
                    // toward the limits.
                    if (newLine && (i < last))
                    {
                        builder.append('\n');
                        builder.append(mkEmptyString(indent));
                        lineChars = 0;
                    }
                    i++;
                }
                return builder.dispose();
            }

            /// <summary>
            /// Consumes at most one mark at this boundary, a short one before a long one, and
            /// returns 1 if it did.
            /// </summary>
            private int processMarks(int pos, int countChars)
            {
                var toggle = true;
                if ((this.shortMarksIx < this.shortMarks.size()) && ((pos + 1) == this.shortMarks.get(this.shortMarksIx)))
                {
                    // Room is the limit minus text already on the line: 30 characters in, outside
                    // wide groups, the group's contents must stay under 45 to keep it on one line.
                    var boundary = !peek(this.widesOrNull, false) ? SHORT_LINE_BOUNDARY : WIDE_LINE_BOUNDARY;
                    var shortBreak = this.checkCharsToShift(pos + 1, boundary - countChars);
                    this.breaksOrNull = push(this.breaksOrNull, shortBreak);
                    // shortBreak ^ true is !shortBreak: a short group that fits makes its nested
                    // short groups use the wide limit.
                    this.widesOrNull = push(this.widesOrNull, shortBreak ^ toggle);
                    this.shortMarksIx++;
                    return 1;
                }
                if ((this.longMarksIx < this.longMarks.size()) && ((pos + 1) == this.longMarks.get(this.longMarksIx)))
                {
                    var longBreak = this.checkCharsToShift(pos + 1, WIDE_LINE_BOUNDARY - countChars);
                    this.breaksOrNull = push(this.breaksOrNull, longBreak);
                    this.widesOrNull = push(this.widesOrNull, true);
                    this.longMarksIx++;
                    return 1;
                }
                return 0;
            }

            private bool processNewLine(int pos, int countChars)
            {
                // With no group open the default is a break at every boundary. A priority cut can
                // only remove a break the group would make, never add one.
                var newLine = peek(this.breaksOrNull, true);
                if ((this.priorCutsPosIx < this.priorCutsPos.size()) && ((pos + 1) == this.priorCutsPos.get(this.priorCutsPosIx)))
                {
                    var priority = this.priorCutsPri.get(this.priorCutsPriIx);
                    // The cut index advances only after this call, so the look-ahead starts at
                    // this very cut and steps over it.
                    newLine &= this.checkCharsToCut(pos + 1, priority, SHORT_LINE_BOUNDARY - countChars);
                    this.priorCutsPosIx++;
                    this.priorCutsPriIx++;
                }
                return newLine;
            }

            private int processShifts(int pos)
            {
                var count = 0;
                // Loops because several shifts can end at the same boundary, each popping one
                // level from both stacks and adding one to the count taken off the indent.
                while ((this.shiftsIx < this.shifts.size()) && ((pos + 1) == this.shifts.get(this.shiftsIx)))
                {
                    this.shiftsIx++;
                    this.breaksOrNull = tryPop(this.breaksOrNull);
                    this.widesOrNull = tryPop(this.widesOrNull);
                    count++;
                }
                return count;
            }
            private static BoolStack push(BoolStack stackOrNull, bool value)
            {
                return BoolStack.create(value, stackOrNull);
            }

            private static BoolStack tryPop(BoolStack stackOrNull)
            {
                return stackOrNull != null ? stackOrNull.tryGetNext() : null;
            }

            private static bool peek(BoolStack stackOrNull, bool dflt)
            {
                // The default answers an empty stack: dispose asks with true for breaks,
                // processMarks with false for widths.
                return stackOrNull != null ? stackOrNull.getValue() : dflt;
            }

            private bool checkCharsToCut(int pos, int priority, int check)
            {
                // With no part after the cut, the break stays only if the line is already at the
                // limit (check <= 0). If the next part ends at a pending mark, the group after it
                // is measured; otherwise the run up to the next weaker cut is.
                return
                    (pos >= this.lines.size() ? check <= 0 : (
                        this.shortMarksIx < 
                        this.shortMarks.size() &&
                        pos + 1 == this.shortMarks.get(this.shortMarksIx)
                        ? this.checkCharsToShift(pos, check) : (
                        this.longMarksIx < 
                        this.longMarks.size() &&
                        pos + 1 == this.longMarks.get(this.longMarksIx) ?
                        this.checkCharsToShift(pos, check) : 
                        this.checkCharsToCutPriority(pos, priority, check))));
            }

            /// <summary>
            /// Sums parts from pos until a mark boundary or a cut of lower priority; cuts of equal
            /// or higher priority, including the one at pos, are stepped over. With 60 characters
            /// on the line (check 15), a 3-character run before a weaker cut returns false, so no
            /// newline.
            /// </summary>
            private bool checkCharsToCutPriority(int pos, int priority, int check)
            {
                var chars = 0;
                int i;
                var priorCutsPosIx = this.priorCutsPosIx;
                for (i = pos; i < this.lines.size(); i++)
                {
                    if ((this.shortMarksIx < this.shortMarks.size()) &&
                        (i == this.shortMarks.get(this.shortMarksIx)))
                    {
                        break;
                    }
                    if ((this.longMarksIx < this.longMarks.size()) &&
                        (i == this.longMarks.get(this.longMarksIx)))
                    {
                        break;
                    }
                    if ((priorCutsPosIx < this.priorCutsPos.size()) &&
                        (i == this.priorCutsPos.get(priorCutsPosIx)))
                    {
                        var cutPriority = this.priorCutsPri.get(priorCutsPosIx);
                        if (cutPriority < priority)
                        {
                            break;
                        }
                        priorCutsPosIx++;
                    }
                    chars += this.lines.get(i).Length;
                    if (chars >= check)
                    {
                        return true;
                    }
                }
                return (chars >= check);
            }

            private bool checkCharsToShift(int pos, int check)
            {
                // Works on local copies of the indices so the disposer's own positions stay put.
                // It returns true once the summed group text reaches check, meaning the group must
                // break.
                var chars = 0;
                var shortMarksIx = this.shortMarksIx;
                var longMarksIx = this.longMarksIx;
                var shiftsIx = this.shiftsIx;
                int i;
                for (i = pos; i < this.lines.size(); i++)
                {
                    if ((shortMarksIx < this.shortMarks.size()) && (i == this.shortMarks.get(shortMarksIx)))
                    {
                        shortMarksIx++;
                    }
                    if ((longMarksIx < this.longMarks.size()) && (i == this.longMarks.get(longMarksIx)))
                    {
                        longMarksIx++;
                    }
                    if ((shiftsIx < this.shifts.size()) && (i == this.shifts.get(shiftsIx)))
                    {
                        shiftsIx++;
                        // The nesting test compares groups still open with those open when the
                        // scan began; the group ends when every mark opened since then has been
                        // closed.
                        if ((shortMarksIx + longMarksIx - shiftsIx) == (this.shortMarksIx + this.longMarksIx - this.shiftsIx))
                        {
                            break;
                        }
                    }
                    chars += this.lines.get(i).Length;
                    if (chars >= check)
                    {
                        return true;
                    }
                }
                return (chars >= check);
            }

            /// <summary>
            /// Builds level spaces; dispose passes two per open group, and a level of zero or less
            /// gives an empty string.
            /// </summary>
            private static string mkEmptyString(int level)
            {
                var str = "";
                for (var i = 0; i < level; i++)
                {
                    str = str + " ";
                }
                return str;
            }
        }
    }
}
