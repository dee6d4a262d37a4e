using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class EMST27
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
            this.baglantiLabel = new Label();
            this.degerListbox = new ListBox();
            this.logBtn = new Button();
            this.tabControl1 = new TabControl();
            this.parametreTab = new TabPage();
            this.girisTipiLabel = new Label();
            this.girisTipiNumeric = new NumericUpDown();
            this.sifirLabel = new Label();
            this.sifirNumeric = new NumericUpDown();
            this.skalaLabel = new Label();
            this.skalaNumeric = new NumericUpDown();
            this.sensorKopukLabel = new Label();
            this.sensorKopukNumeric = new NumericUpDown();
            this.akimYonuLabel = new Label();
            this.akimYonuNumeric = new NumericUpDown();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.kalibrasyonTab = new TabPage();
            this.kalibrasyonListbox = new ListBox();
            this.komutLabel = new Label();
            this.komutNumeric = new NumericUpDown();
            this.kalibDegerLabel = new Label();
            this.kalibDegerNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.cikisBtn = new Button();
            this.mesajLabel = new Label();
            this.timer1 = new Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.parametreTab.SuspendLayout();
            this.kalibrasyonTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.baglantiLabel.Location = new Point(12, 9);
            this.baglantiLabel.Name = "baglantiLabel";
            this.baglantiLabel.Size = new Size(200, 24);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // degerListbox
            // 
            this.degerListbox.Location = new Point(12, 40);
            this.degerListbox.Name = "degerListbox";
            this.degerListbox.Size = new Size(200, 69);
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(12, 119);
            this.logBtn.Name = "logBtn";
            this.logBtn.Size = new Size(200, 30);
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.parametreTab);
            this.tabControl1.Controls.Add(this.kalibrasyonTab);
            this.tabControl1.Location = new Point(224, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(324, 270);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.Add(this.girisTipiLabel);
            this.parametreTab.Controls.Add(this.girisTipiNumeric);
            this.parametreTab.Controls.Add(this.sifirLabel);
            this.parametreTab.Controls.Add(this.sifirNumeric);
            this.parametreTab.Controls.Add(this.skalaLabel);
            this.parametreTab.Controls.Add(this.skalaNumeric);
            this.parametreTab.Controls.Add(this.sensorKopukLabel);
            this.parametreTab.Controls.Add(this.sensorKopukNumeric);
            this.parametreTab.Controls.Add(this.akimYonuLabel);
            this.parametreTab.Controls.Add(this.akimYonuNumeric);
            this.parametreTab.Controls.Add(this.yazBtn);
            this.parametreTab.Controls.Add(this.kaydetBtn);
            this.parametreTab.Controls.Add(this.acBtn);
            this.parametreTab.Name = "parametreTab";
            // 
            // girisTipiLabel
            // 
            this.girisTipiLabel.AutoSize = true;
            this.girisTipiLabel.Location = new Point(10, 17);
            this.girisTipiLabel.Name = "girisTipiLabel";
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(170, 15);
            this.girisTipiNumeric.Name = "girisTipiNumeric";
            this.girisTipiNumeric.Size = new Size(120, 20);
            // 
            // sifirLabel
            // 
            this.sifirLabel.AutoSize = true;
            this.sifirLabel.Location = new Point(10, 47);
            this.sifirLabel.Name = "sifirLabel";
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.Location = new Point(170, 45);
            this.sifirNumeric.Name = "sifirNumeric";
            this.sifirNumeric.Size = new Size(120, 20);
            // 
            // skalaLabel
            // 
            this.skalaLabel.AutoSize = true;
            this.skalaLabel.Location = new Point(10, 77);
            this.skalaLabel.Name = "skalaLabel";
            // 
            // skalaNumeric
            // 
            this.skalaNumeric.Location = new Point(170, 75);
            this.skalaNumeric.Name = "skalaNumeric";
            this.skalaNumeric.Size = new Size(120, 20);
            // 
            // sensorKopukLabel
            // 
            this.sensorKopukLabel.AutoSize = true;
            this.sensorKopukLabel.Location = new Point(10, 107);
            this.sensorKopukLabel.Name = "sensorKopukLabel";
            // 
            // sensorKopukNumeric
            // 
            this.sensorKopukNumeric.Location = new Point(170, 105);
            this.sensorKopukNumeric.Name = "sensorKopukNumeric";
            this.sensorKopukNumeric.Size = new Size(120, 20);
            // 
            // akimYonuLabel
            // 
            this.akimYonuLabel.AutoSize = true;
            this.akimYonuLabel.Location = new Point(10, 137);
            this.akimYonuLabel.Name = "akimYonuLabel";
            // 
            // akimYonuNumeric
            // 
            this.akimYonuNumeric.Location = new Point(170, 135);
            this.akimYonuNumeric.Name = "akimYonuNumeric";
            this.akimYonuNumeric.Size = new Size(120, 20);
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(10, 170);
            this.yazBtn.Name = "yazBtn";
            this.yazBtn.Size = new Size(290, 30);
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(10, 206);
            this.kaydetBtn.Name = "kaydetBtn";
            this.kaydetBtn.Size = new Size(140, 30);
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(160, 206);
            this.acBtn.Name = "acBtn";
            this.acBtn.Size = new Size(140, 30);
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.kalibrasyonListbox);
            this.kalibrasyonTab.Controls.Add(this.komutLabel);
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.kalibDegerLabel);
            this.kalibrasyonTab.Controls.Add(this.kalibDegerNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.cikisBtn);
            this.kalibrasyonTab.Name = "kalibrasyonTab";
            // 
            // kalibrasyonListbox
            // 
            this.kalibrasyonListbox.Location = new Point(10, 10);
            this.kalibrasyonListbox.Name = "kalibrasyonListbox";
            this.kalibrasyonListbox.Size = new Size(290, 95);
            // 
            // komutLabel
            // 
            this.komutLabel.AutoSize = true;
            this.komutLabel.Location = new Point(10, 122);
            this.komutLabel.Name = "komutLabel";
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(170, 120);
            this.komutNumeric.Name = "komutNumeric";
            this.komutNumeric.Size = new Size(120, 20);
            // 
            // kalibDegerLabel
            // 
            this.kalibDegerLabel.AutoSize = true;
            this.kalibDegerLabel.Location = new Point(10, 152);
            this.kalibDegerLabel.Name = "kalibDegerLabel";
            // 
            // kalibDegerNumeric
            // 
            this.kalibDegerNumeric.Location = new Point(170, 150);
            this.kalibDegerNumeric.Name = "kalibDegerNumeric";
            this.kalibDegerNumeric.Size = new Size(120, 20);
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(10, 190);
            this.komutBtn.Name = "komutBtn";
            this.komutBtn.Size = new Size(140, 30);
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // cikisBtn
            // 
            this.cikisBtn.Location = new Point(160, 190);
            this.cikisBtn.Name = "cikisBtn";
            this.cikisBtn.Size = new Size(140, 30);
            this.cikisBtn.Click += new EventHandler(this.cikisBtn_Click);
            // 
            // mesajLabel
            // 
            this.mesajLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.mesajLabel.ForeColor = Color.Red;
            this.mesajLabel.Location = new Point(12, 290);
            this.mesajLabel.Name = "mesajLabel";
            this.mesajLabel.Size = new Size(536, 30);
            this.mesajLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // EMST27
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 330);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.degerListbox);
            this.Controls.Add(this.baglantiLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EMST27";
            this.Text = "E-MST-27";
            this.FormClosed += new FormClosedEventHandler(this.EMST27_FormClosed);
            this.VisibleChanged += new EventHandler(this.EMST27_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.kalibrasyonTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label baglantiLabel;
        private ListBox degerListbox;
        private Button logBtn;
        private TabControl tabControl1;
        private TabPage parametreTab;
        private Label girisTipiLabel;
        private NumericUpDown girisTipiNumeric;
        private Label sifirLabel;
        private NumericUpDown sifirNumeric;
        private Label skalaLabel;
        private NumericUpDown skalaNumeric;
        private Label sensorKopukLabel;
        private NumericUpDown sensorKopukNumeric;
        private Label akimYonuLabel;
        private NumericUpDown akimYonuNumeric;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private TabPage kalibrasyonTab;
        private ListBox kalibrasyonListbox;
        private Label komutLabel;
        private NumericUpDown komutNumeric;
        private Label kalibDegerLabel;
        private NumericUpDown kalibDegerNumeric;
        private Button komutBtn;
        private Button cikisBtn;
        private Label mesajLabel;
        private Timer timer1;
    }
}
