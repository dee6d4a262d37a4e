using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class KC200_E780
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
            this.tabControl1 = new TabControl();
            this.parametreTab = new TabPage();
            this.kalibrasyonTab = new TabPage();
            this.girisTipiLabel = new Label();
            this.girisTipiNumeric = new NumericUpDown();
            this.sifirLabel = new Label();
            this.sifirNumeric = new NumericUpDown();
            this.skalaLabel = new Label();
            this.skalaNumeric = new NumericUpDown();
            this.pvSonumLabel = new Label();
            this.pvSonumNumeric = new NumericUpDown();
            this.pvBirimLabel = new Label();
            this.pvBirimNumeric = new NumericUpDown();
            this.pvAlarmLabel = new Label();
            this.pvAlarmNumeric = new NumericUpDown();
            this.tagLabel = new Label();
            this.tagTextbox = new TextBox();
            this.rtBaglantiLabel = new Label();
            this.rtBaglantiNumeric = new NumericUpDown();
            this.ohmLabel = new Label();
            this.ohmNumeric = new NumericUpDown();
            this.svBirimLabel = new Label();
            this.svBirimNumeric = new NumericUpDown();
            this.svSonumLabel = new Label();
            this.svSonumNumeric = new NumericUpDown();
            this.cjTipiLabel = new Label();
            this.cjTipiNumeric = new NumericUpDown();
            this.cjDegerLabel = new Label();
            this.cjDegerNumeric = new NumericUpDown();
            this.komutNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.komut2Btn = new Button();
            this.cikisNumeric = new NumericUpDown();
            this.cikisBtn = new Button();
            this.hartLabel = new Label();
            this.hartNumeric = new NumericUpDown();
            this.byte1Numeric = new NumericUpDown();
            this.byte2Numeric = new NumericUpDown();
            this.byte3Numeric = new NumericUpDown();
            this.hartBtn = new Button();
            this.baglantiLabel = new Label();
            this.degerListbox = new ListBox();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.logBtn = new Button();
            this.mesajLabel = new Label();
            this.timer1 = new Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.parametreTab.SuspendLayout();
            this.kalibrasyonTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.parametreTab);
            this.tabControl1.Controls.Add(this.kalibrasyonTab);
            this.tabControl1.Location = new Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(472, 232);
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
            this.parametreTab.Controls.Add(this.pvSonumLabel);
            this.parametreTab.Controls.Add(this.pvSonumNumeric);
            this.parametreTab.Controls.Add(this.pvBirimLabel);
            this.parametreTab.Controls.Add(this.pvBirimNumeric);
            this.parametreTab.Controls.Add(this.pvAlarmLabel);
            this.parametreTab.Controls.Add(this.pvAlarmNumeric);
            this.parametreTab.Controls.Add(this.tagLabel);
            this.parametreTab.Controls.Add(this.tagTextbox);
            this.parametreTab.Controls.Add(this.rtBaglantiLabel);
            this.parametreTab.Controls.Add(this.rtBaglantiNumeric);
            this.parametreTab.Controls.Add(this.ohmLabel);
            this.parametreTab.Controls.Add(this.ohmNumeric);
            this.parametreTab.Controls.Add(this.svBirimLabel);
            this.parametreTab.Controls.Add(this.svBirimNumeric);
            this.parametreTab.Controls.Add(this.svSonumLabel);
            this.parametreTab.Controls.Add(this.svSonumNumeric);
            this.parametreTab.Controls.Add(this.cjTipiLabel);
            this.parametreTab.Controls.Add(this.cjTipiNumeric);
            this.parametreTab.Controls.Add(this.cjDegerLabel);
            this.parametreTab.Controls.Add(this.cjDegerNumeric);
            this.parametreTab.Location = new Point(4, 22);
            this.parametreTab.Name = "parametreTab";
            this.parametreTab.Size = new Size(464, 206);
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.komut2Btn);
            this.kalibrasyonTab.Controls.Add(this.cikisNumeric);
            this.kalibrasyonTab.Controls.Add(this.cikisBtn);
            this.kalibrasyonTab.Controls.Add(this.hartLabel);
            this.kalibrasyonTab.Controls.Add(this.hartNumeric);
            this.kalibrasyonTab.Controls.Add(this.byte1Numeric);
            this.kalibrasyonTab.Controls.Add(this.byte2Numeric);
            this.kalibrasyonTab.Controls.Add(this.byte3Numeric);
            this.kalibrasyonTab.Controls.Add(this.hartBtn);
            this.kalibrasyonTab.Location = new Point(4, 22);
            this.kalibrasyonTab.Name = "kalibrasyonTab";
            this.kalibrasyonTab.Size = new Size(464, 206);
            // 
            // girisTipiLabel
            // 
            this.girisTipiLabel.Location = new Point(8, 13);
            this.girisTipiLabel.Name = "girisTipiLabel";
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(108, 10);
            this.girisTipiNumeric.Maximum = 32767;
            this.girisTipiNumeric.Name = "girisTipiNumeric";
            // 
            // sifirLabel
            // 
            this.sifirLabel.Location = new Point(8, 40);
            this.sifirLabel.Name = "sifirLabel";
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.DecimalPlaces = 3;
            this.sifirNumeric.Location = new Point(108, 37);
            this.sifirNumeric.Maximum = 99999;
            this.sifirNumeric.Minimum = -99999;
            this.sifirNumeric.Name = "sifirNumeric";
            // 
            // skalaLabel
            // 
            this.skalaLabel.Location = new Point(8, 67);
            this.skalaLabel.Name = "skalaLabel";
            // 
            // skalaNumeric
            // 
            this.skalaNumeric.DecimalPlaces = 3;
            this.skalaNumeric.Location = new Point(108, 64);
            this.skalaNumeric.Maximum = 99999;
            this.skalaNumeric.Minimum = -99999;
            this.skalaNumeric.Name = "skalaNumeric";
            // 
            // pvSonumLabel
            // 
            this.pvSonumLabel.Location = new Point(8, 94);
            this.pvSonumLabel.Name = "pvSonumLabel";
            // 
            // pvSonumNumeric
            // 
            this.pvSonumNumeric.DecimalPlaces = 3;
            this.pvSonumNumeric.Location = new Point(108, 91);
            this.pvSonumNumeric.Maximum = 99999;
            this.pvSonumNumeric.Minimum = -99999;
            this.pvSonumNumeric.Name = "pvSonumNumeric";
            // 
            // pvBirimLabel
            // 
            this.pvBirimLabel.Location = new Point(8, 121);
            this.pvBirimLabel.Name = "pvBirimLabel";
            // 
            // pvBirimNumeric
            // 
            this.pvBirimNumeric.Location = new Point(108, 118);
            this.pvBirimNumeric.Maximum = 32767;
            this.pvBirimNumeric.Name = "pvBirimNumeric";
            // 
            // pvAlarmLabel
            // 
            this.pvAlarmLabel.Location = new Point(8, 148);
            this.pvAlarmLabel.Name = "pvAlarmLabel";
            // 
            // pvAlarmNumeric
            // 
            this.pvAlarmNumeric.Location = new Point(108, 145);
            this.pvAlarmNumeric.Maximum = 32767;
            this.pvAlarmNumeric.Name = "pvAlarmNumeric";
            // 
            // tagLabel
            // 
            this.tagLabel.Location = new Point(8, 175);
            this.tagLabel.Name = "tagLabel";
            // 
            // tagTextbox
            // 
            this.tagTextbox.Location = new Point(108, 172);
            this.tagTextbox.MaxLength = 12;
            this.tagTextbox.Name = "tagTextbox";
            this.tagTextbox.Size = new Size(120, 20);
            // 
            // rtBaglantiLabel
            // 
            this.rtBaglantiLabel.Location = new Point(240, 13);
            this.rtBaglantiLabel.Name = "rtBaglantiLabel";
            // 
            // rtBaglantiNumeric
            // 
            this.rtBaglantiNumeric.Location = new Point(340, 10);
            this.rtBaglantiNumeric.Maximum = 32767;
            this.rtBaglantiNumeric.Name = "rtBaglantiNumeric";
            // 
            // ohmLabel
            // 
            this.ohmLabel.Location = new Point(240, 40);
            this.ohmLabel.Name = "ohmLabel";
            // 
            // ohmNumeric
            // 
            this.ohmNumeric.DecimalPlaces = 3;
            this.ohmNumeric.Location = new Point(340, 37);
            this.ohmNumeric.Maximum = 99999;
            this.ohmNumeric.Minimum = -99999;
            this.ohmNumeric.Name = "ohmNumeric";
            // 
            // svBirimLabel
            // 
            this.svBirimLabel.Location = new Point(240, 67);
            this.svBirimLabel.Name = "svBirimLabel";
            // 
            // svBirimNumeric
            // 
            this.svBirimNumeric.Location = new Point(340, 64);
            this.svBirimNumeric.Maximum = 32767;
            this.svBirimNumeric.Name = "svBirimNumeric";
            // 
            // svSonumLabel
            // 
            this.svSonumLabel.Location = new Point(240, 94);
            this.svSonumLabel.Name = "svSonumLabel";
            // 
            // svSonumNumeric
            // 
            this.svSonumNumeric.DecimalPlaces = 3;
            this.svSonumNumeric.Location = new Point(340, 91);
            this.svSonumNumeric.Maximum = 99999;
            this.svSonumNumeric.Minimum = -99999;
            this.svSonumNumeric.Name = "svSonumNumeric";
            // 
            // cjTipiLabel
            // 
            this.cjTipiLabel.Location = new Point(240, 121);
            this.cjTipiLabel.Name = "cjTipiLabel";
            // 
            // cjTipiNumeric
            // 
            this.cjTipiNumeric.Location = new Point(340, 118);
            this.cjTipiNumeric.Maximum = 32767;
            this.cjTipiNumeric.Name = "cjTipiNumeric";
            // 
            // cjDegerLabel
            // 
            this.cjDegerLabel.Location = new Point(240, 148);
            this.cjDegerLabel.Name = "cjDegerLabel";
            // 
            // cjDegerNumeric
            // 
            this.cjDegerNumeric.DecimalPlaces = 3;
            this.cjDegerNumeric.Location = new Point(340, 145);
            this.cjDegerNumeric.Maximum = 99999;
            this.cjDegerNumeric.Minimum = -99999;
            this.cjDegerNumeric.Name = "cjDegerNumeric";
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(8, 12);
            this.komutNumeric.Maximum = 32767;
            this.komutNumeric.Name = "komutNumeric";
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(136, 9);
            this.komutBtn.Name = "komutBtn";
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // komut2Btn
            // 
            this.komut2Btn.Location = new Point(219, 9);
            this.komut2Btn.Name = "komut2Btn";
            this.komut2Btn.Click += new EventHandler(this.komut2Btn_Click);
            // 
            // cikisNumeric
            // 
            this.cikisNumeric.Location = new Point(8, 48);
            this.cikisNumeric.Maximum = 32767;
            this.cikisNumeric.Name = "cikisNumeric";
            // 
            // cikisBtn
            // 
            this.cikisBtn.Location = new Point(136, 45);
            this.cikisBtn.Name = "cikisBtn";
            this.cikisBtn.Click += new EventHandler(this.cikisBtn_Click);
            // 
            // hartLabel
            // 
            this.hartLabel.AutoSize = true;
            this.hartLabel.Location = new Point(8, 88);
            this.hartLabel.Name = "hartLabel";
            // 
            // hartNumeric
            // 
            this.hartNumeric.Location = new Point(8, 108);
            this.hartNumeric.Maximum = 255;
            this.hartNumeric.Name = "hartNumeric";
            this.hartNumeric.Size = new Size(72, 20);
            // 
            // byte1Numeric
            // 
            this.byte1Numeric.Location = new Point(88, 108);
            this.byte1Numeric.Maximum = 255;
            this.byte1Numeric.Name = "byte1Numeric";
            this.byte1Numeric.Size = new Size(72, 20);
            // 
            // byte2Numeric
            // 
            this.byte2Numeric.Location = new Point(168, 108);
            this.byte2Numeric.Maximum = 255;
            this.byte2Numeric.Name = "byte2Numeric";
            this.byte2Numeric.Size = new Size(72, 20);
            // 
            // byte3Numeric
            // 
            this.byte3Numeric.Location = new Point(248, 108);
            this.byte3Numeric.Maximum = 255;
            this.byte3Numeric.Name = "byte3Numeric";
            this.byte3Numeric.Size = new Size(72, 20);
            // 
            // hartBtn
            // 
            this.hartBtn.Location = new Point(328, 106);
            this.hartBtn.Name = "hartBtn";
            this.hartBtn.Click += new EventHandler(this.hartBtn_Click);
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.Location = new Point(488, 10);
            this.baglantiLabel.Name = "baglantiLabel";
            this.baglantiLabel.Size = new Size(184, 20);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // degerListbox
            // 
            this.degerListbox.Location = new Point(488, 34);
            this.degerListbox.Name = "degerListbox";
            this.degerListbox.Size = new Size(184, 212);
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(8, 250);
            this.yazBtn.Name = "yazBtn";
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(126, 250);
            this.kaydetBtn.Name = "kaydetBtn";
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(244, 250);
            this.acBtn.Name = "acBtn";
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(362, 250);
            this.logBtn.Name = "logBtn";
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // mesajLabel
            // 
            this.mesajLabel.Location = new Point(8, 286);
            this.mesajLabel.Name = "mesajLabel";
            this.mesajLabel.Size = new Size(664, 20);
            this.mesajLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // KC200_E780
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 314);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.acBtn);
            this.Controls.Add(this.kaydetBtn);
            this.Controls.Add(this.yazBtn);
            this.Controls.Add(this.degerListbox);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KC200_E780";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.KC200_E780_FormClosing);
            this.VisibleChanged += new EventHandler(this.KC200_E780_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.parametreTab.PerformLayout();
            this.kalibrasyonTab.ResumeLayout(false);
            this.kalibrasyonTab.PerformLayout();
            this.ResumeLayout(false);
        }

        private TabControl tabControl1;
        private TabPage parametreTab;
        private TabPage kalibrasyonTab;
        private Label girisTipiLabel;
        private NumericUpDown girisTipiNumeric;
        private Label sifirLabel;
        private NumericUpDown sifirNumeric;
        private Label skalaLabel;
        private NumericUpDown skalaNumeric;
        private Label pvSonumLabel;
        private NumericUpDown pvSonumNumeric;
        private Label pvBirimLabel;
        private NumericUpDown pvBirimNumeric;
        private Label pvAlarmLabel;
        private NumericUpDown pvAlarmNumeric;
        private Label tagLabel;
        private TextBox tagTextbox;
        private Label rtBaglantiLabel;
        private NumericUpDown rtBaglantiNumeric;
        private Label ohmLabel;
        private NumericUpDown ohmNumeric;
        private Label svBirimLabel;
        private NumericUpDown svBirimNumeric;
        private Label svSonumLabel;
        private NumericUpDown svSonumNumeric;
        private Label cjTipiLabel;
        private NumericUpDown cjTipiNumeric;
        private Label cjDegerLabel;
        private NumericUpDown cjDegerNumeric;
        private NumericUpDown komutNumeric;
        private Button komutBtn;
        private Button komut2Btn;
        private NumericUpDown cikisNumeric;
        private Button cikisBtn;
        private Label hartLabel;
        private NumericUpDown hartNumeric;
        private NumericUpDown byte1Numeric;
        private NumericUpDown byte2Numeric;
        private NumericUpDown byte3Numeric;
        private Button hartBtn;
        private Label baglantiLabel;
        private ListBox degerListbox;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private Button logBtn;
        private Label mesajLabel;
        private Timer timer1;
    }
}
