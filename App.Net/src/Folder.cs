using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App.Net {
[Serializable()]
public class Folder {
    /// <summary>
    /// The lists are created here so that deserialized and new folders never hold null lists.
    /// </summary>
    public Folder(){
        this.FolderList = new List<Folder>();
        this.ElementList = new List<Element>();
    }
    public List<Folder> FolderList;
    /// <summary>
    /// Both derived types must be listed for XmlSerializer to read and write a mixed element list.
    /// </summary>
    [XmlArrayItem(typeof(Task))]
    [XmlArrayItem(typeof(Worker))]
    public List<Element> ElementList;
    public String Name;
    public bool Expanded;

    public Folder GetFolder(int index){
        return this.GetFolderPrivate(index);
    }//GetFolder()
    
    /// <summary>
    /// Indexes run over subfolders first and then elements; an element index returns this folder
    /// itself, and an index out of range returns null.
    /// </summary>
    private Folder GetFolderPrivate(int index){
        // Utility function used to find the folder.
        int t_index = -1;
        
        // Fetch all folders
        foreach(Folder folder in this.FolderList){
            t_index++;
            if(t_index == index){
                return folder;
            }//if
        }//foreach
    
        // Fetch all elements
        foreach(Element element in this.ElementList){
            t_index++;
            if(t_index == index){
                return this;
            }//if
        }//foreach
        
        return null;
    }//GetFolderPrivate()
}//class Folder
}//namespace
