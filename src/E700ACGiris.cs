/*
 * Runs a configuration form for a device whose values live in the static fields of
 * E700ACGiris_Params, aliased as P. Showing the form resets P, copies it into the numeric controls
 * and starts a timer. Each tick then refreshes the language, the live-value list, the connection
 * colour and the message label. The buttons copy the controls back into P before writing through
 * MainForm, send calibration commands, or save and load five parameters as text lines. Static
 * flags carry state between this form and code outside it: ParamLoad asks the timer to reload the
 * controls, and CommState sets the connection label.
 */
using System;
using System.IO;
using System.Windows.Forms;
using P = CeviriciKonfigurasyon.E700ACGiris_Params;

namespace CeviriciKonfigurasyon
{
    public partial class E700ACGiris : Form
    {
        public static bool FirstComm;
        public static bool ParamLoad;
        public static bool CommState;
        /// <summary>
        /// True while the calibration tab is selected on a shown form; VisibleChanged and the tab
        /// handler set it, and FormClosing clears it.
        /// </summary>
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        public static bool MsgLoad;
        /// <summary>
        /// Countdown in timer ticks for the message label; ShowMsg sets it to 30 and each tick
        /// lowers it by one.
        /// </summary>
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;
        private E700ACGirisComLog ComLog;

        public E700ACGiris()
        {
            InitializeComponent();
            ComLog = new E700ACGirisComLog();
        }

        private static string Dil(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        private void LoadLanguage()
        {
            this.Text = Dil("E700 AC GİRİŞ KONFİGÜRASYON", "E700 AC INPUT CONFIGURATION");
            parametreTab.Text = Dil("PARAMETRELER", "PARAMETERS");
            kalibrasyonTab.Text = Dil("KALİBRASYON", "CALIBRATION");
            label1.Text = Dil("Çıkış Tipi", "Output Type");
            label2.Text = Dil("Sıfır", "Zero");
            label3.Text = Dil("Skala", "Span");
            label4.Text = Dil("Giriş Tipi", "Input Type");
            label5.Text = Dil("Akım Yönü", "Current Direction");
            label6.Text = Dil("Komut", "Command");
            label7.Text = Dil("Değer", "Value");
            komutBtn.Text = Dil("KOMUT GÖNDER", "SEND COMMAND");
            degerBtn.Text = Dil("DEĞER GÖNDER", "SEND VALUE");
            yazBtn.Text = Dil("YAZ", "WRITE");
            kaydetBtn.Text = Dil("KAYDET", "SAVE");
            acBtn.Text = Dil("AÇ", "OPEN");
            logBtn.Text = Dil("LOG", "LOG");
            baglantiLabel.Text = CommState ? Dil("BAĞLANTI VAR", "CONNECTED") : Dil("BAĞLANTI YOK", "NOT CONNECTED");
            // TurMsg and EngMsg are resolved again on every call, so a language change also
            // translates the last message.
            mesajLabel.Text = Dil(TurMsg, EngMsg);
        }

        private void E700ACGiris_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            // Init runs before LoadParams so the controls show P's reset values, not values left
            // from an earlier showing of the form.
            E700ACGiris_Params.Init();
            LoadParams();
            LoadLanguage();
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
            FirstComm = true;
            timer1.Enabled = true;
        }

