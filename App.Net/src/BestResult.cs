/*
 * Holds one calculation result as assignment arrays and phase records, and looks up in which phase
 * a task finished.
 */
using System;

namespace App.Net {
public class BestResult {
    public int[,,] PhaseAssignment;
    public int[,,] WeeklyAssignment;
    public PhaseMetadata[] PhaseMdList;
    public int Phases;
    public int LastWeekWorking;

    public DateTime TaskEndDate(Task task) {
        DateTime endDate = new DateTime();
        // The last phase listing the task wins, and a default DateTime is returned if none does.
        foreach(PhaseMetadata md in this.PhaseMdList){
            foreach(Task t in md.TasksFinished){
                if(t == task){
                    endDate = md.EndDate;
                }//if
            }//foreach
        }//foreach
        return endDate;
    }//TaskEndDate()

}//class BestResult

}//namespace
