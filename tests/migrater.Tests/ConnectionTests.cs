/*
 * Drives the new-connection control through its private fields and its save button, using a random
 * catalog. The save must be refused for a bad port and then succeed. The stored data_source row
 * and the listing in a new selection control are then checked. xUnit calls Dispose after the test,
 * pass or fail, and Dispose deletes the data_source rows for that catalog.
 */
using migrater.component.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static migrater.Tests.UI;

namespace migrater.Tests
{
    public class ConnectionTests : IDisposable
    {
        /// <summary>
        /// Eight hex characters of a new GUID keep each run's catalog apart, and the mt_new_ prefix
        /// keeps it apart from ScratchDb's mt_ names.
        /// </summary>
        readonly string catalog = "mt_new_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose()
        {
            ScratchDb.Config.Update("delete from data_source where catalog=?c", catalog);
        }

        [Fact]
        public void NewConnectionIsSavedAndListed()
        {
            var uc = new ucCreateConnection();
            using (Show(uc))
            {
                Get<TextBox>(uc, "tbHost").Text = "DB1.example";
                Get<TextBox>(uc, "tbUser").Text = "u";
                Get<TextBox>(uc, "tbPassword").Text = "p";
                Get<ComboBox>(uc, "ccbCatalog").Text = catalog;
                var port = Get<TextBox>(uc, "tbPort");
                var message = Get<Label>(uc, "lb");

                // A letter o stands in for a zero, so the save is expected to show the port error
                // and write no row.
                port.Text = "33o6";
                Get<Button>(uc, "btnSave").PerformClick();
                Assert.Equal("端口号必须是数字", message.Text);
                Assert.Equal(0L, ScratchDb.Config.GetScalar("select count(*) from data_source where catalog=?c", catalog));

                port.Text = "3307";
                Get<Button>(uc, "btnSave").PerformClick();
                Assert.Equal("保存成功", message.Text);
                var row = ScratchDb.Config.GetDataList("select * from data_source where catalog=?c", catalog).Single();
                // The expected name is the host in lower case, a hyphen, then the catalog,
                // although the host was typed with capitals.
                Assert.Equal("db1.example-" + catalog, row["name"]);
                Assert.Equal(3307, row["port"]);

                // A new selection control reads the table again in Init, so the check sees what
                // was stored, not the save control's state.
                var select = new ucSelectConnection();
                select.Init();
                Assert.Contains(Get<ListView>(select, "listView1").Items.Cast<ListViewItem>(), i => i.Text == "db1.example-" + catalog);
            }
        }
    }
}
