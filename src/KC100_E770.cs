/*
 * Edits the settings of the old-protocol KC100/E770 device. The form never talks to the device
 * itself: it raises MainForm flags (KC100ReadParam, KC100WriteParam, KC100DaCalib, KC100AdCalib)
 * and swaps values through KC100_E770_Params and its own static fields. A timer tick retranslates
 * the text, reloads the numerics when ParamLoad is set, redraws the live readings and counts down
 * the message shown. Parameters must be stored with SetParams before the write flag is raised.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class KC100_E770 : Form
    {
        public static bool CommState;
        /// <summary>
        /// When set, the next tick copies KC100_E770_Params into the numerics once and clears it.
        /// </summary>
        public static bool ParamLoad;
        /// <summary>
        /// Ticks the current message stays on screen; while yazSyc runs, any nonzero value counts
        /// as a reply to the write.
        /// </summary>
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;
        /// <summary>
        /// Taken from the Tag of the clicked button; shared by D/A and A/D calibration.
        /// </summary>
        public static int DaCalType;
        public static int DaCalValue;

        private KC100_E770ComLog comLog;
        /// <summary>
        /// Ticks left to wait for a reply after a write; zero means no write is pending.
        /// </summary>
        private int yazSyc;

        public KC100_E770()
        {
            InitializeComponent();
            comLog = new KC100_E770ComLog();
        }

        private void KC100_E770_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                LoadLanguage();
                // Each time the form becomes visible, a fresh read of the device parameters is
                // requested.
                MainForm.KC100ReadParam = true;
            }
        }

        private void KC100_E770_FormClosed(object sender, FormClosedEventArgs e)
        {
            comLog.Dispose();
        }

        private static string F(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        private void LoadLanguage()
        {
            this.Text = F("KC100 / E770 KONFİGÜRASYON", "KC100 / E770 CONFIGURATION");
            parametreTab.Text = F("Parametreler", "Parameters");
            kalibrasyonTab.Text = F("Kalibrasyon", "Calibration");
            girisTipiLabel.Text = F("Giriş Tipi", "Input Type");
            sifirLabel.Text = F("Sıfır", "Zero");
            skalaLabel.Text = F("Skala", "Span");
            curlLabel.Text = F("Akım Alt (Curl)", "Current Low (Curl)");
            curhLabel.Text = F("Akım Üst (Curh)", "Current High (Curh)");
            okuBtn.Text = F("OKU", "READ");
            yazBtn.Text = F("YAZ", "WRITE");
            kaydetBtn.Text = F("KAYDET", "SAVE");
            acBtn.Text = F("AÇ", "OPEN");
            logBtn.Text = F("KAYIT", "LOG");
            daLabel.Text = F("D/A Kalibrasyonu", "D/A Calibration");
            daDegerLabel.Text = F("Değer (0..9999)", "Value (0..9999)");
            cikisDegeriBtn.Text = F("Çıkış Değeri", "Output Value");
            adLabel.Text = F("A/D Kalibrasyonu", "A/D Calibration");
            ortamBtn.Text = F("Ortam", "Ambient");
            baglantiLabel.Text = CommState ? F("BAĞLANTI VAR", "CONNECTED") : F("BAĞLANTI YOK", "NOT CONNECTED");
        }

        /// <summary>
        /// This order fixes the indexes used by SetParams and LoadParams and the line order of
        /// saved files; index 5 is Konbtad.
        /// </summary>
        private NumericUpDown[] Numerics()
        {
            return new NumericUpDown[] { girisTipiNumeric, sifirNumeric, skalaNumeric, curlNumeric, curhNumeric, konbtadNumeric };
        }

        /// <summary>
        /// Needs at least six values; extra values are ignored and a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static void SetParams(short[] V)
        {
            KC100_E770_Params.InputType = V[0];
            KC100_E770_Params.Zero = V[1];
            KC100_E770_Params.Span = V[2];
            KC100_E770_Params.Curl = V[3];
            KC100_E770_Params.Curh = V[4];
            KC100_E770_Params.Konbtad = V[5];
        }

        private void LoadParams()
        {
            short[] V = { KC100_E770_Params.InputType, KC100_E770_Params.Zero, KC100_E770_Params.Span,
                KC100_E770_Params.Curl, KC100_E770_Params.Curh, KC100_E770_Params.Konbtad };
            for (int i = 0; i < V.Length; i++)
                SayiGiris.Koy(Numerics()[i], V[i]);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadLanguage();
            if (ParamLoad)
            {
                LoadParams();
                ParamLoad = false;
            }
            string[] Lines = { "BNo = " + KC100_E770_Params.BNo, "PV = " + KC100_E770_Params.PV,
                "CUR = " + KC100_E770_Params.CUR };
            for (int i = 0; i < Lines.Length; i++)
            {
                // Rows are added the first time, then replaced only when their text has changed.
                if (degerListbox.Items.Count <= i) degerListbox.Items.Add(Lines[i]);
                else if ((string)degerListbox.Items[i] != Lines[i]) degerListbox.Items[i] = Lines[i];
            }
            baglantiLabel.BackColor = CommState ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
            // Example: a write sets yazSyc to 30; a message arriving at tick 12 stops the wait,
            // while 30 silent ticks bring the failure message for the next 30 ticks.
            if (yazSyc > 0)
            {
                if (MsgSyc > 0) yazSyc = 0;
                else if (--yazSyc == 0)
                {
                    TurMsg = "Parametreler yazılamadı.";
                    EngMsg = "Parameters are not written.";
                    MsgSyc = 30;
                }
            }
            if (MsgSyc > 0)
            {
                mesajLabel.Text = F(TurMsg, EngMsg);
                MsgSyc--;
            }
            else mesajLabel.Text = "";
        }

        private void okuBtn_Click(object sender, EventArgs e)
        {
            MainForm.KC100ReadParam = true;
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            SetParams(Numerics().Select(n => (short)SayiGiris.Deger(n)).ToArray());
            // Clears any old message first, or it would end the reply wait at the next tick.
            MsgSyc = 0;
            yazSyc = 30;
            MainForm.KC100WriteParam = true;
        }

        private void daBtn_Click(object sender, EventArgs e)
        {
            // The button's Tag chooses the calibration type.
            DaCalType = Convert.ToInt32(((Button)sender).Tag);
            DaCalValue = (int)SayiGiris.Deger(daDegerNumeric);
            MainForm.KC100DaCalib = true;
        }

        private void adBtn_Click(object sender, EventArgs e)
        {
            DaCalType = Convert.ToInt32(((Button)sender).Tag);
            MainForm.KC100AdCalib = true;
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            // Writes one value per line in Numerics order, the format acBtn reads back.
            File.WriteAllLines(MainForm.SaveFileName, Numerics().Select(n => ((short)SayiGiris.Deger(n)).ToString()));
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            // A non-numeric line makes short.Parse throw; fewer than six lines make SetParams
            // throw.
            SetParams(File.ReadAllLines(MainForm.OpenFileName).Select(short.Parse).ToArray());
            LoadParams();
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            // A closed log window is disposed, so a new one is made before showing.
            if (comLog.IsDisposed) comLog = new KC100_E770ComLog();
            KC100_E770ComLog.PosX = Right;
            KC100_E770ComLog.PosY = Top;
            comLog.Show();
        }
    }
}
