namespace Friesgruppen {
    partial class Form1 {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.b_P111 = new System.Windows.Forms.Button();
            this.b_P112 = new System.Windows.Forms.Button();
            this.b_PM11 = new System.Windows.Forms.Button();
            this.b_P1M1 = new System.Windows.Forms.Button();
            this.b_P1G1 = new System.Windows.Forms.Button();
            this.b_PMM2 = new System.Windows.Forms.Button();
            this.b_PMG2 = new System.Windows.Forms.Button();
            this.lHinweis = new System.Windows.Forms.Label();
            this.b_Save = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // b_P111
            // 
            this.b_P111.Location = new System.Drawing.Point(0, 44);
            this.b_P111.Name = "b_P111";
            this.b_P111.Size = new System.Drawing.Size(75, 23);
            this.b_P111.TabIndex = 3;
            this.b_P111.Text = "P111";
            this.b_P111.UseVisualStyleBackColor = true;
            this.b_P111.Click += new System.EventHandler(this.b_P111_Click);
            // 
            // b_P112
            // 
            this.b_P112.Location = new System.Drawing.Point(81, 44);
            this.b_P112.Name = "b_P112";
            this.b_P112.Size = new System.Drawing.Size(75, 23);
            this.b_P112.TabIndex = 5;
            this.b_P112.Text = "P112";
            this.b_P112.UseVisualStyleBackColor = true;
            this.b_P112.Click += new System.EventHandler(this.b_P112_Click);
            // 
            // b_PM11
            // 
            this.b_PM11.Location = new System.Drawing.Point(162, 44);
            this.b_PM11.Name = "b_PM11";
            this.b_PM11.Size = new System.Drawing.Size(75, 23);
            this.b_PM11.TabIndex = 6;
            this.b_PM11.Text = "PM11";
            this.b_PM11.UseVisualStyleBackColor = true;
            this.b_PM11.Click += new System.EventHandler(this.b_PM11_Click);
            // 
            // b_P1M1
            // 
            this.b_P1M1.Location = new System.Drawing.Point(243, 44);
            this.b_P1M1.Name = "b_P1M1";
            this.b_P1M1.Size = new System.Drawing.Size(75, 23);
            this.b_P1M1.TabIndex = 7;
            this.b_P1M1.Text = "P1M1";
            this.b_P1M1.UseVisualStyleBackColor = true;
            this.b_P1M1.Click += new System.EventHandler(this.b_P1M1_Click);
            // 
            // b_P1G1
            // 
            this.b_P1G1.Location = new System.Drawing.Point(324, 44);
            this.b_P1G1.Name = "b_P1G1";
            this.b_P1G1.Size = new System.Drawing.Size(75, 23);
            this.b_P1G1.TabIndex = 8;
            this.b_P1G1.Text = "P1G1";
            this.b_P1G1.UseVisualStyleBackColor = true;
            this.b_P1G1.Click += new System.EventHandler(this.b_P1G1_Click);
            // 
            // b_PMM2
            // 
            this.b_PMM2.Location = new System.Drawing.Point(405, 44);
            this.b_PMM2.Name = "b_PMM2";
            this.b_PMM2.Size = new System.Drawing.Size(75, 23);
            this.b_PMM2.TabIndex = 9;
            this.b_PMM2.Text = "PMM2";
            this.b_PMM2.UseVisualStyleBackColor = true;
            this.b_PMM2.Click += new System.EventHandler(this.b_PMM2_Click);
            // 
            // b_PMG2
            // 
            this.b_PMG2.Location = new System.Drawing.Point(486, 44);
            this.b_PMG2.Name = "b_PMG2";
            this.b_PMG2.Size = new System.Drawing.Size(75, 23);
            this.b_PMG2.TabIndex = 10;
            this.b_PMG2.Text = "PMG2";
            this.b_PMG2.UseVisualStyleBackColor = true;
            this.b_PMG2.Click += new System.EventHandler(this.b_PMG2_Click);
            // 
            // lHinweis
            // 
            this.lHinweis.AutoSize = true;
            this.lHinweis.Location = new System.Drawing.Point(15, 13);
            this.lHinweis.Name = "lHinweis";
            this.lHinweis.Size = new System.Drawing.Size(260, 13);
            this.lHinweis.TabIndex = 11;
            this.lHinweis.Text = "Erstellt von A. Muster und B. Beispiel, 10./21.10.2008";
            // 
            // b_Save
            // 
            this.b_Save.Location = new System.Drawing.Point(200, 73);
            this.b_Save.Name = "b_Save";
            this.b_Save.Size = new System.Drawing.Size(199, 23);
            this.b_Save.TabIndex = 12;
            this.b_Save.Text = "Bild speichern";
            this.b_Save.UseVisualStyleBackColor = true;
            this.b_Save.Click += new System.EventHandler(this.b_Save_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel4.Cursor = System.Windows.Forms.Cursors.Cross;
            this.panel4.Location = new System.Drawing.Point(0, 99);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(600, 200);
            this.panel4.TabIndex = 13;
            this.panel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);
            this.panel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDown);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(13, 74);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 17);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "Hilfslinien zeigen";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(123, 74);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(53, 17);
            this.checkBox2.TabIndex = 15;
            this.checkBox2.Text = "Farbe";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(601, 343);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.b_Save);
            this.Controls.Add(this.lHinweis);
            this.Controls.Add(this.b_PMG2);
            this.Controls.Add(this.b_PMM2);
            this.Controls.Add(this.b_P1G1);
            this.Controls.Add(this.b_P1M1);
            this.Controls.Add(this.b_PM11);
            this.Controls.Add(this.b_P112);
            this.Controls.Add(this.b_P111);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Fries-O-Mat";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button b_P111;
        private System.Windows.Forms.Button b_P112;
        private System.Windows.Forms.Button b_PM11;
        private System.Windows.Forms.Button b_P1M1;
        private System.Windows.Forms.Button b_P1G1;
        private System.Windows.Forms.Button b_PMM2;
        private System.Windows.Forms.Button b_PMG2;
        private System.Windows.Forms.Label lHinweis;
        private System.Windows.Forms.Button b_Save;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
    }
}
