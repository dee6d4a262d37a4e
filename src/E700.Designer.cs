using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class E700
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.anaTab = new TabControl();
            this.parametreTab = new TabPage();
            this.kalibrasyonTab = new TabPage();
            this.label1 = new Label();
            this.girisTipiNumeric = new NumericUpDown();
            this.label2 = new Label();
            this.dogrusallastirmaNumeric = new NumericUpDown();
            this.label3 = new Label();
            this.sifirNumeric = new NumericUpDown();
            this.label4 = new Label();
            this.skalaNumeric = new NumericUpDown();
            this.label5 = new Label();
            this.akimAltNumeric = new NumericUpDown();
            this.label6 = new Label();
            this.akimUstNumeric = new NumericUpDown();
            this.label7 = new Label();
            this.sensorKopukNumeric = new NumericUpDown();
            this.label8 = new Label();
            this.cikisFormuNumeric = new NumericUpDown();
            this.label9 = new Label();
            this.filtreNumeric = new NumericUpDown();
            this.label10 = new Label();
            this.sogukUcNumeric = new NumericUpDown();
            this.label11 = new Label();
            this.hatTipiNumeric = new NumericUpDown();
            this.label12 = new Label();
            this.ptBaglantiNumeric = new NumericUpDown();
            this.label13 = new Label();
            this.etiketTextbox = new TextBox();
            this.ozelGrid = new DataGridView();
            this.xColumn = new DataGridViewTextBoxColumn();
            this.yColumn = new DataGridViewTextBoxColumn();
            this.yazBtn = new Button();
            this.ozelYazBtn = new Button();
            this.komutNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.ciktiNumeric = new NumericUpDown();
            this.ciktiBtn = new Button();
            this.baglantiLabel = new Label();
            this.degerListbox = new ListBox();
            this.label14 = new Label();
            this.adresNumeric = new NumericUpDown();
            this.baudCombo = new ComboBox();
            this.gonderBtn = new Button();
            this.baglanBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.logBtn = new Button();
            this.cikisBtn = new Button();
            this.mesajLabel = new Label();
            this.timer1 = new Timer(this.components);
            this.anaTab.SuspendLayout();
            this.parametreTab.SuspendLayout();
            this.kalibrasyonTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // anaTab
            // 
            this.anaTab.Controls.Add(this.parametreTab);
            this.anaTab.Controls.Add(this.kalibrasyonTab);
            this.anaTab.Location = new Point(12, 12);
            this.anaTab.Size = new Size(470, 440);
            this.anaTab.SelectedIndexChanged += new EventHandler(this.anaTab_SelectedIndexChanged);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.Add(this.label1);
            this.parametreTab.Controls.Add(this.girisTipiNumeric);
            this.parametreTab.Controls.Add(this.label2);
            this.parametreTab.Controls.Add(this.dogrusallastirmaNumeric);
            this.parametreTab.Controls.Add(this.label3);
            this.parametreTab.Controls.Add(this.sifirNumeric);
            this.parametreTab.Controls.Add(this.label4);
            this.parametreTab.Controls.Add(this.skalaNumeric);
            this.parametreTab.Controls.Add(this.label5);
            this.parametreTab.Controls.Add(this.akimAltNumeric);
            this.parametreTab.Controls.Add(this.label6);
            this.parametreTab.Controls.Add(this.akimUstNumeric);
            this.parametreTab.Controls.Add(this.label7);
            this.parametreTab.Controls.Add(this.sensorKopukNumeric);
            this.parametreTab.Controls.Add(this.label8);
            this.parametreTab.Controls.Add(this.cikisFormuNumeric);
            this.parametreTab.Controls.Add(this.label9);
            this.parametreTab.Controls.Add(this.filtreNumeric);
            this.parametreTab.Controls.Add(this.label10);
            this.parametreTab.Controls.Add(this.sogukUcNumeric);
            this.parametreTab.Controls.Add(this.label11);
            this.parametreTab.Controls.Add(this.hatTipiNumeric);
            this.parametreTab.Controls.Add(this.label12);
            this.parametreTab.Controls.Add(this.ptBaglantiNumeric);
            this.parametreTab.Controls.Add(this.label13);
            this.parametreTab.Controls.Add(this.etiketTextbox);
            this.parametreTab.Controls.Add(this.ozelGrid);
            this.parametreTab.Controls.Add(this.yazBtn);
            this.parametreTab.Controls.Add(this.ozelYazBtn);
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.ciktiNumeric);
            this.kalibrasyonTab.Controls.Add(this.ciktiBtn);
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 12);
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(110, 10);
            // 
            // label2
            // 
            this.label2.Location = new Point(8, 40);
            // 
            // dogrusallastirmaNumeric
            // 
            this.dogrusallastirmaNumeric.Location = new Point(110, 38);
            // 
            // label3
            // 
            this.label3.Location = new Point(8, 68);
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.Location = new Point(110, 66);
            // 
            // label4
            // 
            this.label4.Location = new Point(8, 96);
            // 
            // skalaNumeric
            // 
            this.skalaNumeric.Location = new Point(110, 94);
            // 
            // label5
            // 
            this.label5.Location = new Point(8, 124);
            // 
            // akimAltNumeric
            // 
            this.akimAltNumeric.Location = new Point(110, 122);
            // 
            // label6
            // 
            this.label6.Location = new Point(8, 152);
            // 
            // akimUstNumeric
            // 
            this.akimUstNumeric.Location = new Point(110, 150);
            // 
            // label7
            // 
            this.label7.Location = new Point(8, 180);
            // 
            // sensorKopukNumeric
            // 
            this.sensorKopukNumeric.Location = new Point(110, 178);
            // 
            // label8
            // 
            this.label8.Location = new Point(8, 208);
            // 
            // cikisFormuNumeric
            // 
            this.cikisFormuNumeric.Location = new Point(110, 206);
            // 
            // label9
            // 
            this.label9.Location = new Point(8, 236);
            // 
            // filtreNumeric
            // 
            this.filtreNumeric.Location = new Point(110, 234);
            // 
            // label10
            // 
            this.label10.Location = new Point(8, 264);
            // 
            // sogukUcNumeric
            // 
            this.sogukUcNumeric.Location = new Point(110, 262);
            // 
            // label11
            // 
            this.label11.Location = new Point(8, 292);
            // 
            // hatTipiNumeric
            // 
            this.hatTipiNumeric.Location = new Point(110, 290);
            // 
            // label12
            // 
            this.label12.Location = new Point(8, 320);
            // 
            // ptBaglantiNumeric
            // 
            this.ptBaglantiNumeric.Location = new Point(110, 318);
            // 
            // label13
            // 
            this.label13.Location = new Point(8, 348);
            // 
            // etiketTextbox
            // 
            this.etiketTextbox.Location = new Point(110, 346);
            this.etiketTextbox.MaxLength = 32;
            this.etiketTextbox.Size = new Size(330, 20);
            // 
            // ozelGrid
            // 
            this.ozelGrid.AllowUserToAddRows = false;
            this.ozelGrid.AllowUserToDeleteRows = false;
            this.ozelGrid.Columns.AddRange(new DataGridViewColumn[] { this.xColumn, this.yColumn });
            this.ozelGrid.Location = new Point(250, 10);
            this.ozelGrid.RowCount = 21;
            this.ozelGrid.RowHeadersVisible = false;
            this.ozelGrid.Size = new Size(190, 326);
            // 
            // xColumn
            // 
            this.xColumn.HeaderText = "X";
            this.xColumn.ValueType = typeof(short);
            this.xColumn.Width = 85;
            // 
            // yColumn
            // 
            this.yColumn.HeaderText = "Y";
            this.yColumn.ValueType = typeof(short);
            this.yColumn.Width = 85;
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(8, 376);
            this.yazBtn.Size = new Size(150, 30);
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // ozelYazBtn
            // 
            this.ozelYazBtn.Location = new Point(290, 376);
            this.ozelYazBtn.Size = new Size(150, 30);
            this.ozelYazBtn.Click += new EventHandler(this.ozelYazBtn_Click);
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(8, 14);
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(140, 10);
            this.komutBtn.Size = new Size(160, 30);
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // ciktiNumeric
            // 
            this.ciktiNumeric.Location = new Point(8, 54);
            // 
            // ciktiBtn
            // 
            this.ciktiBtn.Location = new Point(140, 50);
            this.ciktiBtn.Size = new Size(160, 30);
            this.ciktiBtn.Click += new EventHandler(this.ciktiBtn_Click);
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.Location = new Point(494, 34);
            this.baglantiLabel.Size = new Size(200, 24);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // degerListbox
            // 
            this.degerListbox.Location = new Point(494, 62);
            this.degerListbox.Size = new Size(200, 274);
            // 
            // label14
            // 
            this.label14.Location = new Point(494, 348);
            this.label14.Size = new Size(96, 23);
            // 
            // adresNumeric
            // 
            this.adresNumeric.Location = new Point(598, 344);
            this.adresNumeric.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.adresNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.adresNumeric.Size = new Size(96, 20);
            this.adresNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // baudCombo
            // 
            this.baudCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.baudCombo.Items.AddRange(new object[] { "9600", "19200", "38400" });
            this.baudCombo.Location = new Point(494, 372);
            this.baudCombo.Size = new Size(96, 21);
            // 
            // gonderBtn
            // 
            this.gonderBtn.Location = new Point(598, 368);
            this.gonderBtn.Size = new Size(96, 30);
            this.gonderBtn.Click += new EventHandler(this.gonderBtn_Click);
            // 
            // baglanBtn
            // 
            this.baglanBtn.Location = new Point(598, 402);
            this.baglanBtn.Size = new Size(96, 30);
            this.baglanBtn.Click += new EventHandler(this.baglanBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(494, 442);
            this.kaydetBtn.Size = new Size(96, 30);
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(598, 442);
            this.acBtn.Size = new Size(96, 30);
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(494, 478);
            this.logBtn.Size = new Size(96, 30);
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // cikisBtn
            // 
            this.cikisBtn.Location = new Point(598, 478);
            this.cikisBtn.Size = new Size(96, 30);
            this.cikisBtn.Click += new EventHandler(this.cikisBtn_Click);
            // 
            // mesajLabel
            // 
            this.mesajLabel.ForeColor = Color.Blue;
            this.mesajLabel.Location = new Point(12, 460);
            this.mesajLabel.Size = new Size(470, 48);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // E700
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(706, 518);
            this.Controls.Add(this.anaTab);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.degerListbox);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.adresNumeric);
            this.Controls.Add(this.baudCombo);
            this.Controls.Add(this.gonderBtn);
            this.Controls.Add(this.baglanBtn);
            this.Controls.Add(this.kaydetBtn);
            this.Controls.Add(this.acBtn);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.cikisBtn);
            this.Controls.Add(this.mesajLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "E700";
            this.FormClosed += new FormClosedEventHandler(this.E700_FormClosed);
            this.VisibleChanged += new EventHandler(this.E700_VisibleChanged);
            this.anaTab.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.kalibrasyonTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl anaTab;
        private TabPage parametreTab;
        private TabPage kalibrasyonTab;
        private Label label1;
        private NumericUpDown girisTipiNumeric;
        private Label label2;
        private NumericUpDown dogrusallastirmaNumeric;
        private Label label3;
        private NumericUpDown sifirNumeric;
        private Label label4;
        private NumericUpDown skalaNumeric;
        private Label label5;
        private NumericUpDown akimAltNumeric;
        private Label label6;
        private NumericUpDown akimUstNumeric;
        private Label label7;
        private NumericUpDown sensorKopukNumeric;
        private Label label8;
        private NumericUpDown cikisFormuNumeric;
        private Label label9;
        private NumericUpDown filtreNumeric;
        private Label label10;
        private NumericUpDown sogukUcNumeric;
        private Label label11;
        private NumericUpDown hatTipiNumeric;
        private Label label12;
        private NumericUpDown ptBaglantiNumeric;
        private Label label13;
        private TextBox etiketTextbox;
        private DataGridView ozelGrid;
        private DataGridViewTextBoxColumn xColumn;
        private DataGridViewTextBoxColumn yColumn;
        private Button yazBtn;
        private Button ozelYazBtn;
        private NumericUpDown komutNumeric;
        private Button komutBtn;
        private NumericUpDown ciktiNumeric;
        private Button ciktiBtn;
        private Label baglantiLabel;
        private ListBox degerListbox;
        private Label label14;
        private NumericUpDown adresNumeric;
        private ComboBox baudCombo;
        private Button gonderBtn;
        private Button baglanBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private Button logBtn;
        private Button cikisBtn;
        private Label mesajLabel;
        private Timer timer1;
    }
}
