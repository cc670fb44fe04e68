namespace AlbeLia
{
    partial class exportImportDecision
    {
        /// <summary>
        /// Vereiste ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Alle gebruikte resources opruimen.
        /// </summary>
        /// <param name="disposing">true als de beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-ondersteuning - wijzig de inhoud van deze methode niet met behulp van de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(exportImportDecision));
            this.TableLayoutPanel_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.TableLayoutPanel_Decision = new System.Windows.Forms.TableLayoutPanel();
            this.Radio_Users = new System.Windows.Forms.RadioButton();
            this.Radio_System = new System.Windows.Forms.RadioButton();
            this.TableLayoutPanel_Buttons.SuspendLayout();
            this.TableLayoutPanel_Decision.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel_Buttons
            // 
            this.TableLayoutPanel_Buttons.ColumnCount = 2;
            this.TableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Buttons.Controls.Add(this.Button_OK, 0, 0);
            this.TableLayoutPanel_Buttons.Controls.Add(this.Button_Cancel, 1, 0);
            this.TableLayoutPanel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TableLayoutPanel_Buttons.Location = new System.Drawing.Point(0, 95);
            this.TableLayoutPanel_Buttons.Name = "TableLayoutPanel_Buttons";
            this.TableLayoutPanel_Buttons.RowCount = 1;
            this.TableLayoutPanel_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Buttons.Size = new System.Drawing.Size(264, 33);
            this.TableLayoutPanel_Buttons.TabIndex = 0;
            // 
            // Button_OK
            // 
            this.Button_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_OK.Location = new System.Drawing.Point(3, 3);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(126, 27);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "Exporteren";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_Cancel.Location = new System.Drawing.Point(135, 3);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(126, 27);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Annuleren";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // TableLayoutPanel_Decision
            // 
            this.TableLayoutPanel_Decision.ColumnCount = 1;
            this.TableLayoutPanel_Decision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Decision.Controls.Add(this.Radio_Users, 0, 1);
            this.TableLayoutPanel_Decision.Controls.Add(this.Radio_System, 0, 0);
            this.TableLayoutPanel_Decision.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanel_Decision.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Decision.Name = "TableLayoutPanel_Decision";
            this.TableLayoutPanel_Decision.RowCount = 2;
            this.TableLayoutPanel_Decision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Decision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Decision.Size = new System.Drawing.Size(264, 89);
            this.TableLayoutPanel_Decision.TabIndex = 1;
            // 
            // Radio_Users
            // 
            this.Radio_Users.AutoSize = true;
            this.Radio_Users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Radio_Users.Location = new System.Drawing.Point(3, 47);
            this.Radio_Users.Name = "Radio_Users";
            this.Radio_Users.Size = new System.Drawing.Size(258, 39);
            this.Radio_Users.TabIndex = 1;
            this.Radio_Users.TabStop = true;
            this.Radio_Users.Text = "Gebruikers";
            this.Radio_Users.UseVisualStyleBackColor = true;
            this.Radio_Users.Visible = false;
            // 
            // Radio_System
            // 
            this.Radio_System.AutoSize = true;
            this.Radio_System.Checked = true;
            this.Radio_System.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Radio_System.Location = new System.Drawing.Point(3, 3);
            this.Radio_System.Name = "Radio_System";
            this.Radio_System.Size = new System.Drawing.Size(258, 38);
            this.Radio_System.TabIndex = 0;
            this.Radio_System.TabStop = true;
            this.Radio_System.Text = "Gehele systeem";
            this.Radio_System.UseVisualStyleBackColor = true;
            // 
            // exportImportDecision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 128);
            this.ControlBox = false;
            this.Controls.Add(this.TableLayoutPanel_Decision);
            this.Controls.Add(this.TableLayoutPanel_Buttons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "exportImportDecision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exporteren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.exportImportDecision_FormClosing);
            this.TableLayoutPanel_Buttons.ResumeLayout(false);
            this.TableLayoutPanel_Decision.ResumeLayout(false);
            this.TableLayoutPanel_Decision.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_Buttons;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_Decision;
        private System.Windows.Forms.RadioButton Radio_Users;
        private System.Windows.Forms.RadioButton Radio_System;
    }
}
