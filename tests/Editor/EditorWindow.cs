using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using s11Editor.PersonEditor;

namespace s11Editor.Tests.Editor
{
    /// <summary>
    /// The editor's main window as the program starts it, against a fresh stand-in home (the test host's HOME, set in
    /// test.runsettings). The program reads its data files beside the exe, which is the test host's here: they are
    /// copied there from the test output. Its controls and handlers are private: they are reached by name.
    /// </summary>
    public class EditorWindow : IDisposable
    {
        public readonly MainForm Form;

        public EditorWindow()
        {
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string name in new string[] { "name.txt", "item.txt", "face.txt" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(exeDir, name), true);
            }
            s11Editor.InstallStandIn.Program.Main();
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            object result = typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(Form, args);
            Application.DoEvents();
            return result;
        }

        /// <summary>Clicks a menu item or button as the user would.</summary>
        public void Click(string name)
        {
            object control = typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
            Application.DoEvents();
        }

        /// <summary>Selects the tree node whose tag is the given folder (-1 Person root, -2 Item root).</summary>
        public void SelectFolder(int tag)
        {
            TreeView tree = Get<TreeView>("treeViewGroup");
            tree.SelectedNode = Find(tree.Nodes, tag);
            Application.DoEvents();
        }

        private static TreeNode Find(TreeNodeCollection nodes, int tag)
        {
            foreach (TreeNode node in nodes)
            {
                if ((int)node.Tag == tag)
                {
                    return node;
                }
                TreeNode found = Find(node.Nodes, tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Selects the rows of a list view by index, as a click or shift-click does.</summary>
        public void SelectRows(string listView, params int[] rows)
        {
            ListView list = Get<ListView>(listView);
            list.SelectedIndices.Clear();
            foreach (int row in rows)
            {
                list.Items[row].Selected = true;
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            Get<s11PersonFile>("_file").Changed = false;
            Form.Close();
            Form.Dispose();
        }
    }
}
