/*
 * Opens the editor window and checks its first state: the two tree roots and the title prefix,
 * then the first person in the list and the name and history fields that selecting that person
 * fills.
 */
using System.Windows.Forms;
using Xunit;

namespace s11Editor.Tests.Editor
{
    /// <summary>
    /// Tests in the xUnit collection named Editor run one at a time, not in parallel with each
    /// other.
    /// </summary>
    [Collection("Editor")]
    public class StartTests
    {
        [Fact]
        public void StartsWithTheTreeRootsAndTheOpenedFilesPersons()
        {
            using (EditorWindow editor = new EditorWindow())
            {
                TreeView tree = editor.Get<TreeView>("treeViewGroup");
                Assert.Equal(new[] { "Person", "Item" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
                Assert.StartsWith("TE-Person editor v", editor.Form.Text);

                editor.SelectFolder(-1);
                ListView persons = editor.Get<ListView>("listViewPerson");
                Assert.Equal("山田一郎", persons.Items[0].Text);
                editor.SelectRows("listViewPerson", 0);
                Assert.Equal("山田", editor.Get<TextBox>("textBoxLastName").Text);
                Assert.Equal("山田家の当主。", editor.Get<TextBox>("textBoxHistory").Text);
            }
        }
    }
}
