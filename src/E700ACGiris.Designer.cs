using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class E700ACGiris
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cikisTipiNumeric = new NumericUpDown();
            this.zeroNumeric = new NumericUpDown();
            this.spanNumeric = new NumericUpDown();
            this.girisTipiNumeric = new NumericUpDown();
            this.akimYonuNumeric = new NumericUpDown();
            this.komutNumeric = new NumericUpDown();
            this.degerNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.degerBtn = new Button();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.logBtn = new Button();
            this.baglantiLabel = new Label();
            this.mesajLabel = new Label();
            this.timer1 = new Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.parametreTab.SuspendLayout();
            this.kalibrasyonTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // degerListbox
            // 
            this.degerListbox.Location = new Point(12, 12);
            this.degerListbox.Name = "degerListbox";
            this.degerListbox.Size = new Size(200, 212);
            this.degerListbox.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.parametreTab);
            this.tabControl1.Controls.Add(this.kalibrasyonTab);
            this.tabControl1.Location = new Point(224, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(284, 212);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.Add(this.label1);
            this.parametreTab.Controls.Add(this.cikisTipiNumeric);
            this.parametreTab.Controls.Add(this.label2);
            this.parametreTab.Controls.Add(this.zeroNumeric);
            this.parametreTab.Controls.Add(this.label3);
            this.parametreTab.Controls.Add(this.spanNumeric);
            this.parametreTab.Controls.Add(this.label4);
            this.parametreTab.Controls.Add(this.girisTipiNumeric);
            this.parametreTab.Controls.Add(this.label5);
            this.parametreTab.Controls.Add(this.akimYonuNumeric);
            this.parametreTab.Name = "parametreTab";
            this.parametreTab.TabIndex = 0;
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.label6);
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.label7);
            this.kalibrasyonTab.Controls.Add(this.degerNumeric);
            this.kalibrasyonTab.Controls.Add(this.degerBtn);
            this.kalibrasyonTab.Name = "kalibrasyonTab";
            this.kalibrasyonTab.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(130, 20);
            // 
            // cikisTipiNumeric
            // 
            this.cikisTipiNumeric.Location = new Point(150, 14);
            this.cikisTipiNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.cikisTipiNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.cikisTipiNumeric.Name = "cikisTipiNumeric";
            this.cikisTipiNumeric.Size = new Size(110, 20);
            this.cikisTipiNumeric.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new Point(10, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 20);
            // 
            // zeroNumeric
            // 
            this.zeroNumeric.Location = new Point(150, 46);
            this.zeroNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.zeroNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.zeroNumeric.Name = "zeroNumeric";
            this.zeroNumeric.Size = new Size(110, 20);
            this.zeroNumeric.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new Point(10, 78);
            this.label3.Name = "label3";
            this.label3.Size = new Size(130, 20);
            // 
            // spanNumeric
            // 
            this.spanNumeric.Location = new Point(150, 78);
            this.spanNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.spanNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.spanNumeric.Name = "spanNumeric";
            this.spanNumeric.Size = new Size(110, 20);
            this.spanNumeric.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new Point(10, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(130, 20);
            // 
            // girisTipiNumeric
            // 
            this.girisTipiNumeric.Location = new Point(150, 110);
            this.girisTipiNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.girisTipiNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.girisTipiNumeric.Name = "girisTipiNumeric";
            this.girisTipiNumeric.Size = new Size(110, 20);
            this.girisTipiNumeric.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new Point(10, 142);
            this.label5.Name = "label5";
            this.label5.Size = new Size(130, 20);
            // 
            // akimYonuNumeric
            // 
            this.akimYonuNumeric.Location = new Point(150, 142);
            this.akimYonuNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.akimYonuNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.akimYonuNumeric.Name = "akimYonuNumeric";
            this.akimYonuNumeric.Size = new Size(110, 20);
            this.akimYonuNumeric.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new Point(10, 16);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 20);
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(84, 16);
            this.komutNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.komutNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.komutNumeric.Name = "komutNumeric";
            this.komutNumeric.Size = new Size(76, 20);
            this.komutNumeric.TabIndex = 0;
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(166, 14);
            this.komutBtn.Name = "komutBtn";
            this.komutBtn.Size = new Size(104, 26);
            this.komutBtn.TabIndex = 1;
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // label7
            // 
            this.label7.Location = new Point(10, 52);
            this.label7.Name = "label7";
            this.label7.Size = new Size(70, 20);
            // 
            // degerNumeric
            // 
            this.degerNumeric.Location = new Point(84, 52);
            this.degerNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.degerNumeric.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.degerNumeric.Name = "degerNumeric";
            this.degerNumeric.Size = new Size(76, 20);
            this.degerNumeric.TabIndex = 2;
            // 
            // degerBtn
            // 
            this.degerBtn.Location = new Point(166, 50);
            this.degerBtn.Name = "degerBtn";
            this.degerBtn.Size = new Size(104, 26);
            this.degerBtn.TabIndex = 3;
            this.degerBtn.Click += new EventHandler(this.degerBtn_Click);
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(224, 232);
            this.yazBtn.Name = "yazBtn";
            this.yazBtn.Size = new Size(68, 28);
            this.yazBtn.TabIndex = 2;
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(296, 232);
            this.kaydetBtn.Name = "kaydetBtn";
            this.kaydetBtn.Size = new Size(68, 28);
            this.kaydetBtn.TabIndex = 3;
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(368, 232);
            this.acBtn.Name = "acBtn";
            this.acBtn.Size = new Size(68, 28);
            this.acBtn.TabIndex = 4;
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(440, 232);
            this.logBtn.Name = "logBtn";
            this.logBtn.Size = new Size(68, 28);
            this.logBtn.TabIndex = 5;
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.BackColor = Color.Red;
            this.baglantiLabel.ForeColor = Color.White;
            this.baglantiLabel.Location = new Point(12, 232);
            this.baglantiLabel.Name = "baglantiLabel";
            this.baglantiLabel.Size = new Size(200, 28);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mesajLabel
            // 
            this.mesajLabel.Location = new Point(12, 268);
            this.mesajLabel.Name = "mesajLabel";
            this.mesajLabel.Size = new Size(496, 24);
            this.mesajLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // E700ACGiris
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 300);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.acBtn);
            this.Controls.Add(this.kaydetBtn);
            this.Controls.Add(this.yazBtn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.degerListbox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "E700ACGiris";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.E700ACGiris_FormClosing);
            this.VisibleChanged += new EventHandler(this.E700ACGiris_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.parametreTab.ResumeLayout(false);
            this.kalibrasyonTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ListBox degerListbox;
        private TabControl tabControl1;
        private TabPage parametreTab;
        private TabPage kalibrasyonTab;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private NumericUpDown cikisTipiNumeric;
        private NumericUpDown zeroNumeric;
        private NumericUpDown spanNumeric;
        private NumericUpDown girisTipiNumeric;
        private NumericUpDown akimYonuNumeric;
        private NumericUpDown komutNumeric;
        private NumericUpDown degerNumeric;
        private Button komutBtn;
        private Button degerBtn;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private Button logBtn;
        private Label baglantiLabel;
        private Label mesajLabel;
        private Timer timer1;
    }
}
