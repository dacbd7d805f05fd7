/*
 * Handles dragging items from the item list onto folders in the group tree, the drop of persons or
 * items onto those folders, the version dialog, and insertion of characters chosen in the EUDC
 * dialog. A drag starts only after MouseDown has stored a point in _mouseDownPoint; MouseUp and a
 * finished drag clear it again. Tree node Tags are ints: a root node holds its s11DirectoryType
 * value, a folder under it holds its positive folder number, and DragOver and DragDrop apply the
 * same test to both. Dropped records get their new folder and a change mark, then the matching
 * list is rebuilt.
 */
namespace s11Editor.PersonEditor{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using s11;
    using System.Drawing.Text;

    public partial class MainForm : System.Windows.Forms.Form{

        private void listViewItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            if(e.Button == MouseButtons.Left && listViewItem.SelectedItems.Count > 0){
                // Only a left press with something selected arms the drag; any other press disarms
                // it.
                _mouseDownPoint = new Point(e.X,e.Y);
            }else{
                _mouseDownPoint = Point.Empty;
            }
        }

		private void listViewItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            _mouseDownPoint = Point.Empty;
		}

		// Started by the list view's ItemDrag, as the person list's drag is.
		private void listViewItem_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e){
            if(_mouseDownPoint != Point.Empty){
                // The payload is an s11Item[] built from the Tags of the selected rows, the type
                // DragOver checks for.
                s11Item[] items = new s11Item[this.listViewItem.SelectedItems.Count];
                for(int i=0;i<items.Length;i++){
                    items[i] = (s11Item)this.listViewItem.SelectedItems[i].Tag;
                }
                this.listViewItem.DoDragDrop(items, DragDropEffects.All);
                // DoDragDrop returns once the drop ends or is cancelled, so the press is cleared
                // here and the next ItemDrag needs a fresh MouseDown.
                _mouseDownPoint = Point.Empty;
            }
		}

        private void listViewItem_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e){
            // Bit 2 of KeyState is the right mouse button; pressing it during the drag cancels the
            // drag.
            if((e.KeyState & 2) == 2){
                e.Action = DragAction.Cancel;
            }
        }

		private void treeViewGroup_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(s11Person[]))) {
                Point cp = this.treeViewGroup.PointToClient(new Point(e.X,e.Y));
                TreeNode node = this.treeViewGroup.GetNodeAt(cp);

                if (node != null) {
                    // && binds tighter than ||, so a node is accepted when it is a folder under
                    // the person root or the person root itself; a folder under the item root is
                    // refused.
                    int dir = (int)node.Tag;
                    if (dir > 0 && (int)node.Parent.Tag == (int)s11DirectoryType.Person 
                        || dir == (int)s11DirectoryType.Person) {
                        // Selecting the hovered node shows where the drop will land.
                        this.treeViewGroup.SelectedNode = node;
                        e.Effect = DragDropEffects.Move;
                    } else {
                        e.Effect = DragDropEffects.None;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                }
                // Returning here keeps the item check below from overriding the person result.
                return;
            }

            if (e.Data.GetDataPresent(typeof(s11Item[]))) {
                Point cp = this.treeViewGroup.PointToClient(new Point(e.X,e.Y));
                TreeNode node = this.treeViewGroup.GetNodeAt(cp);

                if (node != null) {
                    int dir = (int)node.Tag;
                    if (dir > 0 && (int)node.Parent.Tag == (int)s11DirectoryType.Item
                        || dir == (int)s11DirectoryType.Item) {
                        this.treeViewGroup.SelectedNode = node;
                        e.Effect = DragDropEffects.Move;
                    } else {
                        e.Effect = DragDropEffects.None;
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                }
                return;
            }

            // Data that is neither persons nor items is refused.
            e.Effect = DragDropEffects.None;
        }

		private void treeViewGroup_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if(e.Data.GetDataPresent(typeof(s11Person[]))){
				s11Person[] list = (s11Person[])e.Data.GetData(typeof(s11Person[]));
				Point cp = this.treeViewGroup.PointToClient(new Point(e.X,e.Y));
				TreeNode node = this.treeViewGroup.GetNodeAt(cp);

				if (node != null) {
					int dir = (int)node.Tag;
					if (dir > 0 && (int)node.Parent.Tag == (int)s11DirectoryType.Person 
                        || dir == (int)s11DirectoryType.Person) {
                        // Dropping on the root itself takes the persons out of their folder by
                        // storing s11DirectoryType.Undefined.
                        if(dir == (int)s11DirectoryType.Person){
                            dir = (int)s11DirectoryType.Undefined;
                        }
                        for(int i=0;i<list.Length;i++){
                            list[i].Directory = dir;
                            // Each moved record gets its change mark; the list is rebuilt once
                            // after the loop.
                            AddChangeMark(list[i]);
                        }
                        InitializePersonList();
					}
				}
			}else if(e.Data.GetDataPresent(typeof(s11Item[]))){
				s11Item[] items = (s11Item[])e.Data.GetData(typeof(s11Item[]));
				Point cp = this.treeViewGroup.PointToClient(new Point(e.X,e.Y));
				TreeNode node = this.treeViewGroup.GetNodeAt(cp);

				if (node != null) {
					int dir = (int)node.Tag;
					if (dir > 0 && (int)node.Parent.Tag == (int)s11DirectoryType.Item 
                        || dir == (int)s11DirectoryType.Item) {
                        if(dir == (int)s11DirectoryType.Item){
                            dir = (int)s11DirectoryType.Undefined;
                        }
                        for(int i=0;i<items.Length;i++){
                            items[i].Directory = dir;
                            AddChangeMark(items[i]);
                        }
                        InitializeItemList();
					}
				}
			}
		}

        private void versionVToolStripMenuItem_Click(object sender, EventArgs e){
            // The form's title serves as the version line.
            VersionDialog vd = new VersionDialog(this.Text,"Update " + _update);
            vd.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            vd.Dispose();
        }

        private void eUDCEToolStripMenuItem_Click(object sender, EventArgs e){
            EUDCDialog eudc = new EUDCDialog(this,_font);
            // Shown modeless with this form passed in, so the dialog can call EUDCClick while the
            // user keeps editing.
            eudc.Show(this);
        }

        public void EUDCClick(string eudc){
            // Activating the form gives the focus back to its active text box, which the Focused
            // checks below rely on.
            this.Activate();
            // The first focused box in this order receives the text; if none has focus nothing is
            // inserted.
            if(textBoxFirstName.Focused){
                InsertAtCaret(this.textBoxFirstName, eudc);
                return;
            }
            if(textBoxLastName.Focused){
                InsertAtCaret(this.textBoxLastName, eudc);
                return;
            }
            if(textBoxNickName.Focused){
                InsertAtCaret(this.textBoxNickName, eudc);
                return;
            }
            if(textBoxHistory.Focused){
                InsertAtCaret(this.textBoxHistory, eudc);
                return;
            }
            if(textBoxItemName.Focused){
                InsertAtCaret(this.textBoxItemName, eudc);
                return;
            }
            if(textBoxItemDescription.Focused){
                InsertAtCaret(this.textBoxItemDescription, eudc);
                return;
            }
        }

        // Inserts the text at the caret and leaves the caret after it.
        private void InsertAtCaret(TextBox textBox, string text){
            int point = textBox.SelectionStart;
            // Text goes in at the start of any selection without replacing it: for "abc" with the
            // caret at 1, inserting "X" gives "aXbc" and the caret moves to 2.
            textBox.Text = textBox.Text.Substring(0,point) + text + textBox.Text.Substring(point);
            textBox.SelectionStart = point + text.Length;
        }

    #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ){
            // components is disposed only on an explicit Dispose, not on the finalizer path.
            if( disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

    #endregion
    }
}
