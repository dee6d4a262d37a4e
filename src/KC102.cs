/*
 * Drives a configuration and calibration window for the device at DevAddress, keeping its state in
 * static fields and in the shared KC102_Params store. Showing the form resets that store, sets the
 * zero and span bounds and starts a timer. Each tick refreshes the captions, loads the seven
 * setting controls from KC102_Params when ParamLoad is set, rebuilds the live value and
 * calibration lists and counts down any status message. Buttons copy the seven controls into
 * KC102_Params and write them through MainForm, send a command or command-value pair, or save and
 * load the seven scaled values as a text file with one number per line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class KC102 : Form
    {
        /// <summary>
        /// Device address passed to each MainForm write and send call on this form.
        /// </summary>
        public static byte DevAddress;
        public static bool FirstComm;
        /// <summary>
        /// One-shot request checked on every timer tick; the tick clears it and then copies
        /// KC102_Params into the seven setting controls.
        /// </summary>
        public static bool ParamLoad;
        public static bool CommState;
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        /// <summary>
        /// While MsgLoad is true, each tick shows TurMsg or EngMsg and MsgSyc counts down the ticks
        /// left before the message is cleared.
        /// </summary>
        public static bool MsgLoad;
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;

        // The bound tables run from -2000 to 13600 for ranges such as -200.0..1360.0, so the
        // temperatures are tenths.
        private const int DP = 1;
        private const int CurDP = 2;
        private KC102ComLog comLog;

        public KC102()
        {
            InitializeComponent();
            comLog = new KC102ComLog();
        }

        private void KC102_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Runs on every show, not only the first, so reopening the form repeats the whole
                // start-up sequence.
                KC102_Params.Init();
                SinirAyarla();
                KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
                FirstComm = true;
                LoadLanguage();
                // The timer starts last, after the bounds and captions are in place.
                timer1.Enabled = true;
            }
        }

        private void KC102_FormClosed(object sender, FormClosedEventArgs e)
        {
            KalibMode = false;
            // Stopping the timer on close keeps further ticks from updating this form's controls;
            // the log window is disposed along with it.
            timer1.Enabled = false;
            comLog.Dispose();
        }

        private static string L(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        private void LoadLanguage()
        {
            Text = L("E-KC102 KONFİGÜRASYON", "E-KC102 CONFIGURATION");
            parametreTab.Text = L("PARAMETRELER", "PARAMETERS");
            kalibrasyonTab.Text = L("KALİBRASYON", "CALIBRATION");
            baglantiTipiLabel.Text = L("Bağlantı Tipi", "Connection Type");
            girisTipiLabel.Text = L("Giriş Tipi", "Input Type");
            sifirLabel.Text = L("Sıfır", "Zero");
            skalaLabel.Text = L("Skala", "Span");
            sensorKopukLabel.Text = L("Sensör Kopuk", "Sensor Break");
            akimYonuLabel.Text = L("Akım Yönü", "Current Direction");
            sogukUcLabel.Text = L("Soğuk Uç", "Cold Junction");
            komutLabel.Text = L("Komut", "Command");
            clbDegerLabel.Text = L("Değer", "Value");
            yazBtn.Text = L("YAZ", "WRITE");
            kaydetBtn.Text = L("KAYDET", "SAVE");
            acBtn.Text = L("AÇ", "OPEN");
            komutBtn.Text = L("KOMUT GÖNDER", "SEND COMMAND");
            doutBtn.Text = L("DEĞER GÖNDER", "SEND VALUE");
            logBtn.Text = L("İLETİŞİM", "COM LOG");
            cikisBtn.Text = L("ÇIKIŞ", "EXIT");
            baglantiLabel.Text = CommState ? L("BAĞLANTI VAR", "CONNECTED")
                : L("BAĞLANTI YOK", "NOT CONNECTED");
            baglantiLabel.BackColor = CommState ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Captions are rebuilt on every tick, so a language change or a new CommState shows up
            // without reopening the form.
            LoadLanguage();
            if (ParamLoad)
            {
                ParamLoad = false;
                ParametreYukle();
            }
            string F = KC102_Params.NokForm(DP);
            // Four readings plus sixteen channels fill the twenty slots exactly.
            string[] D = new string[20];
            D[0] = "PV = " + KC102_Params.NokDiv(DP, KC102_Params.PV).ToString(F);
            D[1] = "SV = " + KC102_Params.NokDiv(DP, KC102_Params.SV).ToString(F);
            D[2] = "CUR = " + KC102_Params.NokDiv(CurDP, KC102_Params.CUR).ToString(KC102_Params.NokForm(CurDP)) + " mA";
            D[3] = "FLAG = " + KC102_Params.FLAG;
            for (int i = 0; i < 16; i++)
                D[i + 4] = L("KANAL ", "CHANNEL ") + (i + 1) + " = " + KC102_Params.KANAL[i];
            Doldur(degerListbox, D);
            // K and N are parallel arrays: N[i] names the values in K[i]. Single values are
            // wrapped in one-element arrays so string.Join formats every row the same way.
            short[][] K = { KC102_Params.R0CR, KC102_Params.L0CR, KC102_Params.A0CR, KC102_Params.R390CR,
                KC102_Params.L390CR, KC102_Params.A390CR, new[] { KC102_Params.MV0CR }, new[] { KC102_Params.MV50CR },
                new[] { KC102_Params.MA4CR }, new[] { KC102_Params.MA20CR }, new[] { KC102_Params.NTC0CR } };
            string[] N = { "R0CR", "L0CR", "A0CR", "R390CR", "L390CR", "A390CR", "MV0CR", "MV50CR", "MA4CR", "MA20CR", "NTC0CR" };
            for (int i = 0; i < N.Length; i++)
                N[i] += " = " + string.Join(" / ", K[i]);
            Doldur(kalibListbox, N);
            if (MsgLoad)
            {
                mesajLabel.Text = L(TurMsg, EngMsg);
                // After Mesaj sets MsgSyc to 30, ticks 1 to 30 count it down to 0, and the 31st
                // tick clears the label.
                if (MsgSyc > 0) MsgSyc--;
                else
                {
                    MsgLoad = false;
                    mesajLabel.Text = "";
                }
            }
        }

        /// <summary>
        /// Updates rows in place and replaces only those that differ, so a tick with unchanged data
        /// leaves the list alone. Rows past the end of S are never removed.
        /// </summary>
        private static void Doldur(ListBox Liste, string[] S)
        {
            for (int i = 0; i < S.Length; i++)
            {
                if (i >= Liste.Items.Count) Liste.Items.Add(S[i]);
                else if ((string)Liste.Items[i] != S[i]) Liste.Items[i] = S[i];
            }
        }

        private static void Ayarla(NumericUpDown N, decimal V)
        {
            // Clamps into the control's range first, because a NumericUpDown throws when its Value
            // is set outside Minimum..Maximum.
            SayiGiris.Koy(N, Math.Max(N.Minimum, Math.Min(N.Maximum, V)));
        }

        private void SinirAyarla()
        {
            // The bound tables hold tenths, so dividing by 10 gives display units. Zero may rise
            // no higher than Max minus the span entry, and span must stay at least that far above
            // zero. For example, with Max 13600 and a span entry of 100, zero tops out at 1350.0.
            int T = (int)girisTipiNumeric.Value;
            decimal Fark = KC102_Params.SpanValues[T] / 10m, Max = KC102_Params.MaxValues[T] / 10m;
            sifirNumeric.Minimum = KC102_Params.MinValues[T] / 10m;
            sifirNumeric.Maximum = Max - Fark;
            skalaNumeric.Maximum = Max;
            // Depends on the current zero value, so this recomputation must run again whenever
            // zero changes.
            skalaNumeric.Minimum = sifirNumeric.Value + Fark;
        }

        private void sinir_ValueChanged(object sender, EventArgs e)
        {
            SinirAyarla();
        }

        private NumericUpDown[] Girisler()
        {
            // This order is the contract shared by ParametreYukle's P array, ParametreAl's indices
            // and the saved file's lines; reordering it shifts every value.
            return new[] { baglantiTipiNumeric, girisTipiNumeric, sifirNumeric, skalaNumeric, sensorKopukNumeric, akimYonuNumeric, sogukUcNumeric };
        }

        private void ParametreYukle()
        {
            short[] P = { KC102_Params.RTCONN, KC102_Params.INTYPE, KC102_Params.ZERO, KC102_Params.SPAN,
                KC102_Params.SBRK, KC102_Params.CURDIR, KC102_Params.CJ };
            NumericUpDown[] G = Girisler();
            for (int i = 0; i < 7; i++)
                Ayarla(G[i], (decimal)KC102_Params.NokDiv(G[i].DecimalPlaces, P[i]));
        }

        private short[] Degerler()
        {
            // Controls shown with DP decimals are stored as tenths, for example 123.4 becomes
            // 1234. Values from other controls are only rounded to a whole number.
            return Array.ConvertAll(Girisler(), n => (short)Math.Round(SayiGiris.Deger(n) * (n.DecimalPlaces == DP ? 10 : 1)));
        }

        private static void ParametreAl(short[] V)
        {
            KC102_Params.RTCONN = V[0];
            KC102_Params.INTYPE = V[1];
            KC102_Params.ZERO = V[2];
            KC102_Params.SPAN = V[3];
            KC102_Params.SBRK = V[4];
            KC102_Params.CURDIR = V[5];
            KC102_Params.CJ = V[6];
        }

        private static void Mesaj(bool Tamam, string TurOk, string EngOk, string TurHata, string EngHata)
        {
            TurMsg = Tamam ? TurOk : TurHata;
            EngMsg = Tamam ? EngOk : EngHata;
            // A count of timer ticks, consumed by timer1_Tick.
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            // The controls are copied into KC102_Params first, because the write call takes only
            // the address.
            ParametreAl(Degerler());
            Mesaj(MainForm.KC100YENIWriteParameters(DevAddress) == TModbusResult.mrOK,
                "Parametreler yazıldı.", "Parameters are written.", "Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            // The cast to short drops any fractional part of the control's value.
            KC102_Params.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            Mesaj(MainForm.KC100YENISendCMD(DevAddress, KC102_Params.KOMUT) == TModbusResult.mrOK,
                "Komut gönderildi.", "Command is sent.", "Komut gönderilemedi.", "Command is not sent.");
        }

        private void doutBtn_Click(object sender, EventArgs e)
        {
            KC102_Params.KOMUT = (short)SayiGiris.Deger(komutNumeric);
            KC102_Params.CLBVAL = (short)SayiGiris.Deger(clbDegerNumeric);
            Mesaj(MainForm.KC100YENISendDOUT(DevAddress, KC102_Params.KOMUT, KC102_Params.CLBVAL) == TModbusResult.mrOK,
                "Değer gönderildi.", "Value is sent.", "Değer gönderilemedi.", "Value is not sent.");
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            // A form closed after Show is disposed, so a fresh log window is created before it can
            // be shown again.
            if (comLog.IsDisposed) comLog = new KC102ComLog();
            KC102ComLog.PosX = Right;
            KC102ComLog.PosY = Top;
            comLog.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            // Writes the seven scaled integers in Girisler order, one per line, in the same format
            // acBtn_Click reads back.
            File.WriteAllLines(MainForm.SaveFileName, Array.ConvertAll(Degerler(), x => x.ToString()));
            Mesaj(true, "Parametreler kaydedildi.", "Parameters are saved.", null, null);
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            short[] V = null;
            try
            {
                // Any read or parse failure is swallowed and leaves V null, which the length check
                // below then reports.
                V = Array.ConvertAll(File.ReadAllLines(MainForm.OpenFileName), short.Parse);
            }
            catch (Exception)
            {
            }
            // An empty file gives zero values and fails here, just as a file with extra or missing
            // lines does.
            if (V == null || V.Length != 7)
            {
                Mesaj(false, null, null, "Dosya okunamadı.", "The file could not be read.");
                return;
            }
            // KC102_Params must be filled before ParametreYukle reads it back into the controls.
            // The loaded values reach the device only when YAZ is pressed.
            ParametreAl(V);
            ParametreYukle();
            Mesaj(true, "Parametreler dosyadan yüklendi.", "Parameters are loaded from the file.", null, null);
        }

        private void cikisBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
