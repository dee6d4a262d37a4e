/*
 * Shows and edits the settings of a KC200/E780 device in a timer-driven form that reads and writes
 * the static fields of KC200_E780_Params by name through reflection. The twelve number boxes pair
 * with the names in Yazilan by position. TakeParams copies the boxes and the tag text into the
 * fields before a write or a save. LoadParams copies them back when ParamLoad is set or a file is
 * opened. Each tick refreshes the language, the value list, the connection label and a message
 * that Mesaj keeps showing for 30 ticks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class KC200_E780 : Form
    {
        /// <summary>
        /// Set true each time the form becomes visible; nothing in this form reads it.
        /// </summary>
        public static bool FirstComm;
        /// <summary>
        /// When set, the next tick clears it and reloads the boxes from KC200_E780_Params.
        /// </summary>
        public static bool ParamLoad;
        /// <summary>
        /// Chooses the connected or not-connected text of baglantiLabel on each tick, and its green
        /// or red colour.
        /// </summary>
        public static bool CommState;
        /// <summary>
        /// True while the calibration tab is selected on the visible form, and false after closing;
        /// it adds the Kalib fields to the value list.
        /// </summary>
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        public static bool MsgLoad;
        /// <summary>
        /// Ticks the current message has left: Mesaj sets 30, and each tick lowers it by one while
        /// it is above zero. The label empties on the first tick that finds it at zero with MsgLoad
        /// clear.
        /// </summary>
        public static int MsgSyc;
        /// <summary>
        /// TurMsg and EngMsg hold the same message in both languages, so a language change while it
        /// shows alters its text on the next tick.
        /// </summary>
        public static string TurMsg;
        public static string EngMsg;
        /// <summary>
        /// The edited fields in the order KC200WriteParameters sends them, matching Girisler; the
        /// six TAG words follow them in the saved file.
        /// </summary>
        private static readonly string[] Yazilan = { "InputType", "Zero", "Span", "PVDamp", "PVUnit", "PVAlarm",
            "RTConnType", "OHMValue", "SVUnit", "SVDamp", "CJType", "CJValue" };
        /// <summary>
        /// Fields listed on every tick, in this order.
        /// </summary>
        private static readonly string[] Canli = { "PV", "SV", "CUR", "Status", "PVMax", "PVMin", "SVMax", "SVMin" };
        /// <summary>
        /// Calibration fields appended after Canli only while KalibMode is true, making 25 lines
        /// instead of 8.
        /// </summary>
        private static readonly string[] Kalib = { "CMD", "DOUT", "ADACL", "ADACH", "CH1", "CH2", "CH3", "CH4",
            "MV50CR", "R390G16CR", "MV0CR", "R0CR", "L0CR", "R390G32CR", "R390G8CR", "R390G4CR", "A0CR" };
        /// <summary>
        /// Girisler[i] edits the field named Yazilan[i], so both arrays must change together and
        /// keep the same length.
        /// </summary>
        private readonly NumericUpDown[] Girisler;
        /// <summary>
        /// Replaced in logBtn_Click once disposed, so a log window the user closed can be shown
        /// again.
        /// </summary>
        private KC200_E780ComLog Log;

        public KC200_E780()
        {
            InitializeComponent();
            // Built after InitializeComponent, because the boxes are null before it runs.
            Girisler = new[] { girisTipiNumeric, sifirNumeric, skalaNumeric, pvSonumNumeric, pvBirimNumeric,
                pvAlarmNumeric, rtBaglantiNumeric, ohmNumeric, svBirimNumeric, svSonumNumeric, cjTipiNumeric, cjDegerNumeric };
            Log = new KC200_E780ComLog();
        }

        /// <summary>
        /// Passes both texts and MainForm.Param.Dil to MainForm.FindLanguage and returns the text
        /// it picks.
        /// </summary>
        private static string Dil(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        /// <summary>
        /// Runs on showing and on every tick, so a change of MainForm.Param.Dil shows within one
        /// tick.
        /// </summary>
        private void LoadLanguage()
        {
            Text = Dil("KC200 / E780 KONFİGÜRASYON", "KC200 / E780 CONFIGURATION");
            parametreTab.Text = Dil("Parametreler", "Parameters");
            kalibrasyonTab.Text = Dil("Kalibrasyon", "Calibration");
            girisTipiLabel.Text = Dil("Giriş Tipi", "Input Type");
            sifirLabel.Text = Dil("Sıfır", "Zero");
            skalaLabel.Text = Dil("Skala", "Span");
            pvSonumLabel.Text = Dil("PV Sönümleme", "PV Damping");
            pvBirimLabel.Text = Dil("PV Birimi", "PV Unit");
            pvAlarmLabel.Text = Dil("PV Alarm", "PV Alarm");
            tagLabel.Text = Dil("Etiket (TAG)", "Tag");
            rtBaglantiLabel.Text = Dil("RT Bağlantı Tipi", "RT Connection");
            ohmLabel.Text = Dil("Ohm Değeri", "Ohm Value");
            svBirimLabel.Text = Dil("SV Birimi", "SV Unit");
            svSonumLabel.Text = Dil("SV Sönümleme", "SV Damping");
            cjTipiLabel.Text = Dil("Soğuk Uç Tipi", "CJ Type");
            cjDegerLabel.Text = Dil("Soğuk Uç Değeri", "CJ Value");
            komutBtn.Text = Dil("Komut", "Command");
            komut2Btn.Text = Dil("Komut 2", "Command 2");
            cikisBtn.Text = Dil("Çıkış", "Output");
            hartLabel.Text = Dil("HART Değer, Byte1, Byte2, Byte3", "HART Value, Byte1, Byte2, Byte3");
            hartBtn.Text = "HART";
            yazBtn.Text = Dil("YAZ", "WRITE");
            kaydetBtn.Text = Dil("KAYDET", "SAVE");
            acBtn.Text = Dil("AÇ", "OPEN");
            logBtn.Text = "LOG";
        }

        private void KC200_E780_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible starts work; KalibMode is re-read from the tab, since a
            // tab selected before can still be selected.
            if (!Visible) return;
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
            FirstComm = true;
            LoadLanguage();
            timer1.Enabled = true;
        }

        private void KC200_E780_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops so that no tick runs on the closing form; the log is hidden, not
            // closed, and only while it still exists.
            KalibMode = false;
            timer1.Enabled = false;
            if (!Log.IsDisposed) Log.Hide();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        /// <summary>
        /// GetField returns null for a name it does not find, so every name in Yazilan, Canli and
        /// Kalib must match a public static field exactly.
        /// </summary>
        private static FieldInfo Alan(string Ad)
        {
            return typeof(KC200_E780_Params).GetField(Ad);
        }

        /// <summary>
        /// Widens a short or a float field to float; a Status of 3 lists as 3.
        /// </summary>
        private static float Deger(string Ad)
        {
            return Convert.ToSingle(Alan(Ad).GetValue(null));
        }

        private static void Ata(string Ad, object Deger)
        {
            // Converts to the field's own type first; for a short field Convert rounds halves to
            // even, so 2.5 becomes 2 and 3.5 becomes 4, and a value outside the short range throws
            // OverflowException.
            Alan(Ad).SetValue(null, Convert.ChangeType(Deger, Alan(Ad).FieldType));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadLanguage();
            if (ParamLoad)
            {
                ParamLoad = false;
                LoadParams();
            }
            // Builds one "name = value" line per field; a PV of 253 gives "PV = 253".
            string[] Satir = Canli.Concat(KalibMode ? Kalib : new string[0]).Select(a => a + " = " + Deger(a)).ToArray();
            // Rebuilds the list only when a line differs, so an unchanged poll does not clear the
            // user's selection or make the list flicker.
            if (!Satir.SequenceEqual(degerListbox.Items.Cast<string>()))
            {
                degerListbox.BeginUpdate();
                degerListbox.Items.Clear();
                degerListbox.Items.AddRange(Satir);
                degerListbox.EndUpdate();
            }
            baglantiLabel.Text = CommState ? Dil("BAĞLANTI VAR", "CONNECTED") : Dil("BAĞLANTI YOK", "NOT CONNECTED");
            baglantiLabel.BackColor = CommState ? Color.LimeGreen : Color.Red;
            // A message shows while it is new or its countdown runs; Mesaj's 30 shows it on 30
            // ticks. MsgLoad alone, with MsgSyc at zero, shows it for one tick.
            if (MsgLoad || MsgSyc > 0)
            {
                MsgLoad = false;
                mesajLabel.Text = Dil(TurMsg, EngMsg);
                if (MsgSyc > 0) MsgSyc--;
            }
            else mesajLabel.Text = "";
        }

        /// <summary>
        /// The outcome picks the success or the failure pair of texts; the next tick shows it.
        /// </summary>
        private static void Mesaj(bool Ok, string TurOk, string EngOk, string TurHata, string EngHata)
        {
            TurMsg = Ok ? TurOk : TurHata;
            EngMsg = Ok ? EngOk : EngHata;
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void LoadParams()
        {
            for (int i = 0; i < Yazilan.Length; i++)
                SayiGiris.Koy(Girisler[i], Math.Max(Girisler[i].Minimum, Math.Min(Girisler[i].Maximum, (decimal)Deger(Yazilan[i]))));
            // Each word holds two characters, high byte first, so 0x4142 gives "AB"; trailing
            // spaces and NULs of the 12 characters are dropped.
            tagTextbox.Text = new string(KC200_E780_Params.TAG
                .SelectMany(w => new[] { (char)(byte)(w >> 8), (char)(byte)w }).ToArray()).TrimEnd(' ', '\0');
        }

        private void TakeParams()
        {
            for (int i = 0; i < Yazilan.Length; i++)
                Ata(Yazilan[i], SayiGiris.Deger(Girisler[i]));
            // Padded to 12 so that all six words can be built; characters past the twelfth are
            // dropped, and each character keeps only its low byte.
            string T = tagTextbox.Text.PadRight(12);
            for (int i = 0; i < 6; i++)
                KC200_E780_Params.TAG[i] = (short)(((byte)T[2 * i] << 8) | (byte)T[2 * i + 1]);
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            // Copies the boxes into the fields first, since KC200WriteParameters sends the fields
            // in Yazilan order.
            TakeParams();
            Mesaj(MainForm.KC200WriteParameters() == TModbusResult.mrOK, "Parametreler yazıldı.",
                "Parameters are written.", "Parametreler yazılamadı.", "Parameters are not written.");
        }

        private static void Komut(TModbusResult State)
        {
            // Only mrOK counts as sent; no response, an error and a function error all give the
            // failure text.
            Mesaj(State == TModbusResult.mrOK, "Komut gönderildi.", "The command is sent.",
                "Komut gönderilemedi.", "The command is not sent.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            Komut(MainForm.KC200SendCMD((short)SayiGiris.Deger(komutNumeric)));
        }

        private void komut2Btn_Click(object sender, EventArgs e)
        {
            // Sends the same komutNumeric value as komutBtn, through the second MainForm sender.
            Komut(MainForm.KC200SendCMD2((short)SayiGiris.Deger(komutNumeric)));
        }

        private void cikisBtn_Click(object sender, EventArgs e)
        {
            Komut(MainForm.KC200SendDOUT((short)SayiGiris.Deger(cikisNumeric)));
        }

        private void hartBtn_Click(object sender, EventArgs e)
        {
            // Byte1 to Byte3 go into the shared fields before the call, and only the HART value is
            // passed as an argument.
            KC200_E780_Params.Byte1 = (short)SayiGiris.Deger(byte1Numeric);
            KC200_E780_Params.Byte2 = (short)SayiGiris.Deger(byte2Numeric);
            KC200_E780_Params.Byte3 = (short)SayiGiris.Deger(byte3Numeric);
            Komut(MainForm.KC200WriteHARTParams((byte)SayiGiris.Deger(hartNumeric)));
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            if (Log.IsDisposed) Log = new KC200_E780ComLog();
            // PosX, PosY and Location all put the log against this form's right edge, at the same
            // top.
            KC200_E780ComLog.PosX = Right;
            KC200_E780ComLog.PosY = Top;
            Log.Location = new Point(Right, Top);
            Log.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            // A false return leaves the fields and the file as they were.
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            TakeParams();
            // Writes 18 lines, the 12 Yazilan values and then the six TAG words, as round-trip
            // invariant floats; a Span of 100 writes "100" and a TAG word of 0x4142 writes
            // "16706".
            File.WriteAllLines(MainForm.SaveFileName, Yazilan.Select(Deger).Concat(KC200_E780_Params.TAG.Select(w => (float)w))
                .Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            // Parses every line before any field changes, so a line that is not a number throws
            // with the fields untouched.
            float[] V = File.ReadAllLines(MainForm.OpenFileName).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            for (int i = 0; i < Yazilan.Length; i++)
                Ata(Yazilan[i], V[i]);
            for (int i = 0; i < 6; i++)
                KC200_E780_Params.TAG[i] = (short)V[Yazilan.Length + i];
            LoadParams();
        }
    }
}
