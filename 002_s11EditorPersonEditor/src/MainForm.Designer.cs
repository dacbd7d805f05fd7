namespace s11Editor.PersonEditor{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using s11;
    using System.Drawing.Text;

    public partial class MainForm : System.Windows.Forms.Form{

        private void listViewItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            if(e.Button == MouseButtons.Left && listViewItem.SelectedItems.Count > 0){
                _mouseDownPoint = new Point(e.X,e.Y);
            }else{
                _mouseDownPoint = Point.Empty;
            }
        }

		private void listViewItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            _mouseDownPoint = Point.Empty;
		}

		private void listViewItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            if(_mouseDownPoint != Point.Empty){
                Rectangle mouseRect = new Rectangle(_mouseDownPoint.X - SystemInformation.DragSize.Width/2,
                    _mouseDownPoint.Y - SystemInformation.DragSize.Height/2,
                    SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
    
                if(!mouseRect.Contains(e.X,e.Y)){
                    s11Item[] items = new s11Item[this.listViewItem.SelectedItems.Count];
                    for(int i=0;i<items.Length;i++){
                        items[i] = (s11Item)this.listViewItem.SelectedItems[i].Tag;
                    }
                    this.listViewItem.DoDragDrop(items, DragDropEffects.All);
                    _mouseDownPoint = Point.Empty;
                }
            }
		}

        private void listViewItem_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e){
            if((e.KeyState & 2) == 2){
                e.Action = DragAction.Cancel;
            }
        }

		private void treeViewGroup_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(s11Person[]))) {
                Point cp = this.treeViewGroup.PointToClient(new Point(e.X,e.Y));
                TreeNode node = this.treeViewGroup.GetNodeAt(cp);

                if (node != null) {
                    int dir = (int)node.Tag;
                    if (dir > 0 && (int)node.Parent.Tag == (int)s11DirectoryType.Person 
                        || dir == (int)s11DirectoryType.Person) {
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
                        if(dir == (int)s11DirectoryType.Person){
                            dir = (int)s11DirectoryType.Undefined;
                        }
                        for(int i=0;i<list.Length;i++){
                            list[i].Directory = dir;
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
            VersionDialog vd = new VersionDialog(this.Text,"Update " + _update);
            vd.ShowDialog(this);
        }

        private void eUDCEToolStripMenuItem_Click(object sender, EventArgs e){
            EUDCDialog eudc = new EUDCDialog(this,_font);
            eudc.Show(this);
        }

        public void EUDCClick(string eudc){
            this.Activate();
            if(textBoxFirstName.Focused){
                this.textBoxFirstName.Text = this.textBoxFirstName.Text.Substring(0,this.textBoxFirstName.SelectionStart) + eudc + this.textBoxFirstName.Text.Substring(this.textBoxFirstName.SelectionStart);
                this.textBoxFirstName.SelectionStart++;
                return;
            }
            if(textBoxLastName.Focused){
                this.textBoxLastName.Text = this.textBoxLastName.Text.Substring(0,this.textBoxLastName.SelectionStart) + eudc + this.textBoxLastName.Text.Substring(this.textBoxLastName.SelectionStart);
                this.textBoxLastName.SelectionStart++;
                return;
            }
            if(textBoxNickName.Focused){
                this.textBoxNickName.Text = this.textBoxNickName.Text.Substring(0,this.textBoxNickName.SelectionStart) + eudc + this.textBoxNickName.Text.Substring(this.textBoxNickName.SelectionStart);
                this.textBoxNickName.SelectionStart++;
                return;
            }
            if(textBoxHistory.Focused){
                this.textBoxHistory.Text = this.textBoxHistory.Text.Substring(0,this.textBoxHistory.SelectionStart) + eudc + this.textBoxHistory.Text.Substring(this.textBoxHistory.SelectionStart);
                this.textBoxHistory.SelectionStart++;
                return;
            }
            if(textBoxItemName.Focused){
                this.textBoxItemName.Text = this.textBoxItemName.Text.Substring(0,this.textBoxItemName.SelectionStart) + eudc + this.textBoxItemName.Text.Substring(this.textBoxItemName.SelectionStart);
                this.textBoxItemName.SelectionStart++;
                return;
            }
            if(textBoxItemDescription.Focused){
                this.textBoxItemDescription.Text = this.textBoxItemDescription.Text.Substring(0,this.textBoxItemDescription.SelectionStart) + eudc + this.textBoxItemDescription.Text.Substring(this.textBoxItemDescription.SelectionStart);
                this.textBoxItemDescription.SelectionStart++;
                return;
            }
        }

    #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ){
            if( disposing && components != null){
                components.Dispose();
            }
            base.Dispose( disposing );
        }

    #endregion
    }
}
