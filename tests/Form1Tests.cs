/*
 * Tests the main window by calling its private handlers and reading its private fields through
 * reflection, as a click or typing would reach them. xUnit makes a new class instance for each
 * test, so each test gets a fresh Form1 that is shown in the constructor and disposed in Dispose.
 * Tree selection goes through Press, which sets SelectedNode and then sends a mouse press on the
 * node. Check boxes get a press left of the node text. Results are read from the project the form
 * holds and from its controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Utilities;
using zenvoLor;
using Xunit;

namespace App.Net.Tests {
/// <summary>
/// What the main window does, acted through its handlers as a user's clicks reach them.
/// </summary>
public class Form1Tests : IDisposable {
    /// <summary>
    /// Covers private fields and methods, and also the protected OnMouseDown, OnKeyPress and
    /// OnLeave, which are non-public instance methods too.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly Form1 form = new Form1();

    public Form1Tests(){
        // Showing the form creates the control handles; node Bounds, used by Press and
        // ClickCheckBox, and the message pumping in CalculateShowsThePlan rely on them.
        this.form.Show();
    }//Form1Tests()

    public void Dispose(){
        this.form.Dispose();
    }//Dispose()

    T Get<T>(String name){
        // Fields are found by their name in Form1, so renaming a field there breaks these tests
        // only at run time.
        return (T)typeof(Form1).GetField(name, Private).GetValue(this.form);
    }//Get()

    AppProject Project {
        get { return this.Get<AppProject>("appProject"); }
    }//Project

    void Click(String control){
        // The handler named "<control>_Click" gets a null sender; the handlers shown don't use it.
        typeof(Form1).GetMethod(control + "_Click", Private).Invoke(this.form, new object[] { null, EventArgs.Empty });
    }//Click()

    void Type(String textBox, String text){
        // Setting Text raises TextChanged, so the form's Changed handler for the box runs just as
        // it does for typing.
        this.Get<TextBox>(textBox).Text = text;
    }//Type()

    /// <summary>
    /// Selects the node of an element or folder with a mouse press on it, as FolderTree expects.
    /// </summary>
    FolderTreeNode Press(String treeView, Object item){
        TreeView tree = this.Get<TreeView>(treeView);
        FolderTreeNode found = Find(tree.Nodes, item);
        tree.SelectedNode = found;
        // Two pixels inside the node's top-left corner, so the press lands on the node's text.
        MouseDown(tree, found.Bounds.X + 2, found.Bounds.Y + 2);
        return found;
    }//Press()

    static void MouseDown(TreeView tree, int x, int y){
        // OnMouseDown is protected on Control, and calling it raises the tree's MouseDown event
        // with no real input.
        typeof(Control).GetMethod("OnMouseDown", Private).Invoke(tree, new object[] {
            new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }//MouseDown()

    /// <summary>
    /// A mouse press on the check box left of the node's text.
    /// </summary>
    static void ClickCheckBox(FolderTreeNode node){
        // Ten pixels left of the node's text, at half the node's height.
        MouseDown(node.TreeView, node.Bounds.X - 10, node.Bounds.Y + node.Bounds.Height / 2);
    }//ClickCheckBox()

    internal static FolderTreeNode Find(TreeNodeCollection nodes, Object item){
        foreach(FolderTreeNode node in nodes){
            // Depth-first search by reference, matching either the node's element or its folder;
            // it returns the first hit, or null when nothing matches.
            FolderTreeNode found = node.Element == item || node.Folder == item ? node : Find(node.Nodes, item);
            if(found != null){
                return found;
            }//if
        }//foreach
        return null;
    }//Find()

    Task AddTask(){
        this.Click("addTaskButton");
        // GetElement is given the element count, and the tests take what it returns as the element
        // just added.
        return (Task)this.Project.TaskFolderTree.GetElement(this.Project.TaskFolderTree.NrOfElements);
    }//AddTask()

    Worker AddWorker(){
        this.Click("addWorkerButton");
        return (Worker)this.Project.WorkerFolderTree.GetElement(this.Project.WorkerFolderTree.NrOfElements);
    }//AddWorker()

    [Fact]
    public void StartsOnANewEmptyProject(){
        Assert.Same(this.Get<TreeView>("taskTreeView"), this.Project.TaskFolderTree.TreeView);
        Assert.Same(this.Get<TreeView>("workerTreeView"), this.Project.WorkerFolderTree.TreeView);
        Assert.Equal(0, this.Project.TaskFolderTree.NrOfElements);
        Assert.Equal(0, this.Project.WorkerFolderTree.NrOfElements);
        Assert.Empty(this.Project.PublicHolidayList);
    }//StartsOnANewEmptyProject()

    [Fact]
    public void TaskTreeAddsMovesAndRemovesAndClearsLinks(){
        // The window's TreeViews keep the events of the project they showed before.
        this.Click("newToolStripMenuItem");
        Task first = this.AddTask();
        Task second = this.AddTask();
        Task third = this.AddTask();
        second.FinishWithTaskId = first.Id;
        // Both the second and the third task refer to the first one, which is removed next.
        third.PredecessorList.Add(new Predecessor { TaskId = first.Id, Percentage = 50 });
        this.Press("taskTreeView", first);
        this.Click("removeTaskButton");
        Assert.Equal(new Element[] { second, third }, this.Project.TaskFolderTree.Folder.ElementList);
        // Removing the first task also clears the links to it: FinishWithTaskId becomes 0 and the
        // predecessor entry goes away.
        Assert.Equal(0, second.FinishWithTaskId);
        Assert.Empty(third.PredecessorList);

        this.Press("taskTreeView", third);
        this.Click("taskUpButton");
        Assert.Equal(new Element[] { third, second }, this.Project.TaskFolderTree.Folder.ElementList);
        // Down undoes Up, with the third task still selected.
        this.Click("taskDownButton");
        Assert.Equal(new Element[] { second, third }, this.Project.TaskFolderTree.Folder.ElementList);

        this.Click("addFolderButton");
        Folder folder = this.Project.TaskFolderTree.Folder.FolderList[0];
        this.Press("taskTreeView", folder);
        // With the folder selected, the new task goes into the folder rather than into the root.
        this.Click("addTaskButton");
        Assert.Single(folder.ElementList);
        this.Press("taskTreeView", folder).Expand();
        this.AddTask();
        // The folder's Expanded flag and its node stay open after a task is added inside it.
        Assert.True(folder.Expanded);
        Assert.True(Find(this.Get<TreeView>("taskTreeView").Nodes, folder).IsExpanded);
    }//TaskTreeAddsMovesAndRemovesAndClearsLinks()

    [Fact]
    public void WorkerListAddsMovesAndRemoves(){
        Worker first = this.AddWorker();
        Worker second = this.AddWorker();
        // A worker added through the button starts at 40 hours a week.
        Assert.Equal(40, second.HoursPerWeek);
        this.Press("workerTreeView", second);
        this.Click("workerUpButton");
        Assert.Equal(new Element[] { second, first }, this.Project.WorkerFolderTree.Folder.ElementList);
        this.Click("workerDownButton");
        Assert.Equal(new Element[] { first, second }, this.Project.WorkerFolderTree.Folder.ElementList);
        // The second worker is still selected after its moves, so it is the one removed.
        this.Click("removeWorkerButton");
        Assert.Equal(new Element[] { first }, this.Project.WorkerFolderTree.Folder.ElementList);
    }//WorkerListAddsMovesAndRemoves()

    [Fact]
    public void RenamesFoldersTasksAndWorkers(){
        Task task = this.AddTask();
        this.Press("taskTreeView", task);
        this.Type("taskNameTextBox", "Design");
        this.Click("renameTaskButton");
        Assert.Equal("Design", task.Name);
        // The node text adds the task's id in parentheses after the name.
        Assert.Equal("Design (1)", this.Get<TreeView>("taskTreeView").SelectedNode.Text);

        this.Click("addFolderButton");
        Folder folder = this.Project.TaskFolderTree.Folder.FolderList[0];
        this.Press("taskTreeView", folder);
        this.Type("taskNameTextBox", "Phase A");
        this.Click("renameTaskButton");
        Assert.Equal("Phase A", Find(this.Get<TreeView>("taskTreeView").Nodes, folder).Text);

        Worker worker = this.AddWorker();
        this.Press("workerTreeView", worker);
        this.Type("workerNameTextBox", "Ann");
        this.Click("renameWorkerButton");
        Assert.Equal("Ann", worker.Name);
    }//RenamesFoldersTasksAndWorkers()

    [Fact]
    public void TaskEditsReachTheTask(){
        Task task = this.AddTask();
        this.Press("taskTreeView", task);
        // Each Type makes taskField_Changed write every task field, so the values set earlier
        // survive the later calls.
        this.Type("estimatedHoursTextBox", "80");
        this.Type("workedHoursTextBox", "12");
        this.Type("isStateTextBox", "25");
        this.Get<CheckBox>("activeCheckBox").Checked = false;
        this.Get<DateTimePicker>("earliestStartDateTimePicker").Value = new DateTime(2025, 3, 3);
        this.Get<DateTimePicker>("expectedEndDateTimePicker").Value = new DateTime(2025, 4, 4);
        this.Type("finishWithTaskIdTextBox", "2");
        this.Type("taskNotesTextBox", "Notes");
        this.Type("predecessorTaskIdTextBox", "3");
        this.Type("predecessorPercentageTextBox", "50");
        this.Click("addPredecessorButton");
        // Two clicks give two equal entries; removing index 0 then leaves one.
        this.Click("addPredecessorButton");

        Assert.Equal(new[] { 80, 12, 25, 2 }, new[] { task.EstimatedHours, task.WorkedHours, task.IsState, task.FinishWithTaskId });
        Assert.False(task.Active);
        Assert.Equal(new DateTime(2025, 3, 3), task.EarliestStartDate.DateTime);
        Assert.Equal(new DateTime(2025, 4, 4), task.ExpectedEndDate.DateTime);
        // The task's dates are new objects, so the project's start date is unchanged.
        Assert.NotEqual(new DateTime(2025, 3, 3), this.Project.StartDate.DateTime);
        Assert.Equal("Notes", task.Notes);
        Assert.Equal(3, task.PredecessorList[0].TaskId);
        Assert.Equal(50, task.PredecessorList[0].Percentage);
        this.Get<ListBox>("predecessorListBox").SelectedIndex = 0;
        this.Click("removePredecessorButton");
        Assert.Single(task.PredecessorList);
    }//TaskEditsReachTheTask()

    [Fact]
    public void WorkerEditsReachTheWorker(){
        Worker worker = this.AddWorker();
        this.Press("workerTreeView", worker);
        this.Type("hoursPerWeekTextBox", "32");
        this.Get<DateTimePicker>("workerHolidayDateTimePicker").Value = new DateTime(2025, 5, 1);
        this.Click("addWorkerHolidayButton");
        this.Get<DateTimePicker>("workerHolidayDateTimePicker").Value = new DateTime(2025, 5, 2);
        this.Click("addWorkerHolidayButton");
        this.Get<ListBox>("workerHolidayListBox").SelectedIndex = 0;
        this.Click("removeWorkerHolidayButton");
        Assert.Equal(32, worker.HoursPerWeek);
        Assert.Equal(new DateTime(2025, 5, 2), Assert.Single(worker.HolidayList).DateTime);
    }//WorkerEditsReachTheWorker()

    [Fact]
    public void CheckingAWorkerMakesItSkilledForTheSelectedTask(){
        Task task = this.AddTask();
        task.Argb = Color.Blue.ToArgb();
        Task other = this.AddTask();
        Worker worker = this.AddWorker();
        this.Press("taskTreeView", task);
        FolderTreeNode workerNode = this.Press("workerTreeView", worker);
        // The press goes through workerTreeView_AfterCheck as a user's check, which links the
        // worker to the selected task.
        ClickCheckBox(workerNode);
        SkilledWorker skilledWorker = Assert.Single(task.SkilledWorkerList);
        Assert.Equal(worker.Id, skilledWorker.WorkerId);
        this.Type("productivityTextBox", "80");
        this.Type("maxPercentageOfTaskTextBox", "60");
        this.Type("maxPercentagePerWeekTextBox", "50");
        this.Type("trainingTimeTextBox", "16");
        Assert.Equal(new[] { 80, 60, 50, 16 }, new[] { skilledWorker.Productivity,
            skilledWorker.MaxPercentageOfTask, skilledWorker.MaxPercentagePerWeek, skilledWorker.TrainingTime });

        this.Press("taskTreeView", other);
        // Selecting another task re-marks the worker tree, and this worker isn't linked to that
        // task.
        Assert.False(workerNode.Checked);
        this.Press("taskTreeView", task);
        Assert.True(workerNode.Checked);
        // A checked worker node takes the colour of the selected task.
        Assert.Equal(Color.Blue.ToArgb(), workerNode.ForeColor.ToArgb());

        // A second press unchecks the node and removes the link.
        ClickCheckBox(workerNode);
        Assert.False(workerNode.Checked);
        Assert.Empty(task.SkilledWorkerList);
    }//CheckingAWorkerMakesItSkilledForTheSelectedTask()

    [Fact]
    public void ProjectSettingsReachTheProject(){
        this.Type("projectNameTextBox", "Plan");
        this.Get<DateTimePicker>("startDateTimePicker").Value = new DateTime(2025, 1, 6);
        this.Get<CheckBox>("fixTodayCheckBox").Checked = true;
        this.Get<DateTimePicker>("todayDateTimePicker").Value = new DateTime(2025, 2, 3);
        // Index 1 of the period combo box is Daily.
        this.Get<ComboBox>("periodComboBox").SelectedIndex = 1;
        this.Get<DateTimePicker>("publicHolidayDateTimePicker").Value = new DateTime(2025, 1, 1);
        this.Click("addPublicHolidayButton");
        this.Type("projectNotesTextBox", "Notes");
        Assert.Equal("Plan", this.Project.Name);
        Assert.Equal(new DateTime(2025, 1, 6), this.Project.StartDate.DateTime);
        Assert.True(this.Project.FixToday);
        Assert.Equal(new DateTime(2025, 2, 3), this.Project.TodayDate.DateTime);
        Assert.Equal(AppProject.Period.Daily, this.Project.CalculationPeriod);
        Assert.Equal(new DateTime(2025, 1, 1), Assert.Single(this.Project.PublicHolidayList).DateTime);
        Assert.Equal("Notes", this.Project.Notes);
    }//ProjectSettingsReachTheProject()

    [Fact]
    public void SaveThenOpenGivesTheProjectBack(){
        Task first = this.AddTask();
        Task second = this.AddTask();
        second.Argb = Color.Green.ToArgb();
        second.PredecessorList.Add(new Predecessor { TaskId = first.Id, Percentage = 40 });
        Worker worker = this.AddWorker();
        worker.HolidayList.Add(new CalenderDate(new DateTime(2025, 5, 1)));
        // Links the two directly with SetSkilled, without a check box press.
        AppProject.SetSkilled(this.Press("taskTreeView", second), this.Press("workerTreeView", worker));
        this.Project.PublicHolidayList.Add(new CalenderDate(new DateTime(2025, 12, 25)));
        this.Project.CalculationPeriod = AppProject.Period.Daily;
        String fileName = Path.GetTempFileName();
        this.form.SaveProject(fileName);
        // New leaves an empty project and empty trees, so everything asserted below comes from the
        // file.
        this.Click("newToolStripMenuItem");
        Assert.Equal(0, this.Project.TaskFolderTree.NrOfElements);
        Assert.Empty(this.Get<TreeView>("taskTreeView").Nodes);

        this.form.OpenProject(fileName);
        File.Delete(fileName);
        Assert.Equal(fileName, this.Project.FileName);
        Assert.Equal(AppProject.Period.Daily, this.Project.CalculationPeriod);
        Assert.Equal(new DateTime(2025, 12, 25), Assert.Single(this.Project.PublicHolidayList).DateTime);
        Assert.Equal(2, this.Get<TreeView>("taskTreeView").Nodes.Count);
        Task loaded = (Task)this.Project.TaskFolderTree.GetElement(2);
        Assert.Equal(Color.Green.ToArgb(), loaded.Argb);
        // The first task's id is 1 and the worker's id is 1, and both links come back with those
        // ids.
        Assert.Equal(1, Assert.Single(loaded.PredecessorList).TaskId);
        Assert.Equal(1, Assert.Single(loaded.SkilledWorkerList).WorkerId);
        Worker loadedWorker = (Worker)this.Project.WorkerFolderTree.GetElement(1);
        Assert.Equal(new DateTime(2025, 5, 1), Assert.Single(loadedWorker.HolidayList).DateTime);
    }//SaveThenOpenGivesTheProjectBack()

    [Fact]
    public void CalculateShowsThePlan(){
        Task task = this.AddTask();
        task.EstimatedHours = 40;
        Worker worker = this.AddWorker();
        AppProject.SetSkilled(this.Press("taskTreeView", task), this.Press("workerTreeView", worker));
        this.Type("iterationsTextBox", "5");
        // The button starts the real BackgroundWorker, just as in the running program.
        this.Click("calculateButton");
        Button calculateButton = this.Get<Button>("calculateButton");
        DateTime end = DateTime.Now.AddSeconds(30);
        // Progress and completion are delivered through the UI thread's message loop, so messages
        // are pumped until RunWorkerCompleted enables the button again, or for 30 seconds at most.
        while(!calculateButton.Enabled && DateTime.Now < end){
            Application.DoEvents();
        }//while
        Assert.Equal(5, this.Get<Calculation>("calculation").Iteration);
        Assert.Contains("Phases:", this.Get<RichTextBox>("resultRichTextBox").Text);
    }//CalculateShowsThePlan()

    [Fact]
    public void NumberFieldsTakeOnlyWholeNumbersInRange(){
        TextBoxNumeric state = this.Get<TextBoxNumeric>("isStateTextBox");
        // A key is refused when it is not a digit or when the text it would make is above the
        // field's limit: "10" + '0' gives "100" and is kept, while "100" + '1' gives "1001" and is
        // refused.
        Assert.True(Key(state, 'a'));
        Assert.False(Key(state, '7'));
        state.Text = "10";
        state.SelectionStart = 2;
        Assert.False(Key(state, '0'));
        state.Text = "100";
        state.SelectionStart = 3;
        Assert.True(Key(state, '1'));
        state.Text = "250";
        // Leaving the field clears text that is out of range, such as "250".
        typeof(TextBoxNumeric).GetMethod("OnLeave", Private).Invoke(state, new object[] { EventArgs.Empty });
        Assert.Equal("", state.Text);

        // With Min 10, "5" may be typed on the way to "50", and is cleared on leave.
        state.Min = 10;
        Assert.False(Key(state, '5'));
        state.Text = "5";
        typeof(TextBoxNumeric).GetMethod("OnLeave", Private).Invoke(state, new object[] { EventArgs.Empty });
        Assert.Equal("", state.Text);
    }//NumberFieldsTakeOnlyWholeNumbersInRange()

    /// <summary>
    /// Returns whether the field refused the key.
    /// </summary>
    static bool Key(TextBoxNumeric textBox, char key){
        KeyPressEventArgs e = new KeyPressEventArgs(key);
        // OnKeyPress sets Handled on the event to refuse the key.
        typeof(TextBoxNumeric).GetMethod("OnKeyPress", Private).Invoke(textBox, new object[] { e });
        return e.Handled;
    }//Key()

}//class Form1Tests
}//namespace
