namespace Rewizor_importer
{
    partial class FormStarter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTytul = new System.Windows.Forms.Label();
            this.labelSerwer = new System.Windows.Forms.Label();
            this.textBoxSerwer = new System.Windows.Forms.TextBox();
            this.labelBaza = new System.Windows.Forms.Label();
            this.textBoxBaza = new System.Windows.Forms.TextBox();
            this.checkBoxAutentykacja = new System.Windows.Forms.CheckBox();
            this.labelUzytkownik = new System.Windows.Forms.Label();
            this.textBoxUzytkownik = new System.Windows.Forms.TextBox();
            this.labelHaslo = new System.Windows.Forms.Label();
            this.textBoxHaslo = new System.Windows.Forms.TextBox();
            this.labelOperator = new System.Windows.Forms.Label();
            this.textBoxOperator = new System.Windows.Forms.TextBox();
            this.labelOperatorHaslo = new System.Windows.Forms.Label();
            this.textBoxOperatorHaslo = new System.Windows.Forms.TextBox();
            this.labelNip = new System.Windows.Forms.Label();
            this.textBoxNip = new System.Windows.Forms.TextBox();
            this.labelKlucz = new System.Windows.Forms.Label();
            this.textBoxKlucz = new System.Windows.Forms.TextBox();
            this.buttonPolacz = new System.Windows.Forms.Button();
            this.labelPodmiot = new System.Windows.Forms.Label();
            this.buttonPlanKont = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTytul
            // 
            this.labelTytul.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTytul.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTytul.Location = new System.Drawing.Point(0, 0);
            this.labelTytul.Name = "labelTytul";
            this.labelTytul.Size = new System.Drawing.Size(424, 32);
            this.labelTytul.TabIndex = 0;
            this.labelTytul.Text = "Połączenie z podmiotem Rewizora GT";
            this.labelTytul.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSerwer
            // 
            this.labelSerwer.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSerwer.Location = new System.Drawing.Point(12, 44);
            this.labelSerwer.Name = "labelSerwer";
            this.labelSerwer.Size = new System.Drawing.Size(132, 24);
            this.labelSerwer.TabIndex = 1;
            this.labelSerwer.Text = "Serwer:";
            this.labelSerwer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSerwer
            // 
            this.textBoxSerwer.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxSerwer.Location = new System.Drawing.Point(150, 44);
            this.textBoxSerwer.Name = "textBoxSerwer";
            this.textBoxSerwer.Size = new System.Drawing.Size(250, 26);
            this.textBoxSerwer.TabIndex = 2;
            // 
            // labelBaza
            // 
            this.labelBaza.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelBaza.Location = new System.Drawing.Point(12, 74);
            this.labelBaza.Name = "labelBaza";
            this.labelBaza.Size = new System.Drawing.Size(132, 24);
            this.labelBaza.TabIndex = 3;
            this.labelBaza.Text = "Baza danych:";
            this.labelBaza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxBaza
            // 
            this.textBoxBaza.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxBaza.Location = new System.Drawing.Point(150, 74);
            this.textBoxBaza.Name = "textBoxBaza";
            this.textBoxBaza.Size = new System.Drawing.Size(250, 26);
            this.textBoxBaza.TabIndex = 4;
            // 
            // checkBoxAutentykacja
            // 
            this.checkBoxAutentykacja.AutoSize = true;
            this.checkBoxAutentykacja.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxAutentykacja.Location = new System.Drawing.Point(150, 104);
            this.checkBoxAutentykacja.Name = "checkBoxAutentykacja";
            this.checkBoxAutentykacja.Size = new System.Drawing.Size(170, 22);
            this.checkBoxAutentykacja.TabIndex = 5;
            this.checkBoxAutentykacja.Text = "Autentykacja Windows";
            this.checkBoxAutentykacja.UseVisualStyleBackColor = true;
            // 
            // labelUzytkownik
            // 
            this.labelUzytkownik.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUzytkownik.Location = new System.Drawing.Point(12, 134);
            this.labelUzytkownik.Name = "labelUzytkownik";
            this.labelUzytkownik.Size = new System.Drawing.Size(132, 24);
            this.labelUzytkownik.TabIndex = 6;
            this.labelUzytkownik.Text = "Użytkownik SQL:";
            this.labelUzytkownik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxUzytkownik
            // 
            this.textBoxUzytkownik.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxUzytkownik.Location = new System.Drawing.Point(150, 134);
            this.textBoxUzytkownik.Name = "textBoxUzytkownik";
            this.textBoxUzytkownik.Size = new System.Drawing.Size(250, 26);
            this.textBoxUzytkownik.TabIndex = 7;
            // 
            // labelHaslo
            // 
            this.labelHaslo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHaslo.Location = new System.Drawing.Point(12, 164);
            this.labelHaslo.Name = "labelHaslo";
            this.labelHaslo.Size = new System.Drawing.Size(132, 24);
            this.labelHaslo.TabIndex = 8;
            this.labelHaslo.Text = "Hasło SQL:";
            this.labelHaslo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxHaslo
            // 
            this.textBoxHaslo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxHaslo.Location = new System.Drawing.Point(150, 164);
            this.textBoxHaslo.Name = "textBoxHaslo";
            this.textBoxHaslo.PasswordChar = '*';
            this.textBoxHaslo.Size = new System.Drawing.Size(250, 26);
            this.textBoxHaslo.TabIndex = 9;
            // 
            // labelOperator
            // 
            this.labelOperator.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelOperator.Location = new System.Drawing.Point(12, 194);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Size = new System.Drawing.Size(132, 24);
            this.labelOperator.TabIndex = 10;
            this.labelOperator.Text = "Operator:";
            this.labelOperator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOperator
            // 
            this.textBoxOperator.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxOperator.Location = new System.Drawing.Point(150, 194);
            this.textBoxOperator.Name = "textBoxOperator";
            this.textBoxOperator.Size = new System.Drawing.Size(250, 26);
            this.textBoxOperator.TabIndex = 11;
            // 
            // labelOperatorHaslo
            // 
            this.labelOperatorHaslo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelOperatorHaslo.Location = new System.Drawing.Point(12, 224);
            this.labelOperatorHaslo.Name = "labelOperatorHaslo";
            this.labelOperatorHaslo.Size = new System.Drawing.Size(132, 24);
            this.labelOperatorHaslo.TabIndex = 12;
            this.labelOperatorHaslo.Text = "Hasło operatora:";
            this.labelOperatorHaslo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOperatorHaslo
            // 
            this.textBoxOperatorHaslo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxOperatorHaslo.Location = new System.Drawing.Point(150, 224);
            this.textBoxOperatorHaslo.Name = "textBoxOperatorHaslo";
            this.textBoxOperatorHaslo.PasswordChar = '*';
            this.textBoxOperatorHaslo.Size = new System.Drawing.Size(250, 26);
            this.textBoxOperatorHaslo.TabIndex = 13;
            // 
            // labelNip
            // 
            this.labelNip.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNip.Location = new System.Drawing.Point(12, 254);
            this.labelNip.Name = "labelNip";
            this.labelNip.Size = new System.Drawing.Size(132, 24);
            this.labelNip.TabIndex = 14;
            this.labelNip.Text = "NIP:";
            this.labelNip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNip
            // 
            this.textBoxNip.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxNip.Location = new System.Drawing.Point(150, 254);
            this.textBoxNip.Name = "textBoxNip";
            this.textBoxNip.Size = new System.Drawing.Size(250, 26);
            this.textBoxNip.TabIndex = 15;
            // 
            // labelKlucz
            // 
            this.labelKlucz.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelKlucz.Location = new System.Drawing.Point(12, 284);
            this.labelKlucz.Name = "labelKlucz";
            this.labelKlucz.Size = new System.Drawing.Size(132, 24);
            this.labelKlucz.TabIndex = 16;
            this.labelKlucz.Text = "Klucz licencji:";
            this.labelKlucz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxKlucz
            // 
            this.textBoxKlucz.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxKlucz.Location = new System.Drawing.Point(150, 284);
            this.textBoxKlucz.Name = "textBoxKlucz";
            this.textBoxKlucz.Size = new System.Drawing.Size(250, 26);
            this.textBoxKlucz.TabIndex = 17;
            // 
            // buttonPolacz
            // 
            this.buttonPolacz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonPolacz.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonPolacz.FlatAppearance.BorderSize = 0;
            this.buttonPolacz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPolacz.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPolacz.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonPolacz.Location = new System.Drawing.Point(138, 320);
            this.buttonPolacz.Name = "buttonPolacz";
            this.buttonPolacz.Size = new System.Drawing.Size(147, 45);
            this.buttonPolacz.TabIndex = 18;
            this.buttonPolacz.Text = "Połącz";
            this.buttonPolacz.UseVisualStyleBackColor = false;
            this.buttonPolacz.Click += new System.EventHandler(this.buttonPolacz_Click);
            // 
            // labelPodmiot
            // 
            this.labelPodmiot.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPodmiot.Location = new System.Drawing.Point(0, 375);
            this.labelPodmiot.Name = "labelPodmiot";
            this.labelPodmiot.Size = new System.Drawing.Size(424, 24);
            this.labelPodmiot.TabIndex = 19;
            this.labelPodmiot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPlanKont
            // 
            this.buttonPlanKont.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonPlanKont.BackColor = System.Drawing.Color.Red;
            this.buttonPlanKont.Enabled = false;
            this.buttonPlanKont.FlatAppearance.BorderSize = 0;
            this.buttonPlanKont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlanKont.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonPlanKont.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonPlanKont.Location = new System.Drawing.Point(112, 405);
            this.buttonPlanKont.Name = "buttonPlanKont";
            this.buttonPlanKont.Size = new System.Drawing.Size(200, 45);
            this.buttonPlanKont.TabIndex = 20;
            this.buttonPlanKont.Text = "Usuń Plan Kont";
            this.buttonPlanKont.UseVisualStyleBackColor = false;
            this.buttonPlanKont.Click += new System.EventHandler(this.buttonPlanKont_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelStatus.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.labelStatus.Location = new System.Drawing.Point(0, 460);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(424, 48);
            this.labelStatus.TabIndex = 21;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormStarter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 508);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonPlanKont);
            this.Controls.Add(this.labelPodmiot);
            this.Controls.Add(this.buttonPolacz);
            this.Controls.Add(this.textBoxKlucz);
            this.Controls.Add(this.labelKlucz);
            this.Controls.Add(this.textBoxNip);
            this.Controls.Add(this.labelNip);
            this.Controls.Add(this.textBoxOperatorHaslo);
            this.Controls.Add(this.labelOperatorHaslo);
            this.Controls.Add(this.textBoxOperator);
            this.Controls.Add(this.labelOperator);
            this.Controls.Add(this.textBoxHaslo);
            this.Controls.Add(this.labelHaslo);
            this.Controls.Add(this.textBoxUzytkownik);
            this.Controls.Add(this.labelUzytkownik);
            this.Controls.Add(this.checkBoxAutentykacja);
            this.Controls.Add(this.textBoxBaza);
            this.Controls.Add(this.labelBaza);
            this.Controls.Add(this.textBoxSerwer);
            this.Controls.Add(this.labelSerwer);
            this.Controls.Add(this.labelTytul);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormStarter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rewizor GT - Importer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStarter_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTytul;
        private System.Windows.Forms.Label labelSerwer;
        private System.Windows.Forms.TextBox textBoxSerwer;
        private System.Windows.Forms.Label labelBaza;
        private System.Windows.Forms.TextBox textBoxBaza;
        private System.Windows.Forms.CheckBox checkBoxAutentykacja;
        private System.Windows.Forms.Label labelUzytkownik;
        private System.Windows.Forms.TextBox textBoxUzytkownik;
        private System.Windows.Forms.Label labelHaslo;
        private System.Windows.Forms.TextBox textBoxHaslo;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.TextBox textBoxOperator;
        private System.Windows.Forms.Label labelOperatorHaslo;
        private System.Windows.Forms.TextBox textBoxOperatorHaslo;
        private System.Windows.Forms.Label labelNip;
        private System.Windows.Forms.TextBox textBoxNip;
        private System.Windows.Forms.Label labelKlucz;
        private System.Windows.Forms.TextBox textBoxKlucz;
        private System.Windows.Forms.Button buttonPolacz;
        private System.Windows.Forms.Label labelPodmiot;
        private System.Windows.Forms.Button buttonPlanKont;
        private System.Windows.Forms.Label labelStatus;
    }
}
