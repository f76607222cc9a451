/*
 * Wraps a Windows Forms context menu so callers add items by text and handle one Click event for
 * every item. Each added item is wired to a shared handler that records the chosen item's text and
 * position, then raises Click with this wrapper's stored array as sender. SelectedText and
 * SelectedIndex therefore hold only the most recent click.
 */
using System;
using System.Windows.Forms;


namespace FormLib{
  public class ContextMenu: IDisposable{
    #region decls 
		private System.Windows.Forms.ContextMenu cm;
    #endregion
    #region members
    #endregion
    public event System.EventHandler Click;
    private object[] eventObject;
    private string selectedText;
    private int selectedIndex;

    #region Constructor
    public ContextMenu(){
			this.cm = new System.Windows.Forms.ContextMenu();
			// Built once and passed as the sender of every Click, with "Click" as its second
			// element.
			this.eventObject = new object[2]{this, "Click"};
     }//InstanceInitializer
    #endregion

    #region methods
    public void AddItem(string Text)
    {
      System.Windows.Forms.MenuItem mi;
      mi = new System.Windows.Forms.MenuItem();
      mi.Text = Text;
      mi.Click += new System.EventHandler(this.mnu_Click);
      this.cm.MenuItems.Add(mi);
    }
    public void RemoveItem(int Index)
    {
      this.cm.MenuItems.RemoveAt(Index);
    }
    #endregion
    #region private methods
    private void mnu_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.MenuItem mi = (System.Windows.Forms.MenuItem)sender;
      this.selectedText = mi.Text;
      // Looked up at click time, so earlier removals shift it: after RemoveItem(0), the item first
      // added third reports 1.
      this.selectedIndex = this.cm.MenuItems.IndexOf(mi);
      if (Click != null)
      {
        // Event args are always null; handlers read the selection through the properties.
        Click(this.eventObject, null);
      }
    }
    #endregion
    #region properties
    public string SelectedText
    {get{return this.selectedText;}}
    public int SelectedIndex
    {get{return this.selectedIndex;}}
    public int Count
    {get{return this.cm.MenuItems.Count;}}
    //native access into the requested object 
    public System.Windows.Forms.ContextMenu Value
    {
      get
      {
        return this.cm;
      }
      set
      {
        // Replacing the menu means later AddItem, RemoveItem and Count calls act on the new menu.
        this.cm = value;
      }
    }
    #endregion properties
    public void Dispose(){
      this.Click = null;
      if (this.cm != null)
        this.cm.Dispose();
      this.cm = null;
    }
  }//class ContextMenu

}//namespace FormLib
