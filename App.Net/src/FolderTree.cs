using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace App.Net {

/// <summary>
/// Holds one root Folder and mirrors it into a TreeView; Redraw rebuilds every node from the Folder
/// data, so the Folder lists are the only state kept across edits.
/// </summary>
[Serializable()]
public class FolderTree {
    public FolderTree() {}
    /// <summary>
    /// Init wires the TreeView events, so the TreeView must be set before it runs.
    /// </summary>
    public FolderTree(TreeView treeView) {
        folder = new Folder();
        this.TreeView = treeView;
        this.Init();
    }
    
    [XmlIgnore]
    Folder folder;
    [NonSerialized()]
    [XmlIgnore]
    public System.Windows.Forms.TreeView TreeView;
    
    /// <summary>
    /// Reset to 0 on each Redraw, so element Ids are renumbered 1, 2, 3... in display order on
    /// every redraw.
    /// </summary>
    int index;//used for the Id incrementing
    
    [NonSerialized()]
    [XmlIgnore]
    FolderTreeNode redrawSelectedFTN;// used at redraw event
    [NonSerialized()]
    [XmlIgnore]
    FolderTreeNode rightMouseButtonSelectedFTN;// used at associate event
    /// <summary>
    /// Set while Redraw clears the nodes: Mono collapses each node it removes, and that is no
    /// collapse by the user. Static, since a TreeView keeps the events of the trees it showed
    /// before.
    /// </summary>
    static bool clearing;

    /// <summary>
    /// Remembers the selected node first, because Nodes.Clear throws the old nodes away and
    /// RedrawFolders reselects the matching new one.
    /// </summary>
    public void Redraw(){
        // used for re-drawing of the selected Node
        this.redrawSelectedFTN = (FolderTreeNode)TreeView.SelectedNode;

        this.TreeView.BeginUpdate();
        FolderTree.clearing = true;
        this.TreeView.Nodes.Clear();
        FolderTree.clearing = false;
        ArrayList folderDepth = new ArrayList();
        // Ids restart here; any stored Id, such as a Predecessor TaskId or FinishWithTaskId, can
        // point at a different element after the tree is reordered.
        index = 0;
        this.RedrawFolders(this.Folder, folderDepth);
        // Expansion is applied after all nodes exist, since a node can only be expanded once it
        // has children.
        this.RedrawExpand(this.TreeView.Nodes);

        this.TreeView.EndUpdate();
    }//Redraw()

    public void AddFolder(){
        FolderTreeNode selectedNode = (FolderTreeNode)TreeView.SelectedNode;
        Folder selectedFolder;
        // With nothing selected the new folder goes into the root folder.
        if(selectedNode == null){
            // No node has been selected
            selectedFolder = folder;
        }else if(selectedNode.Folder == null){
            // A Element has been selected, then the Folder
            // is where the Element is placed
            selectedFolder = selectedNode.ParentFolder;
        }else{
            // A Folder has been selected and the Element
            // should be placed here.
            selectedFolder = selectedNode.Folder;
        }

        Folder newFolder = new Folder();
        newFolder.Name = "New Folder";
        selectedFolder.FolderList.Add(newFolder);
        this.Redraw();
    }//AddFolder
    
    /// <summary>
    /// folderDepth holds the child index at each level, from the root down to the parent node, e.g.
    /// [1, 0] means Nodes[1].Nodes[0]; an empty list means the top level.
    /// </summary>
    public void RedrawFolders(Folder aFolder, ArrayList folderDepth){
        // Utility function to redraw all the folders
        TreeNode folderNode = null;
        // Folders are added before elements, so a folder's child index equals its position in
        // FolderList, which makes this path walk valid.
        foreach(int depth in folderDepth){
            if(folderNode == null){
                folderNode = this.TreeView.Nodes[depth];
            }else{
                folderNode = folderNode.Nodes[depth];
            }
        }
        
        int index = 0;
        foreach(Folder folder in aFolder.FolderList){
            FolderTreeNode ftn = new FolderTreeNode(folder.Name, folder, null, aFolder);
            if(redrawSelectedFTN != null){
                // Matched by Folder, Name and Element; TreeNode.Name is never set here, so in
                // practice the match rests on the Folder and Element references.
                if(redrawSelectedFTN.Folder == ftn.Folder &&
                    redrawSelectedFTN.Name == ftn.Name &&
                    redrawSelectedFTN.Element == ftn.Element){
                    TreeView.SelectedNode = ftn;
                }//if
            }//if
            if(folderNode == null){
                TreeView.Nodes.Add(ftn);
            }else{
                folderNode.Nodes.Add(ftn);
            }//if
            // Pushed before the recursion and popped after, so the list is back to this level's
            // path for the next sibling.
            folderDepth.Add(index);
            this.RedrawFolders(folder, folderDepth);
            folderDepth.RemoveAt(folderDepth.Count - 1);
            index++;
        }//foreach

        foreach(Element element in aFolder.ElementList){
            // Pre-increment, so the first element gets Id 1 and 0 stays free to mean no element.
            element.Id = ++this.index;
            String text = element.Name + " (" + element.Id.ToString() + ")";
            FolderTreeNode ftn = new FolderTreeNode(
                text, null, element, aFolder);
            if(redrawSelectedFTN != null){
                if(redrawSelectedFTN.Folder == ftn.Folder &&
                    redrawSelectedFTN.Name == ftn.Name &&
                    redrawSelectedFTN.Element == ftn.Element){
                    TreeView.SelectedNode = ftn;
                }//if
            }//if
            if(folderNode == null){
                TreeView.Nodes.Add(ftn);
            }else{
                folderNode.Nodes.Add(ftn);
            }//if
        }//foreach
    }//RedrawFolders()
    
    /// <summary>
    /// Recurses only into expanded folders, so folders inside a collapsed folder are not expanded
    /// here.
    /// </summary>
    private void RedrawExpand(TreeNodeCollection nodes){
        // Utility function used to redraw the expand state of a folder
        foreach(TreeNode node in nodes){
            FolderTreeNode ftn = node as FolderTreeNode;
            if(ftn != null && ftn.Folder != null && ftn.Folder.Expanded){
                node.Expand();
                this.RedrawExpand(node.Nodes);
            }//if
        }//foreach
    }//RedrawExpand()
    
    private void EventAfterExpand(Object sender, TreeViewEventArgs e){
        FolderTreeNode ftn = (FolderTreeNode)e.Node;
        // The cast and the Folder access assume only folder nodes raise expand and collapse
        // events; an element node has a null Folder.
        ftn.Folder.Expanded = true;
    }//EventAfterExpand()
    
    private void EventAfterCollapse(Object sender, TreeViewEventArgs e){
        FolderTreeNode ftn = (FolderTreeNode)e.Node;
        if(!FolderTree.clearing){
            ftn.Folder.Expanded = false;
        }//if
    }//EventAfterCollapse()
    
    /// <summary>
    /// Records the node under the mouse on any button press; AddElement and Remove act on the
    /// selection only while this is non-null.
    /// </summary>
    private void EventMouseDown(Object sender, MouseEventArgs e){
        FolderTreeNode selectedNode = (FolderTreeNode)TreeView.GetNodeAt(e.X, e.Y);
        if(TreeView.SelectedNode != selectedNode){
            // If a new TreeNode is clicked by the right mouse button
            // the selected node is updated.
            if(selectedNode != null){
                this.TreeView.SelectedNode = selectedNode;
                this.rightMouseButtonSelectedFTN = selectedNode;
            }else{
                this.rightMouseButtonSelectedFTN = null;
            }//if
        }else{
            this.rightMouseButtonSelectedFTN = (FolderTreeNode)TreeView.SelectedNode;
        }//if
    }//EventMouseDown()
    
    public virtual Folder Folder {
    get {
        return folder;
    }
    set {
        folder = value;
    }
    }//Folder
    
    /// <summary>
    /// The element is added to the selection only when the last mouse press landed on a node;
    /// otherwise it goes into the root folder.
    /// </summary>
    public void AddElement(Element element){
        FolderTreeNode selectedNode = null;
        if(this.rightMouseButtonSelectedFTN != null){
            selectedNode = (FolderTreeNode)TreeView.SelectedNode;
        }//if
        Folder selectedFolder;
        if(selectedNode == null){
            // No node has been selected
            selectedFolder = folder;
        }else if(selectedNode.Folder == null){
            // A Element has been selected, then the Folder
            // is where the Element is placed
            selectedFolder = selectedNode.ParentFolder;
        }else{
            // A Folder has been selected and the Element
            // should be placed here.
            selectedFolder = selectedNode.Folder;
        }
        selectedFolder.ElementList.Add(element);
        this.Redraw();
    }//AddElement()
    
    /// <summary>
    /// Returns the removed element, or null when a folder was removed or nothing was selected;
    /// removing a folder drops its whole subtree.
    /// </summary>
    public Element Remove(){
        Element removedElement = null;
        FolderTreeNode selectedNode = null;
        if(this.rightMouseButtonSelectedFTN != null){
            selectedNode = (FolderTreeNode)TreeView.SelectedNode;
        }//if
        if(selectedNode != null){
            if(selectedNode.Element != null){
                selectedNode.ParentFolder.ElementList.Remove(selectedNode.Element);
                removedElement = selectedNode.Element;
            }else{
                selectedNode.ParentFolder.FolderList.Remove(selectedNode.Folder);
            }
            this.Redraw();
        }
        
        return removedElement;
    }//Remove

    /// <summary>
    /// Depth first, with a folder's subfolders before its own elements, which is the same order in
    /// which Redraw assigns Ids.
    /// </summary>
    public void CreateElementList(Folder aFolder, List<Element> elementList) {
        // Utility function to add all element to an element list

        // Fetch all folders
        foreach(Folder folder in aFolder.FolderList){
            CreateElementList(folder, elementList);
        }
        
        // Fetch all elements
        foreach(Element element in aFolder.ElementList){
            elementList.Add(element);
        }
    }//CreateElementList()
    
    /// <summary>
    /// Linear search over a freshly built list; returns null when no element has the Id.
    /// </summary>
    public Element GetElement(int searchId){
        List<Element> elementList = new List<Element>();
        CreateElementList(this.folder, elementList);
        foreach(Element elementA in elementList){
            if(elementA.Id == searchId){
                return elementA;
            }//if
        }//foreach
        return null;
    }//GetElement()
    
    /// <summary>
    /// Adds handlers without removing earlier ones, so each extra call makes every event fire its
    /// handler once more.
    /// </summary>
    public void Init(){
        this.TreeView.AfterCollapse +=  new TreeViewEventHandler(this.EventAfterCollapse);
        this.TreeView.AfterExpand   +=  new TreeViewEventHandler(this.EventAfterExpand);
        this.TreeView.MouseDown     +=  new MouseEventHandler(this.EventMouseDown);
    }//Init()
    
    public int NrOfElements{
        get{
            List<Element> elementList = new List<Element>();
            CreateElementList(this.folder, elementList);
            return elementList.Count;
        }//get
    }//NrOfElements
    
    /// <summary>
    /// Only reorders within the same parent list; the first item is left where it is.
    /// </summary>
    public void MoveUp(FolderTreeNode selectedNode) {
        if(selectedNode != null){
            int index;
            if(selectedNode.Element != null){
                index = selectedNode.ParentFolder.ElementList.IndexOf(selectedNode.Element);
                if(index > 0){
                    selectedNode.ParentFolder.ElementList.Remove(selectedNode.Element);
                    selectedNode.ParentFolder.ElementList.Insert(index - 1, selectedNode.Element);
                    this.Redraw();
                }//if
            }else{
                index = selectedNode.ParentFolder.FolderList.IndexOf(selectedNode.Folder);
                if(index > 0){
                    selectedNode.ParentFolder.FolderList.Remove(selectedNode.Folder);
                    selectedNode.ParentFolder.FolderList.Insert(index - 1, selectedNode.Folder);
                    this.Redraw();
                }//if
            }//if
        }//if
    }//MoveUp()
    
    public void MoveDown(FolderTreeNode selectedNode) {
        if(selectedNode != null){
            int index;
            if(selectedNode.Element != null){
                index = selectedNode.ParentFolder.ElementList.IndexOf(selectedNode.Element);
                // The last item is left where it is; index is -1 when the item is not in the list.
                if(index >= 0 && index < selectedNode.ParentFolder.ElementList.Count - 1){
                    selectedNode.ParentFolder.ElementList.Remove(selectedNode.Element);
                    selectedNode.ParentFolder.ElementList.Insert(index + 1, selectedNode.Element);
                    this.Redraw();
                }//if
            }else{
                index = selectedNode.ParentFolder.FolderList.IndexOf(selectedNode.Folder);
                if(index >= 0 && index < selectedNode.ParentFolder.FolderList.Count - 1){
                    selectedNode.ParentFolder.FolderList.Remove(selectedNode.Folder);
                    selectedNode.ParentFolder.FolderList.Insert(index + 1, selectedNode.Folder);
                    this.Redraw();
                }//if
            }//if
        }//if
    }//MoveDown()

}//FolderTree

}//namespace
