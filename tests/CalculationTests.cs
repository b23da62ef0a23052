/*
 * Checks the planning calculation directly, without the window. Each test builds an AppProject on
 * fresh TreeViews, adds tasks, workers, skill links and predecessors through the project's own
 * methods, then runs a Calculation on a BackgroundWorker. It checks end dates, phases, hours per
 * period, the result text and the drawn chart. Every project starts on one fixed Monday with
 * FixToday set, so the results don't depend on the day the tests run. The assembly attribute makes
 * all tests, including the window tests, run one after another.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Net.Tests {
/// <summary>
/// The calculation as the window joins it: an AppProject on real TreeViews, its tasks, workers and
/// skills, a Calculation on a BackgroundWorker that reports progress.
/// </summary>
public class CalculationTests {
    /// <summary>
    /// Day 0 of every project: AddDays(4) is the Friday ending the first five-day week, and
    /// AddDays(7) is the Monday starting the second.
    /// </summary>
    static readonly DateTime Monday = new DateTime(2024, 1, 1);

    static AppProject NewProject(AppProject.Period period){
        AppProject project = new AppProject();
        project.Init(new TreeView(), new TreeView());
        project.CalculationPeriod = period;
        project.StartDate = new CalenderDate(Monday);
        // With today fixed at the start date, planning begins on day 0.
        project.FixToday = true;
        project.TodayDate = new CalenderDate(Monday);
        return project;
    }//NewProject()

    static Task AddTask(AppProject project, String name, int hours){
        project.AddTask();
        // With no folder in these trees, the new task is read as the last element of the root
        // folder's list.
        Task task = (Task)project.TaskFolderTree.Folder.ElementList[project.TaskFolderTree.NrOfElements - 1];
        task.Name = name;
        task.EstimatedHours = hours;
        return task;
    }//AddTask()

    static Worker AddWorker(AppProject project){
        project.AddWorker();
        return (Worker)project.WorkerFolderTree.Folder.ElementList[project.WorkerFolderTree.NrOfElements - 1];
    }//AddWorker()

    static SkilledWorker Skill(AppProject project, Task task, Worker worker){
        // SetSkilled works on tree nodes, so the nodes holding the task and the worker are looked
        // up first.
        AppProject.SetSkilled(Form1Tests.Find(project.TaskFolderTree.TreeView.Nodes, task),
            Form1Tests.Find(project.WorkerFolderTree.TreeView.Nodes, worker));
        // The link just made is the last entry of the task's list.
        return task.SkilledWorkerList[task.SkilledWorkerList.Count - 1];
    }//Skill()

    static void Follow(Task task, Task predecessorTask){
        Predecessor predecessor = new Predecessor();
        predecessor.TaskId = predecessorTask.Id;
        predecessor.Percentage = 100;
        task.PredecessorList.Add(predecessor);
    }//Follow()

    /// <summary>
    /// With 0 iterations only the first pass runs, which is enough for the WeeklyAssignment and
    /// definition-problem tests.
    /// </summary>
    static Calculation Calculate(AppProject project, int iterations){
        BackgroundWorker backgroundWorker = new BackgroundWorker();
        // Calculation reports progress through this worker, and a BackgroundWorker throws on
        // ReportProgress unless this is set.
        backgroundWorker.WorkerReportsProgress = true;
        Calculation calculation = new Calculation(project, backgroundWorker);
        calculation.Calculate();
        if(iterations > 0){
            calculation.CalculateIterations(iterations);
        }//if
        return calculation;
    }//Calculate()

    [Fact]
    public void WeeklyPlanFollowsPredecessorAndStatsShowTheBestPlan(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Task design = AddTask(project, "Design", 40);
        Task build = AddTask(project, "Build", 40);
        Follow(build, design);
        Skill(project, design, AddWorker(project));
        Skill(project, build, AddWorker(project));

        Calculation calculation = Calculate(project, 1);

        // One worker per task at the default 40 hours a week: Design fills week 1 and ends on day
        // 4, while Build waits for it, fills week 2 and ends on day 11. That gives two phases, the
        // second starting on day 7.
        Assert.Equal(2, calculation.BestResult.Phases);
        Assert.Equal(Monday.AddDays(4), calculation.BestResult.TaskEndDate(design));
        Assert.Equal(Monday.AddDays(11), calculation.BestResult.TaskEndDate(build));
        Assert.Equal(Monday.AddDays(7), calculation.BestResult.PhaseMdList[1].StartDate);
        // A later, worse iteration leaves other hours in the working arrays.
        Array.Clear(calculation.WeeklyAssignment, 0, calculation.WeeklyAssignment.Length);
        RichTextBox richTextBox = new RichTextBox();
        DisplayCalculationOutput.BestResultStatsRichText(calculation, richTextBox, false);
        // Line endings are reduced to "\n" so that the expected texts below match.
        String text = richTextBox.Text.Replace("\r", "");
        Assert.Contains("Build: " + Monday.ToShortDateString() + " - " + Monday.AddDays(11).ToShortDateString(), text);
        Assert.Contains("Phase 2: " + Monday.AddDays(7).ToShortDateString() + " - " + Monday.AddDays(11).ToShortDateString() + "\n   Build", text);
        // Each task's hours per week as two-digit columns, taken from the best plan, because the
        // working array was just zeroed: Design has 40 then 00, and Build 00 then 40.
        Assert.Contains("Design:\n      40 00 ", text);
        Assert.Contains("Build:\n      00 40 ", text);
    }//WeeklyPlanFollowsPredecessorAndStatsShowTheBestPlan()

    [Fact]
    public void HolidaysLeaveNoHours(){
        AppProject daily = NewProject(AppProject.Period.Daily);
        // The public holiday carries a time of day, yet it still empties the whole of day 1.
        daily.PublicHolidayList.Add(new CalenderDate(Monday.AddDays(1).AddHours(10)));
        Worker away = AddWorker(daily);
        Worker present = AddWorker(daily);
        away.HolidayList.Add(new CalenderDate(Monday.AddDays(2)));
        int[,,] hours = Calculate(daily, 0).WeeklyAssignment;
        // The first index is the worker in the order added. Worker 0 loses day 1 to the public
        // holiday and day 2 to its own holiday; worker 1 loses only day 1.
        Assert.Equal(new[] { 8, 0, 0, 8 }, new[] { hours[0, 0, 0], hours[0, 0, 1], hours[0, 0, 2], hours[0, 0, 3] });
        Assert.Equal(new[] { 8, 0, 8 }, new[] { hours[1, 0, 0], hours[1, 0, 1], hours[1, 0, 2] });

        // A week is the five days from its start: a holiday on the Saturday after takes nothing.
        AppProject weekly = NewProject(AppProject.Period.Weekly);
        AddWorker(weekly).HolidayList.Add(new CalenderDate(Monday.AddDays(5)));
        // Day 9 is the Wednesday of week 2, so that week has 40 − 8 = 32 hours; the Saturday
        // holiday leaves week 1 at 40.
        weekly.PublicHolidayList.Add(new CalenderDate(Monday.AddDays(9)));
        hours = Calculate(weekly, 0).WeeklyAssignment;
        Assert.Equal(new[] { 40, 32 }, new[] { hours[0, 0, 0], hours[0, 0, 1] });
    }//HolidaysLeaveNoHours()

    [Fact]
    public void TaskNoOneCanDoIsADefinitionProblem(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        AddTask(project, "Orphan", 10);
        AddWorker(project);
        Calculation calculation = Calculate(project, 0);
        // The first pass succeeds; the unassignable task is only reported when an iteration runs,
        // with the task's name in the message.
        ApplicationException e = Assert.Throws<ApplicationException>(() => calculation.CalculateIterations(1));
        Assert.Contains("definition problem", e.Message);
        Assert.Contains("Orphan", e.Message);
    }//TaskNoOneCanDoIsADefinitionProblem()

    [Fact]
    public void ChartShowsTaskColourAndStripesEverySecondWeek(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Task task = AddTask(project, "Long", 160);
        task.Argb = Color.Red.ToArgb();
        Skill(project, task, AddWorker(project));
        Calculation calculation = Calculate(project, 1);
        // 160 hours at 40 a week fill four weeks, so the last working week has index 3.
        Assert.Equal(3, calculation.BestResult.LastWeekWorking);

        PictureBox pictureBox = new PictureBox();
        pictureBox.Size = new Size(400, 300);
        Bitmap bitmap = new Bitmap(400, 300);
        using(Graphics graphics = Graphics.FromImage(bitmap)){
            graphics.Clear(Color.White);
            DisplayCalculationOutput.BestResultDefaultGraphics(calculation, graphics, pictureBox);
        }//using
        // Four bars of 85 pixels from x = 30: weeks 2 and 4 are beige.
        Assert.Equal(Color.Beige.ToArgb(), bitmap.GetPixel(150, 10).ToArgb());
        Assert.Equal(Color.Beige.ToArgb(), bitmap.GetPixel(320, 10).ToArgb());
        // The bars span 30–115, 115–200, 200–285 and 285–370, so x = 70 (week 1) and x = 240 (week
        // 3) stay white.
        Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(70, 10).ToArgb());
        Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(240, 10).ToArgb());
        bool red = false;
        // The task's red only has to appear somewhere in the chart, wherever the drawing puts it.
        for(int x = 0; x < bitmap.Width; x++){
            for(int y = 0; y < bitmap.Height; y++){
                red |= bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
            }//for
        }//for
        Assert.True(red);

        // A chart box too low for the labels still paints, with the smallest font.
        pictureBox.Height = 70;
        DisplayCalculationOutput.BestResultDefaultGraphics(calculation, Graphics.FromImage(bitmap), pictureBox);
    }//ChartShowsTaskColourAndStripesEverySecondWeek()

    [Fact]
    public void PredecessorOutsideTheCalculationHoldsNothingBack(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Task done = AddTask(project, "Done", 40);
        // With IsState 100 the task counts as already done and takes no part in the plan.
        done.IsState = 100;
        Task next = AddTask(project, "Next", 40);
        Follow(next, done);
        Skill(project, next, AddWorker(project));
        Calculation calculation = Calculate(project, 1);
        // Next ends in the first week, so its done predecessor delays nothing.
        Assert.Equal(Monday.AddDays(4), calculation.BestResult.TaskEndDate(next));
    }//PredecessorOutsideTheCalculationHoldsNothingBack()

    [Fact]
    public void MoreThanFiftyTasksArePlanned(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Worker worker = AddWorker(project);
        // 51 × 8 = 408 hours for one worker: ten full weeks hold 50 tasks and the 51st needs an
        // eleventh phase.
        for(int t = 0; t < 51; t++){
            Skill(project, AddTask(project, "Task " + t, 8), worker);
        }//for
        // Five 8-hour tasks fill each 40-hour week.
        Assert.Equal(11, Calculate(project, 1).BestResult.Phases);
    }//MoreThanFiftyTasksArePlanned()

    [Fact]
    public void TrainingTimeCountsInEveryIteration(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Task task = AddTask(project, "New skill", 40);
        Skill(project, task, AddWorker(project)).TrainingTime = 40;
        Calculation calculation = Calculate(project, 2);
        // 40 hours of training plus 40 hours of work take two weeks, so the task ends on day 11
        // even after the second iteration.
        Assert.Equal(Monday.AddDays(11), calculation.TaskList[0].EndDate);
    }//TrainingTimeCountsInEveryIteration()

    [Fact]
    public void DailyPhaseStartsTheNextDay(){
        AppProject project = NewProject(AppProject.Period.Daily);
        Task first = AddTask(project, "First", 8);
        Task second = AddTask(project, "Second", 8);
        Follow(second, first);
        Worker worker = AddWorker(project);
        // One worker at 8 hours a day: First takes day 0, and Second, which follows it, takes day
        // 1.
        Skill(project, first, worker);
        Skill(project, second, worker);
        PhaseMetadata phase = Calculate(project, 1).BestResult.PhaseMdList[1];
        Assert.Equal(Monday.AddDays(1), phase.StartDate);
        Assert.Equal(Monday.AddDays(1), phase.EndDate);
    }//DailyPhaseStartsTheNextDay()

    [Fact]
    public void TasksEndingTogetherMakeOnePhaseAndKeepPriority(){
        AppProject project = NewProject(AppProject.Period.Weekly);
        Task lead = AddTask(project, "Lead", 100);
        lead.IsState = 60;
        Task linked = AddTask(project, "Linked", 40);
        // Linked names Lead through FinishWithTaskId.
        linked.FinishWithTaskId = lead.Id;
        Skill(project, lead, AddWorker(project));
        Skill(project, linked, AddWorker(project));
        Calculation calculation = Calculate(project, 1);
        // Linked is expected to end with Lead in the first week, with a priority of 100, and both
        // fall in a single phase.
        Assert.Equal(Monday.AddDays(4), calculation.TaskList[1].EndDate);
        Assert.Equal(100, calculation.TaskList[1].Priority);

        RichTextBox richTextBox = new RichTextBox();
        DisplayCalculationOutput.BestResultStatsRichText(calculation, richTextBox, false);
        Assert.Contains("Phase 1: ", richTextBox.Text);
        Assert.DoesNotContain("Phase 2", richTextBox.Text);
    }//TasksEndingTogetherMakeOnePhaseAndKeepPriority()

}//class CalculationTests
}//namespace
