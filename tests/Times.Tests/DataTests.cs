/*
 * Tests that a project folder set up by DirectoryChecking is read by ActiveData, that groups
 * round-trip through subjects.xml, and how the api wrappers mark existing folders when serialized.
 * Each test works in its own temp folder, mostly built by writing a subjects.xml with the Group
 * and Subject helpers and loading it; Dispose deletes that folder after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using Global.Data;
using Global.Data.Paths.Checking;
using Models.Subjects;
using Xunit;

namespace Times.Tests
{
    // ActiveDirectory and ActiveData are static, so their tests stay in this one class.
    public class DataTests : IDisposable
    {
        /// <summary>
        /// A fresh instance, and so a fresh folder, is made for every test, as xUnit does per test.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "times-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Recursive, so xtimes and its file go too.
            Directory.Delete(root, true);
        }

        private void PlaceSubjects(string groups, string subjects)
        {
            // Creates root\xtimes first, as File.WriteAllText needs the folder to exist.
            new DirectoryChecking().SetupDirectory(root);
            File.WriteAllText(Path.Combine(root, "xtimes", "subjects.xml"),
                "<tasks version=\"1\"><groups>" + groups + "</groups><subjects>" + subjects + "</subjects></tasks>");
            ActiveData.Load();
        }

        private static string Group(int id, string title)
        {
            return "<group id=\"" + id + "\" row=\"" + id + "\" State=\"open\"><title>" + title + "</title><location/><about/></group>";
        }

        private static string Subject(int id, int group, string title, string location)
        {
            // The id also serves as the day of January in lastrun, so only ids 1 to 9 make a valid
            // date.
            return "<subject id=\"" + id + "\" group=\"" + group + "\" row=\"" + id + "\" lastrun=\"2026-01-0" + id + "T10:00:00\">"
                 + "<title>" + title + "</title><location>" + location + "</location><about/></subject>";
        }

        [Fact]
        public void SetupDirectoryCreatesTheTimesFolderThatLoadReads()
        {
            PlaceSubjects(Group(3, "docs"), Subject(1, 3, "notes", ""));

            Assert.Equal(root, ActiveDirectory.RootPath);
            Assert.True(Directory.Exists(Path.Combine(root, "xtimes")));
            // SetupDirectory makes only the Times folder, not root\xtimes\project.
            Assert.False(Directory.Exists(ActiveDirectory.GetFolder(FolderPaths.Project)));
            Assert.Equal("docs", ActiveData.Tasks.grouplist.Single().title);
            var subject = ActiveData.Tasks.subjectlist.Single();
            Assert.Equal(3, subject.group);
            Assert.Equal(new DateTime(2026, 1, 1, 10, 0, 0), subject.lastrun);
        }

        [Fact]
        public void ExportMarksTheFoldersThatExist()
        {
            Directory.CreateDirectory(Path.Combine(root, "alpha", "notes"));
            Directory.CreateDirectory(Path.Combine(root, "alpha", "src"));
            PlaceSubjects(Group(1, "alpha") + Group(2, "beta"),
                Subject(1, 1, "notes", "") + Subject(2, 1, "code", "src") + Subject(3, 1, "draft", "") + Subject(4, 9, "lost", ""));

            // As ListingItem's Execute converts and serializes them.
            var js = new JavaScriptSerializer();
            var groups = js.Serialize(ActiveData.Tasks.grouplist.OrderBy(y => y.row).Select(y => new api.group(y)).ToList());
            var subjects = js.Serialize(ActiveData.Tasks.subjectlist.OrderBy(y => y.row).Select(y => new api.subject(y)).ToList());

            var physical = new Func<string, IEnumerable<object>>(json =>
                js.Deserialize<List<Dictionary<string, object>>>(json).Select(d => d["physical"]));
            // Only root\alpha exists, so group alpha is marked and beta is not.
            Assert.Equal(new object[] { true, false }, physical(groups));
            // The expected marks: notes and code true, with folders alpha\notes and alpha\src
            // present; draft has no folder and lost belongs to group 9, which is not listed.
            Assert.Equal(new object[] { true, true, false, false }, physical(subjects));
        }

        [Fact]
        public void AddedGroupIsSavedAndReadBack()
        {
            new DirectoryChecking().SetupDirectory(root);
            ActiveData.Load();
            Assert.Empty(ActiveData.Tasks.grouplist);

            // Every field is set to a value unlike the Auto defaults, so reading back defaults
            // would fail the assert.
            ActiveData.Tasks.addgroup(new x_group(true) { id = 4, row = 2, State = taskstates.closed, title = "src", location = "code", about = "sources" });
            ActiveData.Save();
            // Loading again replaces Tasks with a fresh tree read from disk, so the asserts test
            // the file and not the objects in memory.
            ActiveData.Load();

            var g = ActiveData.Tasks.grouplist.Single();
            Assert.Equal(new object[] { 4, 2, taskstates.closed, "src", "code", "sources" },
                new object[] { g.id, g.row, g.State, g.title, g.location, g.about });
        }
    }
}
