/*
 * Each test drives the program through Flow.Run, clicking one main button and answering the
 * dialogs that follow in order, then checks the list of dialog titles and the contents of the
 * files involved. The constructor builds a temporary folder holding a live database whose only
 * content is the text "live", so any copy can be recognised by what it reads. The backup path is
 * worked out the same way the export names it: today's short date under nl-NL followed by " -
 * System Backup.mdb". Dispose puts back the old current folder and removes everything.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AlbeLia.Tests.Flow;

namespace AlbeLia.Tests
{
    /// <summary>
    /// Each test works in a fresh folder that holds the live iCCard.mdb and is the current folder,
    /// where the export writes its backup.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Titles of the file dialogs that pick the source of an export, the backup to import and
        /// the import's target; they appear in the lists that Flow.Run returns.
        /// </summary>
        const String PickLive = "Selecteer de database waar u een backup van wilt maken";
        const String PickBackup = "Selecteer de database die u wilt importeren";
        const String PickTarget = "Selecteer de database waar u de backup naar wilt importeren";

        /// <summary>
        /// Kept so Dispose can put back the current folder, which the constructor points at the
        /// test's own folder.
        /// </summary>
        readonly String oldFolder = Environment.CurrentDirectory;
        readonly String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly String live;
        readonly String backup;

        public MainTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            live = Path.Combine(folder, "iCCard.mdb");
            File.WriteAllText(live, "live");
            // The "d" format under nl-NL matches the culture Flow.Run sets when it is given none.
            backup = Path.Combine(folder, DateTime.Today.ToString("d", new CultureInfo("nl-NL")) + " - System Backup.mdb");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldFolder;
            // Some tests leave the backup or live file read-only, so each file's attributes are
            // reset before the folder is deleted.
            foreach (String f in Directory.GetFiles(folder))
            {
                File.SetAttributes(f, FileAttributes.Normal);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartShowsMainWindowWithBothButtons()
        {
            String title = null;
            bool buttons = false;
            // This is the Windows Forms timer, so its ticks run on the thread of the message loop
            // that Program.Main starts.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // No form may be open yet on an early tick; the timer then waits for a later one.
                if (Application.OpenForms.Count > 0)
                {
                    Form f = Application.OpenForms[0];
                    title = f.Text;
                    buttons = Find<Button>(f, b => b.Text == "Exporteren") != null && Find<Button>(f, b => b.Text == "Importeren") != null;
                    f.Close();
                }
            };
            timer.Start();
            // Program.Main is static and non-public, so it is reached by reflection; the timer
            // reads and closes the window while this call runs.
            typeof(Main).Assembly.GetType("AlbeLia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
            Assert.Equal("Ralriro Import/Export", title);
            Assert.True(buttons);
        }

        [Fact]
        public void ChoiceDialogIsNamedAfterItsButtonAndAnyCloseButOkEndsTheFlow()
        {
            bool okButton = false;
            // The expected list holds one title, so clicking Annuleren in the choice dialog ended
            // the flow with no further dialog.
            Assert.Equal(new[] { "Exporteren" }, Run("Exporteren", f =>
            {
                okButton = Find<Button>(f, b => b.Text == "Exporteren") != null;
                Click("Annuleren")(f);
            }));
            Assert.True(okButton);
            okButton = false;
            Assert.Equal(new[] { "Importeren" }, Run("Importeren", f =>
            {
                okButton = Find<Button>(f, b => b.Text == "Importeren") != null;
                // Closing by the window itself rather than by a button also ends the flow.
                f.Close();
            }));
            Assert.True(okButton);
        }

        [Fact]
        public void CloseWarningShowsOncePerRunningDatabaseProgramEvenWhenAnotherProcessEnds()
        {
            String standIn = Path.Combine(folder, "iCCard-MjV9");
            File.Copy("/bin/sleep", standIn);
            using (Process database = Process.Start(standIn, "60"))
            using (Process other = Process.Start("/bin/sleep", "60"))
            {
                try
                {
                    // The first answer goes to the warning box: one listed process ends before OK
                    // is clicked, and the choice dialog that follows is then cancelled.
                    List<String> titles = Run("Exporteren", f =>
                    {
                        // Ends a process that was listed with the database program.
                        other.Kill();
                        other.WaitForExit();
                        Click("OK")(f);
                    }, Click("Annuleren"));
                    // The warning title appears once, so ending the other process did not bring
                    // the warning back.
                    Assert.Equal(new[] { "Let op!", "Exporteren" }, titles);
                }
                finally
                {
                    // The process started from the copied file is killed even when Run or an
                    // assertion throws.
                    database.Kill();
                }
            }
        }

        [Fact]
        public void ExportCopiesTheLiveDatabaseToTodaysBackup()
        {
            // Answers in turn: confirm the choice dialog, type the live path and open it, then OK
            // on the success box.
            List<String> titles = Run("Exporteren", Click("Exporteren"), Pick(live, "Open"), Click("OK"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Success" }, titles);
            Assert.Equal("live", File.ReadAllText(backup));

            // On a machine whose short date uses slashes, the backup's name holds dashes instead.
            titles = Run(new CultureInfo("en-US"), "Exporteren", Click("Exporteren"), Pick(live, "Open"), Click("OK"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Success" }, titles);
            // The expected name is built with the invariant culture, so the check does not depend
            // on the thread's culture.
            Assert.Equal("live", File.ReadAllText(Path.Combine(folder, DateTime.Today.ToString("M-d-yyyy", CultureInfo.InvariantCulture) + " - System Backup.mdb")));
        }

        [Fact]
        public void ExportRefusesAFileNotNamedICCardAndKeepsTheDialogOpen()
        {
            String copy = Path.Combine(folder, "copy_iCCard.mdb");
            File.WriteAllText(copy, "copy");
            // After OK on the refusal, the same file dialog comes back, as the second PickLive
            // shows; Cancel there ends the flow without writing a backup.
            List<String> titles = Run("Exporteren", Click("Exporteren"), Pick(copy, "Open"), Click("OK"), Click("Cancel"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Ongeldig bestand", PickLive }, titles);
            Assert.False(File.Exists(backup));
        }

        [Fact]
        public void ExportOverwritesTodaysReadOnlyBackupOnYes()
        {
            File.WriteAllText(backup, "old");
            // A read-only backup shows that Yes overwrites it anyway.
            File.SetAttributes(backup, FileAttributes.ReadOnly);
            List<String> titles = Run("Exporteren", Click("Exporteren"), Pick(live, "Open"), Click("Yes"), Click("OK"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Bestand bestaat al", "Success" }, titles);
            Assert.Equal("live", File.ReadAllText(backup));
        }

        [Fact]
        public void ExportOnNoSavesToAnotherFileButNeverOntoTheLiveDatabase()
        {
            File.WriteAllText(backup, "old");
            String other = Path.Combine(folder, "other.mdb");
            // No opens a Save As dialog; other.mdb does not exist yet, so it is saved without a
            // further question.
            List<String> titles = Run("Exporteren", Click("Exporteren"), Pick(live, "Open"), Click("No"), Pick(other, "Save"), Click("OK"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Bestand bestaat al", "Save As", "Success" }, titles);
            Assert.Equal("live", File.ReadAllText(other));

            File.WriteAllText(live, "new");
            // The first OK answers Mono's overwrite question and the second closes the error box.
            titles = Run("Exporteren", Click("Exporteren"), Pick(live, "Open"), Click("No"), Pick(live, "Save"), Click("OK"), Click("OK"));
            // Mono's save dialog asks first whether to overwrite the existing file.
            Assert.Equal(new[] { "Exporteren", PickLive, "Bestand bestaat al", "Save As", "Save", "Uitvoer fout" }, titles);
            // Both files still hold their earlier text, so nothing was copied.
            Assert.Equal("new", File.ReadAllText(live));
            Assert.Equal("old", File.ReadAllText(backup));
        }

        [Fact]
        public void ImportCopiesTheBackupOverTheReadOnlyLiveDatabaseOnlyOnYes()
        {
            File.WriteAllText(backup, "backup");
            File.SetAttributes(live, FileAttributes.ReadOnly);
            // No in the Info box ends the import without copying, so the read-only live file keeps
            // its text.
            List<String> titles = Run("Importeren", Click("Importeren"), Pick(backup, "Open"), Pick(live, "Open"), Click("No"));
            Assert.Equal(new[] { "Importeren", PickBackup, PickTarget, "Info" }, titles);
            Assert.Equal("live", File.ReadAllText(live));

            titles = Run("Importeren", Click("Importeren"), Pick(backup, "Open"), Pick(live, "Open"), Click("Yes"), Click("OK"));
            Assert.Equal(new[] { "Importeren", PickBackup, PickTarget, "Info", "Success" }, titles);
            // Yes copies over the live file even though it is read-only.
            Assert.Equal("backup", File.ReadAllText(live));
        }

        [Fact]
        public void FailedCopiesShowSchrijfFout()
        {
            // The live database disappears while the export asks whether to overwrite.
            File.WriteAllText(backup, "old");
            List<String> titles = Run("Exporteren", Click("Exporteren"), Pick(live, "Open"), f =>
            {
                // With the source gone, the copy that Yes starts cannot succeed.
                File.Move(live, live + ".away");
                Click("Yes")(f);
            }, Click("OK"));
            Assert.Equal(new[] { "Exporteren", PickLive, "Bestand bestaat al", "Schrijf fout" }, titles);
            Assert.Equal("old", File.ReadAllText(backup));
            // The live file is moved back so the import half starts from the same setup.
            File.Move(live + ".away", live);

            // The live database disappears while the import asks for confirmation.
            titles = Run("Importeren", Click("Importeren"), Pick(backup, "Open"), Pick(live, "Open"), f =>
            {
                File.Delete(live);
                Click("Yes")(f);
            }, Click("OK"));
            Assert.Equal(new[] { "Importeren", PickBackup, PickTarget, "Info", "Schrijf fout" }, titles);
            // The failed import leaves no file at the live path.
            Assert.False(File.Exists(live));
        }
    }
}
