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

        /// <summary>Opens a control's context menu as a right-click does (its Opening handler runs).</summary>
        public void OpenMenu(string control)
        {
            Control c = Get<Control>(control);
            c.ContextMenuStrip.Show(c, new System.Drawing.Point(10, 10));
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next dialog the editor opens (a modal one blocks the call that opens it): once a window other
        /// than the editor shows, <paramref name="answer"/> acts on it as the user would.
        /// </summary>
        public void AnswerDialog(Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != Form && open.Visible)
                    {
                        timer.Stop();
                        answer(open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Clicks the button of a message box or dialog that gives the result (by its text: Mono's message
        /// box gives its No button the result Cancel).</summary>
        public static void ClickButton(Form dialog, DialogResult result)
        {
            foreach (Control c in All(dialog))
            {
                Button button = c as Button;
                if (button != null && button.Text.Replace("&", "") == result.ToString())
                {
                    button.PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException("no " + result + " button in " + dialog.Text);
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>Types a path into the editor's open or save file dialog and confirms it.</summary>
        public void AnswerFileDialog(string dialogField, string path)
        {
            FileDialog dialog = Get<FileDialog>(dialogField);
            AnswerDialog(delegate
            {
                ((ComboBox)Private(dialog, "fileNameComboBox")).Text = path;
                ((Button)Private(dialog, "openSaveButton")).PerformClick();
            });
        }

        /// <summary>A private field of a dialog (Mono's file dialog keeps its controls there).</summary>
        public static object Private(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public string FilePath
        {
            get { return Get<s11PersonFile>("_file").FilePath; }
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

        /// <summary>Chooses the entry of a combo box whose ComboBoxItem ID is <paramref name="id"/>.</summary>
        public void ChooseId(string combo, int id)
        {
            ComboBox box = Get<ComboBox>(combo);
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (((s11Editor.Common.ComboBoxItem)box.Items[i]).ID == id)
                {
                    box.SelectedIndex = i;
                    Application.DoEvents();
                    return;
                }
            }
            throw new ArgumentException(combo + " has no ID " + id);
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
            if (!Form.IsDisposed)
            {
                Get<s11PersonFile>("_file").Changed = false;
                Form.Close();
                Form.Dispose();
            }
        }
    }
}
