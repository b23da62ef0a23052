/*
 * Refers to a predecessor task by its Id, with a percentage.
 */
using System;

namespace App.Net {
[Serializable()]
public class Predecessor {
    public int TaskId;
    public int Percentage;
}
}//namespace
