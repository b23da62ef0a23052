/*
 * Simulates many randomized schedules that assign task hours to workers, and keeps the one whose
 * finish dates fit best. Init wraps the task and worker folder trees in CalcTask and CalcWorker
 * objects and links finish-with partners, predecessors and skilled workers by task id. Calculate
 * must run next: it allocates the assignment arrays and writes each worker's capacity per period
 * into an extra task slot. Each pass of CalculateIterations resets the arrays, lets every worker
 * pick tasks period by period through ChooseTask until all tasks are done, and groups periods into
 * phases at each completion. It then scores the end dates and copies the best run into BestResult,
 * while task priorities carry over to steer later draws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

namespace App.Net
{
	public class Calculation
	{
        /// <summary>
        /// Starting value for BestError, so the first completed iteration whose summed squared day
        /// error is below it becomes the best result.
        /// </summary>
        public const int BestErrorStartValue = 99999999;

        /// <summary>
        /// Holds only active tasks with hours left; the list index is the t index used in
        /// WeeklyAssignment and PhaseAssignment.
        /// </summary>
        public List<CalcTask> TaskList;
        /// <summary>
        /// The list order fixes the w index used in every assignment array.
        /// </summary>
        public List<CalcWorker> WorkerList;

        /// <summary>
        /// Number of planning periods simulated; each index is a week in weekly mode or a day in
        /// daily mode. It is set to 1750 in the constructor and sizes the third dimension of
        /// WeeklyAssignment.
        /// </summary>
        int maxWeeks;

        public AppProject AppProject;

        /// <summary>
        /// Hours per [worker, task, period]. Task index TaskList.Count holds the worker's capacity
        /// for that period rather than assigned hours; Calculate fills it once and InitIteration
        /// leaves it alone.
        /// </summary>
        public int [,,] WeeklyAssignment;
        /// <summary>
        /// Hours per [worker, task, phase], summed by CreatePhase over each phase's periods; the
        /// extra task slot sums capacity the same way.
        /// </summary>
        public int [,,] PhaseAssignment;
        public int Phases;
        public PhaseMetadata[] PhaseMdList;

        /// <summary>
        /// Task indices already tried by the current worker in the current period; ChooseTask gives
        /// these tasks zero points, and the list is cleared for each worker.
        /// </summary>
        ArrayList alreadyChosen;
        Random random;

        BackgroundWorker backgroundWorker;

        /// <summary>
        /// Lowest summed squared day error seen so far, compared against each finished iteration.
        /// </summary>
        public int BestError;
        /// <summary>
        /// Copies of the arrays and phase data from the lowest-error iteration, together with its
        /// phase count and last working period.
        /// </summary>
        public BestResult BestResult;
        /// <summary>
        /// Count of iterations run since Calculate reset it to zero.
        /// </summary>
        public int Iteration;

        /// <summary>
        /// Builds the working lists straight away from the project's folder trees; the assignment
        /// arrays stay null until Calculate runs.
        /// </summary>
        public Calculation(AppProject appProject, BackgroundWorker backgroundWorker)
		{
            this.TaskList = new List<CalcTask>();
            this.WorkerList = new List<CalcWorker>();
            this.BestResult = new BestResult();
            this.AppProject = appProject;
            
            this.Init(appProject.TaskFolderTree, appProject.WorkerFolderTree);

            this.maxWeeks = 1750;
            this.alreadyChosen = new ArrayList();
            // Seeded from the clock ticks cast to int, so separate runs draw different task
            // orders.
            this.random = new Random((int)DateTime.Now.Ticks);
            this.backgroundWorker = backgroundWorker;
		}

        /// <summary>
        /// Rebuilds both lists from scratch. Each link is resolved by scanning the whole task list
        /// for the id, so the cost grows with the square of the task count, and when two tasks
        /// share an id the later one in the list wins.
        /// </summary>
        public void Init(FolderTree taskFolderTree, FolderTree workerFolderTree)
        {
            //Tasks
            this.TaskList.Clear();
            List<Element> taskElementList = new List<Element>();
            taskFolderTree.CreateElementList(taskFolderTree.Folder, taskElementList);            
            // The foreach casts every element to Task, so the task tree must hold only tasks.
            foreach (Task task in taskElementList)
            {
                // Only active tasks that still have hours left are scheduled. A predecessor or
                // linked task that is left out here stays null and holds nothing back.
                if (task.Active && task.RemainingHours > 0)		//!inactives and taskss with no time are not calculated
                {
                    CalcTask calcTask = new CalcTask();
                    calcTask.Task = task;
                    // Every task starts at priority 100; CalculateIterations moves it by one per
                    // iteration according to its error, with a floor of 10.
                    calcTask.Priority = 100;
                    this.TaskList.Add(calcTask);
                }
            }
            //CalcFinishWithTask
            foreach (CalcTask calcTask in this.TaskList)
            {
                Task task = calcTask.Task;
                foreach (CalcTask calcTask2 in this.TaskList)
                {
                    // A partner that is inactive or has no hours left is not in TaskList, so
                    // FinishWithCalcTask stays null and the task is scored against its expected
                    // end date instead.
                    if (calcTask2.Task.Id == task.FinishWithTaskId)
			    	{
                        calcTask.FinishWithCalcTask = calcTask2;
                    }
                }
            }
            //CalcPredecessor and CalcSkilledWorker
            foreach (CalcTask calcTask in this.TaskList)
            {
                Task task = calcTask.Task;
                foreach (Predecessor predecessor in task.PredecessorList)
                {
                    CalcPredecessor calcPredecessor = new CalcPredecessor();
                    calcPredecessor.Predecessor = predecessor;
                    foreach (CalcTask calcTask2 in this.TaskList)
                    {
                        if (calcTask2.Task.Id == predecessor.TaskId)
                        {
                            calcPredecessor.CalcTask = calcTask2;
                        }
                    }
                    calcTask.CalcPredecessorList.Add(calcPredecessor);
                }
                foreach (SkilledWorker skilledWorker in task.SkilledWorkerList)
                {
                    // Each skill entry gets its own counter object per task, so training and
                    // worked hours are tracked separately for each worker and task pair.
                    CalcSkilledWorker calcSkilledWorker = new CalcSkilledWorker();
                    calcSkilledWorker.SkilledWorker = skilledWorker;
                    calcSkilledWorker.CalcTask = calcTask;
                    calcSkilledWorker.HoursWorkedOnTask = 0;
                    calcTask.CalcSkilledWorkerList.Add(calcSkilledWorker);
                }
            }
            
            //Workers
            this.WorkerList.Clear();
            {
                List<Element> workerElementList = new List<Element>();
                workerFolderTree.CreateElementList(workerFolderTree.Folder, workerElementList);
                // The foreach casts every element to Worker, and every worker gets a CalcWorker
                // whether or not any task names it.
                foreach (Worker worker in workerElementList)
                {
                    CalcWorker calcWorker = new CalcWorker();
                    calcWorker.Worker = worker;
                    this.WorkerList.Add(calcWorker);
                }
            }
        }
       
        /// <summary>
        /// Clears per-iteration state. Assigned hours are zeroed only for real task indices, so the
        /// capacity slot at TaskList.Count survives every iteration. Fresh PhaseMetadata objects
        /// are created instead of cleared, which keeps the ones already referenced by BestResult
        /// unchanged.
        /// </summary>
        private void InitIteration()
        {
            // Iteration
            for (int w = 0; w < this.WorkerList.Count; w++)
            {
                for (int t = 0; t < this.TaskList.Count; t++)
                {
                    for (int i = 0; i < this.maxWeeks; i++)
                    {
                        this.WeeklyAssignment[w, t, i] = 0;
                    }
                }
            }
            
            for (int w = 0; w < this.WorkerList.Count; w++)
            {
                // The second dimension includes the capacity slot; the third is bounded by the
                // task count because a phase closes only when at least one task finishes, and each
                // task finishes once.
                for (int i = 0; i < this.TaskList.Count + 1; i++)
                {
                    for (int j = 0; j < this.TaskList.Count; j++)
                    {
                        this.PhaseAssignment[w, i, j] = 0;
                    }
                }
            }
            
            foreach (CalcTask calcTask in this.TaskList)
            {
                // Remaining hours restart from the task's own value, but priorities are not reset,
                // so adjustments from earlier iterations carry over.
                calcTask.RemainingHours = calcTask.Task.RemainingHours;
                foreach (CalcSkilledWorker calcSkilledWorker in calcTask.CalcSkilledWorkerList)
                {
                    calcSkilledWorker.HoursWorkedOnTask = 0;
                    calcSkilledWorker.HoursWorkedOnTrainingTime = 0;
                }
            }
            
            for (int t=0; t < this.TaskList.Count; t++)
            {
                this.PhaseMdList[t] = new PhaseMetadata();
            }
        }

        /// <summary>
        /// Must run before CalculateIterations: it allocates the arrays with one extra task slot
        /// for capacity, fills that slot for every period in the project's calculation period, and
        /// resets BestError and Iteration. Calling it again after Init resizes the arrays to the
        /// current lists.
        /// </summary>
        public void Calculate()
        {
            this.BestError = BestErrorStartValue;
            this.WeeklyAssignment = new int[this.WorkerList.Count, this.TaskList.Count + 1, this.maxWeeks];
            this.PhaseAssignment = new int[this.WorkerList.Count, this.TaskList.Count + 1, this.TaskList.Count];
            this.PhaseMdList = new PhaseMetadata[this.TaskList.Count];
            if (this.AppProject.CalculationPeriod == AppProject.Period.Weekly)
            {
                this.CalculateWeeklyHoursPerWorker();
            }
            else
            {
                this.CalculateDailyHoursPerWorker();
            }
            this.Iteration = 0;
        }

        /// <summary>
        /// Picks a worker's next task by a weighted random draw. Each untried task scores a draw
        /// from 0 to 99 times its priority, and the highest strictly positive score wins, with ties
        /// going to the lower index. Example: priorities 100 and 110 with draws 50 and 40 score
        /// 5000 and 4400, so index 0 wins. The method returns -1 when every task has been tried or
        /// every draw is 0; since -1 is not recorded as tried, the caller's loop simply draws
        /// again.
        /// </summary>
        public int ChooseTask()
        {
            int[] points = new int[this.TaskList.Count];
            // Choose task with most points.
            for (int t = 0; t < this.TaskList.Count; t++)
            {
                if (this.alreadyChosen.Contains(t))
                {
                    points[t] = 0;
                }
                else
                {
                    points[t] = this.random.Next(0, 100) * this.TaskList[t].Priority;
                }
            }
            // Look for max points
            int chosenTask = -1;
            int maxPoints = 0;
            for (int t = 0; t < this.TaskList.Count; t++)
            {
                if (points[t] > maxPoints)
                {
                    maxPoints = points[t];
                    chosenTask = t;
                }
            }
            return chosenTask;
        }

        /// <summary>
        /// Runs the given number of full simulations. Each one walks period by period from
        /// TodayDate and lets each worker, in list order, fill its capacity. It then subtracts the
        /// period's hours from the tasks and closes a phase when any task finishes. A run that
        /// finishes everything is scored and kept if it is better; a run that reaches maxWeeks
        /// throws.
        /// </summary>
        public void CalculateIterations(int nrOfIterations)
        {
            for (int iteration = 0; iteration < nrOfIterations; iteration++)
            {
                this.Iteration++;
                int phase = 0;
                // endWeek records the last period in which any worker was given a task, and is
                // stored as LastWeekWorking.
                int endWeek = 0;
                // toDay advances by one period on each loop, while startDate marks the date on
                // which the current phase began.
                DateTime toDay = this.AppProject.TodayDate.DateTime;
                int startWeek = 0;
                DateTime startDate = this.AppProject.TodayDate.DateTime;
                int totalTasksFinished = 0;
                this.InitIteration();
                int week;
                // Until enough weeks
                for (week = 0; week < this.maxWeeks; week++)
                {
                    // Als alle taken klaar zijn uit de for loop springen
                    if (totalTasksFinished == this.TaskList.Count) // alle taken zijn klaar
                    {
                        break;
                    }
                    // Set when any task reaches zero hours in this period, which closes a phase.
                    bool anyTaskFinished = false;
                    // Foreach worker...
                    for (int w = 0; w < this.WorkerList.Count; w++)
                    {
                        // Maximum available hours for the worker
                        // Keep in minde that they could have hours on a previous calctask
                        CalcWorker calcWorker = this.WorkerList[w];
                        // This worker's capacity for the period comes from the extra task slot
                        // filled by Calculate.
                        int remainingHoursWorkerForWeek = this.WeeklyAssignment[w, this.TaskList.Count, week];
                        // Reset
                        int hoursWorker = 0;
                        int chosenTask = -1;
                        // Each worker may try every task once per period.
                        this.alreadyChosen.Clear();
                        // Repeat while worker still has time to spend and there still are tasks
                        do
                        {
                            bool foundSkilledWorker = false;
                            CalcSkilledWorker chosenCalcSkilledWorker = null;
                            // Until worker found...
                            do 
                            {
                                chosenTask = this.ChooseTask();
                                // ...or chosenTask = -1 because there are no tasks left
                                if (chosenTask != -1)
                                {
                                    CalcTask calcTask = this.TaskList[chosenTask];
                                    // Each candidate starts from the worker's remaining capacity,
                                    // capped at the task's remaining hours. Example: 40 free hours
                                    // and 12 left on the task give 12.
                                    hoursWorker = remainingHoursWorkerForWeek;
                                    if (!this.alreadyChosen.Contains(chosenTask))
                                    {
                                        if (calcTask.RemainingHours < hoursWorker)
                                        {
                                            hoursWorker = calcTask.RemainingHours;
                                        }
                                        // Never ask again the same task
                                        this.alreadyChosen.Add(chosenTask);
                                        // Is another task preceeding this one?
                                        if (calcTask.FinishWithCalcTask != null)
                                        {
                                            // A task that is ahead of its finish-with partner in
                                            // percent done is skipped for this worker; continue
                                            // jumps to the loop test, and the task stays in
                                            // alreadyChosen, so it is not drawn again in this
                                            // period.
                                            if (calcTask.Percentage() > calcTask.FinishWithCalcTask.Percentage())
                                            {
                                                continue;
                                            }
                                            else if ((this.AppProject.CalculationPeriod == AppProject.Period.Weekly && calcTask.Percentage() > calcTask.FinishWithCalcTask.Percentage() - 20)
                                                || (this.AppProject.CalculationPeriod == AppProject.Period.Daily && calcTask.Percentage() > calcTask.FinishWithCalcTask.Percentage() - 5))
                                            {
                                                // Within 20 percentage points of the partner in
                                                // weekly mode, or 5 in daily mode, the hours become
                                                // a random value from 0 to one below the free
                                                // capacity, replacing the cap set above. Example:
                                                // with the partner at 50 percent and this task at 35
                                                // in weekly mode, 35 > 30, so the hours are drawn at
                                                // random.
                                                hoursWorker = this.random.Next(0, remainingHoursWorkerForWeek);
                                            }
                                        }
                                        // Calctask started?
                                        if (calcTask.RemainingHours > 0)
                                        {
                                            // Calctask still has hours left
                                            if (calcTask.Task.EarliestStartDate.DateTime.Date <= toDay.Date)
                                            {
                                                // Earliest start date is today
                                                // Check if all predecessors are done
                                                bool predecessorNotFinished = false; // Is a predecessor still needed?
                                                foreach (CalcPredecessor calcPredecessor in calcTask.CalcPredecessorList)
                                                {
                                                    // A predecessor holds the task back only until it
                                                    // reaches the percentage named in its predecessor
                                                    // entry, which need not be 100.
                                                    if (calcPredecessor.CalcTask != null && calcPredecessor.CalcTask.Percentage() < calcPredecessor.Predecessor.Percentage)
                                                    {
                                                        predecessorNotFinished = true;
                                                    }
                                                }
                                                if (!predecessorNotFinished)
                                                {
                                                    // All predecessors are fine
                                                    foreach (CalcSkilledWorker calcSkilledWorker in calcTask.CalcSkilledWorkerList)
                                                    {
                                                        // Only the skill entry for the current worker
                                                        // counts; if several match, the last acceptable one
                                                        // is used.
                                                        if (calcSkilledWorker.SkilledWorker.WorkerId == calcWorker.Worker.Id)
                                                        {
                                                            // A limit of 100 removes the share check; any other
                                                            // limit lets the worker continue only while it is
                                                            // below its share of the task.
                                                            if (calcSkilledWorker.SkilledWorker.MaxPercentageOfTask == 100 || calcSkilledWorker.Percentage() < calcSkilledWorker.SkilledWorker.MaxPercentageOfTask)
                                                            {
                                                                //here the worker can do a part of the task (or all)
                                                                chosenCalcSkilledWorker = calcSkilledWorker;
                                                                foundSkilledWorker = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            } while (!foundSkilledWorker && this.alreadyChosen.Count < this.TaskList.Count);

                            // If worker and Calctask found...
                            if (foundSkilledWorker)
                            {
                                endWeek = week;
                                bool trainingTime = false;
                                // Hours count as training until the training total reaches
                                // TrainingTime, and a single step can overshoot it. Training hours
                                // are not written to WeeklyAssignment, so they use up the worker's
                                // capacity without reducing the task's remaining hours.
                                if (chosenCalcSkilledWorker.HoursWorkedOnTrainingTime >= chosenCalcSkilledWorker.SkilledWorker.TrainingTime)
                                {
                                    chosenCalcSkilledWorker.HoursWorkedOnTask += hoursWorker;
                                }
                                else
                                {
                                    // We still are in training time
                                    trainingTime = true;
                                    chosenCalcSkilledWorker.HoursWorkedOnTrainingTime += hoursWorker;
                                }
                                if (!trainingTime)
                                {
                                    // Below 5 hours, the amount is written without the
                                    // productivity limit.
                                    if (hoursWorker < 5)
                                    {
                                        // Do nothing just assign hoursWorker
                                        this.WeeklyAssignment[w, chosenTask, week] = hoursWorker;
                                    }
                                    else
                                    {
                                        // Limit the hours by the worker's productivity and maximum percentage per week
                                        int maxHoursToWorkOnThisTaskForThisWeek = hoursWorker * chosenCalcSkilledWorker.SkilledWorker.Productivity * chosenCalcSkilledWorker.SkilledWorker.MaxPercentagePerWeek / 10000;
                                        // Productivity and MaxPercentagePerWeek are both
                                        // percentages, hence the division by 10000, with integer
                                        // truncation. Example: 40 hours, productivity 80 and 50
                                        // percent per week give 40*80*50/10000 = 16, so 16 hours
                                        // are assigned.
                                        if (hoursWorker > maxHoursToWorkOnThisTaskForThisWeek)
                                        {
                                            hoursWorker = maxHoursToWorkOnThisTaskForThisWeek;
                                        }
                                        this.WeeklyAssignment[w, chosenTask, week] = hoursWorker;
                                    }
                                }
                                // Only the hours actually assigned or trained come off the
                                // capacity, so whatever a cap leaves over can go to other tasks in
                                // the same period.
                                remainingHoursWorkerForWeek -= hoursWorker;
                            }
                        } while ((remainingHoursWorkerForWeek > 0) && (this.alreadyChosen.Count < this.TaskList.Count));
                    }
                    // Check if Calctask is completed
                    for (int t = 0; t < this.TaskList.Count; t++)
                    {
                        CalcTask calcTask = this.TaskList[t];
                        if (calcTask.RemainingHours > 0)
                        {
                            // Calctask still has hours left
                            for (int w = 0; w < this.WorkerList.Count; w++)
                            {
                                // All workers' hours for the period are subtracted together, so
                                // RemainingHours can drop below zero in the finishing period.
                                calcTask.RemainingHours -= this.WeeklyAssignment[w, t, week];
                            }
                            if (calcTask.RemainingHours <= 0)
                            {
                                // Completely finished new task in this week
                                anyTaskFinished = true;
                                totalTasksFinished++;
                                // In weekly mode the end date is four days after the period start,
                                // the last day of its five-day window, and EndWeek points one past
                                // the finishing week; in daily mode the end date is the day
                                // itself.
                                if (this.AppProject.CalculationPeriod == AppProject.Period.Weekly)
                                {
                                    // Writing phase metadata
                                    calcTask.EndDate = toDay.AddDays(4);
                                    this.PhaseMdList[phase].StartDate = startDate;
                                    this.PhaseMdList[phase].EndDate = toDay.AddDays(4);
                                    // Several tasks that finish in the same period share one phase
                                    // entry.
                                    this.PhaseMdList[phase].TasksFinished.Add(calcTask.Task);
                                    this.PhaseMdList[phase].EndWeek = week + 1;
                                }
                                else
                                {
                                    calcTask.EndDate = toDay;
                                    this.PhaseMdList[phase].StartDate = startDate;
                                    this.PhaseMdList[phase].EndDate = toDay;
                                    this.PhaseMdList[phase].TasksFinished.Add(calcTask.Task);
                                    this.PhaseMdList[phase].EndWeek = week;
                                }
                            }
                        }
                    }
                    // A period in which any task finishes closes a phase that covers periods
                    // startWeek through this one, inclusive; the next phase begins with the
                    // following period and date.
                    if (anyTaskFinished)
                    {
                        // New phase!
                        this.CreatePhase(phase++, week, startWeek);
                        startWeek = week + 1;
                        startDate = toDay.AddDays(this.AppProject.CalculationPeriod == AppProject.Period.Weekly ? 7 : 1);
                    }
                    if (this.AppProject.CalculationPeriod == AppProject.Period.Weekly)
                    {
                        toDay = toDay.AddDays(7);
                    }
                    else
                    {
                        toDay = toDay.AddDays(1);
                    }
                }
                // Reaching maxWeeks means the loop ran out of periods, and the names of tasks with
                // hours still open go into the exception message.
                if (week == this.maxWeeks)
                {
                    string listOfUnsolvedTasks = "";
                    foreach (CalcTask calcTask in this.TaskList)
                    {
                        if (calcTask.RemainingHours > 0)
                        {
                            listOfUnsolvedTasks = listOfUnsolvedTasks + "\n" + calcTask.Task.Name;
                        }
                    }
                    throw(new ApplicationException("There is a definition problem with tasks:" + listOfUnsolvedTasks));
                }
                else
                {
                    this.Phases = phase;
                    // Sums squared day gaps over all tasks, while each task's Priority moves by
                    // one in the direction of its gap.
                    int error = 0;
                    // Calculate errors for all tasks
                    foreach (CalcTask calcTask in this.TaskList)
                    {
                        // FinishWithTask?
                        // compensate for differences between the end dates
                        if (calcTask.FinishWithCalcTask != null)
                        {
                            long errorInDays;
                            // Squared error weighs a large gap more than several small ones.
                            // Example: 3 days late adds 9 and two 1-day gaps add 2. A zero gap
                            // leaves the priority as it is.
                            errorInDays = (calcTask.EndDate.Date - calcTask.FinishWithCalcTask.EndDate).Days;
                            error += (int)(errorInDays * errorInDays);
                            // A partner gap counts in both directions: finishing later than the
                            // partner raises the priority by one, and finishing earlier lowers it.
                            calcTask.Error = (int)Math.Abs(errorInDays);
                            calcTask.Priority = calcTask.Priority + Math.Sign(errorInDays);
                        }
                        else if (calcTask.EndDate.Date > calcTask.Task.ExpectedEndDate.DateTime.Date)
                        {
                            // Without a partner, only lateness against ExpectedEndDate counts; an
                            // early or on-time finish leaves the error and priority unchanged.
                            // Example: 3 days late adds 9 to the error and raises the priority
                            // from 100 to 101.
                            long errorInDays;
                            errorInDays = (calcTask.EndDate.Date - calcTask.Task.ExpectedEndDate.DateTime.Date).Days;
                            error += (int)(errorInDays * errorInDays);
                            calcTask.Error = (int)errorInDays;
                            calcTask.Priority = calcTask.Priority + Math.Sign(errorInDays);
                        }
                        else
                        {
                            calcTask.Error = 0;
                        }
                        // The floor of 10 keeps every task drawable in ChooseTask, however often
                        // early finishes have lowered it.
                        if (calcTask.Priority < 10)
                        {
                            calcTask.Priority = 10;
                        }
                    }
                    // Only a strictly lower error replaces the best result, so ties keep the
                    // earlier one.
                    if (error < this.BestError)
                    {
                        this.BestError = error;
                        // The assignment arrays are copied because the next iteration overwrites
                        // them in place. The PhaseMetadata array copy shares its objects, which
                        // stay intact because InitIteration creates new ones.
                        this.BestResult.PhaseAssignment = (int[,,])this.PhaseAssignment.Clone();
                        this.BestResult.WeeklyAssignment = (int[,,])this.WeeklyAssignment.Clone();
                        this.BestResult.PhaseMdList = (PhaseMetadata[])this.PhaseMdList.Clone();
                        this.BestResult.Phases = this.Phases;
                        this.BestResult.LastWeekWorking = endWeek;
                        foreach (CalcTask calcTask in this.TaskList)
                        {
                            calcTask.BestError = calcTask.Error;
                            calcTask.BestEndDate = calcTask.EndDate;
                        }
                        // Progress is reported only on improvement, always with the value 50.
                        this.backgroundWorker.ReportProgress(50);
                    }
                }
            }
        }

        /// <summary>
        /// Fill the this.WeeklyAssignment[w, this.TaskList.Count] 3D array with the hours of every day for 
        /// every worker
        /// </summary>
        private void CalculateDailyHoursPerWorker()
        {
            // Each period index is one day counted from the project StartDate. Weekends and
            // holiday dates get 0, and other days get a fifth of HoursPerWeek truncated to whole
            // hours, so 38 hours a week gives 7 a day.
            DateTime fechaDia = this.AppProject.StartDate.DateTime;
            for (int week = 0; week < this.maxWeeks; week++)
            {
                for (int w = 0; w < this.WorkerList.Count; w++)
                {
                    Worker worker = this.WorkerList[w].Worker;
                    float hoursOnDay = worker.HoursPerWeek / 5f;
                    if (fechaDia.DayOfWeek == DayOfWeek.Saturday || fechaDia.DayOfWeek == DayOfWeek.Sunday)
                    {
                        hoursOnDay = 0;
                    }
                    else
                    {
                        foreach (Utilities.CalenderDate calenderDate in this.AppProject.PublicHolidayList)
                        {
                            // Exact DateTime equality, so a holiday whose time of day differs from
                            // fechaDia's does not match.
                            if (calenderDate.DateTime == fechaDia)
                            {
                                hoursOnDay = 0;
                            }
                        }
                        foreach (Utilities.CalenderDate calendarDate in worker.HolidayList)
                        {
                            if (calendarDate.DateTime == fechaDia)
                            {
                                hoursOnDay = 0;
                            }
                        }
                    }
                    this.WeeklyAssignment[w, this.TaskList.Count, week] = (int)hoursOnDay;                    
                }
                fechaDia = fechaDia.AddDays(1);
            }
        }

        /// <summary>
        /// Fill the this.WeeklyAssignment[w, this.TaskList.Count] 3D array with the hours of every week for 
        /// every worker
        /// </summary>
        private void CalculateWeeklyHoursPerWorker()
        {
            // Each period is a seven-day step from StartDate, and each holiday inside its window
            // cuts a fifth of the weekly hours. Example: 40 hours with one public holiday give 32.
            DateTime dateFrom = this.AppProject.StartDate.DateTime;
            // The window from dateFrom to dateFrom+4 includes both ends, so it covers the five
            // working days. Each holiday inside it removes one day's share.
            DateTime dateTo = dateFrom.AddDays(4);
            for (int week=0; week < this.maxWeeks; week++)
            {                
                for (int w = 0; w < this.WorkerList.Count; w++)
                {
                    Worker worker = this.WorkerList[w].Worker;
                    float hoursWeek = worker.HoursPerWeek;
                    float hoursOnDay = hoursWeek / 5;
                    foreach (Utilities.CalenderDate calendarDate in this.AppProject.PublicHolidayList)
                    {
                        if (calendarDate.DateTime >= dateFrom && calendarDate.DateTime <= dateTo)
                            hoursWeek -= hoursOnDay;
                    }
                    foreach (Utilities.CalenderDate calendarDate in worker.HolidayList)
                    {
                        if (calendarDate.DateTime >= dateFrom && calendarDate.DateTime <= dateTo)
                            hoursWeek -= hoursOnDay;
                    }
                    // A public and a personal holiday on the same day both subtract, so enough
                    // holidays could push the total below zero; the clamp keeps it at 0.
                    if (hoursWeek < 0)
                    {
                        hoursWeek = 0;
                    }
                    // Truncated to whole hours: 38 minus 7.6 gives 30.4, which is stored as 30.
                    this.WeeklyAssignment[w, this.TaskList.Count, week] = (int)hoursWeek;
                }
                dateFrom = dateFrom.AddDays(7);
                dateTo = dateTo.AddDays(7);
            }
        }

        /// <param name="phase"> index to array</param>
        /// <param name="weekTo">index to array</param>
        /// <param name="weekFrom">index to array</param>
        private void CreatePhase(int phase, int weekTo, int weekFrom)
        {
            // Adds the hours of periods weekFrom through weekTo, inclusive, into the phase column
            // for every worker and every task slot, including capacity. It adds rather than
            // assigns, relying on InitIteration having zeroed the column.
            for (int w = 0; w < this.WorkerList.Count; w++)
            {
                for (int t = 0; t < this.TaskList.Count + 1; t++)
                {
                    for (int i = weekFrom; i <= weekTo; i++)
                    {
                        this.PhaseAssignment[w, t, phase] += this.WeeklyAssignment[w, t, i];
                    }
                }
            }
        }
	}

    /// <summary>
    /// Per-run state for one task: remaining hours, end date and error of the current iteration,
    /// copies from the best iteration, and the priority that ChooseTask uses as a weight.
    /// </summary>
    public class CalcTask
    {
        public Task Task;
        public List<CalcPredecessor> CalcPredecessorList = new List<CalcPredecessor>();
        public List<CalcSkilledWorker> CalcSkilledWorkerList = new List<CalcSkilledWorker>();
        public int RemainingHours;
        public DateTime EndDate;
        public int Priority;
        public DateTime BestEndDate;
        public int BestError;
        public int Error;
        public CalcTask FinishWithCalcTask;

        /// <summary>
        /// Percentage of hours worked
        /// </summary>
        public int Percentage()
        {
            // Integer percent of the estimated hours already done. Example: 80 estimated and 20
            // remaining give 75; the value exceeds 100 once RemainingHours has gone negative.
            return (this.Task.EstimatedHours - this.RemainingHours) * 100 / this.Task.EstimatedHours;
        }

        /// <summary>
        /// Orders by BestError, descending, because the other task's value is compared with this
        /// one's; any argument that is not a CalcTask throws.
        /// </summary>
        public Int32 CompareTo(Object otherObject)
        {
            CalcTask otherCalcTask = otherObject as CalcTask;
            if (otherCalcTask != null)
                return otherCalcTask.BestError.CompareTo(this.BestError);
            else
                throw new ArgumentException("object is not a CalcTask");
        }
    }

    /// <summary>
    /// One worker's skill entry on a task. MaxPercentageOfTask of 100 removes the task-share limit,
    /// and Productivity and MaxPercentagePerWeek scale a period's hours once 5 or more are
    /// assigned. TrainingTime is the number of hours spent before work counts toward the task.
    /// </summary>
    [Serializable]
    public class SkilledWorker
    {
        public SkilledWorker()
        { }
        public Int32 WorkerId;
        public Int32 MaxPercentageOfTask;
        public Int32 MaxPercentagePerWeek;
        public Int32 Productivity;
        public Int32 TrainingTime;
    }

    /// <summary>
    /// Describes one phase: its date range, the tasks finished in it, and EndWeek, which points one
    /// past the finishing week in weekly mode and at the finishing day in daily mode.
    /// </summary>
    public class PhaseMetadata
    {
        public DateTime StartDate;
        public DateTime EndDate;
        /// List of tasks finished on that phase 
        public List<Task> TasksFinished;
        public int EndWeek;

        public PhaseMetadata()
        {
            this.TasksFinished = new List<Task>();
        }
    }
}
