using System;

namespace Utilities {
/// <summary>
/// A calendar date: the time of day is dropped, so two dates of the same day are equal.
/// </summary>
[Serializable()]
public class CalenderDate {
    private DateTime dateTime;

    public CalenderDate(){}//CalenderDate()

    public CalenderDate(DateTime dateTime){
        this.DateTime = dateTime;
    }//CalenderDate()

    public DateTime DateTime{
        get{
            return this.dateTime;
        }//get
        set{
            this.dateTime = value.Date;
        }//set
    }//DateTime
}//class CalenderDate
}//namespace
