using System;
using System.Windows.Forms;

namespace App.Net {
/// <summary>
/// Exactly one of Folder and Element is expected to be set; ParentFolder is the folder whose list
/// holds the item, which lets moves and removals work without walking the tree.
/// </summary>
public class FolderTreeNode : TreeNode {
    
    public FolderTreeNode(String text, Folder folder, Element element, Folder parentFolder) {
        this.Folder = folder;
        this.Element = element;
        this.Text = text;
        this.ParentFolder = parentFolder;
    }//FolderTreeNode

    public Folder Folder;
    public Element Element;
    public Folder ParentFolder;
    
    // Used to check if it is OK to drag and drop
    public bool IsParent(Folder folder){
        // Walks up the TreeNode parents, so it is true when folder is this node's folder or an
        // ancestor's.
        if(this.Folder == folder) return true;
        if((this.Parent != null)){
            // Assumes every parent node is a FolderTreeNode; any other parent type makes the
            // as-cast null and throws.
            return (this.Parent as FolderTreeNode).IsParent(folder);
        }//if
        return false;
    }//IsParent()
}//FolderTreeNode
}//namespace
