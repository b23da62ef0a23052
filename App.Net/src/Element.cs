using System;

namespace App.Net {
/// <summary>
/// The common part of the items a FolderTree holds: a Task or a Worker.
/// </summary>
[Serializable()]
public class Element {
    /// <summary>
    /// Assigned by FolderTree.Redraw in display order, starting at 1.
    /// </summary>
    public int Id;
    public String Name;
}//class Element
}//namespace
