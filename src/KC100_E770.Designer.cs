using System;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class KC100_E770
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.parametreTab = new TabPage();
            this.kalibrasyonTab = new TabPage();
            this.degerListbox = new ListBox();
            this.girisTipiLabel = new Label();
            this.girisTipiNumeric = new NumericUpDown();
            this.sifirLabel = new Label();
            this.sifirNumeric = new NumericUpDown();
            this.skalaLabel = new Label();
            this.skalaNumeric = new NumericUpDown();
            this.curlLabel = new Label();
            this.curlNumeric = new NumericUpDown();
            this.curhLabel = new Label();
            this.curhNumeric = new NumericUpDown();
            this.konbtadLabel = new Label();
            this.konbtadNumeric = new NumericUpDown();
            this.okuBtn = new Button();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.daLabel = new Label();
            this.daDegerLabel = new Label();
            this.daDegerNumeric = new NumericUpDown();
            this.cikisDegeriBtn = new Button();
            this.ma4Btn = new Button();
            this.ma20Btn = new Button();
            this.adLabel = new Label();
            this.ortamBtn = new Button();
            this.mv50Btn = new Button();
            this.derece0Btn = new Button();
            this.ohm390Btn = new Button();
            this.mesajLabel = new Label();
            this.baglantiLabel = new Label();
            this.logBtn = new Button();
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
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Size = new Size(496, 262);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.AddRange(new Control[] {
            this.degerListbox,
            this.girisTipiLabel,
            this.girisTipiNumeric,
            this.sifirLabel,
            this.sifirNumeric,
            this.skalaLabel,
            this.skalaNumeric,
            this.curlLabel,
            this.curlNumeric,
            this.curhLabel,
            this.curhNumeric,
            this.konbtadLabel,
            this.konbtadNumeric,
            this.okuBtn,
            this.yazBtn,
            this.kaydetBtn,
            this.acBtn});
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.AddRange(new Control[] {
            this.daLabel,
            this.daDegerLabel,
            this.daDegerNumeric,
            this.cikisDegeriBtn,
            this.ma4Btn,
            this.ma20Btn,
            this.adLabel,
            this.ortamBtn,
            this.mv50Btn,
            this.derece0Btn,
            this.ohm390Btn});
            // 
            // degerListbox
            // 
            this.degerListbox.Location = new Point(8, 8);
            this.degerListbox.Size = new Size(170, 164);
            // 
            // girisTipiLabel
            // 
            this.girisTipiLabel.Location = new Point(190, 13);
            this.girisTipiLabel.Size = new Size(160, 20);
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(360, 10);
            this.girisTipiNumeric.Maximum = new decimal(255);
            this.girisTipiNumeric.Size = new Size(110, 20);
            // 
            // sifirLabel
            // 
            this.sifirLabel.Location = new Point(190, 41);
            this.sifirLabel.Size = new Size(160, 20);
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.Location = new Point(360, 38);
            this.sifirNumeric.Maximum = new decimal(7951);
            this.sifirNumeric.Minimum = new decimal(-2048);
            this.sifirNumeric.Size = new Size(110, 20);
            // 
            // skalaLabel
            // 
            this.skalaLabel.Location = new Point(190, 69);
            this.skalaLabel.Size = new Size(160, 20);
            // 
            // skalaNumeric
            // 
            this.skalaNumeric.Location = new Point(360, 66);
            this.skalaNumeric.Maximum = new decimal(7951);
            this.skalaNumeric.Minimum = new decimal(-2048);
            this.skalaNumeric.Size = new Size(110, 20);
            // 
            // curlLabel
            // 
            this.curlLabel.Location = new Point(190, 97);
            this.curlLabel.Size = new Size(160, 20);
            // 
            // curlNumeric
            // 
            this.curlNumeric.Location = new Point(360, 94);
            this.curlNumeric.Maximum = new decimal(255);
            this.curlNumeric.Size = new Size(110, 20);
            // 
            // curhLabel
            // 
            this.curhLabel.Location = new Point(190, 125);
            this.curhLabel.Size = new Size(160, 20);
            // 
            // curhNumeric
            // 
            this.curhNumeric.Location = new Point(360, 122);
            this.curhNumeric.Maximum = new decimal(255);
            this.curhNumeric.Size = new Size(110, 20);
            // 
            // konbtadLabel
            // 
            this.konbtadLabel.Location = new Point(190, 153);
            this.konbtadLabel.Size = new Size(160, 20);
            this.konbtadLabel.Text = "Konbtad";
            // 
            // konbtadNumeric
            // 
            this.konbtadNumeric.Location = new Point(360, 150);
            this.konbtadNumeric.Maximum = new decimal(127);
            this.konbtadNumeric.Minimum = new decimal(-128);
            this.konbtadNumeric.Size = new Size(110, 20);
            // 
            // okuBtn
            // 
            this.okuBtn.Location = new Point(8, 190);
            this.okuBtn.Size = new Size(110, 32);
            this.okuBtn.Click += new EventHandler(this.okuBtn_Click);
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(128, 190);
            this.yazBtn.Size = new Size(110, 32);
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(248, 190);
            this.kaydetBtn.Size = new Size(110, 32);
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(368, 190);
            this.acBtn.Size = new Size(110, 32);
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // daLabel
            // 
            this.daLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.daLabel.Location = new Point(8, 10);
            this.daLabel.Size = new Size(300, 20);
            // 
            // daDegerLabel
            // 
            this.daDegerLabel.Location = new Point(8, 43);
            this.daDegerLabel.Size = new Size(150, 20);
            // 
            // daDegerNumeric
            // 
            this.daDegerNumeric.Location = new Point(160, 40);
            this.daDegerNumeric.Maximum = new decimal(9999);
            this.daDegerNumeric.Size = new Size(110, 20);
            // 
            // cikisDegeriBtn
            // 
            this.cikisDegeriBtn.Location = new Point(8, 72);
            this.cikisDegeriBtn.Size = new Size(110, 32);
            this.cikisDegeriBtn.Tag = 0;
            this.cikisDegeriBtn.Click += new EventHandler(this.daBtn_Click);
            // 
            // ma4Btn
            // 
            this.ma4Btn.Location = new Point(128, 72);
            this.ma4Btn.Size = new Size(110, 32);
            this.ma4Btn.Tag = 1;
            this.ma4Btn.Text = "4 mA";
            this.ma4Btn.Click += new EventHandler(this.daBtn_Click);
            // 
            // ma20Btn
            // 
            this.ma20Btn.Location = new Point(248, 72);
            this.ma20Btn.Size = new Size(110, 32);
            this.ma20Btn.Tag = 2;
            this.ma20Btn.Text = "20 mA";
            this.ma20Btn.Click += new EventHandler(this.daBtn_Click);
            // 
            // adLabel
            // 
            this.adLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.adLabel.Location = new Point(8, 130);
            this.adLabel.Size = new Size(300, 20);
            // 
            // ortamBtn
            // 
            this.ortamBtn.Location = new Point(8, 160);
            this.ortamBtn.Size = new Size(110, 32);
            this.ortamBtn.Tag = 0;
            this.ortamBtn.Click += new EventHandler(this.adBtn_Click);
            // 
            // mv50Btn
            // 
            this.mv50Btn.Location = new Point(128, 160);
            this.mv50Btn.Size = new Size(110, 32);
            this.mv50Btn.Tag = 1;
            this.mv50Btn.Text = "50 mV";
            this.mv50Btn.Click += new EventHandler(this.adBtn_Click);
            // 
            // derece0Btn
            // 
            this.derece0Btn.Location = new Point(248, 160);
            this.derece0Btn.Size = new Size(110, 32);
            this.derece0Btn.Tag = 2;
            this.derece0Btn.Text = "0 °C";
            this.derece0Btn.Click += new EventHandler(this.adBtn_Click);
            // 
            // ohm390Btn
            // 
            this.ohm390Btn.Location = new Point(368, 160);
            this.ohm390Btn.Size = new Size(110, 32);
            this.ohm390Btn.Tag = 3;
            this.ohm390Btn.Text = "390 ohm";
            this.ohm390Btn.Click += new EventHandler(this.adBtn_Click);
            // 
            // mesajLabel
            // 
            this.mesajLabel.BorderStyle = BorderStyle.FixedSingle;
            this.mesajLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.mesajLabel.Location = new Point(12, 282);
            this.mesajLabel.Size = new Size(376, 28);
            this.mesajLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.ForeColor = Color.White;
            this.baglantiLabel.Location = new Point(12, 316);
            this.baglantiLabel.Size = new Size(376, 24);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(398, 282);
            this.logBtn.Size = new Size(110, 58);
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // KC100_E770
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 352);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.logBtn);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KC100_E770";
            this.FormClosed += new FormClosedEventHandler(this.KC100_E770_FormClosed);
            this.VisibleChanged += new EventHandler(this.KC100_E770_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.kalibrasyonTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TabControl tabControl1;
        private TabPage parametreTab;
        private TabPage kalibrasyonTab;
        private ListBox degerListbox;
        private Label girisTipiLabel;
        private NumericUpDown girisTipiNumeric;
        private Label sifirLabel;
        private NumericUpDown sifirNumeric;
        private Label skalaLabel;
        private NumericUpDown skalaNumeric;
        private Label curlLabel;
        private NumericUpDown curlNumeric;
        private Label curhLabel;
        private NumericUpDown curhNumeric;
        private Label konbtadLabel;
        private NumericUpDown konbtadNumeric;
        private Button okuBtn;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private Label daLabel;
        private Label daDegerLabel;
        private NumericUpDown daDegerNumeric;
        private Button cikisDegeriBtn;
        private Button ma4Btn;
        private Button ma20Btn;
        private Label adLabel;
        private Button ortamBtn;
        private Button mv50Btn;
        private Button derece0Btn;
        private Button ohm390Btn;
        private Label mesajLabel;
        private Label baglantiLabel;
        private Button logBtn;
        private Timer timer1;
    }
}
