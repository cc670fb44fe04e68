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
        const String PickLive = "Selecteer de database waar u een backup van wilt maken";
        const String PickBackup = "Selecteer de database die u wilt importeren";
        const String PickTarget = "Selecteer de database waar u de backup naar wilt importeren";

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
            backup = Path.Combine(folder, DateTime.Today.ToString("d", new CultureInfo("nl-NL")) + " - System Backup.mdb");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldFolder;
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
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    Form f = Application.OpenForms[0];
                    title = f.Text;
                    buttons = Find<Button>(f, b => b.Text == "Exporteren") != null && Find<Button>(f, b => b.Text == "Importeren") != null;
                    f.Close();
                }
            };
            timer.Start();
            typeof(Main).Assembly.GetType("AlbeLia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
            Assert.Equal("Ralriro Import/Export", title);
            Assert.True(buttons);
        }

        [Fact]
        public void ChoiceDialogIsNamedAfterItsButtonAndAnyCloseButOkEndsTheFlow()
        {
            bool okButton = false;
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
                f.Close();
            }));
            Assert.True(okButton);
        }
    }
}
