/*
 * Checks ActionFile, ActionFileReader and ActionFileWriter against real files in a temporary
 * folder. Each test creates a default record with CreateNew, changes it through the constructor,
 * Data plus SaveFile, or the writer's setters, and then reopens the file to check the stored
 * values. Reopening shows that changes reached the disk, not just the object in memory.
 */
using System;
using System.IO;
using ActionFileProcessor;
using Xunit;

namespace ActionFileProcessor.Tests
{
    public class ActionFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder, and
        /// Dispose deletes it with all contents.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        private readonly ActionFileReader reader = new ActionFileReader();
        private readonly ActionFileWriter writer = new ActionFileWriter();

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string CreateRecord()
        {
            new ActionFile().CreateNew(folder, "state");
            // CreateNew adds ".xml" to a name without that extension, so "state" is stored as
            // state.xml.
            return Path.Combine(folder, "state.xml");
        }

        private void AssertRecord(string path, string text, string version, ActionFile.LastAction lastAction, ActionFile.Status status)
        {
            // A fresh instance loads from disk, so the assertions see only what was saved.
            var actionFile = new ActionFile(path);
            Assert.Equal(text, reader.getText(actionFile));
            Assert.Equal(version, reader.getVersion(actionFile));
            Assert.Equal(lastAction, reader.getLastAction(actionFile));
            Assert.Equal(status, reader.getStatus(actionFile));
        }

        /// <summary>
        /// A name without an extension gets ".xml" added, and "setup.xml" is kept as is rather than
        /// becoming "setup.xml.xml".
        /// </summary>
        [Theory]
        [InlineData("state", "state.xml")]
        [InlineData("ab", "ab.xml")]
        [InlineData("setup.xml", "setup.xml")]
        public void CreateNewWritesTheDefaultRecordInsideTheFolder(string name, string fileName)
        {
            new ActionFile().CreateNew(folder, name);

            // Exactly one file must exist, so no stray or temporary files are left behind.
            Assert.Equal(new[] { Path.Combine(folder, fileName) }, Directory.GetFiles(folder));
            // A new record holds "-" for text and version and None for both enums.
            AssertRecord(Path.Combine(folder, fileName), "-", "-", ActionFile.LastAction.None, ActionFile.Status.None);
        }

        [Fact]
        public void OpeningLoadsTheRecordAndAMissingFileThrows()
        {
            string path = CreateRecord();
            // The version is saved through a separate instance, so SetFile on the second instance
            // must load it from disk.
            writer.setVersion(new ActionFile(path), "1.2");
            var actionFile = new ActionFile();

            actionFile.SetFile(path);

            Assert.Equal("1.2", reader.getVersion(actionFile));
            Assert.Throws<FileNotFoundException>(() => new ActionFile(Path.Combine(folder, "missing.xml")));
            Assert.Throws<FileNotFoundException>(() => actionFile.SetFile(Path.Combine(folder, "missing.xml")));
        }

        [Fact]
        public void OpeningWithNewValuesReplacesThemAndSaveFileWritesThem()
        {
            string path = CreateRecord();

            // Constructor values override those read from the file, and SaveFile persists them.
            new ActionFile(path, "done", "2.0", ActionFile.LastAction.DowngrafeFull, ActionFile.Status.Error).SaveFile();

            AssertRecord(path, "done", "2.0", ActionFile.LastAction.DowngrafeFull, ActionFile.Status.Error);
        }

        [Fact]
        public void ReaderMatchesEnumNamesIgnoringCaseAndThrowsOnOthers()
        {
            string path = CreateRecord();
            var actionFile = new ActionFile(path);
            // The raw strings in Data are set with casing that differs from the enum names and
            // then saved. SetFile reloads them before they are read.
            actionFile.Data.LastAction = "updatefull";
            actionFile.Data.Status = "CANCELLED";
            actionFile.SaveFile();
            actionFile.SetFile(path);

            Assert.Equal(ActionFile.LastAction.UpdateFull, reader.getLastAction(actionFile));
            Assert.Equal(ActionFile.Status.Cancelled, reader.getStatus(actionFile));
            // These are changed only in memory and not saved. The throws show that the reader
            // parses the current Data strings.
            actionFile.Data.LastAction = "Reinstall";
            actionFile.Data.Status = "Unknown";
            Assert.Throws<ArgumentException>(() => reader.getLastAction(actionFile));
            Assert.Throws<ArgumentException>(() => reader.getStatus(actionFile));
        }

        [Fact]
        public void EachSetterSavesTheFileAtOnce()
        {
            string path = CreateRecord();
            var actionFile = new ActionFile(path);

            // Each check uses a new instance without calling SaveFile, which proves that every
            // setter wrote the file itself.
            writer.setVersion(actionFile, "3.1");
            Assert.Equal("3.1", reader.getVersion(new ActionFile(path)));
            writer.setLastAction(actionFile, ActionFile.LastAction.InstallationFull);
            Assert.Equal(ActionFile.LastAction.InstallationFull, reader.getLastAction(new ActionFile(path)));
            writer.setStatus(actionFile, ActionFile.Status.Installed);
            Assert.Equal(ActionFile.Status.Installed, reader.getStatus(new ActionFile(path)));
            writer.setText(actionFile, "updated");
            Assert.Equal("updated", reader.getText(new ActionFile(path)));
        }
    }
}
