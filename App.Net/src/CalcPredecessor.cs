namespace App.Net {
public class CalcPredecessor {
    public Predecessor Predecessor;
    /// <summary>
    /// Null when the predecessor task is not being planned.
    /// </summary>
    public CalcTask CalcTask;
}//class CalcPredecessor

}//namespace
