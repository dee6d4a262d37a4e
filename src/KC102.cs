using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class KC102 : Form
    {
        public static byte DevAddress;
        public static bool FirstComm;
        public static bool ParamLoad;
        public static bool CommState;
        public static bool KalibMode;
        public static bool KalibMsgTyp;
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
                KC102_Params.Init();
                SinirAyarla();
                KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
                FirstComm = true;
                LoadLanguage();
                timer1.Enabled = true;
            }
        }

        private void KC102_FormClosed(object sender, FormClosedEventArgs e)
        {
            KalibMode = false;
            timer1.Enabled = false;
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
            LoadLanguage();
            if (ParamLoad)
            {
                ParamLoad = false;
                ParametreYukle();
            }
            string F = KC102_Params.NokForm(DP);
            string[] D = new string[20];
            D[0] = "PV = " + KC102_Params.NokDiv(DP, KC102_Params.PV).ToString(F);
            D[1] = "SV = " + KC102_Params.NokDiv(DP, KC102_Params.SV).ToString(F);
            D[2] = "CUR = " + KC102_Params.NokDiv(CurDP, KC102_Params.CUR).ToString(KC102_Params.NokForm(CurDP)) + " mA";
            D[3] = "FLAG = " + KC102_Params.FLAG;
            for (int i = 0; i < 16; i++)
                D[i + 4] = L("KANAL ", "CHANNEL ") + (i + 1) + " = " + KC102_Params.KANAL[i];
            Doldur(degerListbox, D);
            Doldur(kalibListbox, new string[] {
                "R0CR = " + string.Join(" / ", KC102_Params.R0CR),
                "L0CR = " + string.Join(" / ", KC102_Params.L0CR),
                "A0CR = " + string.Join(" / ", KC102_Params.A0CR),
                "R390CR = " + string.Join(" / ", KC102_Params.R390CR),
                "L390CR = " + string.Join(" / ", KC102_Params.L390CR),
                "A390CR = " + string.Join(" / ", KC102_Params.A390CR),
                "MV0CR = " + KC102_Params.MV0CR,
                "MV50CR = " + KC102_Params.MV50CR,
                "MA4CR = " + KC102_Params.MA4CR,
                "MA20CR = " + KC102_Params.MA20CR,
                "NTC0CR = " + KC102_Params.NTC0CR });
            if (MsgLoad)
            {
                mesajLabel.Text = L(TurMsg, EngMsg);
                if (MsgSyc > 0) MsgSyc--;
                else
                {
                    MsgLoad = false;
                    mesajLabel.Text = "";
                }
            }
        }

        private static void Doldur(ListBox L, string[] S)
        {
            for (int i = 0; i < S.Length; i++)
            {
                if (i >= L.Items.Count) L.Items.Add(S[i]);
                else if ((string)L.Items[i] != S[i]) L.Items[i] = S[i];
            }
        }

        private static void Ayarla(NumericUpDown N, decimal V)
        {
            N.Value = Math.Max(N.Minimum, Math.Min(N.Maximum, V));
        }

        private void SinirAyarla()
        {
            int T = (int)girisTipiNumeric.Value;
            decimal Fark = (decimal)KC102_Params.NokDiv(DP, KC102_Params.SpanValues[T]);
            decimal Max = (decimal)KC102_Params.NokDiv(DP, KC102_Params.MaxValues[T]);
            sifirNumeric.Minimum = (decimal)KC102_Params.NokDiv(DP, KC102_Params.MinValues[T]);
            sifirNumeric.Maximum = Max - Fark;
            skalaNumeric.Maximum = Max;
            skalaNumeric.Minimum = sifirNumeric.Value + Fark;
        }

        private void girisTipiNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (KC102_Params.MaxValues != null) SinirAyarla();
        }

        private void sifirNumeric_ValueChanged(object sender, EventArgs e)
        {
            if (KC102_Params.MaxValues != null) SinirAyarla();
        }

        private void ParametreYukle()
        {
            Ayarla(baglantiTipiNumeric, KC102_Params.RTCONN);
            Ayarla(girisTipiNumeric, KC102_Params.INTYPE);
            SinirAyarla();
            Ayarla(sifirNumeric, (decimal)KC102_Params.NokDiv(DP, KC102_Params.ZERO));
            Ayarla(skalaNumeric, (decimal)KC102_Params.NokDiv(DP, KC102_Params.SPAN));
            Ayarla(sensorKopukNumeric, KC102_Params.SBRK);
            Ayarla(akimYonuNumeric, KC102_Params.CURDIR);
            Ayarla(sogukUcNumeric, KC102_Params.CJ);
        }

        private short[] Degerler()
        {
            return new short[] {
                (short)baglantiTipiNumeric.Value,
                (short)girisTipiNumeric.Value,
                (short)Math.Round(sifirNumeric.Value * 10),
                (short)Math.Round(skalaNumeric.Value * 10),
                (short)sensorKopukNumeric.Value,
                (short)akimYonuNumeric.Value,
                (short)sogukUcNumeric.Value };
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
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            ParametreAl(Degerler());
            Mesaj(MainForm.KC100YENIWriteParameters(DevAddress) == TModbusResult.mrOK,
                "Parametreler yazıldı.", "Parameters are written.", "Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            KC102_Params.KOMUT = (short)komutNumeric.Value;
            Mesaj(MainForm.KC100YENISendCMD(DevAddress, KC102_Params.KOMUT) == TModbusResult.mrOK,
                "Komut gönderildi.", "Command is sent.", "Komut gönderilemedi.", "Command is not sent.");
        }

        private void doutBtn_Click(object sender, EventArgs e)
        {
            KC102_Params.KOMUT = (short)komutNumeric.Value;
            KC102_Params.CLBVAL = (short)clbDegerNumeric.Value;
            Mesaj(MainForm.KC100YENISendDOUT(DevAddress, KC102_Params.KOMUT, KC102_Params.CLBVAL) == TModbusResult.mrOK,
                "Değer gönderildi.", "Value is sent.", "Değer gönderilemedi.", "Value is not sent.");
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            if (comLog.IsDisposed) comLog = new KC102ComLog();
            KC102ComLog.PosX = Right;
            KC102ComLog.PosY = Top;
            comLog.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            MainForm.SaveFileOpens = true;
            while (MainForm.SaveFileOpens)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            if (MainForm.SaveFileResult != DialogResult.OK) return;
            File.WriteAllLines(MainForm.SaveFileName, Array.ConvertAll(Degerler(), x => x.ToString()));
            Mesaj(true, "Parametreler kaydedildi.", "Parameters are saved.", null, null);
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            MainForm.OpenFileOpens = true;
            while (MainForm.OpenFileOpens)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            if (MainForm.OpenFileResult != DialogResult.OK) return;
            short[] V = new short[7];
            try
            {
                string[] S = File.ReadAllLines(MainForm.OpenFileName);
                for (int i = 0; i < 7; i++) V[i] = short.Parse(S[i]);
            }
            catch (Exception)
            {
                Mesaj(false, null, null, "Dosya okunamadı.", "The file could not be read.");
                return;
            }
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
