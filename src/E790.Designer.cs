using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    partial class E790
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
            this.sifirLabel = new Label();
            this.sifirNumeric = new NumericUpDown();
            this.aralikLabel = new Label();
            this.aralikNumeric = new NumericUpDown();
            this.kaynakLabel = new Label();
            this.kaynakNumeric = new NumericUpDown();
            this.cikisTipiLabel = new Label();
            this.cikisTipiNumeric = new NumericUpDown();
            this.altLabel = new Label();
            this.altNumeric = new NumericUpDown();
            this.ustLabel = new Label();
            this.ustNumeric = new NumericUpDown();
            this.komutLabel = new Label();
            this.komutNumeric = new NumericUpDown();
            this.cikisLabel = new Label();
            this.cikisNumeric = new NumericUpDown();
            this.komutBtn = new Button();
            this.cikisBtn = new Button();
            this.yazBtn = new Button();
            this.kaydetBtn = new Button();
            this.acBtn = new Button();
            this.logBtn = new Button();
            this.degerListbox = new ListBox();
            this.baglantiLabel = new Label();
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
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(330, 300);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // parametreTab
            // 
            this.parametreTab.Controls.Add(this.sifirLabel);
            this.parametreTab.Controls.Add(this.sifirNumeric);
            this.parametreTab.Controls.Add(this.aralikLabel);
            this.parametreTab.Controls.Add(this.aralikNumeric);
            this.parametreTab.Controls.Add(this.kaynakLabel);
            this.parametreTab.Controls.Add(this.kaynakNumeric);
            this.parametreTab.Controls.Add(this.cikisTipiLabel);
            this.parametreTab.Controls.Add(this.cikisTipiNumeric);
            this.parametreTab.Controls.Add(this.altLabel);
            this.parametreTab.Controls.Add(this.altNumeric);
            this.parametreTab.Controls.Add(this.ustLabel);
            this.parametreTab.Controls.Add(this.ustNumeric);
            this.parametreTab.Name = "parametreTab";
            // 
            // kalibrasyonTab
            // 
            this.kalibrasyonTab.Controls.Add(this.komutLabel);
            this.kalibrasyonTab.Controls.Add(this.komutNumeric);
            this.kalibrasyonTab.Controls.Add(this.komutBtn);
            this.kalibrasyonTab.Controls.Add(this.cikisLabel);
            this.kalibrasyonTab.Controls.Add(this.cikisNumeric);
            this.kalibrasyonTab.Controls.Add(this.cikisBtn);
            this.kalibrasyonTab.Name = "kalibrasyonTab";
            // 
            // sifirLabel
            // 
            this.sifirLabel.AutoSize = true;
            this.sifirLabel.Location = new Point(10, 18);
            this.sifirLabel.Name = "sifirLabel";
            // 
            // sifirNumeric
            // 
            this.sifirNumeric.Location = new Point(180, 15);
            this.sifirNumeric.Name = "sifirNumeric";
            // 
            // aralikLabel
            // 
            this.aralikLabel.AutoSize = true;
            this.aralikLabel.Location = new Point(10, 53);
            this.aralikLabel.Name = "aralikLabel";
            // 
            // aralikNumeric
            // 
            this.aralikNumeric.Location = new Point(180, 50);
            this.aralikNumeric.Name = "aralikNumeric";
            // 
            // kaynakLabel
            // 
            this.kaynakLabel.AutoSize = true;
            this.kaynakLabel.Location = new Point(10, 88);
            this.kaynakLabel.Name = "kaynakLabel";
            // 
            // kaynakNumeric
            // 
            this.kaynakNumeric.Location = new Point(180, 85);
            this.kaynakNumeric.Name = "kaynakNumeric";
            // 
            // cikisTipiLabel
            // 
            this.cikisTipiLabel.AutoSize = true;
            this.cikisTipiLabel.Location = new Point(10, 123);
            this.cikisTipiLabel.Name = "cikisTipiLabel";
            // 
            // cikisTipiNumeric
            // 
            this.cikisTipiNumeric.Location = new Point(180, 120);
            this.cikisTipiNumeric.Maximum = new decimal(1);
            this.cikisTipiNumeric.Name = "cikisTipiNumeric";
            this.cikisTipiNumeric.ValueChanged += new EventHandler(this.cikisTipiNumeric_ValueChanged);
            // 
            // altLabel
            // 
            this.altLabel.AutoSize = true;
            this.altLabel.Location = new Point(10, 158);
            this.altLabel.Name = "altLabel";
            // 
            // altNumeric
            // 
            this.altNumeric.Location = new Point(180, 155);
            this.altNumeric.Name = "altNumeric";
            // 
            // ustLabel
            // 
            this.ustLabel.AutoSize = true;
            this.ustLabel.Location = new Point(10, 193);
            this.ustLabel.Name = "ustLabel";
            // 
            // ustNumeric
            // 
            this.ustNumeric.Location = new Point(180, 190);
            this.ustNumeric.Name = "ustNumeric";
            // 
            // komutLabel
            // 
            this.komutLabel.AutoSize = true;
            this.komutLabel.Location = new Point(10, 18);
            this.komutLabel.Name = "komutLabel";
            // 
            // komutNumeric
            // 
            this.komutNumeric.Location = new Point(180, 15);
            this.komutNumeric.Name = "komutNumeric";
            // 
            // komutBtn
            // 
            this.komutBtn.Location = new Point(180, 45);
            this.komutBtn.Name = "komutBtn";
            this.komutBtn.Size = new Size(130, 30);
            this.komutBtn.Click += new EventHandler(this.komutBtn_Click);
            // 
            // cikisLabel
            // 
            this.cikisLabel.AutoSize = true;
            this.cikisLabel.Location = new Point(10, 98);
            this.cikisLabel.Name = "cikisLabel";
            // 
            // cikisNumeric
            // 
            this.cikisNumeric.Location = new Point(180, 95);
            this.cikisNumeric.Name = "cikisNumeric";
            // 
            // cikisBtn
            // 
            this.cikisBtn.Location = new Point(180, 125);
            this.cikisBtn.Name = "cikisBtn";
            this.cikisBtn.Size = new Size(130, 30);
            this.cikisBtn.Click += new EventHandler(this.cikisBtn_Click);
            // 
            // degerListbox
            // 
            this.degerListbox.FormattingEnabled = true;
            this.degerListbox.Location = new Point(350, 38);
            this.degerListbox.Name = "degerListbox";
            this.degerListbox.Size = new Size(200, 274);
            // 
            // baglantiLabel
            // 
            this.baglantiLabel.Location = new Point(350, 12);
            this.baglantiLabel.Name = "baglantiLabel";
            this.baglantiLabel.Size = new Size(200, 22);
            this.baglantiLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // yazBtn
            // 
            this.yazBtn.Location = new Point(12, 320);
            this.yazBtn.Name = "yazBtn";
            this.yazBtn.Size = new Size(100, 30);
            this.yazBtn.Click += new EventHandler(this.yazBtn_Click);
            // 
            // kaydetBtn
            // 
            this.kaydetBtn.Location = new Point(122, 320);
            this.kaydetBtn.Name = "kaydetBtn";
            this.kaydetBtn.Size = new Size(100, 30);
            this.kaydetBtn.Click += new EventHandler(this.kaydetBtn_Click);
            // 
            // acBtn
            // 
            this.acBtn.Location = new Point(232, 320);
            this.acBtn.Name = "acBtn";
            this.acBtn.Size = new Size(100, 30);
            this.acBtn.Click += new EventHandler(this.acBtn_Click);
            // 
            // logBtn
            // 
            this.logBtn.Location = new Point(342, 320);
            this.logBtn.Name = "logBtn";
            this.logBtn.Size = new Size(100, 30);
            this.logBtn.Text = "LOG";
            this.logBtn.Click += new EventHandler(this.logBtn_Click);
            // 
            // mesajLabel
            // 
            this.mesajLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.mesajLabel.Location = new Point(12, 360);
            this.mesajLabel.Name = "mesajLabel";
            this.mesajLabel.Size = new Size(538, 25);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // E790
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(562, 394);
            this.Controls.Add(this.mesajLabel);
            this.Controls.Add(this.logBtn);
            this.Controls.Add(this.acBtn);
            this.Controls.Add(this.kaydetBtn);
            this.Controls.Add(this.yazBtn);
            this.Controls.Add(this.baglantiLabel);
            this.Controls.Add(this.degerListbox);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "E790";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.VisibleChanged += new EventHandler(this.E790_VisibleChanged);
            this.FormClosed += new FormClosedEventHandler(this.E790_FormClosed);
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
        private Label sifirLabel;
        private NumericUpDown sifirNumeric;
        private Label aralikLabel;
        private NumericUpDown aralikNumeric;
        private Label kaynakLabel;
        private NumericUpDown kaynakNumeric;
        private Label cikisTipiLabel;
        private NumericUpDown cikisTipiNumeric;
        private Label altLabel;
        private NumericUpDown altNumeric;
        private Label ustLabel;
        private NumericUpDown ustNumeric;
        private Label komutLabel;
        private NumericUpDown komutNumeric;
        private Label cikisLabel;
        private NumericUpDown cikisNumeric;
        private Button komutBtn;
        private Button cikisBtn;
        private Button yazBtn;
        private Button kaydetBtn;
        private Button acBtn;
        private Button logBtn;
        private ListBox degerListbox;
        private Label baglantiLabel;
        private Label mesajLabel;
        private Timer timer1;
    }
}
