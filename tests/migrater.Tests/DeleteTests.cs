/*
 * Tests the delete-source control end to end on a scratch database. It sets up a transfer task
 * that recorded ids 1 to 2 of rec_src, a del_record pointing at that task, and a second del_record
 * with task id 0. Deleting the taskless record must raise a modal dialog and leave every row and
 * the executor empty. Deleting the real record must copy the two rows into a new del_backup table,
 * remove them from rec_src, and stamp the signed-in nickname on the record and in its list row.
 */
using migrater.component;
using migrater.component.Config;
using migrater.component.DataBaseDao.Sys;
using migrater.component.Model;
using migrater.component.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static migrater.Tests.UI;

namespace migrater.Tests
{
    public class DeleteTests : IDisposable
    {
        readonly ScratchDb db = new ScratchDb();

        public void Dispose()
        {
            db.Dispose();
        }

        [Fact]
        public void DeleteBacksUpTheCopiedRangeThenDeletesIt()
        {
            // The test expects this nickname as execute_user once the delete has run.
            Runtime.user = new GdUser { nickname = "deleter", success = true };
            var logger = new TaskLogger { taskType = TaskType.Transfer };
            logger.SetFromConnection(db.Connection("rec_src"));
            logger.save();
            // The id range is set after save and written with update; it is the range the delete
            // is expected to act on.
            logger.min_id = 1;
            logger.max_id = 2;
            logger.update();
            Delete.AddDelete("creator", logger.id, "code-d", db.ConnectionName, "rec_src", 1, 2, 2);
            // ScratchDb.Dispose deletes del_record rows by this connection name, so both records
            // made here are removed with the database.
            int rid = (int)ScratchDb.Config.GetScalar("select id from del_record where name=?n", db.ConnectionName);
            Delete.AddDelete("creator", 0, "no task", db.ConnectionName, "rec_src", 0, 0, 0);
            int none = (int)ScratchDb.Config.GetScalar("select id from del_record where name=?n and task_id=0", db.ConnectionName);

            var uc = new ucDeleteSourceData();
            using (Show(uc))
            {
                var list = Get<ListView>(uc, "listView1");
                Select(list, i => (int)i.Tag == rid);
                Call(uc, "listView1_SelectedIndexChanged");
                // Select clears the selection before picking, so only the taskless record is
                // selected when the button is pressed.
                Select(list, i => (int)i.Tag == none);
                Call(uc, "listView1_SelectedIndexChanged");
                // Registered before the click so that its polling timer can close the refusal
                // dialog while the handler waits in the modal loop.
                var refused = OnDialog<Form>(d => d.Close());
                Call(uc, "button1_Click");
                refused.Check();
                // All three rows that ScratchDb inserts are still there.
                Assert.Equal(3L, db.Scalar("select count(*) from rec_src"));
                Assert.Equal("", Delete.getDetail(none).execute_user);

                Select(list, i => (int)i.Tag == rid);
                // An empty executor column marks a record that has not been run yet.
                Assert.Equal("", list.SelectedItems[0].SubItems[1].Text);
                Call(uc, "listView1_SelectedIndexChanged");
                Assert.Equal($"{db.Host}/{db.Name}.rec_src", Get<Label>(uc, "lbDelConnecton").Text);
                Assert.Equal("creator", Get<Label>(uc, "lbuser").Text);

                // Names taken before the delete, so the backup table can be found afterwards as
                // the one name added.
                var backups = ScratchDb.Config.GetDataList("show tables from del_backup").Select(r => r[0].ToString()).ToList();
                var confirm = OnDialog<Form>(d => d.DialogResult = DialogResult.Yes);
                Call(uc, "button1_Click");
                confirm.Check();

                Assert.Equal("成功 2条", Get<Label>(uc, "lbmsg").Text);
                // Only id 3 is left, because ids 1 and 2 were the recorded range; 2 rows is what
                // the message reports.
                Assert.Equal(new object[] { 3 }, db.Conn.GetDataList("select id from rec_src").Select(r => r[0]));
                string backup = ScratchDb.Config.GetDataList("show tables from del_backup").Select(r => r[0].ToString()).Except(backups).Single();
                try
                {
                    Assert.Equal(2L, ScratchDb.Config.GetScalar($"select count(*) from del_backup.{backup} where id in (1, 2)"));
                }
                finally
                {
                    // The backup table is outside the scratch database, so dropping that database
                    // would not remove it; it is dropped here even if the count check fails.
                    ScratchDb.Config.Update("drop table del_backup." + backup);
                }
                Assert.Equal("deleter", Delete.getDetail(rid).execute_user);
                Assert.Equal("deleter", list.Items.Cast<ListViewItem>().Single(i => (int)i.Tag == rid).SubItems[1].Text);
            }
        }
    }
}
