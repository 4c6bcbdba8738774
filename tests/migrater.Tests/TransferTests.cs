/*
 * Drives the cloud-to-old-table transfer screen end to end against a scratch database, by invoking
 * its private click handlers and answering the modal dialogs they open. It then checks the copied
 * rows and the delete and log entries written to the config store. A second test calls DoTransfer
 * directly to show that its preconditions are checked in a fixed order, reporting one message per
 * call.
 */
using migrater.component.Config;
using migrater.component.DataBaseFieldMap;
using migrater.component.Model;
using migrater.component.TransferTask;
using migrater.component.UI;
using migrater.Forms;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static migrater.Tests.UI;

namespace migrater.Tests
{
    public class TransferTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// scratch database, which Dispose releases afterwards.
        /// </summary>
        readonly ScratchDb db = new ScratchDb();

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>
        /// Serves both the source and target pickers. The dialog handler must be registered before
        /// the click handler is called, because the handler opens the dialog modally.
        /// </summary>
        void pickConnection(ucTransferCloudNew2Old uc, string label)
        {
            var dialog = OnDialog<SelectConnection>(d =>
            {
                var list = Get<ListView>(Get<ucSelectConnection>(d, "ucSelectConnection1"), "listView1");
                // Picks the row for the scratch connection, then confirms the dialog with its OK
                // handler.
                Select(list, i => i.Text == db.ConnectionName);
                Call(d, "button1_Click");
            });
            Call(uc, label);
            dialog.Check();
        }

