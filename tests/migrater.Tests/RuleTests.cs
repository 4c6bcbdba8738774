/*
 * Checks the rules the jobs rest on. These cover splitting and converting JSON columns on the new
 * Field type, and the older JsonField route that reads raw positions. They also cover id paging
 * and map file parsing, and, on a scratch database, the Fetcher's id query and the Inserter. The
 * JSON cases use two fixed texts: an author list whose middle name is empty, and a dissertation
 * whose middle school is empty.
 */
using migrater.component.DataBaseConnection.Model;
using migrater.component.DataBaseFetcher;
using migrater.component.DataBaseFieldMap;
using migrater.component.DataBaseInserter;
using migrater.model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Field = migrater.component.DataBaseConnection.Model.Field;

namespace migrater.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: splitting and converting JSON fields, paging, map files,
    /// the id query and the insert.
    /// </summary>
    public class RuleTests
    {
        const string authors = "[{\"author\":\"A\",\"email\":\"a@x\"},{\"author\":\"\",\"email\":\"skip\"},{\"author\":\"B\"}]";
        const string dissertation = "{\"degree\":\"PhD\",\"school\":[{\"school_name\":\"S1\",\"state_name\":\"N1\"},{\"school_name\":\"\"},{\"school_name\":\"S2\"}]}";

        /// <summary>
        /// Parses the whole column as one Field, picks the split field by name from Field.Split,
        /// and copies the parent's parsed value and JSON into it before Convert.
        /// </summary>
        static object convert(string column, string name, string json)
        {
            var parsed = new Field(column, json).Parse();
            var f = Field.Split(column).Single(s => s.Name == name);
            f.ValueObject = parsed.ValueObject;
            f.JsonObject = parsed.JsonObject;
            f.Convert();
            return f.Value;
        }

        [Fact]
        public void JsonFieldsConvertByTheirRoute()
        {
            // Numbered and joined names skip empty entries: authors joins A and B, author2 is the
            // second non-empty name B, and author3 finds none and gives null.
            Assert.Equal("A; B", convert("author_json", "authors", authors));
            Assert.Equal("B", convert("author_json", "author2", authors));
            // email1 is taken from the first entry, a@x.
            Assert.Equal("a@x", convert("author_json", "email1", authors));
            Assert.Null(convert("author_json", "author3", authors));
            Assert.Equal(2020, convert("publish_json", "year", "{\"year\":2020}"));
            // school_name2 counts only non-empty schools, so it is S2; state_name without a number
            // takes the first entry.
            Assert.Equal("S2", convert("dissertation_json", "school_name2", dissertation));
            Assert.Equal("S1; S2", convert("dissertation_json", "school_names", dissertation));
            Assert.Equal("N1", convert("dissertation_json", "state_name", dissertation));
            Assert.Equal("PhD", convert("dissertation_json", "degree", dissertation));
            // Missing input differs by field: a null publish text gives a null year, a null author
            // text gives an empty string, and empty text for authors gives null.
            Assert.Null(convert("publish_json", "year", null));
            Assert.Equal("", convert("author_json", "author", null));
            Assert.Null(convert("author_json", "authors", ""));
            var plain = new Field("title", "plain");
            plain.Convert();
            Assert.Equal("plain", plain.Value);
            // A plain column converts to its own value and splits into nothing.
            Assert.Empty(Field.Split("title"));
        }

        [Fact]
        public void OldToolSplitFieldsReadRawPositions()
        {
            var fields = JsonField.SplitJsonFieldName("dissertation_json");
            var parent = new migrater.model.Field("dissertation_json", dissertation);
            parent.parse();
            Func<string, object> value = n =>
            {
                var f = fields.Single(s => s.name == n);
                f.JsonObject = parent.JsonObject;
                return f.getValue();
            };
            // This route counts raw positions, empties included: school_name2 is the empty middle
            // school, school_name3 is S2, and author2 below is the empty author.
            Assert.Equal("", value("school_name2"));
            Assert.Equal("S2", value("school_name3"));
            Assert.Equal("S1; S2", value("school_names"));
            Assert.Equal("N1", value("state_name"));
            Assert.Equal("PhD", value("degree"));
            var author2 = JsonField.SplitJsonFieldName("author_json").Single(f => f.name == "author2");
            // Here the field is handed an author list that is already deserialized, instead of a
            // parsed parent.
            author2.JsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject<List<migrater.model.JsonData.Author>>(authors);
            Assert.Equal("", author2.getValue());
        }

        [Fact]
        public void PagesGrowWithTheIdCount()
        {
            // Page size grows with the count: 250 ids give pages of 100, 100 and 50; 25000 ids
            // give pages of 250 each; 100001 ids give 101 pages.
            Assert.Empty(PagedId.Paged(new int[0]));
            Assert.Equal(new[] { 100, 100, 50 }, PagedId.Paged(Enumerable.Range(1, 250)).Select(p => p.Count));
            Assert.All(PagedId.Paged(Enumerable.Range(1, 25000)), p => Assert.Equal(250, p.Count));
            Assert.Equal(101, PagedId.Paged(Enumerable.Range(1, 100001)).Count);
        }

        [Fact]
        public void MapFileSkipsCommentLinesAndStopsAtAShortLine()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Holds a #-comment, a map line, an indented comment and a fixed-value line. Both
                // comment styles are skipped, leaving Title and code, while MapContent keeps the
                // raw text.
                File.WriteAllText(file, "# comment\ta\tb\ntitle\tTitle\t\n  # indented\n-\tcode\t[from_code]\n");
                var mapper = new Mapper(file);
                Assert.Equal(new[] { "Title", "code" }, mapper.mappers.Select(m => m.ToField));
                Assert.Equal("[from_code]", mapper.mappers[1].FixValue);
                Assert.Equal(file, mapper.GetMapFile());
                Assert.Contains("# indented", mapper.MapContent);

                // Blank lines between entries are passed over, and ReadMapFile on the same Mapper
                // replaces its entries.
                File.WriteAllText(file, "title\tTitle\t\n\nmore\tMore\t\n\n");
                mapper.ReadMapFile(file);
                Assert.Equal(new[] { "Title", "More" }, mapper.mappers.Select(m => m.ToField));

                // A non-blank line without tabs stops the read: the entry before it is kept, and
                // GetMapFile gives an empty string.
                File.WriteAllText(file, "title\tTitle\t\nshort\n");
                var broken = new Mapper(file);
                Assert.Equal("", broken.GetMapFile());
                Assert.Single(broken.mappers);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void IdsFollowTheFilterOrderAndLimit()
        {
            using (var db = new ScratchDb())
            {
                // Rows 2 and 3 pass title<>'T1'; descending order with a limit of 1 leaves only id
                // 3.
                var fetcher = new Fetcher { connection = db.Connection("rec_src"), SelectWhere = "title<>'T1'", SelectLimit = 1 };
                fetcher.Order.Add(new KeyValuePair<string, string>("id", "desc"));
                Assert.True(fetcher.GetIds());
                Assert.Equal(new[] { 3 }, fetcher.PagedIds.Single());
                fetcher.SelectLimit = 0;
                Assert.True(fetcher.GetIds());
                // A limit of 0 applies no limit: both ids come back in descending order in one
                // page, and MinId is the smaller one.
                Assert.Equal(new[] { 3, 2 }, fetcher.PagedIds.Single());
                Assert.Equal(2, fetcher.MinId);

                fetcher.SelectWhere = "id>100";
                // When no row matches, GetIds returns false and sets a message.
                Assert.False(fetcher.GetIds());
                Assert.StartsWith("获取需要导出的所有id时出错", fetcher.Message);
            }
        }

        [Fact]
        public void InsertDropsTheOldIdUnlessAsked()
        {
            using (var db = new ScratchDb())
            {
                var inserter = new Inserter { connection = db.Connection("rec_old") };
                // An empty string means success. Without InsertOldId the given id 40 is dropped
                // and the row gets id 1; with it the row keeps 40.
                Assert.Equal("", inserter.InsertDictValue(new Dictionary<string, object> { { "id", 40 }, { "title", "new id" } }));
                inserter.options = new Options { InsertOldId = true };
                Assert.Equal("", inserter.InsertDictValue(new Dictionary<string, object> { { "id", 40 }, { "title", "old id" } }));
                Assert.Equal(new object[] { 1, "new id", 40, "old id" },
                    db.Conn.GetDataList("select id, title from rec_old order by id").SelectMany(r => r.ItemArray));
                // A second row with id 40 fails, and the database's error text, which names the
                // duplicate, comes back.
                Assert.Contains("Duplicate", inserter.InsertDictValue(new Dictionary<string, object> { { "id", 40 } }));

                // Fetched rows: each field's raw value goes in, one per placeholder; a failed row
                // or one without an id is reported and the rest go on.
                db.Conn.Update("delete from rec_old");
                // Fetch returns one field bag per id; each bag holds id and the requested title.
                var rows = new Fetcher { connection = db.Connection("rec_src") }.Fetch(new List<int> { 1, 2, 3 }, new List<string> { "title" });
                var plain = new Inserter { connection = db.Connection("rec_old") };
                Assert.Equal("", plain.InsertRecord(rows[0]));
                // 300 characters exceed the varchar(200) title column, so row 2 fails.
                rows[1]["title"].ValueObject = new string('x', 300);
                rows[2].Remove("id");
                plain.FieldsSourceBag = rows;
                plain.FieldNames = new List<string> { "id", "title" };
                var results = plain.Insert().ToList();
                // Per row: row 1 succeeds with id 1, row 2 fails but still reports id 2, and row
                // 3, which has no id, succeeds with 0.
                Assert.Equal(new object[] { true, 1, false, 2, true, 0 }, results.SelectMany(r => new object[] { r.success, r.id }));
                Assert.Contains("too long", results[1].message);
                // T1 appears twice, once from InsertRecord above and once from Insert; T2 is
                // missing because its row failed.
                Assert.Equal(new object[] { "T1", "T1", "T3" }, db.Conn.GetDataList("select title from rec_old order by id").Select(r => r[0]));
            }
        }

        [Fact]
        public void ColumnsAreListedWithoutSplitting()
        {
            using (var db = new ScratchDb())
            {
                var c = db.Connection("rec_src");
                // With false, only the real columns are listed, in table order, with no fields
                // split from the JSON columns; StringFields holds the same names.
                Assert.True(c.GetFields(false));
                var columns = new[] { "id", "title", "author_json", "publish_json", "fulltext_json", "source_json", "status" };
                Assert.Equal(columns, c.EntityFields.Select(f => f.Name));
                Assert.Equal(columns, c.StringFields);
            }
        }
    }
}
