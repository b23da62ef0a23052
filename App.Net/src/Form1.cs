/*
 * Runs the main window of a planning program around one AppProject at a time, shown in a task
 * tree, a worker tree and detail tabs. Edits in the tabs are written straight back into the
 * selected task, worker, skill link or the project. Every tree action ends in ShowSelection, which
 * refills the tabs. The showing flag is set around each refill so that the Changed handlers don't
 * copy half-refilled controls back. Projects are read and written as XML with XmlSerializer.
 * Calculate makes a first pass on the UI thread, then a BackgroundWorker runs further iterations
 * one at a time until the requested count or Stop, redrawing the result text and chart on progress
 * and at completion.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Utilities;

namespace App.Net {
/// <summary>
/// The main window: holds one AppProject and joins it to the two trees, the detail tabs and the
/// calculation.
/// </summary>
public partial class Form1 : Form {
    /// <summary>
    /// The project all handlers read and write; New and Open replace it only through ShowProject,
    /// which also attaches it to the window's TreeViews.
    /// </summary>
    AppProject appProject;
    /// <summary>
    /// Null until Calculate is clicked, and set back to null by ShowProject so that a plan made for
    /// the previous project is not drawn for the new one.
    /// </summary>
    Calculation calculation;
    /// <summary>
    /// Set while the fields are filled from the project, so that filling them writes nothing back.
    /// </summary>
    bool showing;

    public Form1() {
        InitializeComponent();
        // Starts on an empty project so that the handlers have a project to work on before
        // anything is opened.
        this.ShowProject(new AppProject());
    }//Form1()

    #region Project file
    /// <summary>
    /// A loaded project has its trees but no TreeViews, so Init attaches them and Redraw fills them.
    /// </summary>
    private void ShowProject(AppProject project){
        this.appProject = project;
        this.appProject.Init(this.taskTreeView, this.workerTreeView);
        this.appProject.TaskFolderTree.Redraw();
        this.appProject.WorkerFolderTree.Redraw();
        // The old calculation, result text and chart all belong to the previous project;
        // invalidating the chart makes its Paint handler draw again from the now null calculation.
        this.calculation = null;
        this.resultRichTextBox.Clear();
        this.chartPictureBox.Invalidate();
        // Setting the controls below raises their Changed events. Without the flag, the first
        // control set would make projectField_Changed copy every other control's still old value
        // into the new project.
        this.showing = true;
        this.projectNameTextBox.Text = project.Name;
        this.startDateTimePicker.Value = project.StartDate.DateTime;
        this.fixTodayCheckBox.Checked = project.FixToday;
        this.todayDateTimePicker.Value = project.TodayDate.DateTime;
        // The combo box index is the Period enum's integer value, and projectField_Changed casts
        // it back the same way, so the items must stay in the enum's order; in the tests index 1
        // is Daily.
        this.periodComboBox.SelectedIndex = (int)project.CalculationPeriod;
        this.projectNotesTextBox.Text = project.Notes;
        ShowDates(project.PublicHolidayList, this.publicHolidayListBox);
        this.showing = false;
        // Called after the flag is cleared, since ShowSelection sets and clears the same flag
        // itself.
        this.ShowSelection();
    }//ShowProject()

    /// <summary>
    /// Reads a project from an XML file; a file that can't be read gives a message.
    /// </summary>
    public void OpenProject(String fileName){
        // Any exception, whether from opening the file or from deserializing it, ends in the
        // message box. The current project stays as it was, because ShowProject is only reached on
        // success.
        try{
            AppProject project;
            using(FileStream stream = File.OpenRead(fileName)){
                project = (AppProject)new XmlSerializer(typeof(AppProject)).Deserialize(stream);
            }//using
            // Save then writes back to the file the project came from without asking.
            project.FileName = fileName;
            this.ShowProject(project);
        }catch(Exception e){
            MessageBox.Show(e.Message, "Open");
        }//try
    }//OpenProject()

    /// <summary>
    /// Writes the project to an XML file, which becomes the project's FileName.
    /// </summary>
    public void SaveProject(String fileName){
        try{
            this.appProject.FileName = fileName;
            // File.Create truncates an existing file, so the new XML replaces the whole old
            // content.
            using(FileStream stream = File.Create(fileName)){
                new XmlSerializer(typeof(AppProject)).Serialize(stream, this.appProject);
            }//using
        }catch(Exception e){
            MessageBox.Show(e.Message, "Save");
        }//try
    }//SaveProject()

    private void newToolStripMenuItem_Click(object sender, EventArgs e){
        this.ShowProject(new AppProject());
    }//newToolStripMenuItem_Click()

    private void openToolStripMenuItem_Click(object sender, EventArgs e){
        if(this.openFileDialog.ShowDialog() == DialogResult.OK){
            this.OpenProject(this.openFileDialog.FileName);
        }//if
    }//openToolStripMenuItem_Click()

    private void saveToolStripMenuItem_Click(object sender, EventArgs e){
        // A project without a FileName goes through the Save As dialog; one that has a name is
        // written over silently.
        if(String.IsNullOrEmpty(this.appProject.FileName)){
            this.saveAsToolStripMenuItem_Click(sender, e);
        }else{
            this.SaveProject(this.appProject.FileName);
        }//if
    }//saveToolStripMenuItem_Click()

    private void saveAsToolStripMenuItem_Click(object sender, EventArgs e){
        if(this.saveFileDialog.ShowDialog() == DialogResult.OK){
            this.SaveProject(this.saveFileDialog.FileName);
        }//if
    }//saveAsToolStripMenuItem_Click()
    #endregion Project file

    #region Trees
    private Task SelectedTask(){
        // Null when nothing is selected or the node is not a FolderTreeNode; a folder node also
        // gives null, because its Element is not a Task.
        FolderTreeNode node = this.taskTreeView.SelectedNode as FolderTreeNode;
        return node == null ? null : node.Element as Task;
    }//SelectedTask()

    private Worker SelectedWorker(){
        FolderTreeNode node = this.workerTreeView.SelectedNode as FolderTreeNode;
        return node == null ? null : node.Element as Worker;
    }//SelectedWorker()

    /// <summary>
    /// The SkilledWorker that links the selected worker to the selected task, or null.
    /// </summary>
    private SkilledWorker SelectedSkilledWorker(){
        Task task = this.SelectedTask();
        Worker worker = this.SelectedWorker();
        if(task != null && worker != null){
            // The link is found by WorkerId, and the first matching entry is returned, so a second
            // entry for the same worker would never be shown or edited.
            foreach(SkilledWorker skilledWorker in task.SkilledWorkerList){
                if(skilledWorker.WorkerId == worker.Id){
                    return skilledWorker;
                }//if
            }//foreach
        }//if
        return null;
    }//SelectedSkilledWorker()

    private static String NodeName(TreeNode treeNode){
        FolderTreeNode node = treeNode as FolderTreeNode;
        // No selection gives an empty string, which clears the name box in ShowSelection.
        if(node == null){
            return "";
        }//if
        // A folder node shows the folder's name, and any other node shows its element's name;
        // Rename writes back to the same choice.
        return node.Folder != null ? node.Folder.Name : node.Element.Name;
    }//NodeName()

    /// <summary>
    /// Fills the detail tabs from the selected task, worker and skill, and marks the task's
    /// workers; a tab with nothing selected is disabled.
    /// </summary>
    private void ShowSelection(){
        this.showing = true;
        this.taskNameTextBox.Text = NodeName(this.taskTreeView.SelectedNode);
        this.workerNameTextBox.Text = NodeName(this.workerTreeView.SelectedNode);

        Task task = this.SelectedTask();
        // A disabled tab keeps showing the values of the last selection, because its fields are
        // only filled when something is selected.
        this.taskTabPage.Enabled = task != null;
        if(task != null){
            this.estimatedHoursTextBox.Text = task.EstimatedHours.ToString();
            this.workedHoursTextBox.Text = task.WorkedHours.ToString();
            this.isStateTextBox.Text = task.IsState.ToString();
            this.activeCheckBox.Checked = task.Active;
            this.earliestStartDateTimePicker.Value = task.EarliestStartDate.DateTime;
            this.expectedEndDateTimePicker.Value = task.ExpectedEndDate.DateTime;
            this.finishWithTaskIdTextBox.Text = task.FinishWithTaskId.ToString();
            this.colorButton.BackColor = Color.FromArgb(task.Argb);
            // The list box mirrors PredecessorList in order, so removePredecessorButton_Click can
            // use the list box index directly as the list index.
            this.predecessorListBox.Items.Clear();
            foreach(Predecessor predecessor in task.PredecessorList){
                // Each entry reads, for example, "Task 3: 50 %".
                this.predecessorListBox.Items.Add("Task " + predecessor.TaskId + ": " + predecessor.Percentage + " %");
            }//foreach
            this.taskNotesTextBox.Text = task.Notes;
        }//if

        Worker worker = this.SelectedWorker();
        this.workerTabPage.Enabled = worker != null;
        if(worker != null){
            this.hoursPerWeekTextBox.Text = worker.HoursPerWeek.ToString();
            ShowDates(worker.HolidayList, this.workerHolidayListBox);
        }//if

        // The task node, or null, decides which worker nodes get checked. Because showing is still
        // true, workerTreeView_AfterCheck ignores the checks this sets.
        this.appProject.MarkSkilledWorkers(this.taskTreeView.SelectedNode as FolderTreeNode);
        // Looked up after the marking; it is null unless both trees have a selection and the task
        // has an entry for the worker.
        SkilledWorker skilledWorker = this.SelectedSkilledWorker();
        this.skillGroupBox.Enabled = skilledWorker != null;
        if(skilledWorker != null){
            this.productivityTextBox.Text = skilledWorker.Productivity.ToString();
            this.maxPercentageOfTaskTextBox.Text = skilledWorker.MaxPercentageOfTask.ToString();
            this.maxPercentagePerWeekTextBox.Text = skilledWorker.MaxPercentagePerWeek.ToString();
            this.trainingTimeTextBox.Text = skilledWorker.TrainingTime.ToString();
        }//if
        this.showing = false;
    }//ShowSelection()

    private void taskTreeView_AfterSelect(object sender, TreeViewEventArgs e){
        this.ShowSelection();
    }//taskTreeView_AfterSelect()

    /// <summary>
    /// Both trees refill every tab, since either selection changes which SkilledWorker the skill
    /// box shows.
    /// </summary>
    private void workerTreeView_AfterSelect(object sender, TreeViewEventArgs e){
        this.ShowSelection();
    }//workerTreeView_AfterSelect()

    private void addFolderButton_Click(object sender, EventArgs e){
        // Where the new folder, task or worker goes is decided inside AppProject. Each of these
        // buttons ends in ShowSelection so that the tabs and the worker checks match the changed
        // tree.
        this.appProject.AddTaskFolder();
        this.ShowSelection();
    }//addFolderButton_Click()

    private void addTaskButton_Click(object sender, EventArgs e){
        this.appProject.AddTask();
        this.ShowSelection();
    }//addTaskButton_Click()

    private void removeTaskButton_Click(object sender, EventArgs e){
        this.appProject.RemoveTask();
        this.ShowSelection();
    }//removeTaskButton_Click()

    private void taskUpButton_Click(object sender, EventArgs e){
        // The selected node is passed as it is, possibly null; the FolderTree decides what moves.
        this.appProject.TaskFolderTree.MoveUp(this.taskTreeView.SelectedNode as FolderTreeNode);
        this.ShowSelection();
    }//taskUpButton_Click()

    private void taskDownButton_Click(object sender, EventArgs e){
        this.appProject.TaskFolderTree.MoveDown(this.taskTreeView.SelectedNode as FolderTreeNode);
        this.ShowSelection();
    }//taskDownButton_Click()

    private void addWorkerButton_Click(object sender, EventArgs e){
        this.appProject.AddWorker();
        this.ShowSelection();
    }//addWorkerButton_Click()

    private void removeWorkerButton_Click(object sender, EventArgs e){
        this.appProject.RemoveWorker();
        this.ShowSelection();
    }//removeWorkerButton_Click()

    private void workerUpButton_Click(object sender, EventArgs e){
        this.appProject.WorkerFolderTree.MoveUp(this.workerTreeView.SelectedNode as FolderTreeNode);
        this.ShowSelection();
    }//workerUpButton_Click()

    private void workerDownButton_Click(object sender, EventArgs e){
        this.appProject.WorkerFolderTree.MoveDown(this.workerTreeView.SelectedNode as FolderTreeNode);
        this.ShowSelection();
    }//workerDownButton_Click()

    private void renameTaskButton_Click(object sender, EventArgs e){
        // The text typed in the name box becomes the name of whatever is selected in that tree, a
        // folder or a task.
        this.Rename(this.appProject.TaskFolderTree, this.taskNameTextBox.Text);
    }//renameTaskButton_Click()

    private void renameWorkerButton_Click(object sender, EventArgs e){
        this.Rename(this.appProject.WorkerFolderTree, this.workerNameTextBox.Text);
    }//renameWorkerButton_Click()

    /// <summary>
    /// Names the selected folder or element and redraws the tree so that it shows the new name.
    /// </summary>
    private void Rename(FolderTree folderTree, String name){
        // The node is read from the tree's own TreeView, so the one method serves the task tree
        // and the worker tree alike.
        FolderTreeNode node = folderTree.TreeView.SelectedNode as FolderTreeNode;
        if(node != null){
            if(node.Folder != null){
                node.Folder.Name = name;
            }else{
                node.Element.Name = name;
            }//if
            // Redraw rebuilds the node texts, for example "Design (1)" in the tests. ShowSelection
            // then refills the name box from the renamed node.
            folderTree.Redraw();
            this.ShowSelection();
        }//if
    }//Rename()

    /// <summary>
    /// Only the user's own check changes skills, since MarkSkilledWorkers sets Checked itself
    /// (Mono reports those checks with the action of the user's check they run in).
    /// </summary>
    private void workerTreeView_AfterCheck(object sender, TreeViewEventArgs e){
        FolderTreeNode workerNode = (FolderTreeNode)e.Node;
        // A check on a folder node, which has no Element, or a check made with no task selected
        // changes no skill. The box keeps the user's check until the next ShowSelection marks the
        // nodes again.
        if(!this.showing && (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard) &&
            this.SelectedTask() != null && workerNode.Element != null){
            if(workerNode.Checked){
                // SetSkilled and SetUnskilled take the two tree nodes rather than the task and the
                // worker.
                AppProject.SetSkilled((FolderTreeNode)this.taskTreeView.SelectedNode, workerNode);
            }else{
                AppProject.SetUnskilled((FolderTreeNode)this.taskTreeView.SelectedNode, workerNode);
            }//if
            // Re-marks the checks and enables the skill box for the link just made, or disables it
            // for the link just removed.
            this.ShowSelection();
        }//if
    }//workerTreeView_AfterCheck()
    #endregion Trees

    #region Details
    /// <summary>
    /// Dates are written as new CalenderDate objects, since a new task shares the project's
    /// StartDate object.
    /// </summary>
    private void taskField_Changed(object sender, EventArgs e){
        Task task = this.SelectedTask();
        // Any one task control's change writes all the task fields from the controls, so one
        // handler can serve every task control. The showing check keeps this from happening while
        // ShowSelection is still filling those controls.
        if(!this.showing && task != null){
            task.EstimatedHours = this.estimatedHoursTextBox.Value;
            task.WorkedHours = this.workedHoursTextBox.Value;
            task.IsState = this.isStateTextBox.Value;
            task.Active = this.activeCheckBox.Checked;
            task.EarliestStartDate = new CalenderDate(this.earliestStartDateTimePicker.Value);
            task.ExpectedEndDate = new CalenderDate(this.expectedEndDateTimePicker.Value);
            task.FinishWithTaskId = this.finishWithTaskIdTextBox.Value;
            task.Notes = this.taskNotesTextBox.Text;
        }//if
    }//taskField_Changed()

    private void colorButton_Click(object sender, EventArgs e){
        Task task = this.SelectedTask();
        // The dialog opens on the task's current colour. On Cancel the task keeps its colour and
        // nothing is refreshed.
        this.colorDialog.Color = Color.FromArgb(task.Argb);
        if(this.colorDialog.ShowDialog() == DialogResult.OK){
            task.Argb = this.colorDialog.Color.ToArgb();
            this.ShowSelection();
        }//if
    }//colorButton_Click()

    private void addPredecessorButton_Click(object sender, EventArgs e){
        // Each click appends a new entry built from the two number boxes, even when an entry with
        // the same TaskId already exists.
        Predecessor predecessor = new Predecessor();
        predecessor.TaskId = this.predecessorTaskIdTextBox.Value;
        predecessor.Percentage = this.predecessorPercentageTextBox.Value;
        this.SelectedTask().PredecessorList.Add(predecessor);
        this.ShowSelection();
    }//addPredecessorButton_Click()

    private void removePredecessorButton_Click(object sender, EventArgs e){
        // SelectedIndex is -1 when no line is selected, and then nothing is removed.
        if(this.predecessorListBox.SelectedIndex >= 0){
            this.SelectedTask().PredecessorList.RemoveAt(this.predecessorListBox.SelectedIndex);
            this.ShowSelection();
        }//if
    }//removePredecessorButton_Click()

    private void workerField_Changed(object sender, EventArgs e){
        Worker worker = this.SelectedWorker();
        if(!this.showing && worker != null){
            // Writes only when a worker is selected and no refill is in progress.
            worker.HoursPerWeek = this.hoursPerWeekTextBox.Value;
        }//if
    }//workerField_Changed()

    private void addWorkerHolidayButton_Click(object sender, EventArgs e){
        // The dates go into the selected worker's own HolidayList, which the Worker constructor
        // creates empty.
        AddDate(this.SelectedWorker().HolidayList, this.workerHolidayDateTimePicker, this.workerHolidayListBox);
    }//addWorkerHolidayButton_Click()

    private void removeWorkerHolidayButton_Click(object sender, EventArgs e){
        RemoveDate(this.SelectedWorker().HolidayList, this.workerHolidayListBox);
    }//removeWorkerHolidayButton_Click()

    private void skillField_Changed(object sender, EventArgs e){
        SkilledWorker skilledWorker = this.SelectedSkilledWorker();
        // Writes all four skill values at once, like taskField_Changed, to the entry
        // SelectedSkilledWorker finds for the current pair of selections.
        if(!this.showing && skilledWorker != null){
            skilledWorker.Productivity = this.productivityTextBox.Value;
            skilledWorker.MaxPercentageOfTask = this.maxPercentageOfTaskTextBox.Value;
            skilledWorker.MaxPercentagePerWeek = this.maxPercentagePerWeekTextBox.Value;
            skilledWorker.TrainingTime = this.trainingTimeTextBox.Value;
        }//if
    }//skillField_Changed()

    private void projectField_Changed(object sender, EventArgs e){
        if(!this.showing){
            this.appProject.Name = this.projectNameTextBox.Text;
            // A new object replaces the old StartDate instead of the old one being changed, so a
            // task still holding the old object keeps its date.
            this.appProject.StartDate = new CalenderDate(this.startDateTimePicker.Value);
            this.appProject.FixToday = this.fixTodayCheckBox.Checked;
            this.appProject.TodayDate = new CalenderDate(this.todayDateTimePicker.Value);
            // The inverse of the cast in ShowProject.
            this.appProject.CalculationPeriod = (AppProject.Period)this.periodComboBox.SelectedIndex;
            this.appProject.Notes = this.projectNotesTextBox.Text;
        }//if
    }//projectField_Changed()

    private void addPublicHolidayButton_Click(object sender, EventArgs e){
        AddDate(this.appProject.PublicHolidayList, this.publicHolidayDateTimePicker, this.publicHolidayListBox);
    }//addPublicHolidayButton_Click()

    private void removePublicHolidayButton_Click(object sender, EventArgs e){
        RemoveDate(this.appProject.PublicHolidayList, this.publicHolidayListBox);
    }//removePublicHolidayButton_Click()

    private static void AddDate(List<CalenderDate> dateList, DateTimePicker dateTimePicker, ListBox listBox){
        // Dates are kept in the order they were added, duplicates included. The list box is
        // rebuilt from the list so that its indices match for RemoveDate.
        dateList.Add(new CalenderDate(dateTimePicker.Value));
        ShowDates(dateList, listBox);
    }//AddDate()

    private static void RemoveDate(List<CalenderDate> dateList, ListBox listBox){
        if(listBox.SelectedIndex >= 0){
            // The list box index is the list index, since ShowDates writes one line per date in
            // list order.
            dateList.RemoveAt(listBox.SelectedIndex);
            ShowDates(dateList, listBox);
        }//if
    }//RemoveDate()

    private static void ShowDates(List<CalenderDate> dateList, ListBox listBox){
        listBox.Items.Clear();
        foreach(CalenderDate date in dateList){
            // Only the date part is shown, in the short date form of the current culture.
            listBox.Items.Add(date.DateTime.ToShortDateString());
        }//foreach
    }//ShowDates()
    #endregion Details

    #region Calculation
    private void calculateButton_Click(object sender, EventArgs e){
        // The Calculation is built, and its first pass runs, on the UI thread; only the further
        // iterations go to the BackgroundWorker it also receives.
        this.calculation = new Calculation(this.appProject, this.backgroundWorker);
        this.calculation.Calculate();
        // The buttons switch before the start so that Calculate can't be clicked again while the
        // BackgroundWorker is busy, because RunWorkerAsync throws when the worker is busy.
        // RunWorkerCompleted switches them back.
        this.calculateButton.Enabled = false;
        this.stopButton.Enabled = true;
        // The requested count travels as the argument, and DoWork casts it back to int.
        this.backgroundWorker.RunWorkerAsync(this.iterationsTextBox.Value);
    }//calculateButton_Click()

    private void stopButton_Click(object sender, EventArgs e){
        // Only asks the worker to stop; DoWork checks the request before each iteration, so the
        // running iteration is finished first.
        this.backgroundWorker.CancelAsync();
    }//stopButton_Click()

    /// <summary>
    /// Runs one iteration at a time, so that Stop is seen between iterations.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e){
        // Read once into a local, so the loop keeps working on the calculation it started with
        // even if the field is replaced while it runs.
        Calculation calculation = this.calculation;
        // Iteration counts every iteration of this Calculation, so with 5 requested the loop stops
        // once the total reaches 5.
        while(calculation.Iteration < (int)e.Argument && !this.backgroundWorker.CancellationPending){
            calculation.CalculateIterations(1);
        }//while
    }//backgroundWorker_DoWork()

    /// <summary>
    /// Calculation reports each better plan.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e){
        // Runs on the UI thread, where the BackgroundWorker raises progress, so the text box and
        // chart can be updated here.
        DisplayCalculationOutput.BestResultStatsRichText(this.calculation, this.resultRichTextBox, true);
        this.chartPictureBox.Invalidate();
    }//backgroundWorker_ProgressChanged()

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e){
        this.calculateButton.Enabled = true;
        this.stopButton.Enabled = false;
        // An exception thrown while iterating, such as the definition problem of a task nobody can
        // do, arrives here as e.Error instead of ending the program. In that case the last shown
        // result is left as it was.
        if(e.Error != null){
            MessageBox.Show(e.Error.Message, "Calculation");
        }else{
            DisplayCalculationOutput.BestResultStatsRichText(this.calculation, this.resultRichTextBox, false);
            this.chartPictureBox.Invalidate();
        }//if
    }//backgroundWorker_RunWorkerCompleted()

    private void chartPictureBox_Paint(object sender, PaintEventArgs e){
        // Draws from whatever calculation the field holds each time the box is invalidated: on
        // progress, at completion and after a project change.
        DisplayCalculationOutput.BestResultDefaultGraphics(this.calculation, e.Graphics, this.chartPictureBox);
    }//chartPictureBox_Paint()
    #endregion Calculation

}//class Form1
}//namespace
