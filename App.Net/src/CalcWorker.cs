/*
 * Pairs a worker with an untyped list of time units.
 */
using System.Collections;

namespace App.Net {
public class CalcWorker {
    public Worker Worker;
    public ArrayList TimeUnitList;

}//class CalcWorker
}//namespace
