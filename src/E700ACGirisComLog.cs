/*
 * Displays a serial traffic log in three columns: bytes sent, bytes received and up to twenty text
 * notes. Other code pushes data in through the static RefreshListbox, which stores it in static
 * fields shared by every window of this type. A timer tick then copies those fields into the list
 * boxes. A window has to be constructed first, because its constructor creates the lists and the
 * message slots and resets the counter. Constructing another window resets them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public class E700ACGirisComLog : Form
    {
        public static List<byte> Rx;
        public static List<byte> Tx;
        public static string[] Message;
        public static int index;
        public static int PosX;
        public static int PosY;

        private ListBox gidenListbox;
        private Label label1;
        private Label label2;
        private ListBox gelenListbox;
        private Label label3;
        private ListBox aciklamaListbox;
        private Timer timer1;
        private IContainer components = null;

        public E700ACGirisComLog()
        {
            InitializeComponent();
            Message = new string[20];
            for (int i = 0; i < 20; i++)
                Message[i] = null;
            Rx = new List<byte>();
            Tx = new List<byte>();
            // Starts at -1 so that the first RefreshListbox call stores its message in slot 0.
            index = -1;
        }

        /// <summary>
        /// Call only after a window has been constructed, since Rx, Tx and Message are null until
        /// then. The form then keeps the caller's lists themselves, not copies, and a previous
        /// list that is not passed again is emptied.
        /// </summary>
        public static void RefreshListbox(List<byte> R, List<byte> T, string Msg)
        {
            if (Rx != R) Rx.Clear();
            Rx = R;
            if (Tx != T) Tx.Clear();
            Tx = T;
            index++;
            // After twenty messages the slots are wiped. The twenty-first call resets index to 0,
            // and the log restarts holding only that one message.
            if (index > 19)
            {
                index = 0;
                for (int i = 0; i < 20; i++)
                    Message[i] = null;
            }
            Message[index] = Msg;
        }

        private void LoadListboxes()
        {
            gelenListbox.Items.Clear();
            for (int i = 0; i < Rx.Count; i++)
            {
                gelenListbox.Items.Add(Rx[i]);
            }
            gidenListbox.Items.Clear();
            for (int i = 0; i < Tx.Count; i++)
            {
                gidenListbox.Items.Add(Tx[i]);
            }
            aciklamaListbox.Items.Clear();
            for (int i = 0; i < 20; i++)
            {
                // Slots fill from 0 upward, so the first null marks the end of the messages. A
                // null message passed in also stops the list at that slot.
                if (Message[i] == null)
                    break;
                aciklamaListbox.Items.Add(Message[i]);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadListboxes();
        }

        private void E700ACGirisComLog_Load(object sender, EventArgs e)
        {
            this.Location = new Point(PosX,PosY);
            // No interval is set here, so refreshes run at the Windows Forms timer's default rate
            // until the window closes.
            timer1.Enabled = true;
            label1.Text = MainForm.FindLanguage(MainForm.Param.Dil, "GİDEN", "SENT");
            label2.Text = MainForm.FindLanguage(MainForm.Param.Dil, "GELEN", "RECEIVED");
            label3.Text = MainForm.FindLanguage(MainForm.Param.Dil, "AÇIKLAMA", "DEFINITION");
        }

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
            this.gidenListbox = new ListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.gelenListbox = new ListBox();
            this.label3 = new Label();
            this.aciklamaListbox = new ListBox();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // gidenListbox
            // 
            this.gidenListbox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.gidenListbox.FormattingEnabled = true;
            this.gidenListbox.ItemHeight = 16;
            this.gidenListbox.Location = new Point(12, 43);
            this.gidenListbox.Name = "gidenListbox";
            this.gidenListbox.Size = new Size(120, 516);
            this.gidenListbox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Green;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "GİDEN";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = Color.Green;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.label2.Location = new Point(138, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "GELEN";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gelenListbox
            // 
            this.gelenListbox.BorderStyle = BorderStyle.FixedSingle;
            this.gelenListbox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.gelenListbox.FormattingEnabled = true;
            this.gelenListbox.ItemHeight = 16;
            this.gelenListbox.Location = new Point(138, 43);
            this.gelenListbox.Name = "gelenListbox";
            this.gelenListbox.Size = new Size(120, 514);
            this.gelenListbox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = Color.Green;
            this.label3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.label3.Location = new Point(264, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(307, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "AÇIKLAMA";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // aciklamaListbox
            // 
            this.aciklamaListbox.BorderStyle = BorderStyle.FixedSingle;
            this.aciklamaListbox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.aciklamaListbox.FormattingEnabled = true;
            this.aciklamaListbox.ItemHeight = 16;
            this.aciklamaListbox.Location = new Point(264, 43);
            this.aciklamaListbox.Name = "aciklamaListbox";
            this.aciklamaListbox.Size = new Size(307, 514);
            this.aciklamaListbox.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // E700ACGirisComLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(583, 582);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aciklamaListbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gelenListbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gidenListbox);
            this.Name = "E700ACGirisComLog";
            this.Text = "ComLog";
            this.Load += new EventHandler(this.E700ACGirisComLog_Load);
            this.ResumeLayout(false);
        }
    }
}
