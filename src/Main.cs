/*
 * Turns two button clicks into a whole-file backup or restore of a database file. Each click first
 * warns if certain processes are running, then asks a modal choice form for a code (0 to 3), and
 * passes that code with an import flag to exportimport. exportimport walks the user through one or
 * two picks in the shared open-file dialog, then dispatches to a copy routine. The checkStr field
 * is shared by exportimport and the dialog's FileOk handler and sets which path ending a pick must
 * have, so it has to be set before each ShowDialog call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AlbeLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// The lower-case path ending that ofd_FileOk requires. It starts as the separator plus
        /// "iccard.mdb", so only a file with exactly that name passes, in any letter case because
        /// the path is lower-cased before the check. It is switched to ".mdb" only while the import
        /// source is being picked.
        /// </summary>
        String checkStr = Path.DirectorySeparatorChar + "iccard.mdb";

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs exportimport with isImport false. A cancelled choice form yields code 2, which
        /// makes exportimport return at once.
        /// </summary>
        private void Button_Export_Click(object sender, EventArgs e)
        {
            displayCloseWarning();
            int decision = exportImportDecision(false);
            exportimport(decision, false);
        }

        /// <summary>
        /// Scans every running process and shows a modal warning for each one whose name matches
        /// either of two names, ignoring case. It only informs, so the caller carries on whatever
        /// the user does, and two matching processes give two boxes.
        /// </summary>
        private void displayCloseWarning()
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                String name;
                try
                {
                    name = p.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    // The process ended after the list was taken (Mono reads the name live).
                    continue;
                }
                if (name.Equals("iCCard-MjV9", StringComparison.CurrentCultureIgnoreCase)
                    || name.Equals("MSACCESS", StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show("Let op, voordat u verdergaat moeten de software en de database volledig gesloten zijn, als dit niet gebeurt dan kan de data corrupt worden of zelfs helemaal verdwijnen.\r\n Klik op Ok om verder te gaan.", "Let op!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                }
            }
        }

        private void importUsers(String exportedFile, String importPath)
        {

        }

        private void exportUsers(String exportPath)
        {
        }

        /// <summary>
        /// Restores by overwriting importPath with a full copy of exportedFile, but only after a
        /// Yes/No confirmation.
        /// </summary>
        private void importSystem(String exportedFile, String importPath)
        {
            DialogResult res = MessageBox.Show("Let op de volledige database wordt gewist en daarna teruggezet van de backup, wilt u hier mee door gaan?",
                "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Anything but Yes, including closing the box, returns before any file is touched.
            if (res != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Clearing the attributes first lets the overwriting copy succeed on a read-only
                // target. If importPath does not exist, this call throws and the general catch
                // below reports it.
                File.SetAttributes(importPath, FileAttributes.Normal);
                File.Copy(exportedFile, importPath, true);

                MessageBox.Show("Het importeren van de backup is successvol voltooid.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("Er is geen toegang tot het geselecteerde bestand. Voer dit programma uit als Administrator en probeer het opnieuw.", "Geen Toegang", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                MessageBox.Show("Er ging iets fout met de backup importeren. Probeer het nog een keer, als dit ook niet lukt neem dan contact op met de leverancier van de software", "Schrijf fout", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }


        }

        /// <summary>
        /// Copies exportPath to a file in the current directory named after today's date. If that
        /// file already exists, the user either overwrites it or, on No, picks another target in a
        /// save dialog.
        /// </summary>
        private void exportSystem(String exportPath)
        {
            // Relative to the current directory. The short date follows the current culture, with
            // any slash made a dash so it stays one file name, and drops the time, so a second
            // export on the same day hits the overwrite prompt below.
            String filenameTobe = @"./" + DateTime.Now.Date.ToShortDateString().Replace('/', '-') + " - System Backup.mdb";
            if (File.Exists(filenameTobe))
            {
                DialogResult res = MessageBox.Show("Het bestand: '" + filenameTobe + "' bestaat al. Wilt u het overschrijven?", "Bestand bestaat al", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                // Yes overwrites the dated file in place, and No opens the save dialog instead.
                if (res == DialogResult.Yes)
                {
                    try
                    {
                        File.SetAttributes(filenameTobe, FileAttributes.Normal);
                        File.Copy(exportPath, filenameTobe, true);
                        MessageBox.Show("Het maken van de backup is successvol voltooid.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Er ging iets fout met de backup maken van het bestand. Probeer het nog een keer naar een andere locatie. Als dit ook niet lukt neem dan contact op met de leverancier van de software", "Schrijf fout", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else
                {
                    SaveFileDialog fileSave = new SaveFileDialog();
                    fileSave.Filter = "Ralriro Database (*.mdb)|*.mdb";
                    fileSave.CheckPathExists = true;
                    try
                    {
                        // A failure to set the start folder is swallowed, so the dialog just opens
                        // at its default location.
                        fileSave.InitialDirectory = Environment.CurrentDirectory;
                    }
                    catch (Exception)
                    {
                    }
                    fileSave.DefaultExt = "mdb";
                    fileSave.AddExtension = true;
                    res = fileSave.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        // Lower-casing both full paths stops a copy of the database onto itself.
                        // For example, choosing "C:\ICCARD\iCCard.mdb" when exportPath is
                        // "C:\iCCard\iCCard.mdb" gives "c:\iccard\iccard.mdb" on both sides and is
                        // refused.
                        if (!fileSave.FileName.ToLower().Equals(exportPath.ToLower()))
                        {
                            try
                            {
                                // Attributes are reset only on an existing target, since
                                // SetAttributes throws for a missing file.
                                if (File.Exists(fileSave.FileName))
                                {
                                    File.SetAttributes(fileSave.FileName, FileAttributes.Normal);

                                }
                                File.Copy(exportPath, fileSave.FileName, true);
                                MessageBox.Show("Het maken van de backup is successvol voltooid.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Er ging iets fout met de backup maken van het bestand. Probeer het nog een keer naar een andere locatie. Als dit ook niet lukt neem dan contact op met de leverancier van de software", "Schrijf fout", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                            // Every exit from the OK branch disposes the save dialog before
                            // returning.
                            fileSave.Dispose();
                            return;
                        }
                        else
                        {
                            MessageBox.Show("Je kan de database niet backupen naar het bronbestand", "Uitvoer fout", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        fileSave.Dispose();
                        return;
                    }
                    // Reached when the save dialog is cancelled: the dialog is disposed and the
                    // method ends without copying.
                    fileSave.Dispose();
                }
            }
            else
            {
                try
                {
                    // With no dated file yet, the copy is made without overwrite. ofd.FileName
                    // still holds the path that exportimport passed in as exportPath, so the
                    // shared dialog must not be reused before this point.
                    File.Copy(ofd.FileName, filenameTobe);
                    MessageBox.Show("Het maken van de backup is successvol voltooid.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show("Er ging iets fout met de backup maken van het bestand. Probeer het nog een keer naar een andere locatie. Als dit ook niet lukt neem dan contact op met de leverancier van de software", "Schrijf fout", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

            }
        }

        /// <summary>
        /// Collects the paths through the shared dialog, then dispatches on decision. Import needs
        /// two picks: any .mdb file as the source, then the iCCard.mdb file as the target. Export
        /// needs only that one file. Cancelling any pick returns without copying, and code 3 still
        /// goes through the picks before reaching the invalid-choice message.
        /// </summary>
        private void exportimport(int decision, bool isImport)
        {
            String livePath = "";
            String backupPath = "";
            // decision = 0, users only
            // decision = 1, full system
            // decision = 2, dialog cancelled
            // decision = 3, undefined action

            if (decision == 2)
            {
                return;
            }

            if (isImport)
            {
                ofd.Filter = "Ralriro Database(*.mdb)|*.mdb";
                ofd.Title = "Selecteer de database die u wilt importeren";
                ofd.FileName = "";
                try
                {
                    ofd.InitialDirectory = Environment.CurrentDirectory;
                }
                catch (Exception)
                {
                }
                // The ending is loosened to ".mdb" so ofd_FileOk accepts any such file as the
                // source, and it is restored before the second pick.
                checkStr = ".mdb";
                DialogResult res = ofd.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                backupPath = ofd.FileName;

                // Filename, ending, folder, filter and title are all reset so the second pick only
                // accepts a file named iCCard.mdb.
                ofd.FileName = "iCCard.mdb";
                checkStr = Path.DirectorySeparatorChar + "iccard.mdb";
                ofd.InitialDirectory = @"C:\iCCard";
                ofd.Filter = "Ralriro Database(iCCard.mdb)|iCCard.mdb";
                ofd.Title = "Selecteer de database waar u de backup naar wilt importeren";
                res = ofd.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }

                livePath = ofd.FileName;
            }
            else
            {
                // Every dialog setting is reset here, because an import cancelled at its first
                // pick leaves the filter and checkStr in their loosened ".mdb" state.
                ofd.Filter = "Ralriro Database(iCCard.mdb)|iCCard.mdb";
                ofd.FileName = "iCCard.mdb";
                ofd.Title = "Selecteer de database waar u een backup van wilt maken";
                ofd.InitialDirectory = @"C:\iCCard";
                checkStr = Path.DirectorySeparatorChar + "iccard.mdb";
                DialogResult res = ofd.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return;
                }
                livePath = ofd.FileName;
                
            }

            // Case 0 goes to the users routines and case 1 to the whole-file copies. Code 3 or any
            // other value shows an invalid-choice message.
            switch (decision)
            {
                case 0:
                    {
                        if (isImport)
                        {
                            importUsers(backupPath, livePath);

                        }
                        else
                        {
                            exportUsers(livePath);
                        }
                        break;
                    }
                case 1:
                    {
                        if (isImport)
                        {
                            importSystem(backupPath, livePath);
                        }
                        else
                        {
                            exportSystem(livePath);
                        }
                        break;
                    }
                default:
                    {
                        MessageBox.Show("Ongeldige keuze");
                        return;
                    }
            }

        }

        /// <summary>
        /// Mirrors the export click, with isImport true.
        /// </summary>
        private void Button_Import_Click(object sender, EventArgs e)
        {
            displayCloseWarning();
            int decision = exportImportDecision(true);
            exportimport(decision, true);
        }

        /// <summary>
        /// Shows the choice form modally and maps its result to a code: OK gives 1 when the system
        /// option is checked and 0 otherwise, Cancel gives 2, and any other result gives 3. The
        /// selection is read before Dispose, because the radio button belongs to the form being
        /// disposed.
        /// </summary>
        private int exportImportDecision(bool import)
        {
            exportImportDecision expDes = new exportImportDecision();

            // For import, the form's title and OK button text are changed; export keeps the form's
            // own defaults.
            if (import)
            {
                expDes.Text = "Importeren";
                expDes.setButtonText("Importeren");
            }
            DialogResult dialogResult = expDes.ShowDialog();

            bool isSystem = expDes.isSelectionSystem();
            expDes.Dispose();
            expDes = null;
            switch (dialogResult)
            {
                case DialogResult.OK:
                    {
                        if (isSystem)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                case DialogResult.Cancel:
                    {
                        return 2;
                    }
                default:
                    {
                        return 3;
                    }
            }
        }

        /// <summary>
        /// Runs when a pick is confirmed. A lower-cased path that does not end with checkStr shows
        /// a warning and sets Cancel, which keeps the dialog open for another choice. With the
        /// separator "\", "D:\Data\ICCard.MDB" becomes "d:\data\iccard.mdb" and passes, while
        /// "D:\Data\copy.mdb" is refused.
        /// </summary>
        private void ofd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!ofd.FileName.ToLower().EndsWith(checkStr))
            {
                MessageBox.Show("Ongeldig bestand geselecteerd", "Ongeldig bestand", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }
    }
}
