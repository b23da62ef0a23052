/*
 * Turns the best result of a Calculation into a text report in a RichTextBox and a chart of
 * cumulative task hours per week drawn on a Graphics surface. Both static methods do nothing when
 * the calculation is null or its BestError still equals Calculation.BestErrorStartValue. They read
 * the same BestResult data: the phase metadata, PhaseAssignment indexed [worker, task, phase] and
 * WeeklyAssignment indexed [worker, task, week], with worker and task indices in WorkerList and
 * TaskList order. The class keeps no state between calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace App.Net
{
    public sealed class DisplayCalculationOutput
    {
        /// <summary>
        /// The private constructor leaves only the static methods usable.
        /// </summary>
        private DisplayCalculationOutput()
        {
        }

        /// <summary>
        /// Clears the box and rebuilds the report. With shortStatsOnly true it writes only the task
        /// lines, without the heading or the phase and worker sections.
        /// </summary>
        public static void BestResultStatsRichText(Calculation calculation, RichTextBox richTextBox, bool shortStatsOnly)
        {
            if (calculation != null)
            {
                // BestErrorStartValue marks a calculation with no best result yet; nothing is written
                // in that case and the box keeps its old text.
                if (calculation.BestError != Calculation.BestErrorStartValue)
                {
                    richTextBox.Clear();
                    // Despite its name, this is underlined Arial 10, set as SelectionFont just
                    // before each section heading.
                    Font boldFont = new Font("Arial", 10, FontStyle.Underline);

                    if (shortStatsOnly == false)
                    {
                        richTextBox.SelectionFont = boldFont;
                        richTextBox.AppendText("Tasks:\n");
                    }
                    foreach (CalcTask calcTask in calculation.TaskList)
                    {
                        // A task whose BestError is 0 is written in black, and any other value
                        // turns its line red.
                        if (calcTask.BestError == 0)
                            richTextBox.SelectionColor = Color.Black;
                        else
                            richTextBox.SelectionColor = Color.Red;

                        // Each task line reads "Name: earliest start - end in best result
                        // (expected end, eN, pM)", where N is the task's BestError and M its
                        // Priority.
                        richTextBox.AppendText(calcTask.Task.Name + ": " + calcTask.Task.EarliestStartDate.DateTime.ToShortDateString() + " - "
                            + calculation.BestResult.TaskEndDate(calcTask.Task).ToShortDateString() + " ("
                            + calcTask.Task.ExpectedEndDate.DateTime.ToShortDateString() + ", e" + calcTask.BestError
                            + ", p" + calcTask.Priority + ")\n");
                    }

                    if (shortStatsOnly == false)
                    {
                        richTextBox.AppendText("\n\n");
                        richTextBox.SelectionFont = boldFont;
                        richTextBox.AppendText("Phases:\n");
                        // Writes one block per phase up to BestResult.Phases, with the phase's
                        // date range and the tasks it finished indented below.
                        for (int phase = 0; phase < calculation.BestResult.Phases; phase++)
                        {
                            PhaseMetadata phaseMetadata = calculation.BestResult.PhaseMdList[phase];
                            richTextBox.AppendText("Phase " + (phase + 1) + ": " + phaseMetadata.StartDate.ToShortDateString() + " - " + phaseMetadata.EndDate.ToShortDateString() + "\n");
                            foreach (Task task in phaseMetadata.TasksFinished)
                            {
                                richTextBox.AppendText("   " + task.Name + "\n");
                            }
                        }
                        
                        richTextBox.AppendText("\n\n");
                        richTextBox.SelectionFont = boldFont;
                        richTextBox.AppendText("Workers / Phases:\n");
                        // A single tab stop at 200 pixels lines up the phase values after each
                        // task name, so names longer than that push their row out of alignment.
                        richTextBox.AcceptsTab = true;
                        richTextBox.SelectionTabs = new int[] { 200 };
                        for (int worker = 0; worker < calculation.WorkerList.Count; worker++)
                        {
                            richTextBox.AppendText(calculation.WorkerList[worker].Worker.Name + ":\n");
                            for (int task = 0; task < calculation.TaskList.Count; task++)
                            {
                                richTextBox.AppendText("   " + calculation.TaskList[task].Task.Name + ":\t");
                                for (int i = 0; i < calculation.BestResult.Phases; i++)
                                {
                                    // One tab-separated value per phase, read from PhaseAssignment
                                    // for this worker and task.
                                    richTextBox.AppendText(calculation.BestResult.PhaseAssignment[worker, task, i].ToString() + "\t");
                                }
                                richTextBox.AppendText("\n");
                            }
                        }
                        
                        richTextBox.AppendText("\n\n");
                        richTextBox.SelectionFont = boldFont;
                        richTextBox.AppendText("Workers / Weeks:\n");
                        for (int worker = 0; worker < calculation.WorkerList.Count; worker++)
                        {
                            richTextBox.AppendText(calculation.WorkerList[worker].Worker.Name + ":\n");
                            richTextBox.AppendText("   Weekly Working Hours:\n      ");
                            // Exactly 45 week columns are printed whatever LastWeekWorking is, so
                            // WeeklyAssignment's third dimension must have at least 45 entries.
                            for (int i = 0; i < 45; i++)
                            {
                                // Task index TaskList.Count, one past the last task, holds the
                                // worker's total weekly hours, so the array's second dimension has
                                // TaskList.Count + 1 entries. The "00" format pads to two digits,
                                // e.g. 7 prints as "07".
                                richTextBox.AppendText(calculation.BestResult.WeeklyAssignment[worker, calculation.TaskList.Count, i].ToString("00") + " ");
                            }
                            richTextBox.AppendText("\n");
                            for (int task = 0; task < calculation.TaskList.Count; task++)
                            {
                                richTextBox.AppendText("   " + calculation.TaskList[task].Task.Name + ":\n      ");
                                for (int i = 0; i < 45; i++)
                                {
                                    richTextBox.AppendText(calculation.BestResult.WeeklyAssignment[worker, task, i].ToString("00") + " ");
                                }
                                richTextBox.AppendText("\n");
                            }
                        }
                    }

                    // Moves the caret back to the start after all the appending.
                    richTextBox.SelectionStart = 0;
                    richTextBox.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Only the control's Width and Height are used, to size the chart. The x axis runs in bars
        /// of one calculation period each, from 0 to LastWeekWorking. The y axis runs from 0 up to
        /// the largest EstimatedHours of any task.
        /// </summary>
        public static void BestResultDefaultGraphics(Calculation calculation, Graphics graphics, Control pictureBox)
        {
            // Anti-aliasing is set even when nothing gets drawn.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            if (calculation != null)
            {
                if (calculation.BestError != Calculation.BestErrorStartValue)
                {
                    int borderLeftRight = 30;
                    int borderBottom = 30;
                    int maxHours;
                    float barWidthPixels;

                    // vBase is the bottom pixel row. The plot area loses 30 pixels on each side
                    // and 30 at top and bottom.
                    int vBase = pictureBox.Height;
                    int markingHeight = pictureBox.Height - 2 * borderBottom;
                    int lineWidth = pictureBox.Width - 2 * borderLeftRight;

                    // The +1 is there because period indices run from 0 to LastWeekWorking
                    // inclusive. E.g. a width of 630 and LastWeekWorking 9 give lineWidth 570 and
                    // 57 pixels per bar.
                    barWidthPixels = lineWidth / (float)(calculation.BestResult.LastWeekWorking + 1);

                    // The line weight is 0.5, plus 5% of the bar width, plus 0.15 for each task
                    // below 10. E.g. 57-pixel bars and 4 tasks give 0.5 + 2.85 + 0.9 = 4.25. The
                    // axis font turns bold at 2 or more, and only after that check is the weight
                    // capped at 5.
                    float lineWeight = 0.5f;
                    lineWeight += barWidthPixels * 0.05f;
                    if (calculation.TaskList.Count <= 10)
                    {
                        lineWeight += (10 - calculation.TaskList.Count) * 0.15f;
                    }
                    FontStyle axisFontStyle = FontStyle.Regular;
                    if (lineWeight >= 2)
                    {
                        axisFontStyle = FontStyle.Bold;
                    }
                        
                    if (lineWeight > 5)
                    {
                        lineWeight = 5;
                    }

                    maxHours = 0;
                    foreach (CalcTask calTask in calculation.TaskList)
                    {
                        if (calTask.Task.EstimatedHours > maxHours)
                        {
                            maxHours = calTask.Task.EstimatedHours;
                        }
                    }
                    // The vertical scale maps the largest estimate to the full marking height,
                    // e.g. 240 pixels and 120 hours give 2 pixels per hour.
                    float heightPerHour = markingHeight / (float)maxHours;

                    // E.g. a marking height of 140 gives 140 / 20 = 7, so labels use size 7
                    // instead of 10.
                    int fontSize = 10;
                    // Font shrinks with small boxes, down to 1, since Font rejects a size of zero.
                    if (markingHeight / 20 < 10) fontSize = Math.Max(1, markingHeight / 20);
                    Font calendarTimeFont = new Font("Arial", fontSize, axisFontStyle);

                    Pen axisPen = new Pen(Color.Gray, lineWeight);
                    int dayMultiplier = 1;
                    // With weekly periods the day loop covers seven days per bar.
                    if (calculation.AppProject.CalculationPeriod == AppProject.Period.Weekly)
                    {
                        dayMultiplier = 7;
                    }
                    DateTime dateTime;

                    //paint background rectangles
                    for (int cnt = 0; cnt <= calculation.BestResult.LastWeekWorking * dayMultiplier; cnt++)
                    {
                        // Days are stepped one by one from the project start, and only Mondays
                        // start a stripe.
                        dateTime = calculation.AppProject.StartDate.DateTime.AddDays(cnt);
                        if (dateTime.DayOfWeek == DayOfWeek.Monday)
                        {
                            TimeSpan ts = dateTime - calculation.AppProject.StartDate.DateTime;
                            // The week is counted from the project start, not the calendar. E.g. a
                            // Monday 10 days in gives 10 / 7 + 1 = 2, so it gets a stripe, which
                            // makes every other week beige.
                            int projectWeek = (ts.Days / 7) + 1;
                            if (projectWeek % 2 == 0)
                            {
                                // Weekly stripes: with Weekly periods dayMultiplier is 7, so one week
                                // spans 8-7 = 1 bar; with Daily periods it spans 8-1 = 7 bars. E.g.
                                // week 4 starts at 30 + 3 * barWidthPixels * stripeWidth.
                                graphics.FillRectangle(Brushes.Beige, borderLeftRight + (projectWeek - 1) * (8 - dayMultiplier) * barWidthPixels, 0, (8 - dayMultiplier) * barWidthPixels, pictureBox.Height);
                            }
                        }
                    }

                    //x axis line
                    graphics.DrawLine(axisPen, 0, vBase - borderBottom, pictureBox.Width, vBase - borderBottom);

                    //kalendar time
                    float lastlineposition = 0;
                    // This second pass over the same Mondays labels each week under the x axis.
                    for (int cnt = 0; cnt <= calculation.BestResult.LastWeekWorking * dayMultiplier; cnt++)
                    {
                        dateTime = calculation.AppProject.StartDate.DateTime.AddDays(cnt);
                        if (dateTime.DayOfWeek == DayOfWeek.Monday)
                        {
                            int projectWeek = ((dateTime - calculation.AppProject.StartDate.DateTime).Days / 7) + 1;
                            // The label shown is a calendar week figure taken from the day of year
                            // five days after the Monday, divided by 7; it can differ from
                            // projectWeek, which only positions the label.
                            int calendarWeek = (dateTime.AddDays(5)).DayOfYear / 7 + 1;
                            string s = calendarWeek.ToString();
                            // Labels sit 5 pixels into their week. A label is drawn only if it
                            // starts past the end of the previous one, where the end is its
                            // measured width plus fontSize, so crowded labels are skipped rather
                            // than overlapped.
                            float newpos = 5 + borderLeftRight + (projectWeek - 1) * (8 - dayMultiplier) * barWidthPixels;
                            if (newpos > lastlineposition)
                            {
                                graphics.DrawString(s, calendarTimeFont, Brushes.Black, newpos, vBase - borderBottom + 5);
                                SizeF stringsize = graphics.MeasureString(s, calendarTimeFont);
                                float strwidth = stringsize.Width + fontSize;
                                lastlineposition = newpos + strwidth;
                            }
                        }
                    }
                    // The y axis is drawn at the left margin over the full height.
                    graphics.DrawLine(axisPen, borderLeftRight, vBase, borderLeftRight, 0); //y-axis

                    //paint all tasks / columns
                    int workedHours;
                    int weeklyHours;
                    for (int countTask = 0; countTask < calculation.TaskList.Count; countTask++)
                    {
                        CalcTask calTask = calculation.TaskList[countTask];
                        // Each task's line starts at the hours already worked (estimate minus
                        // remaining), not at zero.
                        workedHours = calTask.Task.EstimatedHours - calTask.Task.RemainingHours;
                        for (int week = 0; week <= calculation.BestResult.LastWeekWorking; week++)
                        {
                            weeklyHours = 0;
                            for (int worker = 0; worker < calculation.WorkerList.Count; worker++)
                            {
                                // The task's hours for this period are summed over all workers.
                                weeklyHours += calculation.BestResult.WeeklyAssignment[worker, countTask, week];
                            }
                            if (workedHours + weeklyHours > calTask.Task.EstimatedHours)
                            {
                                weeklyHours = calTask.Task.EstimatedHours - workedHours; //can only be least weekly hours to hours remaining
                            }

                            // A segment is drawn once the task has any work behind it or ahead of
                            // it, and only while it is unfinished. A period with no new hours
                            // after earlier work draws a flat segment, and once workedHours
                            // reaches EstimatedHours no further segments appear.
                            if (workedHours != 0 || weeklyHours != 0)
                            {
                                if (workedHours < calTask.Task.EstimatedHours)
                                {
                                    Pen taskPen = new Pen(Color.FromArgb(calTask.Task.Argb), lineWeight);
                                    // Each segment runs from the left edge of the period at the
                                    // current height to its right edge at the new height. E.g. 2
                                    // pixels per hour, 10 hours worked and 5 added climb from 20
                                    // to 30 pixels above the x axis.
                                    graphics.DrawLine(taskPen, borderLeftRight + week * barWidthPixels, vBase - borderBottom - workedHours * heightPerHour, borderLeftRight + (week + 1) * barWidthPixels, vBase - borderBottom - (workedHours + weeklyHours) * heightPerHour);
                                    taskPen.Dispose();
                                    workedHours += weeklyHours;
                                }
                            }
                        }
                    }

                    //finished phases
                    int xPos;
                    for (int phase = 0; phase < calculation.BestResult.Phases; phase++)
                    {
                        PhaseMetadata phaseMetadata = calculation.BestResult.PhaseMdList[phase];
                        // A vertical line marks each phase's EndWeek, labelled with its end date
                        // written top-down from 10 pixels below the top.
                        xPos = (int)(borderLeftRight + phaseMetadata.EndWeek * barWidthPixels);
                        graphics.DrawLine(axisPen, xPos, vBase, xPos, 0);
                        string s = phaseMetadata.EndDate.ToShortDateString();
                        StringFormat verticalFormat = new StringFormat(StringFormatFlags.DirectionVertical);
                        graphics.DrawString(s, calendarTimeFont, Brushes.Black, xPos - 1, 10, verticalFormat);
                        SizeF stringsize = graphics.MeasureString(s, calendarTimeFont);
                        // With vertical text, the measured Width is the length down the page.
                        // Finished task names therefore start below the date plus two font sizes,
                        // and each name moves the next one down by its own length plus one font
                        // size.
                        int strheight = (int)stringsize.Width + fontSize * 2;
                        foreach (Task task in phaseMetadata.TasksFinished)
                        {
                            SolidBrush taskBrush = new SolidBrush(Color.FromArgb(task.Argb));
                            graphics.DrawString(task.Name, calendarTimeFont, taskBrush, xPos - 1, strheight, verticalFormat);
                            taskBrush.Dispose();
                            strheight += (int)graphics.MeasureString(task.Name, calendarTimeFont).Width + fontSize;
                        }
                        verticalFormat.Dispose();
                    }
                    // The shared axis pen and label font are disposed only after all phases are
                    // drawn, since every section uses them.
                    axisPen.Dispose();
                    calendarTimeFont.Dispose();
                }
            }
        }
    }
}
