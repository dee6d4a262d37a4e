/*
 * Provides the E-700 configuration window, which exchanges values with the rest of the program
 * through the static E700_Params fields and the public static flags below rather than through
 * direct calls. Button handlers copy control values into E700_Params and either call a MainForm
 * write method at once or raise CommSend or CommSet for other code to act on. timer1 polls the
 * other way: it reloads the controls when ParamLoad is set, lists live values, updates the
 * connection colour and counts down the status message. Save and Open go through DosyaDiyalog, so
 * MainForm's timer must be running for them to return.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public partial class E700 : Form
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
        public static bool CommSet;
        public static bool CommSend;
        // The E700_Params fields that Sayilar() edit, in the order E700WriteParameters sends them.
        private static readonly string[] Adlar = "INPT LINZ ZERO SPAN CURL CURH SBRK OUTFRM FILTER CJ LNTYPE PTCON".Split(' ');
        /// <summary>
        /// Created with the form and recreated by logBtn_Click once its window has been closed and
        /// disposed.
        /// </summary>
        private E700ComLog ComLog;

        public E700()
        {
            InitializeComponent();
            // Widens the twelve parameter boxes and the two calibration boxes to the full short
            // range, because their values are cast to short before they are sent or saved.
            foreach (NumericUpDown N in Sayilar().Concat(new[] { komutNumeric, ciktiNumeric }))
            {
                N.Minimum = short.MinValue;
                N.Maximum = short.MaxValue;
            }
            ComLog = new E700ComLog();
        }

        private NumericUpDown[] Sayilar()
        {
            // Must stay in the same order as Adlar, because ParametreYukle, yazBtn_Click and Koy
            // pair the two arrays by index.
            return new[] { girisTipiNumeric, dogrusallastirmaNumeric, sifirNumeric, skalaNumeric, akimAltNumeric,
                akimUstNumeric, sensorKopukNumeric, cikisFormuNumeric, filtreNumeric, sogukUcNumeric, hatTipiNumeric,
                ptBaglantiNumeric };
        }

        private static short Al(string Ad)
        {
            // Reads a public static field of E700_Params by name through reflection and casts it
            // to short.
            return (short)typeof(E700_Params).GetField(Ad).GetValue(null);
        }

        private static void Koy(short[] V)
        {
            // Uses only V[0] to V[11], so callers may pass a longer array, as acBtn_Click does
            // with the tag words after them.
            for (int i = 0; i < Adlar.Length; i++)
                typeof(E700_Params).GetField(Adlar[i]).SetValue(null, V[i]);
        }

        private static string Dil(string Tur, string Eng)
        {
            return MainForm.FindLanguage(MainForm.Param.Dil, Tur, Eng);
        }

        // TAG as E700WriteParameters sends it: two characters a word, high byte first.
        private short[] Etiket()
        {
            string S = etiketTextbox.Text.PadRight(32);
            // Pads the text to 32 characters and casts each character to a byte, so "AB" becomes
            // the word 0x4142 and an empty box becomes sixteen 0x2020 words; characters above 255
            // lose their high bits.
            return Enumerable.Range(0, 16).Select(i => (short)(((byte)S[2 * i] << 8) | (byte)S[2 * i + 1])).ToArray();
        }

        private void ParametreYukle()
        {
            for (int i = 0; i < Adlar.Length; i++)
                SayiGiris.Koy(Sayilar()[i], Al(Adlar[i]));
            // Reverses Etiket by splitting each word into two characters and trimming trailing
            // spaces and NULs, so padding never shows in the box.
            etiketTextbox.Text = new string(E700_Params.TAG.SelectMany(W => new[] { (char)((W >> 8) & 0xFF),
                (char)(W & 0xFF) }).ToArray()).TrimEnd(' ', '\0');
            for (int i = 0; i < 21; i++)
            {
                ozelGrid.Rows[i].Cells[0].Value = E700_Params.CUSTX[i];
                ozelGrid.Rows[i].Cells[1].Value = E700_Params.CUSTY[i];
            }
            SayiGiris.Koy(adresNumeric, E700_Params.ADRS);
            // BAUD is used directly as the list index, where 0, 1 and 2 stand for 9600, 19200 and
            // 38400.
            baudCombo.SelectedIndex = E700_Params.BAUD;
        }

        private static void Mesaj(TModbusResult Sonuc, string TurOk, string EngOk, string TurHata, string EngHata)
        {
            TurMsg = Sonuc == TModbusResult.mrOK ? TurOk : TurHata;
            EngMsg = Sonuc == TModbusResult.mrOK ? EngOk : EngHata;
            // The message stays on screen for 30 ticks of timer1, which decrements MsgSyc on each
            // tick.
            MsgSyc = 30;
            MsgLoad = true;
        }

        private void LoadLanguage()
        {
            Text = Dil("E-700 KONFİGÜRASYON", "E-700 CONFIGURATION");
            parametreTab.Text = Dil("Parametreler", "Parameters");
            kalibrasyonTab.Text = Dil("Kalibrasyon", "Calibration");
            string[] Tur = { "Giriş Tipi", "Doğrusallaştırma", "Sıfır", "Skala", "Akım Alt", "Akım Üst", "Sensör Kopuk",
                "Çıkış Formu", "Filtre", "Soğuk Uç", "Hat Tipi", "PT Bağlantı", "Etiket", "Adres / Hız" };
            string[] Eng = { "Input Type", "Linearisation", "Zero", "Span", "Current Low", "Current High", "Sensor Break",
                "Output Form", "Filter", "Cold Junction", "Line Type", "PT Connection", "Tag", "Address / Baud" };
            Label[] L = { label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11,
                label12, label13, label14 };
            for (int i = 0; i < L.Length; i++)
                L[i].Text = Dil(Tur[i], Eng[i]);
            yazBtn.Text = Dil("YAZ", "WRITE");
            ozelYazBtn.Text = Dil("TABLOYU YAZ", "WRITE TABLE");
            gonderBtn.Text = Dil("GÖNDER", "SEND");
            baglanBtn.Text = Dil("BAĞLAN", "CONNECT");
            komutBtn.Text = Dil("KOMUT GÖNDER", "SEND COMMAND");
            ciktiBtn.Text = Dil("ÇIKIŞ DEĞERİ GÖNDER", "SEND OUTPUT VALUE");
            kaydetBtn.Text = Dil("KAYDET", "SAVE");
            acBtn.Text = Dil("AÇ", "OPEN");
            logBtn.Text = Dil("LOG", "LOG");
            cikisBtn.Text = Dil("ÇIKIŞ", "EXIT");
            baglantiLabel.Text = CommState ? Dil("BAĞLANTI VAR", "CONNECTED") : Dil("BAĞLANTI YOK", "NOT CONNECTED");
        }

        private void E700_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            FirstComm = true;
            // Sets calibration mode from the current tab each time the window is shown, because
            // the tab can change while the window is hidden.
            KalibMode = anaTab.SelectedTab == kalibrasyonTab;
            timer1.Enabled = true;
        }

        private void E700_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared calibration flag so it does not stay set after the window is gone.
            KalibMode = false;
            ComLog.Dispose();
        }

        private void anaTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            KalibMode = anaTab.SelectedTab == kalibrasyonTab;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on every tick so a language change made elsewhere takes effect without
            // reopening the window.
            LoadLanguage();
            if (ParamLoad)
            {
                ParametreYukle();
                ParamLoad = false;
            }
            // The four basic values are always listed, and the eighteen calibration values are
            // added only in calibration mode.
            string[] S = ("PV CUR BITLER PVMOD" + (KalibMode ? " CMD DOUT ADACL ADACH KNL1 KNL2 KNL3 KNL4 MV50CR DEG0CR"
                + " AMBCR L390CR R390CR A390CR MA20CR V10CR" : "")).Split(' ').Select(A => A + " = " + Al(A)).ToArray();
            // Rebuilds the list only when a line has changed, which avoids clearing and refilling
            // it on every tick.
            if (!S.SequenceEqual(degerListbox.Items.Cast<string>()))
            {
                degerListbox.Items.Clear();
                degerListbox.Items.AddRange(S);
            }
            // The custom table and its button are shown only when INPT is above 1 and LINZ is 2.
            ozelGrid.Visible = ozelYazBtn.Visible = E700_Params.INPT > 1 && E700_Params.LINZ == 2;
            baglantiLabel.BackColor = CommState ? Color.LimeGreen : Color.Red;
            // Example: with MsgSyc at 1 the message shows and MsgSyc drops to 0; on the next tick
            // MsgLoad becomes false and the label is cleared.
            MsgLoad = MsgLoad && MsgSyc > 0;
            if (MsgLoad) MsgSyc--;
            mesajLabel.Text = MsgLoad ? Dil(TurMsg, EngMsg) : "";
        }

        private void yazBtn_Click(object sender, EventArgs e)
        {
            Koy(Sayilar().Select(N => (short)SayiGiris.Deger(N)).ToArray());
            E700_Params.TAG = Etiket();
            Mesaj(MainForm.E700WriteParameters(), "Parametreler yazıldı.", "Parameters are written.",
                "Parametreler yazılamadı.", "Parameters are not written.");
        }

        private void ozelYazBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 21; i++)
            {
                // A cell that is empty or does not hold a short is sent as 0.
                E700_Params.CUSTX[i] = ozelGrid.Rows[i].Cells[0].Value as short? ?? 0;
                E700_Params.CUSTY[i] = ozelGrid.Rows[i].Cells[1].Value as short? ?? 0;
            }
            Mesaj(MainForm.E700WriteCustomValues(), "Tablo yazıldı.", "The table is written.",
                "Tablo yazılamadı.", "The table is not written.");
        }

        private void gonderBtn_Click(object sender, EventArgs e)
        {
            E700_Params.ADRS = (short)SayiGiris.Deger(adresNumeric);
            E700_Params.BAUD = (short)baudCombo.SelectedIndex;
            // Only raises the flag, so the address and baud are sent later by whatever code polls
            // CommSend.
            CommSend = true;
        }

        private void baglanBtn_Click(object sender, EventArgs e)
        {
            E700_Params.BAUD = (short)baudCombo.SelectedIndex;
            // Changes only BAUD and leaves ADRS as it is, then leaves the connection work to
            // whatever code polls CommSet.
            CommSet = true;
        }

        private void komutBtn_Click(object sender, EventArgs e)
        {
            Mesaj(MainForm.E700SendCMD((short)SayiGiris.Deger(komutNumeric)), "Komut gönderildi.", "The command is sent.",
                "Komut gönderilemedi.", "The command is not sent.");
        }

        private void ciktiBtn_Click(object sender, EventArgs e)
        {
            Mesaj(MainForm.E700SendDOUT((short)SayiGiris.Deger(ciktiNumeric)), "Çıkış değeri gönderildi.",
                "The output value is sent.", "Çıkış değeri gönderilemedi.", "The output value is not sent.");
        }

        private void logBtn_Click(object sender, EventArgs e)
        {
            if (ComLog.IsDisposed) ComLog = new E700ComLog();
            // Places the log window's position at this form's right edge and top.
            E700ComLog.PosX = Right;
            E700ComLog.PosY = Top;
            ComLog.Show();
        }

        private void kaydetBtn_Click(object sender, EventArgs e)
        {
            // Blocks this thread until MainForm's timer closes the dialog, and does nothing unless
            // the user pressed OK.
            if (!DosyaDiyalog.Ac(ref MainForm.SaveFileOpens, ref MainForm.SaveFileResult)) return;
            // Writes 28 lines, each a decimal short: the twelve parameters in Adlar order, then
            // the sixteen tag words; values come from the controls, not from E700_Params.
            File.WriteAllLines(MainForm.SaveFileName, Sayilar().Select(N => (short)SayiGiris.Deger(N)).Concat(Etiket())
                .Select(V => V.ToString()));
        }

        private void acBtn_Click(object sender, EventArgs e)
        {
            if (!DosyaDiyalog.Ac(ref MainForm.OpenFileOpens, ref MainForm.OpenFileResult)) return;
            // Expects the 28-line layout that kaydetBtn_Click writes, with the parameters first
            // and the tag words from index 12.
            short[] V = File.ReadAllLines(MainForm.OpenFileName).Select(short.Parse).ToArray();
            Koy(V);
            E700_Params.TAG = V.Skip(12).Take(16).ToArray();
            ParametreYukle();
        }

        private void cikisBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
