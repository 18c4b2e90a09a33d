namespace SelroTro.RaportyWydruki
{
    partial class FmRaportyWydruki
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.cbDrukarki = new System.Windows.Forms.ComboBox();
            this.cbDaneFirmy = new System.Windows.Forms.CheckBox();
            this.rbPoziomo = new System.Windows.Forms.RadioButton();
            this.rbPionowo = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMargLP = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudMargGD = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudRozCzcionki = new System.Windows.Forms.NumericUpDown();
            this.butNaDol = new System.Windows.Forms.Button();
            this.butDoGory = new System.Windows.Forms.Button();
            this.butWLewo = new System.Windows.Forms.Button();
            this.butWPrawo = new System.Windows.Forms.Button();
            this.lbDoWydruku = new System.Windows.Forms.ListBox();
            this.lbNaglowki = new System.Windows.Forms.ListBox();
            this.butDrukuj = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbRamka = new System.Windows.Forms.CheckBox();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.cbDuplex = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargGD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRozCzcionki)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Drukarka :";
            // 
            // cbDrukarki
            // 
            this.cbDrukarki.FormattingEnabled = true;
            this.cbDrukarki.Location = new System.Drawing.Point(21, 40);
            this.cbDrukarki.Name = "cbDrukarki";
            this.cbDrukarki.Size = new System.Drawing.Size(148, 21);
            this.cbDrukarki.TabIndex = 43;
            // 
            // cbDaneFirmy
            // 
            this.cbDaneFirmy.AutoSize = true;
            this.cbDaneFirmy.Location = new System.Drawing.Point(329, 24);
            this.cbDaneFirmy.Name = "cbDaneFirmy";
            this.cbDaneFirmy.Size = new System.Drawing.Size(170, 17);
            this.cbDaneFirmy.TabIndex = 42;
            this.cbDaneFirmy.Text = "Dołącz do wydruku dane firmy";
            this.cbDaneFirmy.UseVisualStyleBackColor = true;
            this.cbDaneFirmy.CheckedChanged += new System.EventHandler(this.cbDaneFirmy_CheckedChanged);
            // 
            // rbPoziomo
            // 
            this.rbPoziomo.AutoSize = true;
            this.rbPoziomo.Location = new System.Drawing.Point(220, 45);
            this.rbPoziomo.Name = "rbPoziomo";
            this.rbPoziomo.Size = new System.Drawing.Size(65, 17);
            this.rbPoziomo.TabIndex = 1;
            this.rbPoziomo.Text = "Poziomo";
            this.rbPoziomo.UseVisualStyleBackColor = true;
            // 
            // rbPionowo
            // 
            this.rbPionowo.AutoSize = true;
            this.rbPionowo.Checked = true;
            this.rbPionowo.Location = new System.Drawing.Point(219, 22);
            this.rbPionowo.Name = "rbPionowo";
            this.rbPionowo.Size = new System.Drawing.Size(66, 17);
            this.rbPionowo.TabIndex = 0;
            this.rbPionowo.TabStop = true;
            this.rbPionowo.Text = "Pionowo";
            this.rbPionowo.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Marginesy lewy-prawy:";
            // 
            // nudMargLP
            // 
            this.nudMargLP.Location = new System.Drawing.Point(211, 132);
            this.nudMargLP.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudMargLP.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMargLP.Name = "nudMargLP";
            this.nudMargLP.Size = new System.Drawing.Size(120, 20);
            this.nudMargLP.TabIndex = 36;
            this.nudMargLP.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(376, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Marginesy góra-dół:";
            // 
            // nudMargGD
            // 
            this.nudMargGD.Location = new System.Drawing.Point(379, 132);
            this.nudMargGD.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudMargGD.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudMargGD.Name = "nudMargGD";
            this.nudMargGD.Size = new System.Drawing.Size(120, 20);
            this.nudMargGD.TabIndex = 34;
            this.nudMargGD.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Rozmiar czcionki :";
            // 
            // nudRozCzcionki
            // 
            this.nudRozCzcionki.Location = new System.Drawing.Point(21, 132);
            this.nudRozCzcionki.Name = "nudRozCzcionki";
            this.nudRozCzcionki.Size = new System.Drawing.Size(148, 20);
            this.nudRozCzcionki.TabIndex = 32;
            this.nudRozCzcionki.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // butNaDol
            // 
            this.butNaDol.Location = new System.Drawing.Point(460, 133);
            this.butNaDol.Name = "butNaDol";
            this.butNaDol.Size = new System.Drawing.Size(75, 23);
            this.butNaDol.TabIndex = 31;
            this.butNaDol.Text = "Na dół";
            this.butNaDol.UseVisualStyleBackColor = true;
            this.butNaDol.Click += new System.EventHandler(this.butNaDol_Click);
            // 
            // butDoGory
            // 
            this.butDoGory.Location = new System.Drawing.Point(460, 82);
            this.butDoGory.Name = "butDoGory";
            this.butDoGory.Size = new System.Drawing.Size(75, 23);
            this.butDoGory.TabIndex = 30;
            this.butDoGory.Text = "Do góry";
            this.butDoGory.UseVisualStyleBackColor = true;
            this.butDoGory.Click += new System.EventHandler(this.butDoGory_Click);
            // 
            // butWLewo
            // 
            this.butWLewo.Location = new System.Drawing.Point(184, 133);
            this.butWLewo.Name = "butWLewo";
            this.butWLewo.Size = new System.Drawing.Size(96, 23);
            this.butWLewo.TabIndex = 29;
            this.butWLewo.Text = "<-- Nie drukuj";
            this.butWLewo.UseVisualStyleBackColor = true;
            this.butWLewo.Click += new System.EventHandler(this.butWLewo_Click);
            // 
            // butWPrawo
            // 
            this.butWPrawo.Location = new System.Drawing.Point(184, 82);
            this.butWPrawo.Name = "butWPrawo";
            this.butWPrawo.Size = new System.Drawing.Size(96, 23);
            this.butWPrawo.TabIndex = 28;
            this.butWPrawo.Text = "Do wydruku -->";
            this.butWPrawo.UseVisualStyleBackColor = true;
            this.butWPrawo.Click += new System.EventHandler(this.butWPrawo_Click);
            // 
            // lbDoWydruku
            // 
            this.lbDoWydruku.AllowDrop = true;
            this.lbDoWydruku.FormattingEnabled = true;
            this.lbDoWydruku.Location = new System.Drawing.Point(295, 29);
            this.lbDoWydruku.Name = "lbDoWydruku";
            this.lbDoWydruku.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbDoWydruku.Size = new System.Drawing.Size(149, 186);
            this.lbDoWydruku.TabIndex = 27;
            this.lbDoWydruku.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbDoWydruku_DragDrop);
            this.lbDoWydruku.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbDoWydruku_DragEnter);
            this.lbDoWydruku.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbDoWydruku_MouseDown);
            // 
            // lbNaglowki
            // 
            this.lbNaglowki.AllowDrop = true;
            this.lbNaglowki.FormattingEnabled = true;
            this.lbNaglowki.Location = new System.Drawing.Point(21, 29);
            this.lbNaglowki.Name = "lbNaglowki";
            this.lbNaglowki.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbNaglowki.Size = new System.Drawing.Size(148, 186);
            this.lbNaglowki.TabIndex = 26;
            this.lbNaglowki.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbNaglowki_DragDrop);
            this.lbNaglowki.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbNaglowki_DragEnter);
            this.lbNaglowki.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbNaglowki_MouseDown);
            // 
            // butDrukuj
            // 
            this.butDrukuj.Location = new System.Drawing.Point(214, 468);
            this.butDrukuj.Name = "butDrukuj";
            this.butDrukuj.Size = new System.Drawing.Size(148, 23);
            this.butDrukuj.TabIndex = 25;
            this.butDrukuj.Text = "Podgląd wydruku";
            this.butDrukuj.UseVisualStyleBackColor = true;
            this.butDrukuj.Click += new System.EventHandler(this.butDrukuj_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbNaglowki);
            this.groupBox2.Controls.Add(this.butWLewo);
            this.groupBox2.Controls.Add(this.butWPrawo);
            this.groupBox2.Controls.Add(this.lbDoWydruku);
            this.groupBox2.Controls.Add(this.butDoGory);
            this.groupBox2.Controls.Add(this.butNaDol);
            this.groupBox2.Location = new System.Drawing.Point(30, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(551, 235);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Przeciągnij z tabeli kolumny do wydruku : ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbDuplex);
            this.groupBox3.Controls.Add(this.cbRamka);
            this.groupBox3.Controls.Add(this.rbPoziomo);
            this.groupBox3.Controls.Add(this.cbDrukarki);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cbDaneFirmy);
            this.groupBox3.Controls.Add(this.nudMargLP);
            this.groupBox3.Controls.Add(this.rbPionowo);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.nudMargGD);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.nudRozCzcionki);
            this.groupBox3.Location = new System.Drawing.Point(30, 269);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(550, 193);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Parametry wydruku : ";
            // 
            // cbRamka
            // 
            this.cbRamka.AutoSize = true;
            this.cbRamka.Location = new System.Drawing.Point(329, 46);
            this.cbRamka.Name = "cbRamka";
            this.cbRamka.Size = new System.Drawing.Size(84, 17);
            this.cbRamka.TabIndex = 45;
            this.cbRamka.Text = "Rysuj ramkę";
            this.cbRamka.UseVisualStyleBackColor = true;
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new System.Drawing.Point(523, 468);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(57, 23);
            this.butAnuluj.TabIndex = 47;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // cbDuplex
            // 
            this.cbDuplex.AutoSize = true;
            this.cbDuplex.Location = new System.Drawing.Point(329, 69);
            this.cbDuplex.Name = "cbDuplex";
            this.cbDuplex.Size = new System.Drawing.Size(106, 17);
            this.cbDuplex.TabIndex = 46;
            this.cbDuplex.Text = "Druk dwustronny";
            this.cbDuplex.UseVisualStyleBackColor = true;
            // 
            // FmRaportyWydruki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 503);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.butDrukuj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmRaportyWydruki";
            this.Text = "Wydruki raportów";
            ((System.ComponentModel.ISupportInitialize)(this.nudMargLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMargGD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRozCzcionki)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbDrukarki;
        private System.Windows.Forms.CheckBox cbDaneFirmy;
        private System.Windows.Forms.RadioButton rbPoziomo;
        private System.Windows.Forms.RadioButton rbPionowo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMargLP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudMargGD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudRozCzcionki;
        private System.Windows.Forms.Button butNaDol;
        private System.Windows.Forms.Button butDoGory;
        private System.Windows.Forms.Button butWLewo;
        private System.Windows.Forms.Button butWPrawo;
        private System.Windows.Forms.ListBox lbDoWydruku;
        private System.Windows.Forms.ListBox lbNaglowki;
        private System.Windows.Forms.Button butDrukuj;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button butAnuluj;
        private System.Windows.Forms.CheckBox cbRamka;
        private System.Windows.Forms.CheckBox cbDuplex;
    }
}