        private void E700ACGiris_FormClosing(object sender, FormClosingEventArgs e)
        {
            KalibMode = false;
            // The log window is disposed with the form; logBtn_Click creates a new one if it is
            // opened again.
            ComLog.Dispose();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        private void LoadParams()
        {
            SayiGiris.Koy(cikisTipiNumeric, P.OUTTYPE);
            SayiGiris.Koy(zeroNumeric, P.ZERO);
            SayiGiris.Koy(spanNumeric, P.SPAN);
            SayiGiris.Koy(girisTipiNumeric, P.INTYPE);
            SayiGiris.Koy(akimYonuNumeric, P.CURDIR);
        }

        /// <summary>
        /// Reverses LoadParams: each control is read back and cast to short into the same P field,
        /// so both methods must list the same five pairs.
        /// </summary>
        private void TakeParams()
        {
            P.OUTTYPE = (short)SayiGiris.Deger(cikisTipiNumeric);
            P.ZERO = (short)SayiGiris.Deger(zeroNumeric);
            P.SPAN = (short)SayiGiris.Deger(spanNumeric);
            P.INTYPE = (short)SayiGiris.Deger(girisTipiNumeric);
            P.CURDIR = (short)SayiGiris.Deger(akimYonuNumeric);
        }

        private void ShowMsg(string Tur, string Eng)
        {
            TurMsg = Tur;
            EngMsg = Eng;
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // ParamLoad is a one-shot request: it is cleared before reloading, so one request
            // loads the controls once.
            if (ParamLoad)
            {
                ParamLoad = false;
                LoadParams();
            }
            // CUR is passed through P.NokDiv with 2 and formatted with P.NokForm(2) before " mA"
            // is added; the other values are shown raw.
            string[] Lines = { "PV = " + P.PV, "CUR = " + P.NokDiv(2, P.CUR).ToString(P.NokForm(2)) + " mA", "FLAG = " + P.FLAG, "KANAL = " + P.KANAL,
                "KANAL2 = " + P.KANAL2, "VZEROCR = " + P.VZEROCR, "VSPANCR = " + P.VSPANCR,
                "AZEROCR = " + P.AZEROCR, "ASPANCR = " + P.ASPANCR, "A002CR = " + P.A002CR,
                "MA4CR = " + P.MA4CR, "MA20CR = " + P.MA20CR };
            // Rows are appended while the list is shorter than Lines, and only rows whose text
            // differs are reassigned, so unchanged rows are left untouched; Lines always has
            // twelve entries.
            for (int i = 0; i < Lines.Length; i++)
            {
                if (i >= degerListbox.Items.Count) degerListbox.Items.Add(Lines[i]);
                else if ((string)degerListbox.Items[i] != Lines[i]) degerListbox.Items[i] = Lines[i];
            }
            baglantiLabel.BackColor = CommState ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            // ShowMsg sets MsgLoad and MsgSyc 30: the next tick shows the label and lowers the
            // count to 29, and after 30 ticks the count is 0 and the 31st tick hides the label.
            if (MsgLoad)
            {
                MsgLoad = false;
                mesajLabel.Visible = true;
            }
            if (MsgSyc > 0) MsgSyc--;
            else mesajLabel.Visible = false;
            // The language is applied again on each tick, so the connection text and the message
            // follow the current MainForm.Param.Dil.
            LoadLanguage();
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            // TakeParams runs first so P holds the edited values when
            // MainForm.E700ACGirisWriteParameters is called; only mrOK counts as success.
            TakeParams();
            if (MainForm.E700ACGirisWriteParameters() == TModbusResult.mrOK)
                ShowMsg("Parametreler yazıldı.", "Parameters are written.");
            else
                ShowMsg("Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            P.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            SendResult(MainForm.E700ACGirisSendCMD(P.KOMUT));
        }

        private void degerBtn_Click(object sender, EventArgs e)
        {
            // Both values are stored in P before sending, so P.KOMUT and P.CLBVAL keep the last
            // values sent.
            P.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            P.CLBVAL = (short)SayiGiris.Deger(degerNumeric);
            SendResult(MainForm.E700ACGirisSendDOUT(P.KOMUT, P.CLBVAL));
        }

        private void SendResult(TModbusResult Result)
        {
            if (Result == TModbusResult.mrOK)
                ShowMsg("Gönderildi.", "Sent.");
            else
                ShowMsg("Gönderilemedi.", "Not sent.");
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            // A closed log window is disposed, so a new one is created before it is shown; the
            // static PosX and PosY place it at this form's right edge and top.
            if (ComLog.IsDisposed) ComLog = new E700ACGirisComLog();
            E700ACGirisComLog.PosX = Location.X + Width;
            E700ACGirisComLog.PosY = Location.Y;
            ComLog.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            // Returns without saving when the dialog is not accepted; the line order OUTTYPE,
            // ZERO, SPAN, INTYPE, CURDIR is the format acBtn_Click reads back.
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            TakeParams();
            File.WriteAllLines(MainForm.SaveFileName, new string[] { P.OUTTYPE.ToString(), P.ZERO.ToString(),
                P.SPAN.ToString(), P.INTYPE.ToString(), P.CURDIR.ToString() });
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            string[] Lines = File.ReadAllLines(MainForm.OpenFileName);
            P.OUTTYPE = short.Parse(Lines[0]);
            P.ZERO = short.Parse(Lines[1]);
            P.SPAN = short.Parse(Lines[2]);
            P.INTYPE = short.Parse(Lines[3]);
            P.CURDIR = short.Parse(Lines[4]);
            // LoadParams puts the loaded values into the controls; nothing reaches the device
            // until Write is pressed.
            LoadParams();
        }
    }
}
