/*
 * Runs a configuration form for an E-790 device whose values live in the static fields of
 * E790_Params. A timer refreshes the language, handles the ParamLoad request, rebuilds the
 * live-value list and shows queued messages; while the calibration tab is selected, the list also
 * shows calibration values. LoadParams and TakeParams convert between the raw short fields and the
 * controls, scaling the output limits by decimal places chosen from OutTyp. The Yukleniyor flag
 * stops the output-type handler from reacting to changes LoadParams makes itself. The buttons
 * write, send commands, and save or load six values as text lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class E790 : Form
    {
        public static bool FirstComm;
        public static bool ParamLoad;
        public static bool CommState;
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        public static bool MsgLoad;
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;
        /// <summary>
        /// Sets the input range row text: true shows "1 A" and false shows "5 A".
        /// </summary>
        public static bool Giris1A;
        private E790ComLog ComLog;
        /// <summary>
        /// True only while LoadParams is setting the controls; cikisTipiNumeric_ValueChanged
        /// returns early during that time.
        /// </summary>
        private bool Yukleniyor;

        public E790()
        {
            InitializeComponent();
            // These controls start with the NumericUpDown default range of 0 to 100, so they are
            // widened to the full short range used by the casts in TakeParams and the send
            // handlers.
            foreach (NumericUpDown N in new[] { sifirNumeric, aralikNumeric, kaynakNumeric, komutNumeric, cikisNumeric })
            {
                N.Minimum = short.MinValue;
                N.Maximum = short.MaxValue;
            }
            ComLog = new E790ComLog();
        }

        private static string Dil(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        private void LoadLanguage()
        {
            this.Text = Dil("E-790 KONFİGÜRASYON", "E-790 CONFIGURATION");
            parametreTab.Text = Dil("Parametreler", "Parameters");
            kalibrasyonTab.Text = Dil("Kalibrasyon", "Calibration");
            sifirLabel.Text = Dil("Sıfır", "Zero");
            aralikLabel.Text = Dil("Aralık", "Span");
            kaynakLabel.Text = Dil("Çıkış Kaynağı", "Output Source");
            cikisTipiLabel.Text = Dil("Çıkış Tipi", "Output Type");
            altLabel.Text = Dil("Çıkış Alt Sınır", "Output Low");
            ustLabel.Text = Dil("Çıkış Üst Sınır", "Output High");
            komutLabel.Text = Dil("Komut", "Command");
            cikisLabel.Text = Dil("Çıkış Değeri", "Output Value");
            komutBtn.Text = Dil("KOMUT GÖNDER", "SEND COMMAND");
            cikisBtn.Text = Dil("DEĞER GÖNDER", "SEND VALUE");
            yazBtn.Text = Dil("YAZ", "WRITE");
            kaydetBtn.Text = Dil("KAYDET", "SAVE");
            acBtn.Text = Dil("AÇ", "OPEN");
        }

        private void Mesaj(string Tur, string Eng)
        {
            TurMsg = Tur;
            EngMsg = Eng;
            MsgLoad = true;
            MsgSyc = 30;
        }

        private void LoadParams()
        {
            Yukleniyor = true;
            SayiGiris.Koy(sifirNumeric, E790_Params.Zero);
            SayiGiris.Koy(aralikNumeric, E790_Params.Span);
            SayiGiris.Koy(kaynakNumeric, E790_Params.OutSrc);
            // The control holds only 0 or 1 because its Maximum is 1, so any nonzero OutTyp is
            // shown as 1.
            SayiGiris.Koy(cikisTipiNumeric, E790_Params.OutTyp == 0 ? 0 : 1);
            // OutTyp 0 gives the output limits two decimal places; any other value gives none.
            int DP = E790_Params.OutTyp == 0 ? 2 : 0;
            // The limits and increment are set before the values, so the newly scaled values fall
            // inside the new range.
            foreach (NumericUpDown N in new[] { altNumeric, ustNumeric })
            {
                N.DecimalPlaces = DP;
                N.Increment = (decimal)E790_Params.NokDiv(DP, 1);
                N.Minimum = (decimal)E790_Params.NokDiv(DP, short.MinValue);
                N.Maximum = (decimal)E790_Params.NokDiv(DP, short.MaxValue);
            }
            SayiGiris.Koy(altNumeric, (decimal)E790_Params.NokDiv(DP, E790_Params.Outl));
            SayiGiris.Koy(ustNumeric, (decimal)E790_Params.NokDiv(DP, E790_Params.Outh));
            Yukleniyor = false;
        }

        private void TakeParams()
        {
            E790_Params.Zero = (short)SayiGiris.Deger(sifirNumeric);
            E790_Params.Span = (short)SayiGiris.Deger(aralikNumeric);
            E790_Params.OutSrc = (short)SayiGiris.Deger(kaynakNumeric);
            E790_Params.OutTyp = (short)SayiGiris.Deger(cikisTipiNumeric);
            // Carpan reverses the display scaling using the decimal places LoadParams set: with 2
            // places, a shown 4.00 gives Outl 400, and with 0 places, 20 gives 20. ustNumeric uses
            // the same factor because LoadParams gives both controls the same DecimalPlaces.
            decimal Carpan = (decimal)Math.Pow(10, altNumeric.DecimalPlaces);
            E790_Params.Outl = (short)(SayiGiris.Deger(altNumeric) * Carpan);
            E790_Params.Outh = (short)(SayiGiris.Deger(ustNumeric) * Carpan);
        }

        private void E790_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form clears KalibMode. Showing it sets KalibMode from the selected tab,
            // sets FirstComm and starts the timer, while the controls keep their values until a
            // ParamLoad request or a file load.
            KalibMode = Visible && tabControl1.SelectedTab == kalibrasyonTab;
            if (Visible)
            {
                FirstComm = true;
                LoadLanguage();
                timer1.Enabled = true;
            }
        }

        private void E790_FormClosed(object sender, FormClosedEventArgs e)
        {
            KalibMode = false;
            ComLog.Dispose();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = tabControl1.SelectedTab == kalibrasyonTab;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadLanguage();
            if (ParamLoad)
            {
                ParamLoad = false;
                LoadParams();
            }
            string[] Satirlar = {
                "PVRMS = " + E790_Params.PVRMS,
                "PVP_P = " + E790_Params.PVP_P,
                "CUR = " + E790_Params.NokDiv(2, E790_Params.CUR).ToString(E790_Params.NokForm(2)) + " mA",
                "GIRISTIP = " + E790_Params.GIRISTIP,
                Dil("Giriş Aralığı = ", "Input Range = ") + (Giris1A ? "1 A" : "5 A") };
            // The calibration rows are added only in calibration mode, so the list has five rows
            // on the parameter tab and twelve on the calibration tab.
            if (KalibMode)
                Satirlar = Satirlar.Concat(new[] {
                    "Offset = " + E790_Params.Offset,
                    "Dacl = " + E790_Params.Dacl,
                    "Dach = " + E790_Params.Dach,
                    "A0rms = " + E790_Params.A0rms,
                    "A0p_p = " + E790_Params.A0p_p,
                    "A5rms = " + E790_Params.A5rms,
                    "A5p_p = " + E790_Params.A5p_p }).ToArray();
            // The list is cleared and refilled only when a row differs in count, order or text, so
            // an unchanged list is left alone.
            if (!Satirlar.SequenceEqual(degerListbox.Items.Cast<string>()))
            {
                degerListbox.Items.Clear();
                degerListbox.Items.AddRange(Satirlar);
            }
            baglantiLabel.Text = CommState ? Dil("BAĞLANTI VAR", "CONNECTED") : Dil("BAĞLANTI YOK", "NOT CONNECTED");
            baglantiLabel.BackColor = CommState ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
            MsgLoad = false;
            // Mesaj sets MsgSyc to 30, so the message text shows on the next 30 ticks and is
            // blanked on the 31st.
            mesajLabel.Text = MsgSyc > 0 ? Dil(TurMsg, EngMsg) : "";
            if (MsgSyc > 0) MsgSyc--;
        }

        private void cikisTipiNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Without this guard, the ValueChanged raised when LoadParams sets this control would
            // run Init and LoadParams again.
            if (Yukleniyor) return;
            // When the user changes the output type, LoadParams runs again and derives the limit
            // decimal places anew; a change from 0 to 1 switches them from two to none. It also
            // overwrites every control from E790_Params, so unsaved edits are dropped.
            E790_Params.OutTyp = (short)cikisTipiNumeric.Value;
            E790_Params.Init();
            LoadParams();
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            // TakeParams runs first so E790_Params holds the edited, rescaled values before
            // MainForm.E790WriteParameters is called.
            TakeParams();
            if (MainForm.E790WriteParameters() == TModbusResult.mrOK)
                Mesaj("Parametreler yazıldı.", "Parameters are written.");
            else
                Mesaj("Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            // Unlike the parameter write, the command and output value are sent straight from the
            // controls without being stored in E790_Params.
            if (MainForm.E790SendCMD((short)SayiGiris.Deger(komutNumeric)) == TModbusResult.mrOK)
                Mesaj("Komut gönderildi.", "Command is sent.");
            else
                Mesaj("Komut gönderilemedi.", "Command is not sent.");
        }

        private void cikisBtn_Click(object sender, EventArgs e)
        {
            if (MainForm.E790SendDOUT((short)SayiGiris.Deger(cikisNumeric)) == TModbusResult.mrOK)
                Mesaj("Çıkış değeri gönderildi.", "Output value is sent.");
            else
                Mesaj("Çıkış değeri gönderilemedi.", "Output value is not sent.");
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            // A closed log window is disposed, so it is created again; the static PosX and PosY
            // place it at this form's right edge and top.
            if (ComLog == null || ComLog.IsDisposed) ComLog = new E790ComLog();
            E790ComLog.PosX = this.Right;
            E790ComLog.PosY = this.Top;
            ComLog.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            TakeParams();
            // The line order Zero, Span, OutSrc, OutTyp, Outl, Outh is what acBtn_Click reads
            // back; Outl and Outh are saved as raw scaled integers, for example 400 for a shown
            // 4.00.
            File.WriteAllLines(MainForm.SaveFileName, new[] { E790_Params.Zero, E790_Params.Span, E790_Params.OutSrc,
                E790_Params.OutTyp, E790_Params.Outl, E790_Params.Outh }.Select(v => v.ToString()));
            Mesaj("Parametreler kaydedildi.", "Parameters are saved.");
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            // Every line is parsed before any field is set, so a blank or non-numeric line
            // anywhere, even after the sixth, throws and changes nothing. With fewer than six
            // lines, the earlier fields are set before the missing D index throws
            // IndexOutOfRangeException.
            short[] D = File.ReadAllLines(MainForm.OpenFileName).Select(short.Parse).ToArray();
            E790_Params.Zero = D[0];
            E790_Params.Span = D[1];
            E790_Params.OutSrc = D[2];
            E790_Params.OutTyp = D[3];
            E790_Params.Outl = D[4];
            E790_Params.Outh = D[5];
            // LoadParams maps OutTyp to the control and rescales Outl and Outh for display; the
            // values reach the device only after Write is pressed.
            LoadParams();
            Mesaj("Parametreler dosyadan yüklendi.", "Parameters are loaded from the file.");
        }
    }
}
