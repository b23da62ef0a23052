using System;
using Utilities;
using System.Collections.Generic;

namespace App.Net {
/// <summary>
/// Used to hold information about a worker.
/// </summary>
[Serializable()]
public class Worker : Element {
    public int HoursPerWeek;
    public List<CalenderDate> HolidayList;

    /// <summary>
    /// The list is created here so that the calculation never finds it null.
    /// </summary>
    public Worker(){
        this.HolidayList = new List<CalenderDate>();
    }//Worker()
}//class Worker
}//namespace