        [Fact]
        public void TransferCopiesThroughTheMapAndLogsTheTask()
        {
            // The global user is what later appears as create_user in del_record and as nickname
            // in log_record.
            Runtime.user = new GdUser { userId = "7", nickname = "tester", success = true };
            db.Conn.Update("alter table rec_src add dissertation_json text");
            // Record 1 gets a degree and a school list that includes an empty name. The expected
            // school_names value shows the empty entry dropped and the rest joined with "; ".
            db.Conn.Update("update rec_src set dissertation_json=?d where id=1", "{\"degree\":\"博士\",\"school\":" +
                "[{\"school_name\":\"北京大学\"},{\"school_name\":\"\"},{\"school_name\":\"南开大学\"}]}");
            db.Conn.Update("alter table rec_old add degree varchar(20), add school_names varchar(200)");
            var uc = new ucTransferCloudNew2Old { user = Runtime.user };
            var task = Get<CloudNew2Old>(uc, "task");

            pickConnection(uc, "label1_Click");
            var tables = Get<ComboBox>(uc, "comboBox1");
            // Sorted before comparing, so the combo's own ordering does not matter.
            Assert.Equal(new[] { "rec_old", "rec_src" }, tables.Items.Cast<string>().OrderBy(t => t));
            tables.SelectedItem = "rec_src";
            Assert.Equal("rec_src", task.From.TableName);

            var filter = OnDialog<frmWhereCondition>(d =>
            {
                var where = Get<ucSelectWhere>(d, "ucSelectWhere1");
                where.WhereCondition = "no_such_column=1";
                // An invalid column makes the count show the database error and set Total to -1. A
                // valid condition is then counted, and it is the one left in place when the dialog
                // closes.
                Call(where, "btnCount_Click");
                Assert.Contains("no_such_column", Get<Label>(where, "lbTotal").Text);
                Assert.Equal(-1, where.Total);
                where.WhereCondition = "author_json is not null";
                Call(where, "btnCount_Click");
                d.Close();
            });
            Call(uc, "lbSelectWhere_Click");
            filter.Check();
            // The condition left in the dialog becomes the fetcher's filter. With that filter, two
            // source rows match.
            Assert.Equal("author_json is not null", task.fetcher.SelectWhere);
            Assert.Equal("2", Get<Label>(uc, "lbExistCount").Text);

            var limit = OnDialog<frmSelectLimit>(d =>
            {
                var sl = Get<ucSelectLimit>(d, "ucSelectLimit1");
                // 50 is requested, but SelectLimit ends up as 2, the number of rows that match the
                // filter.
                sl.SetLimit(50);
                Call(d, "button1_Click");
            });
            Call(uc, "lbSelectLimit_Click");
            limit.Check();
            Assert.Equal(2, task.fetcher.SelectLimit);

            pickConnection(uc, "lbToHost_Click");
            Get<ComboBox>(uc, "cbToTableList").SelectedItem = "rec_old";
            // The target table starts empty, so every later row count comes from the transfer.
            Assert.Equal("0", Get<Label>(uc, "lbToExistCountText").Text);

            // The base map is loaded from file and extended. A "-" source with the value "copied"
            // writes that constant into zr_status.
            task.mapper.ReadMapFile(Application.StartupPath + "/config/field-map/storm-cloud.map");
            task.mapper.mappers.Add(new MapField("degree", "degree", ""));
            task.mapper.mappers.Add(new MapField("school_names", "school_names", ""));
            task.mapper.mappers.Add(new MapField("-", "zr_status", "copied"));
            var description = Get<TextBox>(uc, "textBox1");
            description.Text = "";
            // With an empty description, execution stops with the missing-description message and
            // inserts nothing.
            Call(uc, "btnExecute_Click");
            Assert.Equal("没有填 写导库说明", Get<Label>(uc, "lbExecuteMsg").Text);
            Assert.Equal(0, Convert.ToInt32(db.Scalar("select count(*) from rec_old")));

            description.Text = "run one";
            Call(uc, "btnExecute_Click");
            // Both filtered rows are copied. The description text goes into the code column, and
            // the source table name goes into from_table.
            Assert.Equal("2", Get<Label>(uc, "lbCountSuccess").Text);
            var rows = db.Conn.GetDataList("select * from rec_old order by id");
            Assert.Equal(2, rows.Count);
            Assert.Equal("T1", rows[0]["title"]);
            Assert.Equal("A; B", rows[0]["authors"]);
            Assert.Equal(2020, rows[0]["year"]);
            Assert.Equal("FC1", rows[0]["fullcontent"]);
            Assert.Equal("博士", rows[0]["degree"]);
            Assert.Equal("北京大学; 南开大学", rows[0]["school_names"]);
            Assert.Equal("p1", rows[0]["LocalPath"]);
            Assert.Equal("rec_src", rows[0]["from_table"]);
            Assert.Equal("copied", rows[0]["zr_status"]);
            Assert.Equal("run one", rows[1]["code"]);
            Assert.Equal("C", rows[1]["authors"]);

            // A successful run adds one del_record entry keyed by connection name, covering ids 1
            // to 2 with count 2. Its task_id points to the log_record row for the run.
            var del = ScratchDb.Config.GetDataList("select * from del_record where name=?n", db.ConnectionName).Single();
            Assert.Equal("rec_src", del["table"]);
            Assert.Equal("tester", del["create_user"]);
            Assert.Equal(new object[] { 1, 2, 2 }, new[] { del["min_id"], del["max_id"], del["count"] });
            var log = ScratchDb.Config.GetDataList("select * from log_record where id=?id", del["task_id"]).Single();
            Assert.Equal(new object[] { "Transfer", "ok", "tester", db.ConnectionName, 2, 2 },
                new[] { log["action"], log["result"], log["nickname"], log["from_connection_name"], log["finish_count"], log["finish_max_id"] });
            Assert.NotEqual(DBNull.Value, log["finish_time"]);

            // A record that cannot be inserted is not counted, and no delete entry is added.
            db.Conn.Update("delete from rec_old where id=2");
            // Row 1 is still in rec_old, so the unique title makes its reinsertion fail and only
            // row 2 is counted. No second del_record entry appears, and the log result carries the
            // error text.
            db.Conn.Update("alter table rec_old add unique (title)");
            description.Text = "run two";
            Call(uc, "btnExecute_Click");
            Assert.Equal("1", Get<Label>(uc, "lbCountSuccess").Text);
            Assert.Contains("Duplicate", Get<Label>(uc, "lbExecuteMsg").Text);
            Assert.Equal(1L, ScratchDb.Config.GetScalar("select count(*) from del_record where name=?n", db.ConnectionName));
            Assert.Contains("Duplicate", (string)ScratchDb.Config.GetScalar("select result from log_record where code='run two' and from_connection_name=?n", db.ConnectionName));
        }

        [Fact]
        public void TransferStopsAtTheFirstFailedCondition()
        {
            // Each call returns only the first failing check, in this order: description
            // (mapper.Code), source, target table, then map rows.
            var task = new CloudNew2Old();
            Assert.Equal(new[] { "没有填 写导库说明" }, task.DoTransfer(null).ToArray());
            task.mapper.Code = "x";
            Assert.Equal(new[] { "没有设置数据导出的来源" }, task.DoTransfer(null).ToArray());
            task.From = db.Connection("rec_src");
            // A target with an empty table name fails the target-table check, not the source
            // check.
            task.to = db.Connection("");
            Assert.Equal(new[] { "导入库没有设置数据表" }, task.DoTransfer(null).ToArray());
            task.to.TableName = "rec_old";
            Assert.Equal(new[] { "没有字段对应行" }, task.DoTransfer(null).ToArray());
        }
    }
}
