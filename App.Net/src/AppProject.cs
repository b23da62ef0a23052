/*
 * Holds one project's data: its name, file name, dates, calculation period, notes, public holidays
 * and two folder trees, one of tasks and one of workers, all kept in public fields for XML saving.
 * Init must run after construction or deserialization, because the add, remove and marking methods
 * all work through the trees and their TreeViews. The trees pick the target folder from the
 * selection and redraw, and RemoveTask also clears links to the removed task from the remaining
 * tasks.
 */
using System;
using System.Windows.Forms;
using Utilities;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace App.Net {
/// <summary>
/// The aim with this class is to hold information about the project.
/// </summary>

[Serializable()]
[XmlRoot("AppProject", Namespace="http://www.planner.example/AppProject", IsNullable=false)]
public sealed class AppProject {
    public String Id;
    public String Name = "";
    public String FileName = "";
    
    public CalenderDate StartDate = new CalenderDate(DateTime.Now);
    
    [XmlIgnore]
    CalenderDate todayDate = new CalenderDate(DateTime.Now);
    
    public bool FixToday;
    public Period CalculationPeriod;
    
    /// <summary>
    /// When FixToday is false, the getter ignores the stored date and returns a new date for the
    /// current moment on each call, while the setter always stores its value.
    /// </summary>
    public CalenderDate TodayDate{
        get{
            if(FixToday){
                return this.todayDate;
            }else{
                return new CalenderDate(DateTime.Now);
            }//if
        }//get
        set{
            this.todayDate = value;
        }//set
    }//TodayDate

    public FolderTree TaskFolderTree;
    public FolderTree WorkerFolderTree;
    public String Notes;
    public List<CalenderDate> PublicHolidayList;

    public enum Period {
        Weekly, Daily
    }//enum Period

    public AppProject () {}//Constructor

    /// <summary>
    /// A deserialized project already has its trees but no TreeViews, so only the controls are
    /// attached and their events wired; new trees wire theirs in their constructor.
    /// </summary>
    public void Init (TreeView taskTreeView, TreeView workerTreeView) {
        
        if (this.TaskFolderTree == null) {
            this.TaskFolderTree = new FolderTree(taskTreeView);
        }else{
            this.TaskFolderTree.TreeView = taskTreeView;
            this.TaskFolderTree.Init();
        }//if

        if (this.WorkerFolderTree == null) {
            this.WorkerFolderTree = new FolderTree(workerTreeView);
        }else{
            this.WorkerFolderTree.TreeView = workerTreeView;
            WorkerFolderTree.Init();
        }//if

        // A project deserialized without a holiday list gets an empty one, so callers can add
        // holidays without a null check.
        if (this.PublicHolidayList == null) {
            this.PublicHolidayList = new List<CalenderDate>();
        }//if

    }//Init ()

    public void AddWorker () {
        Worker worker = new Worker();
        worker.Name = "New Worker";
        worker.HoursPerWeek = 40;
        // The tree adds the worker and redraws, and the redraw is also what gives the worker its
        // Id.
        this.WorkerFolderTree.AddElement(worker);
    }//AddWorker()
    
    public void AddTaskFolder(){
        this.TaskFolderTree.AddFolder();
    }//AddTaskFolder()

    public void AddTask () {
        Task task = new Task();
        task.Name = "New Task";
        task.EarliestStartDate = this.StartDate;
        task.Active = true;
        this.TaskFolderTree.AddElement(task);
    }//AddTask()
    
    public void RemoveTask(){
        // Remove returns null when nothing or a folder was removed, and then there is nothing to
        // clear; the cast expects the selected element to be a Task.
        Task task = (Task)this.TaskFolderTree.Remove();
        if(task != null){
            List<Element> elementList = new List<Element>();
            this.TaskFolderTree.CreateElementList(this.TaskFolderTree.Folder, elementList);
            foreach(Task aTask in elementList){
                if(aTask.FinishWithTaskId == task.Id){
                    // Zero matches no element, since Redraw numbers elements from 1.
                    aTask.FinishWithTaskId = 0;
                }//if
                // Runs backwards so a removal does not shift entries still to be checked: with
                // entries for tasks 3, 5, 3 and removed task 3, both entries for task 3 go.
                for(int i=aTask.PredecessorList.Count-1;i>=0; i--){
                    Predecessor pred = aTask.PredecessorList[i];
                    if(task.Id == pred.TaskId){
                        aTask.PredecessorList.Remove(pred);
                    }//if
                }//for
            }//foreach
        }//if
    }//RemoveTask()

    public void RemoveWorker(){
        this.WorkerFolderTree.Remove();
    }//RemoveWorker()

    /// <summary>
    /// Adds the worker with productivity and both limits at 100 percent, and calling it twice adds
    /// two entries. A node without an element of the expected kind throws, and the error is shown
    /// in a message box rather than passed on to the caller.
    /// </summary>
    public static void SetSkilled(FolderTreeNode task, FolderTreeNode worker){
        try{
            SkilledWorker sw = new SkilledWorker();
            sw.WorkerId = (worker.Element as Worker).Id;
            sw.MaxPercentageOfTask = 100;
            sw.Productivity = 100;
            sw.MaxPercentagePerWeek = 100;
            ((Task)task.Element).SkilledWorkerList.Add(sw);
        }catch(Exception e){
            MessageBox.Show(e.Message, "Oops!!");
        }//try
    }//SetSkilled()

    public static void SetUnskilled(FolderTreeNode task, FolderTreeNode worker){
        try{
            SkilledWorker skilledWorker = null;
            // The loop keeps only the last match, so each call removes one entry for the worker.
            foreach(SkilledWorker sw in ((Task)task.Element).SkilledWorkerList){
                if(sw.WorkerId == (worker.Element as Worker).Id){
                    skilledWorker = sw;
                }//if
            }//foreach
            if(skilledWorker != null){
                ((Task)task.Element).SkilledWorkerList.Remove(skilledWorker);
            }//if
        }catch(Exception e){
            MessageBox.Show(e.Message, "Oops!!");
        }//try
    }//SetUnskilled()
    
    /// <summary>
    /// Worker nodes turn black, and if a task is selected they take that task's color and a check
    /// mark when it lists them as skilled; without a task, checks stay as they were.
    /// </summary>
    public void MarkSkilledWorkers(FolderTreeNode selectedTask){
        // Utility function to mark the workers that are skilled.
        WorkerFolderTree.TreeView.BeginUpdate();
        // Visits every node: the children of each node are added to the list as it is reached.
        List<TreeNode> nodeList = new List<TreeNode>();
        foreach(TreeNode node in WorkerFolderTree.TreeView.Nodes){
            nodeList.Add(node);
        }//foreach
        // Count is read on each pass, so nodes added inside the loop are visited too; every node
        // must be a FolderTreeNode or the cast throws.
        for(int n = 0; n < nodeList.Count; n++){
            FolderTreeNode fNode = (FolderTreeNode)nodeList[n];
            foreach(TreeNode node in fNode.Nodes){
                nodeList.Add(node);
            }//foreach
            if(fNode.Element != null){
                fNode.ForeColor = System.Drawing.Color.Black;
                Worker worker = (Worker)fNode.Element;
                if(selectedTask != null && selectedTask.Element != null){
                    // clear all checks
                    fNode.Checked = false;
                    foreach(SkilledWorker sl in ((Task)selectedTask.Element).SkilledWorkerList){
                        if(sl.WorkerId == worker.Id){
                            fNode.ForeColor =
                                System.Drawing.Color.FromArgb(((Task)selectedTask.Element).Argb);
                            fNode.Checked = true;
                        }//if
                    }//foreach
                }//if
            }//if
        }//foreach
        WorkerFolderTree.TreeView.EndUpdate();
    }//MarkSkilledWorkers()

}//class AppProject
}//namespace
