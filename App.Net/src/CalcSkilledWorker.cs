/*
 * Links a skilled worker to a task under calculation, with the hours worked.
 */
namespace App.Net {
public class CalcSkilledWorker {
    public SkilledWorker SkilledWorker;
    public int HoursWorkedOnTask;
    public CalcTask CalcTask;
    public int HoursWorkedOnTrainingTime;

    public int Percentage(){
        float maxProc =
            this.SkilledWorker.Productivity *
            this.SkilledWorker.MaxPercentageOfTask / 10000f; // 100 % * 100 %
        // Productivity 80 and share 50 give 0.4, so 20 hours on a 40-hour task gives 100*20*0.4/40
        // = 20.
        int percentage = (int)(100 * (this.HoursWorkedOnTask * maxProc)/this.CalcTask.Task.EstimatedHours);
        return percentage;
    }//Percentage
}//class CalcSkilledWorker

}//namespace
