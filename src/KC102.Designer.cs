using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class KC102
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
            this.degerListbox = new ListBox();
            this.tabControl1 = new TabControl();
            this.parametreTab = new TabPage();
            this.kalibrasyonTab = new TabPage();
            this.baglantiTipiLabel = new Label();
            this.baglantiTipiNumeric = new NumericUpDown();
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
            this.sogukUcLabel = new Label();
            this.sogukUcNumeric = new NumericUpDown();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.kalibListbox = new ListBox();
            this.komutLabel = new Label();
            this.komutNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.clbDegerLabel = new Label();
            this.clbDegerNumeric = new NumericUpDown();
            this.doutBtn = new Button();
            this.baglantiLabel = new Label();
            this.mesajLabel = new Label();
            this.logBtn = new Button();
            this.cikisBtn = new Button();
            this.timer1 = new Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.parametreTab.SuspendLayout();
            this.kalibrasyonTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // degerListbox
            // 
            this.degerListbox.FormattingEnabled = true;
            this.degerListbox.ItemHeight = 16;
            this.degerListbox.Location = new Point(12, 12);
            this.degerListbox.Name = "degerListbox";
            this.degerListbox.Size = new Size(200, 356);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.parametreTab);
            this.tabControl1.Controls.Add(this.kalibrasyonTab);
            this.tabControl1.Location = new Point(224, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(404, 356);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.Add(this.baglantiTipiLabel);
            this.parametreTab.Controls.Add(this.baglantiTipiNumeric);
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
            this.parametreTab.Controls.Add(this.sogukUcLabel);
            this.parametreTab.Controls.Add(this.sogukUcNumeric);
            this.parametreTab.Controls.Add(this.yazBtn);
            this.parametreTab.Controls.Add(this.kaydetBtn);
            this.parametreTab.Controls.Add(this.acBtn);
            this.parametreTab.Location = new Point(4, 25);
            this.parametreTab.Name = "parametreTab";
            this.parametreTab.Size = new Size(396, 327);
            // 
            // baglantiTipiLabel
            // 
            this.baglantiTipiLabel.Location = new Point(12, 18);
            this.baglantiTipiLabel.Name = "baglantiTipiLabel";
            this.baglantiTipiLabel.Size = new Size(150, 20);
            // 
            // baglantiTipiNumeric
            // 
            this.baglantiTipiNumeric.Location = new Point(170, 16);
            this.baglantiTipiNumeric.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.baglantiTipiNumeric.Name = "baglantiTipiNumeric";
            this.baglantiTipiNumeric.Size = new Size(110, 22);
            // 
            // girisTipiLabel
            // 
            this.girisTipiLabel.Location = new Point(12, 54);
            this.girisTipiLabel.Name = "girisTipiLabel";
            this.girisTipiLabel.Size = new Size(150, 20);
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(170, 52);
            this.girisTipiNumeric.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.girisTipiNumeric.Name = "girisTipiNumeric";
            this.girisTipiNumeric.Size = new Size(110, 22);
            this.girisTipiNumeric.ValueChanged += new EventHandler(this.sinir_ValueChanged);
            // 
            // sifirLabel
            // 
            this.sifirLabel.Location = new Point(12, 90);
            this.sifirLabel.Name = "sifirLabel";
            this.sifirLabel.Size = new Size(150, 20);
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.DecimalPlaces = 1;
            this.sifirNumeric.Location = new Point(170, 88);
            this.sifirNumeric.Name = "sifirNumeric";
            this.sifirNumeric.Size = new Size(110, 22);
            this.sifirNumeric.ValueChanged += new EventHandler(this.sinir_ValueChanged);
            // 
            // skalaLabel
            // 
            this.skalaLabel.Location = new Point(12, 126);
            this.skalaLabel.Name = "skalaLabel";
            this.skalaLabel.Size = new Size(150, 20);
            // 
            // skalaNumeric
            // 
            this.skalaNumeric.DecimalPlaces = 1;
            this.skalaNumeric.Location = new Point(170, 124);
            this.skalaNumeric.Name = "skalaNumeric";
            this.skalaNumeric.Size = new Size(110, 22);
            // 
            // sensorKopukLabel
            // 
            this.sensorKopukLabel.Location = new Point(12, 162);
            this.sensorKopukLabel.Name = "sensorKopukLabel";
            this.sensorKopukLabel.Size = new Size(150, 20);
            // 
            // sensorKopukNumeric
            // 
            this.sensorKopukNumeric.Location = new Point(170, 160);
            this.sensorKopukNumeric.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sensorKopukNumeric.Name = "sensorKopukNumeric";
            this.sensorKopukNumeric.Size = new Size(110, 22);
            // 
            // akimYonuLabel
            // 
            this.akimYonuLabel.Location = new Point(12, 198);
            this.akimYonuLabel.Name = "akimYonuLabel";
            this.akimYonuLabel.Size = new Size(150, 20);
            // 
            // akimYonuNumeric
            // 
            this.akimYonuNumeric.Location = new Point(170, 196);
            this.akimYonuNumeric.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.akimYonuNumeric.Name = "akimYonuNumeric";
            this.akimYonuNumeric.Size = new Size(110, 22);
            // 
            // sogukUcLabel
            // 
            this.sogukUcLabel.Location = new Point(12, 234);
            this.sogukUcLabel.Name = "sogukUcLabel";
            this.sogukUcLabel.Size = new Size(150, 20);
            // 
            // sogukUcNumeric
            // 
            this.sogukUcNumeric.Location = new Point(170, 232);
            this.sogukUcNumeric.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sogukUcNumeric.Name = "sogukUcNumeric";
            this.sogukUcNumeric.Size = new Size(110, 22);
            // 
            // 
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(12, 276);
            this.yazBtn.Name = "yazBtn";
            this.yazBtn.Size = new Size(90, 32);
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(108, 276);
            this.kaydetBtn.Name = "kaydetBtn";
            this.kaydetBtn.Size = new Size(90, 32);
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(204, 276);
            this.acBtn.Name = "acBtn";
            this.acBtn.Size = new Size(90, 32);
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.kalibListbox);
            this.kalibrasyonTab.Controls.Add(this.komutLabel);
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.clbDegerLabel);
            this.kalibrasyonTab.Controls.Add(this.clbDegerNumeric);
            this.kalibrasyonTab.Controls.Add(this.doutBtn);
            this.kalibrasyonTab.Location = new Point(4, 25);
            this.kalibrasyonTab.Name = "kalibrasyonTab";
            this.kalibrasyonTab.Size = new Size(396, 327);
            // 
            // kalibListbox
            // 
            this.kalibListbox.FormattingEnabled = true;
            this.kalibListbox.ItemHeight = 16;
            this.kalibListbox.Location = new Point(6, 6);
            this.kalibListbox.Name = "kalibListbox";
            this.kalibListbox.Size = new Size(384, 196);
            // 
            // komutLabel
            // 
            this.komutLabel.Location = new Point(12, 222);
            this.komutLabel.Name = "komutLabel";
            this.komutLabel.Size = new Size(90, 20);
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(110, 220);
            this.komutNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.komutNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.komutNumeric.Name = "komutNumeric";
            this.komutNumeric.Size = new Size(100, 22);
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(226, 214);
            this.komutBtn.Name = "komutBtn";
            this.komutBtn.Size = new Size(164, 32);
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // clbDegerLabel
            // 
            this.clbDegerLabel.Location = new Point(12, 264);
            this.clbDegerLabel.Name = "clbDegerLabel";
            this.clbDegerLabel.Size = new Size(90, 20);
            // 
            // clbDegerNumeric
            // 
            this.clbDegerNumeric.Location = new Point(110, 262);
            this.clbDegerNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.clbDegerNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.clbDegerNumeric.Name = "clbDegerNumeric";
            this.clbDegerNumeric.Size = new Size(100, 22);
            // 
            // doutBtn
            // 
            this.doutBtn.Location = new Point(226, 256);
            this.doutBtn.Name = "doutBtn";
            this.doutBtn.Size = new Size(164, 32);
            this.doutBtn.Click += new EventHandler(this.doutBtn_Click);
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.Location = new Point(12, 378);
            this.baglantiLabel.Name = "baglantiLabel";
            this.baglantiLabel.Size = new Size(200, 32);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mesajLabel
            // 
            this.mesajLabel.Location = new Point(224, 378);
            this.mesajLabel.Name = "mesajLabel";
            this.mesajLabel.Size = new Size(212, 32);
            this.mesajLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(442, 378);
            this.logBtn.Name = "logBtn";
            this.logBtn.Size = new Size(90, 32);
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // cikisBtn
            // 
            this.cikisBtn.Location = new Point(538, 378);
            this.cikisBtn.Name = "cikisBtn";
            this.cikisBtn.Size = new Size(90, 32);
            this.cikisBtn.Click += new EventHandler(this.cikisBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // KC102
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 422);
            this.Controls.Add(this.cikisBtn);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.degerListbox);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KC102";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.KC102_FormClosed);
            this.VisibleChanged += new EventHandler(this.KC102_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.kalibrasyonTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ListBox degerListbox;
        private TabControl tabControl1;
        private TabPage parametreTab;
        private TabPage kalibrasyonTab;
        private Label baglantiTipiLabel;
        private NumericUpDown baglantiTipiNumeric;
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
        private Label sogukUcLabel;
        private NumericUpDown sogukUcNumeric;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private ListBox kalibListbox;
        private Label komutLabel;
        private NumericUpDown komutNumeric;
        private Button komutBtn;
        private Label clbDegerLabel;
        private NumericUpDown clbDegerNumeric;
        private Button doutBtn;
        private Label baglantiLabel;
        private Label mesajLabel;
        private Button logBtn;
        private Button cikisBtn;
        private Timer timer1;
    }
}
