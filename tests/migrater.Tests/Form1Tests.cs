/*
 * Runs the older migration form tab by tab against a scratch database. Each test sets the form's
 * private text boxes and calls its click handlers through reflection. It then checks form.migrate,
 * the config database tables, and the files under the startup folder. Each test gets a new form,
 * shown in the constructor and closed in Dispose before the database is dropped. The helpers pair
 * a list selection with that list's double-click handler, set rec_old as the target, and load the
 * shipped storm-cloud.map; execute chains these into one run.
 */
using migrater.component.Config;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static migrater.Tests.UI;

namespace migrater.Tests
{
    /// <summary>
    /// The old tool, tab by tab, through Form1's own handlers.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        readonly ScratchDb db = new ScratchDb();
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            db.Dispose();
        }

        /// <summary>
        /// Select first brings the list's tab to the front, then the handler named after the list
        /// runs as it would on a real double click.
        /// </summary>
        void doubleClick(string list, string item)
        {
            Select(Get<ListView>(form, list), i => i.Text == item);
            Call(form, list + "_DoubleClick");
        }

        string[] items(string list)
        {
            return Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        void setText(string box, string text)
        {
            Get<TextBox>(form, box).Text = text;
        }

        object lastTask(string column, string action)
        {
            // Takes the newest log_record row for the action whose to_base is this test's
            // database, so rows from other tests are not picked up.
            return ScratchDb.Config.GetScalar($"select {column} from log_record where action=?a and to_base=?b order by id desc limit 1", action, db.Name);
        }

        void useTarget()
        {
            // Sets the destination straight on form.migrate, skipping the target tab, for tests
            // that only need rec_old as the target.
            form.migrate.dataDestConnection = db.Conn;
            form.migrate.dataDestTable = "rec_old";
        }

        void loadMap()
        {
            // button10 fills listView6 with the map files, and the double click then loads
            // storm-cloud.map from it.
            Call(form, "button10_Click");
            doubleClick("listView6", "storm-cloud.map");
        }

        [Fact]
        public void DataSourcesAreAddedAndListed()
        {
            // The host is typed in capitals: the stored name is expected in lower case, while the
            // list item keeps the capitals.
            setText("tbhost", "LOCALHOST");
            setText("tbuser", ScratchDb.User);
            setText("tbpassword", ScratchDb.Password);
            setText("tbcatalog", db.Name);
            Call(form, "button1_Click");
            Assert.Equal(1L, ScratchDb.Config.GetScalar("select count(*) from data_source where name=?n", "localhost-" + db.Name));

            Call(form, "button2_Click");
            doubleClick("listView1", "LOCALHOST-" + db.Name);
            Assert.Equal("LOCALHOST", form.migrate.dataFromConnection.Host);
            // log.txt under the startup folder is expected to record the creation with the host as
            // typed.
            Assert.Contains("创建数据源LOCALHOST/" + db.Name, File.ReadAllText(Application.StartupPath + "/log.txt"));
        }

        [Fact]
        public void SourceTableFilterIsKeptAndCounted()
        {
            form.migrate.dataFromConnection = db.Conn;
            // select_where row 1 is shared configuration, so the filter set here is put back to
            // empty in finally for the other tests.
            ScratchDb.Config.Update("update select_where set condition_string=?c where id=1", "id>0");
            try
            {
                Call(form, "button3_Click");
                // Sorted so the check does not depend on the database's table order; these are the
                // four tables ScratchDb creates.
                Assert.Equal(new[] { "rec_old", "rec_src", "template_rec", "template_rec_ftref" }, items("listView2").OrderBy(t => t));
                Assert.Equal("id>0", Get<TextBox>(form, "tbSelectCondition").Text);
                doubleClick("listView2", "rec_src");
                setText("tbSelectCondition", "id>1");
                Call(form, "button4_Click");
                // id>1 keeps rows 2 and 3 of rec_src's three, which gives the count of 2.
                Assert.Equal(2, form.migrate.dataFromCount);
                // Applying the filter also writes it back to select_where row 1.
                Assert.Equal("id>1", ScratchDb.Config.GetScalar("select condition_string from select_where where id=1"));
            }
            finally
            {
                ScratchDb.Config.Update("update select_where set condition_string=?c where id=1", "");
            }
        }

        [Fact]
        public void SourceFieldsIncludeTheSplitJsonFields()
        {
            form.migrate.dataFromConnection = db.Conn;
            form.migrate.dataFromTable = "rec_src";
            Call(form, "button5_Click");
            var names = items("listView3");
            // The first three entries are the table's first columns. Split names such as authors,
            // author2 and full_content are also listed, and the list holds as many names as
            // dataFromFields.
            Assert.Equal(new[] { "id", "title", "author_json" }, names.Take(3));
            Assert.Contains("authors", names);
            Assert.Contains("author2", names);
            Assert.Contains("full_content", names);
            Assert.Equal(names.Length, form.migrate.dataFromFields.Count);
        }

        [Fact]
        public void TargetIsPickedAndATableCreatedFromTheTemplate()
        {
            db.Conn.Update("insert into rec_old (id, title) values (5, 'x')");
            Call(form, "button7_Click");
            // ScratchDb added its own data_source row named host-catalog, so that row appears in
            // the target list.
            doubleClick("listView4", db.ConnectionName);
            Assert.Equal(db.Name, form.migrate.dataDestConnection.Catalog);
            Call(form, "button8_Click");
            doubleClick("listView5", "rec_old");
            // Selecting the table reads its current maximum id, which is 5 from the row inserted
            // above.
            Assert.Equal(5, form.migrate.dataDestExistMaxId);

            setText("tbNewTableName", "rec_made");
            // button9 ends with a modal message; the driver closes it so that the handler can
            // return.
            var done = OnDialog<Form>(d => d.Close());
            Call(form, "button9_Click");
            done.Check();
            Assert.Equal("rec_made", db.Scalar("show tables like 'rec_made'"));
        }

        [Fact]
        public void FieldMapFilesAreListedAndLoaded()
        {
            loadMap();
            // The shipped map has eight entries, and the last gives code the fixed value
            // [from_code].
            Assert.Equal(8, form.migrate.FieldMap.Count);
            Assert.Equal("[from_code]", form.migrate.FieldMap[7].fixValue);
            Assert.StartsWith("# storm-cloud.map", form.migrate.FieldMapString);
            // The surrounding spaces are expected to be trimmed from the mark.
            setText("tbFromCode", " mark ");
            Call(form, "button11_Click");
            Assert.Equal("mark", form.migrate.code);
        }

        [Fact]
        public void MaximumRowCountTakesOnlyANumber()
        {
            setText("tbMaxCount", "5");
            Call(form, "button6_Click");
            Assert.Equal(5, form.migrate.MaxCount);
            setText("tbMaxCount", "five");
            // A non-number brings up a modal warning and leaves the earlier limit of 5 in place.
            var refused = OnDialog<Form>(d => d.Close());
            Call(form, "button6_Click");
            refused.Check();
            Assert.Equal(5, form.migrate.MaxCount);
        }

        /// <summary>Copies rec_src's first two rows into rec_old through the shipped map.</summary>
        void execute()
        {
            // Source fields are read with button5, then the target, map and mark are set; the
            // limit of 2 takes rec_src's rows T1 and T2.
            form.migrate.dataFromConnection = db.Conn;
            form.migrate.dataFromTable = "rec_src";
            Call(form, "button5_Click");
            useTarget();
            loadMap();
            form.migrate.code = "c11";
            form.migrate.MaxCount = 2;
            Call(form, "button12_Click");
        }

        /// <summary>
        /// Path of the delete-SQL file for the latest run, named from form.migrate.timeSign inside
        /// the log folder under the startup folder.
        /// </summary>
        string deleteSqlFile { get { return Application.StartupPath + "/log/" + form.migrate.timeSign + ".sql.txt"; } }

        [Fact]
        public void ExecuteCopiesTheRowsWritesTheDeleteSqlAndLogsTheTask()
        {
            execute();
            var rows = db.Conn.GetDataList("select * from rec_old order by id");
            Assert.Equal(2, rows.Count);
            // In row 1, authors joins the non-empty author_json names with "; ", so the empty
            // middle entry drops out. year comes from publish_json, and full text and reference
            // come from fulltext_json. from_table names the source, and code holds the mark.
            Assert.Equal(new object[] { "T1", "A; B", 2020, "FC1", "R1", "rec_src", "c11" },
                new[] { "title", "authors", "year", "fullcontent", "reference", "from_table", "code" }.Select(c => rows[0][c]));
            Assert.Equal("C", rows[1]["authors"]);
            Assert.Equal("OK", lastTask("result", "Transfer"));
            Assert.Equal(2, lastTask("finish_count", "Transfer"));
            // max_id is 2 because the limit of 2 took ids 1 and 2.
            Assert.Equal(2, lastTask("max_id", "Transfer"));
            // One delete per copied id, qualified with the source database, each line ending in
            // CRLF.
            Assert.Equal($"delete from {db.Name}.rec_src where id=1;\r\ndelete from {db.Name}.rec_src where id=2;\r\n", File.ReadAllText(deleteSqlFile));

            // Again without loading the map: a new mark, and a column whose name has capitals.
            db.Conn.Update("alter table rec_src change title Title varchar(200)");
            // The map still names the old lower-case column, so its first entry is renamed by hand
            // to match the changed column.
            form.migrate.FieldMap[0].fromField.name = "Title";
            Call(form, "button5_Click");
            form.migrate.code = "c12";
            Call(form, "button12_Click");
            rows = db.Conn.GetDataList("select title, code from rec_old where id>2 order by id");
            // Ids 3 and 4 are the second run's copies of T1 and T2, carrying the new mark.
            Assert.Equal(new object[] { "T1", "c12", "T2", "c12" }, rows.SelectMany(r => r.ItemArray));

            // A batch that cannot be read is not recorded as OK.
            db.Conn.Update("alter table rec_src drop status");
            // With the status column gone, reading the batch fails: the result is expected to name
            // that column, and finish_count to be 0.
            Call(form, "button12_Click");
            Assert.Contains("status", (string)lastTask("result", "Transfer"));
            Assert.Equal(0, lastTask("finish_count", "Transfer"));
        }

        [Fact]
        public void ExecuteWritesNoDeleteSqlWhenTheOptionIsOff()
        {
            // checkBox1 is the delete-SQL option; with it cleared, the run still copies both rows.
            Get<CheckBox>(form, "checkBox1").Checked = false;
            execute();
            Assert.Equal(2L, db.Scalar("select count(*) from rec_old"));
            // Another run in the same second may share the file, but not this database's name.
            Assert.False(File.Exists(deleteSqlFile) && File.ReadAllText(deleteSqlFile).Contains(db.Name));
        }

        [Fact]
        public void FullTextTableIsCreatedAndFilled()
        {
            // These rows get ids 1 and 2. The full-text table is expected to receive both,
            // including the row whose reference is null.
            db.Conn.Update("insert into rec_old (fullcontent, reference) values ('F1', 'R1'), ('F2', null)");
            useTarget();
            Call(form, "button14_Click");
            var rows = db.Conn.GetDataList("select RecID, FullContent from rec_old_ftref order by RecID");
            Assert.Equal(new object[] { 1, "F1", 2, "F2" }, rows.SelectMany(r => r.ItemArray));
            Assert.Equal("OK", lastTask("result", "CreateFullTextTable"));
        }

        [Fact]
        public void MirrorFilesAreCopiedIntoTheFolder()
        {
            string from = Path.Combine(Path.GetTempPath(), db.Name + "_files");
            string to = Path.Combine(Path.GetTempPath(), db.Name + "_mirror");
            Directory.CreateDirectory(from);
            File.WriteAllText(Path.Combine(from, "f1.pdf"), "pdf");
            try
            {
                // One path exists and one does not, so the label is expected to show 1 success out
                // of 2 processed.
                db.Conn.Update("insert into rec_old (LocalPath) values (?p), (?q)", from + "\\f1.pdf", from + "\\missing.pdf");
                useTarget();
                setText("tbMirrorDest", to);
                Call(form, "button15_Click");
                // Copies land in a subfolder named after the target table.
                Assert.Equal("pdf", File.ReadAllText(Path.Combine(to, "rec_old", "f1.pdf")));
                Assert.StartsWith("成功=1 进度=2 总计=2 完成=", Get<Label>(form, "lbmirror").Text);
            }
            finally
            {
                Directory.Delete(from, true);
                Directory.Delete(to, true);
            }
        }

        [Fact]
        public void InitialisingTheTargetClearsZrStatus()
        {
            // The init button is expected to empty both zr_status values and log its task under
            // the action InitCloudParentTable.
            db.Conn.Update("insert into rec_old (zr_status) values ('16'), ('8')");
            useTarget();
            Call(form, "button16_Click");
            Assert.Equal(2L, db.Scalar("select count(*) from rec_old where zr_status=''"));
            Assert.Equal("InitCloudParentTable", lastTask("action", "InitCloudParentTable"));
        }
    }
}
