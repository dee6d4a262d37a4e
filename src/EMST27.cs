/*
 * Shows a device's live readings and edits its five parameters through static fields shared with
 * the rest of the program. A timer tick redraws the whole form: it re-applies the chosen language,
 * reloads the number boxes when ParamLoad is set, rewrites the two value lists, colours the
 * connection label from CommState, and counts down the status message. Button handlers copy the
 * boxes into EMST27_Params before calling the MainForm write or send routines, or save and load
 * the five values as text lines. Showing the form and switching tabs keep KalibMode and FirstComm
 * up to date.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class EMST27 : Form
    {
        /// <summary>
        /// Set to true each time the form becomes visible.
        /// </summary>
        public static bool FirstComm;
        /// <summary>
        /// When true, the next tick copies EMST27_Params into the number boxes once and then clears
        /// this flag.
        /// </summary>
        public static bool ParamLoad;
        public static bool CommState;
        /// <summary>
        /// True only while the form is visible with the calibration tab selected; it is cleared
        /// when the form closes.
        /// </summary>
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        public static bool MsgLoad;
        /// <summary>
        /// Ticks left for the current message; Mesaj sets it to 30, which is about three seconds at
        /// the timer's default 100 ms interval.
        /// </summary>
        public static int MsgSyc;
        /// <summary>
        /// Both texts are kept so a message shown during a language change switches language with
        /// the rest of the form.
        /// </summary>
        public static string TurMsg;
        public static string EngMsg;

        /// <summary>
        /// Recreated by logBtn_Click once it has been disposed.
        /// </summary>
        private EMST27ComLog ComLog;

        public EMST27()
        {
            InitializeComponent();
            foreach (NumericUpDown N in new NumericUpDown[] { girisTipiNumeric, sifirNumeric, skalaNumeric,
                sensorKopukNumeric, akimYonuNumeric, komutNumeric, kalibDegerNumeric })
            {
                // NumericUpDown defaults to 0..100; widening to the short range lets the boxes
                // hold any value that is later cast to short for sending or saving.
                N.Minimum = short.MinValue;
                N.Maximum = short.MaxValue;
            }
            ComLog = new EMST27ComLog();
        }

        private static string Dil(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        /// <summary>
        /// Runs on every tick, so a language change made elsewhere reaches this form within one
        /// tick.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = Dil("E-MST-27 KONFİGÜRASYON", "E-MST-27 CONFIGURATION");
            parametreTab.Text = Dil("Parametreler", "Parameters");
            kalibrasyonTab.Text = Dil("Kalibrasyon", "Calibration");
            girisTipiLabel.Text = Dil("Giriş Tipi", "Input Type");
            sifirLabel.Text = Dil("Sıfır", "Zero");
            skalaLabel.Text = Dil("Skala", "Span");
            sensorKopukLabel.Text = Dil("Sensör Kopukluğu", "Sensor Break");
            akimYonuLabel.Text = Dil("Akım Yönü", "Current Direction");
            komutLabel.Text = Dil("Komut", "Command");
            kalibDegerLabel.Text = Dil("Değer", "Value");
            yazBtn.Text = Dil("YAZ", "WRITE");
            kaydetBtn.Text = Dil("KAYDET", "SAVE");
            acBtn.Text = Dil("AÇ", "OPEN");
            logBtn.Text = Dil("İLETİŞİM KAYDI", "COMMUNICATION LOG");
            komutBtn.Text = Dil("KOMUT GÖNDER", "SEND COMMAND");
            cikisBtn.Text = Dil("ÇIKIŞ GÖNDER", "SEND OUTPUT");
        }

        private void EMST27_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding; only the showing case resets the flags.
            if (!Visible) return;
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
            FirstComm = true;
        }

        private void EMST27_FormClosed(object sender, FormClosedEventArgs e)
        {
            KalibMode = false;
            // Disposed, not closed: Mono ignores Close on another form while this modal window is
            // the active one, and the log would stay on the screen, frozen.
            ComLog.Dispose();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        private void ParamYukle()
        {
            SayiGiris.Koy(girisTipiNumeric, EMST27_Params.INTYPE);
            SayiGiris.Koy(sifirNumeric, EMST27_Params.ZERO);
            SayiGiris.Koy(skalaNumeric, EMST27_Params.SPAN);
            SayiGiris.Koy(sensorKopukNumeric, EMST27_Params.SBRK);
            SayiGiris.Koy(akimYonuNumeric, EMST27_Params.CURDIR);
        }

        /// <summary>
        /// The order here (input type, zero, span, sensor break, current direction) must match
        /// ParamAl, ParamYukle and the saved file's line order.
        /// </summary>
        private short[] Degerler()
        {
            return new short[] { (short)SayiGiris.Deger(girisTipiNumeric), (short)SayiGiris.Deger(sifirNumeric),
                (short)SayiGiris.Deger(skalaNumeric), (short)SayiGiris.Deger(sensorKopukNumeric), (short)SayiGiris.Deger(akimYonuNumeric) };
        }

        /// <summary>
        /// Needs at least five elements or it throws IndexOutOfRangeException; elements past the
        /// fifth are ignored.
        /// </summary>
        private static void ParamAl(short[] D)
        {
            EMST27_Params.INTYPE = D[0];
            EMST27_Params.ZERO = D[1];
            EMST27_Params.SPAN = D[2];
            EMST27_Params.SBRK = D[3];
            EMST27_Params.CURDIR = D[4];
        }

        /// <summary>
        /// Only rows whose text changed are written, so a ListBox that already shows the text is
        /// not rebuilt each tick. For an empty list every i equals Count and each row is added;
        /// rows beyond Satirlar stay as they are.
        /// </summary>
        private static void ListeYaz(ListBox Liste, params string[] Satirlar)
        {
            for (int i = 0; i < Satirlar.Length; i++)
                if (i == Liste.Items.Count) Liste.Items.Add(Satirlar[i]);
                else if ((string)Liste.Items[i] != Satirlar[i]) Liste.Items[i] = Satirlar[i];
        }

        private static void Mesaj(string Tur, string Eng)
        {
            TurMsg = Tur;
            EngMsg = Eng;
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadLanguage();
            if (ParamLoad)
            {
                ParamYukle();
                ParamLoad = false;
            }
            ListeYaz(degerListbox,
                "PV = " + EMST27_Params.NokDiv(1, EMST27_Params.PV).ToString(EMST27_Params.NokForm(1)),
                Dil("Akım", "Current") + " = " + EMST27_Params.NokDiv(2, EMST27_Params.CUR).ToString(EMST27_Params.NokForm(2)) + " mA",
                Dil("Bayrak", "Flag") + " = " + EMST27_Params.FLAG,
                Dil("Kanal", "Channel") + " = " + EMST27_Params.KANAL);
            ListeYaz(kalibrasyonListbox,
                "R100CR = " + EMST27_Params.R100CR,
                "R200CR = " + EMST27_Params.R200CR,
                "R1000CR = " + EMST27_Params.R1000CR,
                "R2000CR = " + EMST27_Params.R2000CR,
                "MA4CR = " + EMST27_Params.MA4CR,
                "MA20CR = " + EMST27_Params.MA20CR);
            baglantiLabel.Text = CommState ? Dil("BAĞLANTI VAR", "CONNECTED") : Dil("BAĞLANTI YOK", "NOT CONNECTED");
            baglantiLabel.BackColor = CommState ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
            // With MsgSyc at 30, the message shows for 30 ticks; on the tick after it reaches 0
            // the else branch clears both the flag and the text.
            if (MsgLoad && MsgSyc > 0)
            {
                mesajLabel.Text = Dil(TurMsg, EngMsg);
                MsgSyc--;
            }
            else
            {
                MsgLoad = false;
                mesajLabel.Text = "";
            }
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            // The write call takes no values, so the boxes are copied into EMST27_Params first.
            ParamAl(Degerler());
            if (MainForm.EPRMCEVWriteParameters() == TModbusResult.mrOK)
                Mesaj("Parametreler yazıldı.", "Parameters are written.");
            else
                Mesaj("Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            EMST27_Params.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            KomutMesaj(MainForm.EPRMCEVSendCMD(EMST27_Params.KOMUT));
        }

        private void cikisBtn_Click(object sender, EventArgs e)
        {
            EMST27_Params.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            EMST27_Params.CLBVAL = (short)SayiGiris.Deger(kalibDegerNumeric);
            KomutMesaj(MainForm.EPRMCEVSendDOUT(EMST27_Params.KOMUT, EMST27_Params.CLBVAL));
        }

        private static void KomutMesaj(TModbusResult Sonuc)
        {
            if (Sonuc == TModbusResult.mrOK)
                Mesaj("Komut gönderildi.", "Command is sent.");
            else
                Mesaj("Komut gönderilemedi.", "Command is not sent.");
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            if (ComLog.IsDisposed) ComLog = new EMST27ComLog();
            // Before the log is shown, its static position fields are set to this form's right
            // edge and top.
            EMST27ComLog.PosX = this.Right;
            EMST27ComLog.PosY = this.Top;
            ComLog.Show();
            ComLog.BringToFront();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            // The values are read before the dialog opens, so what is saved is what the boxes held
            // at the click.
            short[] D = Degerler();
            // If Ac returns false, nothing is written.
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            File.WriteAllLines(MainForm.SaveFileName, Array.ConvertAll(D, x => x.ToString()));
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            // ConvertAll parses every line before ParamAl runs, so a line that short.Parse rejects
            // throws before any parameter changes.
            ParamAl(Array.ConvertAll(File.ReadAllLines(MainForm.OpenFileName), short.Parse));
            ParamYukle();
        }
    }
}
