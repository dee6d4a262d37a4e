/*
 * Main window of a configuration tool for transmitters on a serial port. It picks a COM port,
 * scans that port for one of seven device families, opens the matching dialog and polls the device
 * in the background while the dialog is open. Two threads do the work. ScanDevice probes the
 * families in a fixed order, first a 1200-baud framed byte protocol and then Modbus at fixed slave
 * addresses and speeds, and sets DeviceType when a probe answers. CommFunction dispatches on
 * DeviceType to that family's poll step whenever DeviceFound is set. The per-family static request
 * methods fill static parameter classes from replies and log each exchange with a timestamp. The
 * UI timer turns status fields and flags set by those threads into label text, button state, file
 * dialogs and an up-to-date port menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Xml.Serialization;
using System.Linq;

namespace CeviriciKonfigurasyon
{
    public partial class MainForm : Form
    {
        public static object lockerParam = new object();
        /// <summary>
        /// Dialog instances, one per family. Each is created the first time ScanDevice detects that
        /// family and is reused on later detections. The scan thread shows them modally, so each
        /// one stays open for a whole device session.
        /// </summary>
        public static KC200_E780 KC200_E780P;
        public static KC100_E770 KC100_E770P;
        public static E700 E700P;
        public static E790 E790P;
        public static EMST27 EPRMCEVP;
        public static KC102 KC100YENIP;
        public static E700ACGiris E700ACGirisP;
        /// <summary>
        /// Settings loaded from file at startup. COMPort and Dil are read on every timer tick, and
        /// both are written back through WriteToFileDirect as soon as the user picks a port or a
        /// language.
        /// </summary>
        public static TParam Param;
        /// <summary>
        /// Serializer for TParam. It is created in MainForm_Load and passed to TParam.LoadFromFile,
        /// so it must exist before the settings are read.
        /// </summary>
        public static XmlSerializer CF;
        /// <summary>
        /// One Modbus link shared by the scan thread, the polling thread and all static request
        /// methods. Each probe and each device session reconfigures it with Configure3 for the
        /// port, speed and framing it needs. It is closed after every probe and, through
        /// ModbusClose, after every session.
        /// </summary>
        public static TModbus Modbus;
        /// <summary>
        /// Separate port for the KC100/E770 family, which uses framed bytes at 1200 baud with 8
        /// data bits, even parity and one stop bit instead of Modbus. The scan probe opens and
        /// closes it, and the KC100 session reopens it.
        /// </summary>
        public static SerialPort KC100Serial;
        /// <summary>
        /// Background threads. DeviceScan finds a device and shows its dialog; Communication polls
        /// the found device. Both are aborted when the form closes.
        /// </summary>
        private static Thread DeviceScan = null;
        private static Thread Communication = null;
        /// <summary>
        /// Family found by the last probe, as dispatched in CommFunction: 1 KC100/E770 framed
        /// protocol, 2 KC200/E780, 3 E700, 4 E790, 5 EMST27 at slave 0x24, 6 KC102 at slave 37 or
        /// 38, 7 E700ACGiris at slave 0x27. 0 means none, and ScanDevice resets it to 0 after each
        /// session.
        /// </summary>
        private int DeviceType = 0;
        /// <summary>
        /// Port names from the last FindPorts call, in the order GetPortNames returned them. This
        /// is also the order of the items in the COM Port menu.
        /// </summary>
        public static string[] Ports;
        /// <summary>
        /// While ScanOK is false, ScanDevice keeps probing. A successful probe sets it true, and
        /// the scan button sets it false again to request a new scan.
        /// </summary>
        public static bool ScanOK;
        /// <summary>
        /// True only while a device dialog is open. CommFunction runs poll steps only while this is
        /// set.
        /// </summary>
        public static bool DeviceFound;
        /// <summary>
        /// One-shot request from the scan thread to the polling thread to close the Modbus link
        /// after a dialog has closed. The polling thread clears the flag when it acts on it.
        /// </summary>
        public static bool ModbusClose;
        /// <summary>
        /// Handshake for showing the save dialog on the UI thread. Another thread sets
        /// SaveFileOpens; the timer shows the dialog, stores SaveFileResult and, on OK,
        /// SaveFileName, then clears both flags.
        /// </summary>
        public static bool SaveFileOpens = false;
        public static bool SaveFileOpened = false;
        public static string SaveFileName = "";
        /// <summary>
        /// The same handshake as the save flags, here for the open dialog, with OpenFileResult and
        /// OpenFileName as its results.
        /// </summary>
        public static bool OpenFileOpens = false;
        public static bool OpenFileOpened = false;
        public static string OpenFileName = "";
        /// <summary>
        /// Port name used by every Configure3 call and by the KC100 probe. It follows the COM Port
        /// menu, and the timer empties it when the saved port disappears from the system.
        /// </summary>
        public string PortName;
        /// <summary>
        /// Status texts in both languages, written by the threads and the event handlers. On each
        /// tick the timer shows the one that matches Param.Dil.
        /// </summary>
        private string EngMsg;
        private string TurMsg;
        /// <summary>
        /// Countdown in timer ticks. The scan thread sets it to 5 and spins until the timer brings
        /// it to zero, so the "device found" message stays visible before the dialog opens.
        /// </summary>
        private short DlyTime;
        /// <summary>
        /// Requested enabled state of the scan button. It is set from the threads and the handlers
        /// and applied by the timer, because only the UI thread may change the button.
        /// </summary>
        private bool AraBtnStat;
        /// <summary>
        /// Bytes received from the KC100 port that have not yet been consumed as a frame. The list
        /// object also serves as the lock that keeps a KC100 poll step and the closing of the port
        /// apart.
        /// </summary>
        private List<byte> KC100ReadData;
        /// <summary>
        /// Last frame built for the KC100 port. It is kept so that SendTxt can log exactly what was
        /// written.
        /// </summary>
        private List<byte> KC100WriteData;
        /// <summary>
        /// One-shot KC100 requests set from outside this class. KC100CommFunction serves at most
        /// one per call, in the order read, write, output calibration, input calibration, and
        /// clears only the one it served.
        /// </summary>
        public static bool KC100ReadParam;
        public static bool KC100WriteParam;
        public static bool KC100DaCalib;
        public static bool KC100AdCalib;
        /// <summary>
        /// Countdown of KC100 polls without a complete frame. It is reset to 30 by each frame and
        /// when the dialog opens, and the link is marked down when it reaches zero.
        /// </summary>
        private int KC100CommSyc;
        /// <summary>
        /// Results of the last save and open dialogs. The timer stores them before it clears the
        /// matching request flags.
        /// </summary>
        public static DialogResult SaveFileResult;
        public static DialogResult OpenFileResult;

        /// <summary>
        /// Only builds the controls. Settings, ports and threads are set up later in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// Loads the settings and initialises every parameter class. The scan thread is started
        /// only if the saved port exists now. The polling thread is started in both cases, because
        /// it does nothing until DeviceFound is set.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            CF = new XmlSerializer(typeof(TParam));             
            // LoadFromFile goes through the serializer built on the line above, so CF must be
            // assigned first.
            Param = TParam.LoadFromFile(CF);
            Param.Init();
            // Each family's parameter class is initialised once here, before any dialog or poll
            // can read or write it.
            KC100_E770_Params.Init();
            KC200_E780_Params.Init();
            E700_Params.Init();
            EMST27_Params.Init();
            KC102_Params.Init();
            
            // No delay, no scan result and no device yet, so the scan loop starts probing at once.
            DlyTime = 0;
            ScanOK=false;
            DeviceFound = false;
            // Sets the title, menu and button texts in the saved language before the window is
            // first shown.
            LoadLanguage();
            // FindPorts fills the COM Port menu and reports whether Param.COMPort is among the
            // present ports.
            if(FindPorts())
            {
                PortName = Param.COMPort;
                // The KC100 port object is created but not opened here; only the scan probe and
                // the KC100 session open it.
                KC100Serial = new SerialPort(PortName, 1200, Parity.Even, 8, StopBits.One);
                DeviceScan = new Thread(ScanDevice);
                DeviceScan.Priority = ThreadPriority.Highest;
                DeviceScan.Start();
                // Keeps the scan button disabled while the first scan runs.
                AraBtnStat = false;
            }
            else
            {
                // With the saved port missing, no scan is started. Picking a port from the menu
                // starts one through ComPortClicked, which creates the port object and the thread
                // when they do not exist yet.
                TurMsg = Param.COMPort + " mevcut değil.";
                EngMsg = Param.COMPort + " is not exist.";
            }

            // Started even without a port, since it only acts once DeviceFound is set or
            // ModbusClose is raised.
            Communication = new Thread(CommFunction);
            Communication.Priority = ThreadPriority.Highest;
            Communication.Start();
            Modbus = new TModbus();
            KC100ReadData = new List<byte>();
            KC100WriteData = new List<byte>();
            // From here on, the timer refreshes the status text, the language, the scan button and
            // the port list on every tick.
            timer1.Enabled = true;
        }
        /// <summary>
        /// Runs on every timer tick, so a language picked from the menu shows within one tick
        /// without any other refresh code.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = FindLanguage(Param.Dil, "ÇEVİRİCİ KONFİGÜRASYON YAZILIMI v1.3","TRANSMITTER CONFIGURATION PROGRAM v1.3");            
            dilToolStripMenuItem.Text = FindLanguage(Param.Dil, "Dil","Language");
            araBtn.Text = FindLanguage(Param.Dil, "ARA", "SCAN");
            label9.Text = FindLanguage(Param.Dil, "E-KC100 / E-KC101 / E-KC102 / E-KC200 / E-700 / E-770 / E-780 /E-790 /E-MST-27 Serisi Cihazlar", "E-KC100 / E-KC101 / E-KC102 / E-KC200 / E-700 / E-770 / E-780 / E-790/ E-MST-27 Series Devices");
        }
        /// <summary>
        /// Returns the Turkish text only when Dil is exactly "Türkçe"; any other value gives the
        /// English text. For example, FindLanguage("English", "ARA", "SCAN") returns "SCAN".
        /// </summary>
        public static string FindLanguage(string Dil, string Tur,string Eng)
        {
            if (Dil == "Türkçe") { return Tur; }
            else { return Eng; }
        }
        /// <summary>
        /// Rebuilds the COM Port menu from the ports present now, one item per port, each with
        /// ComPortClicked attached, and ticks the item that matches the saved port. Clearing the
        /// menu first keeps repeated calls from adding duplicate items.
        /// </summary>
        private bool FindPorts()
        {
            bool Bul = false;
            Ports = SerialPort.GetPortNames();
            cOMPortToolStripMenuItem.DropDownItems.Clear();
            for (int i=0;i<Ports.Length;i++)
            {
                cOMPortToolStripMenuItem.DropDownItems.Add(Ports[i]);
                ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Click += ComPortClicked;
                // The comparison is exact and case-sensitive, so a saved name that differs only in
                // case counts as missing.
                if(Param.COMPort==Ports[i])
                {
                    Bul = true;
                    ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Checked=true;
                }
            }
            // True only if the saved port was found among the present ports.
            return Bul;
        }
        /// <summary>
        /// One poll step for the E700, run every 250 ms by CommFunction. Pending speed changes come
        /// first. Until a full download succeeds, each step retries the parameter, calibration and,
        /// for some inputs, custom-table reads. After that, each step reads the live values,
        /// alternating with calibration reads in calibration mode.
        /// </summary>
        private void E700CommFunction()
        {
            TModbusResult State= TModbusResult.mrNORESPONSE;
            // CommSet reopens the link at the speed in E700_Params.BAUD, which is 9600 × 2^BAUD: 0
            // gives 9600, 1 gives 19200 and 2 gives 38400 baud. A read still follows in the same
            // step.
            if (E700.CommSet)
            {
                Modbus.Close();
                Modbus.Configure3(PortName, 9600 * (int)Math.Pow(2, E700_Params.BAUD), Parity.Even, 8, StopBits.One);
                E700.CommSet = false;
            }
            // CommSend first sends the new address and speed to the device, then reopens the link
            // at that speed. This step does no read, so the next step is the first one at the new
            // settings.
            if (E700.CommSend)
            {
                ChangeE700CommSettings(E700_Params.ADRS, E700_Params.BAUD);
                Modbus.Close();
                Modbus.Configure3(PortName, 9600 * (int)Math.Pow(2, E700_Params.BAUD), Parity.Even, 8, StopBits.One);
                E700.CommSend = false;
            }
            else if (E700.FirstComm)
            {
                // The download is chained: calibration is read only after the parameters succeed,
                // and custom values only after calibration succeeds. Any failure leaves FirstComm
                // set, so the next step retries the whole chain from the parameters.
                State = E700ReadParameters();
                if (State == TModbusResult.mrOK)
                {
                    State = E700ReadCalib();
                    if (State == TModbusResult.mrOK)
                    {
                        // The custom X/Y table is read only when INPT is above 1 and LINZ is 2.
                        // Otherwise the download is complete after the calibration read.
                        if(E700_Params.INPT>1 && E700_Params.LINZ==2)
                        {
                            State = E700ReadCustomValues();
                            if (State == TModbusResult.mrOK)
                            {
                                E700.EngMsg = "Parameters are downloaded.";
                                E700.TurMsg = "Parametreler geri yüklendi.";
                                E700.MsgLoad = true;
                                E700.MsgSyc = 30;
                                // On success, clearing FirstComm ends the download phase so later
                                // steps only poll, and ParamLoad is raised to flag the fresh
                                // values in E700_Params.
                                E700.FirstComm = false;
                                E700.ParamLoad = true;
                                E700.CommState = true;
                            }
                            else
                            {
                                // CommState false marks the link as down. FirstComm stays set, so
                                // the download is tried again on the next step.
                                E700.EngMsg = "Parameters are not downloaded.";
                                E700.TurMsg = "Parametreler geri yüklenemedi.";
                                E700.MsgLoad = true;
                                E700.MsgSyc = 30;
                                E700.CommState = false;
                            }
                        }
                        else
                        {
                            E700.EngMsg = "Parameters are downloaded.";
                            E700.TurMsg = "Parametreler geri yüklendi.";
                            E700.MsgLoad = true;
                            E700.MsgSyc = 30;
                            E700.FirstComm = false;
                            E700.ParamLoad = true;
                            E700.CommState = true;
                        }
                    }
                    else
                    {
                        E700.EngMsg = "Parameters are not downloaded.";
                        E700.TurMsg = "Parametreler geri yüklenemedi.";
                        E700.MsgLoad = true;
                        E700.MsgSyc = 30;
                        E700.CommState = false;
                    }
                }
                else
                {
                    E700.EngMsg = "Parameters are not downloaded.";
                    E700.TurMsg = "Parametreler geri yüklenemedi.";
                    E700.MsgLoad = true;
                    E700.MsgSyc = 30;
                    E700.CommState = false;
                }
            }
            else
            {
                // In calibration mode, KalibMsgTyp toggles on every step, so PV reads and
                // calibration reads alternate. With the 250 ms step, each is refreshed about every
                // 500 ms.
                if (E700.KalibMode)
                {
                    if (E700.KalibMsgTyp)
                    {
                        E700.KalibMsgTyp = false;
                        State = E700ReadPV();
                        if (State == TModbusResult.mrOK) { E700.CommState = true; }
                        else { E700.CommState = false; }
                    }
                    else
                    {
                        E700.KalibMsgTyp = true;
                        State = E700ReadCalib();
                        if (State == TModbusResult.mrOK) { E700.CommState = true; }
                        else { E700.CommState = false; }
                    }
                }
                else
                {
                    // Outside calibration mode only the five live registers are read. CommState
                    // follows each single result, so one failed read already shows the link as
                    // down.
                    State = E700ReadPV();
                    if (State == TModbusResult.mrOK) { E700.CommState = true; }
                    else { E700.CommState = false; }
                }
            }            
        }
        /// <summary>
        /// Reads the 21-point custom table with Modbus function 20 (Read File Record). Byte count 7
        /// covers one sub-request: reference type 6, file 1, record 128 and a length of 42
        /// registers, which are 21 X values followed by 21 Y values.
        /// </summary>
        public static TModbusResult E700ReadCustomValues()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(20);
            Message.Add(7);
            Message.Add(6);
            Message.AddShort(1);
            Message.AddShort(128);
            Message.AddShort(42);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                // Entry i of CUSTX comes from record i and entry i of CUSTY from record i + 21.
                // This matches the order in which E700WriteCustomValues sends them.
                for(int i=0;i<21;i++)
                {
                    E700_Params.CUSTX[i] = Message.TakeShort(5, i);
                    E700_Params.CUSTY[i] = Message.TakeShort(5, i+21);
                }
                // Only mrOK and mrERROR have their own texts. Every other result is logged as NO
                // RESPONSE. The same three-way report is built in every request method below.
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }
            // The log line ends with the local date as two-digit day and month and a four-digit
            // year, followed by the time on a 24-hour clock.
            Report += DateTime.Now.ToString("dd/MM/yyyy")+" "+
            DateTime.Now.ToString("HH:mm:ss");
            // Received and sent bytes go to the E700 log together with the report, whether the
            // request succeeded or failed. The result is returned so the caller can decide whether
            // to chain the next read.
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes the custom table with function 21 (Write File Record). Byte count 91 is the
        /// 7-byte sub-request header plus 42 registers × 2 = 84 data bytes. X values go first, then
        /// Y values, the layout E700ReadCustomValues reads back.
        /// </summary>
        public static TModbusResult E700WriteCustomValues()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(21);
            Message.Add(91);
            Message.Add(6);
            Message.AddShort(1);
            Message.AddShort(128);
            Message.AddShort(42);
            for (int i = 0; i < 21; i++)
                Message.AddShort(E700_Params.CUSTX[i]);
            for (int i = 0; i < 21; i++)
                Message.AddShort(E700_Params.CUSTY[i]);
            Message.TRY_COUNT = 3;
            // Parameter and table writes here allow 300 ms for the reply, against 100 to 200 ms
            // for reads and single-register commands.
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes registers 10–37 with one function-16 request: 12 configuration values, then the
        /// 16 tag words. The order must match the register map that E700ReadParameters reads, where
        /// INPT is register 10 and the tag starts at register 22.
        /// </summary>
        public static TModbusResult E700WriteParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(16);
            // Start register 10 and count 28. The byte count 56 that follows is 28 × 2.
            Message.AddShort(10);
            Message.AddShort(28);
            Message.Add(56);
            Message.AddShort(E700_Params.INPT);
            Message.AddShort(E700_Params.LINZ);
            Message.AddShort(E700_Params.ZERO);
            Message.AddShort(E700_Params.SPAN);
            Message.AddShort(E700_Params.CURL);
            Message.AddShort(E700_Params.CURH);
            Message.AddShort(E700_Params.SBRK);
            Message.AddShort(E700_Params.OUTFRM);
            Message.AddShort(E700_Params.FILTER);
            Message.AddShort(E700_Params.CJ);
            Message.AddShort(E700_Params.LNTYPE);
            Message.AddShort(E700_Params.PTCON);
            for (int i = 0; i < 16; i++)
                Message.AddShort(E700_Params.TAG[i]);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads registers 0–37 in one request: live values in 0–4, configuration in 10–21 and the
        /// 16-word tag in 22–37. Registers 5–9 are fetched but not stored.
        /// </summary>
        public static TModbusResult E700ReadParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(38);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700_Params.PV = Message.TakeShort(3, 0);
                E700_Params.CUR = Message.TakeShort(3, 1);
                E700_Params.BITLER = Message.TakeShort(3, 2);
                // INPT is first taken from register 3 and then overwritten from register 10, so
                // after this method the stored value is the one from register 10.
                E700_Params.INPT = Message.TakeShort(3, 3);
                E700_Params.PVMOD = Message.TakeShort(3, 4);
                E700_Params.INPT = Message.TakeShort(3,10);
                E700_Params.LINZ = Message.TakeShort(3, 11);
                E700_Params.ZERO = Message.TakeShort(3,12);
                E700_Params.SPAN = Message.TakeShort(3, 13);
                E700_Params.CURL = Message.TakeShort(3, 14);
                E700_Params.CURH = Message.TakeShort(3, 15);
                E700_Params.SBRK = Message.TakeShort(3, 16);
                E700_Params.OUTFRM = Message.TakeShort(3, 17);
                E700_Params.FILTER = Message.TakeShort(3, 18);
                E700_Params.CJ = Message.TakeShort(3, 19);
                E700_Params.LNTYPE = Message.TakeShort(3, 20);
                E700_Params.PTCON = Message.TakeShort(3, 21);
                for (int i = 0; i < 16; i++)
                    E700_Params.TAG[i] = Message.TakeShort(3, i+22);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads only registers 0–4: PV, CUR, BITLER, INPT and PVMOD. This is the short poll used
        /// on every step after the download, so INPT then follows register 3.
        /// </summary>
        public static TModbusResult E700ReadPV()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(5);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700_Params.PV = Message.TakeShort(3, 0);
                E700_Params.CUR = Message.TakeShort(3, 1);
                E700_Params.BITLER = Message.TakeShort(3, 2);
                E700_Params.INPT = Message.TakeShort(3, 3);
                E700_Params.PVMOD = Message.TakeShort(3, 4);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads 16 calibration registers starting at address 0xFC03, sent as the two bytes 0xFC
        /// and 0x03. CMD and DOUT are the first two of these registers, the same ones E700SendCMD
        /// (0xFC03) and E700SendDOUT (0xFC04) write.
        /// </summary>
        public static TModbusResult E700ReadCalib()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(3);
            Message.Add(0xFC);
            Message.Add(3);
            Message.AddShort(16);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700_Params.CMD = Message.TakeShort(3, 0);
                E700_Params.DOUT = Message.TakeShort(3, 1);
                E700_Params.ADACL = Message.TakeShort(3, 2);
                E700_Params.ADACH = Message.TakeShort(3, 3);
                E700_Params.KNL1 = Message.TakeShort(3, 4);
                E700_Params.KNL2 = Message.TakeShort(3, 5);
                E700_Params.KNL3 = Message.TakeShort(3, 6);
                E700_Params.KNL4 = Message.TakeShort(3, 7);
                E700_Params.MV50CR = Message.TakeShort(3, 8);
                E700_Params.DEG0CR = Message.TakeShort(3, 9);
                E700_Params.AMBCR = Message.TakeShort(3, 10);
                E700_Params.L390CR = Message.TakeShort(3, 11);
                E700_Params.R390CR = Message.TakeShort(3, 12);
                E700_Params.A390CR = Message.TakeShort(3, 13);
                E700_Params.MA20CR = Message.TakeShort(3, 14);
                E700_Params.V10CR = Message.TakeShort(3, 15);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 0xFC03 with Modbus function 6 (write single register).
        /// E700ReadCalib reads this register back as CMD.
        /// </summary>
        public static TModbusResult E700SendCMD(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(6);
            Message.Add(0xFC);
            Message.Add(3);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Same as E700SendCMD, but for register 0xFC04, which E700ReadCalib reads back as DOUT.
        /// </summary>
        public static TModbusResult E700SendDOUT(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add((byte)E700_Params.ADRS);
            Message.Add(6);
            Message.Add(0xFC);
            Message.Add(4);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Download-then-poll cycle for the E790, without speed changes or a custom table.
        /// Parameters and then calibration are read until both succeed. After that, PV is read on
        /// each step, alternating with calibration reads in calibration mode.
        /// </summary>
        private static void E790CommFunction()
        {
            TModbusResult State = TModbusResult.mrNORESPONSE;

            // After any failure FirstComm stays set, so the next 250 ms step repeats the download
            // from the parameters.
            if (E790.FirstComm)
            {
                State = E790ReadParameters();
                if (State == TModbusResult.mrOK)
                {
                    State = E790ReadCalib();
                    if (State == TModbusResult.mrOK)
                    {
                        E790.EngMsg = "Parameters are downloaded.";
                        E790.TurMsg = "Parametreler geri yüklendi.";
                        E790.MsgLoad = true;
                        E790.MsgSyc = 30;
                        E790.FirstComm = false;
                        E790.ParamLoad = true;
                        E790.CommState = true;
                    }
                    else
                    {
                        E790.EngMsg = "Parameters are not downloaded.";
                        E790.TurMsg = "Parametreler geri yüklenemedi.";
                        E790.MsgLoad = true;
                        E790.MsgSyc = 30;
                        E790.CommState = false;
                    }
                }
                else
                {
                    E790.EngMsg = "Parameters are not downloaded.";
                    E790.TurMsg = "Parametreler geri yüklenemedi.";
                    E790.MsgLoad = true;
                    E790.MsgSyc = 30;
                    E790.CommState = false;
                }
            }
            else
            {
                if (E790.KalibMode)
                {
                    // The toggle makes PV and calibration reads take turns, as in the E700 cycle.
                    if (E790.KalibMsgTyp)
                    {
                        E790.KalibMsgTyp = false;
                        State = E790ReadPV();
                        if (State == TModbusResult.mrOK) { E790.CommState = true; }
                        else { E790.CommState = false; }
                    }
                    else
                    {
                        E790.KalibMsgTyp = true;
                        State = E790ReadCalib();
                        if (State == TModbusResult.mrOK) { E790.CommState = true; }
                        else { E790.CommState = false; }
                    }
                }
                else
                {
                    State = E790ReadPV();
                    if (State == TModbusResult.mrOK) { E790.CommState = true; }
                    else { E790.CommState = false; }
                }
            }     
        }
        /// <summary>
        /// The E790 is always addressed as slave 1. Registers 15–20 hold Zero, Span, OutSrc,
        /// OutTyp, Outl and Outh, the same six registers E790WriteParameters writes.
        /// </summary>
        public static TModbusResult E790ReadParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x01);
            Message.Add(3);
            Message.AddShort(15);
            Message.AddShort(6);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E790_Params.Zero = Message.TakeShort(3, 0);
                E790_Params.Span = Message.TakeShort(3, 1);
                E790_Params.OutSrc = Message.TakeShort(3, 2);
                E790_Params.OutTyp = Message.TakeShort(3, 3);
                E790_Params.Outl = Message.TakeShort(3, 4);
                E790_Params.Outh = Message.TakeShort(3, 5);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads registers 0–4. Register 3 also refreshes OutTyp on every poll, and register 4
        /// gives the input type.
        /// </summary>
        public static TModbusResult E790ReadPV()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x01);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(5);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E790_Params.PVRMS = Message.TakeShort(3, 0);
                E790_Params.PVP_P = Message.TakeShort(3, 1);
                E790_Params.CUR= Message.TakeShort(3, 2);
                E790_Params.OutTyp = Message.TakeShort(3, 3);
                E790_Params.GIRISTIP = Message.TakeShort(3, 4);
                // GIRISTIP equal to 1 clears Giris1A, and any other value sets it. ParamLoad is
                // raised only when Giris1A actually changes: a reading that goes from 1 to 0 sets
                // Giris1A once, and later identical readings raise nothing.
                if (E790_Params.GIRISTIP == 1)
                {
                    if (E790.Giris1A)
                    {
                        E790.Giris1A = false;
                        E790.ParamLoad = true;
                    }
                }
                else 
                {
                    if (!E790.Giris1A)
                    {
                        E790.Giris1A = true;
                        E790.ParamLoad = true;
                    }
                }
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads the seven registers 25–31 into E790_Params, in order.
        /// </summary>
        public static TModbusResult E790ReadCalib()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x01);
            Message.Add(3);
            Message.AddShort(25);
            Message.AddShort(7);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E790_Params.Offset = Message.TakeShort(3, 0);
                E790_Params.Dacl = Message.TakeShort(3,1);
                E790_Params.Dach = Message.TakeShort(3,2);
                E790_Params.A0rms = Message.TakeShort(3, 3);
                E790_Params.A0p_p = Message.TakeShort(3, 4);
                E790_Params.A5rms = Message.TakeShort(3, 5);
                E790_Params.A5p_p= Message.TakeShort(3, 6);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 10 with function 6. The E790 uses the plain registers 10 and 11
        /// for commands, not the 0xFC block that the E700 and the KC200 use.
        /// </summary>
        public static TModbusResult E790SendCMD(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(6);
            Message.AddShort(10);
            Message.AddShort(Value);            
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 11 with function 6.
        /// </summary>
        public static TModbusResult E790SendDOUT(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(6);
            Message.AddShort(11);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes registers 15–20 (6 registers, 12 bytes) with function 16, in the order
        /// E790ReadParameters reads them.
        /// </summary>
        public static TModbusResult E790WriteParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(16);
            Message.AddShort(15);
            Message.AddShort(6);
            Message.Add(12);            
            Message.AddShort(E790_Params.Zero);
            Message.AddShort(E790_Params.Span);
            Message.AddShort(E790_Params.OutSrc);
            Message.AddShort(E790_Params.OutTyp);
            Message.AddShort(E790_Params.Outl);
            Message.AddShort(E790_Params.Outh);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E790ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }

        /// <summary>
        /// Download-then-poll cycle for the device at slave 0x24 (36), whose state is kept in
        /// EMST27 and EMST27_Params. It follows the same structure as the E790 cycle.
        /// </summary>
        private static void EPRMCEVCommFunction()
        {
            TModbusResult State = TModbusResult.mrNORESPONSE;

            if (EMST27.FirstComm)
            {
                State = EPRMCEVReadParameters();
                if (State == TModbusResult.mrOK)
                {
                    State = EPRMCEVReadCalib();
                    if (State == TModbusResult.mrOK)
                    {
                        EMST27.FirstComm = false;
                        EMST27.ParamLoad = true;
                        EMST27.EngMsg = "Parameters are downloaded.";
                        EMST27.TurMsg = "Parametreler geri yüklendi.";
                        EMST27.MsgLoad = true;
                        EMST27.MsgSyc = 30;
                        EMST27.CommState = true;
                    }
                    else
                    {
                        EMST27.EngMsg = "Parameters are not downloaded.";
                        EMST27.TurMsg = "Parametreler geri yüklenemedi.";
                        EMST27.MsgLoad = true;
                        EMST27.MsgSyc = 30;
                        EMST27.CommState = false;
                    }
                }
                else
                {
                    EMST27.EngMsg = "Parameters are not downloaded.";
                    EMST27.TurMsg = "Parametreler geri yüklenemedi.";
                    EMST27.MsgLoad = true;
                    EMST27.MsgSyc = 30;
                    EMST27.CommState = false;
                }
            }
            else
            {
                if (EMST27.KalibMode)
                {
                    if (EMST27.KalibMsgTyp)
                    {
                        EMST27.KalibMsgTyp = false;
                        State = EPRMCEVReadPV();
                        if (State == TModbusResult.mrOK) { EMST27.CommState = true; }
                        else { EMST27.CommState = false; }
                    }
                    else
                    {
                        EMST27.KalibMsgTyp = true;
                        State = EPRMCEVReadCalib();
                        if (State == TModbusResult.mrOK) { EMST27.CommState = true; }
                        else { EMST27.CommState = false; }
                    }
                }
                else
                {
                    State = EPRMCEVReadPV();
                    if (State == TModbusResult.mrOK) { EMST27.CommState = true; }
                    else { EMST27.CommState = false; }
                }
            }
        }
        /// <summary>
        /// Registers 14–18 hold INTYPE, ZERO, SPAN, SBRK and CURDIR. EPRMCEVWriteParameters writes
        /// them back in the same order.
        /// </summary>
        public static TModbusResult EPRMCEVReadParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(3);
            Message.AddShort(14);
            Message.AddShort(5);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                EMST27_Params.INTYPE = Message.TakeShort(3, 0);
                EMST27_Params.ZERO = Message.TakeShort(3, 1);
                EMST27_Params.SPAN = Message.TakeShort(3, 2);
                EMST27_Params.SBRK = Message.TakeShort(3, 3);
                EMST27_Params.CURDIR = Message.TakeShort(3, 4);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Four live registers 0–3: PV, CUR, FLAG and KANAL.
        /// </summary>
        public static TModbusResult EPRMCEVReadPV()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(4);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                EMST27_Params.PV = Message.TakeShort(3, 0);
                EMST27_Params.CUR = Message.TakeShort(3, 1);
                EMST27_Params.FLAG = Message.TakeShort(3, 2);
                EMST27_Params.KANAL= Message.TakeShort(3, 3);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads the six registers 19–24 into EMST27_Params, in order.
        /// </summary>
        public static TModbusResult EPRMCEVReadCalib()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(3);
            Message.AddShort(19);
            Message.AddShort(6);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                EMST27_Params.R100CR = Message.TakeShort(3, 0);
                EMST27_Params.R200CR = Message.TakeShort(3, 1);
                EMST27_Params.R1000CR = Message.TakeShort(3, 2);
                EMST27_Params.R2000CR = Message.TakeShort(3, 3);
                EMST27_Params.MA4CR = Message.TakeShort(3, 4);
                EMST27_Params.MA20CR = Message.TakeShort(3, 5);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 10 with function 6.
        /// </summary>
        public static TModbusResult EPRMCEVSendCMD(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(6);
            Message.AddShort(10);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes CmdVal and Value to registers 10 and 11 with one function-16 request (2
        /// registers, 4 bytes), so the command and its value arrive in a single frame.
        /// </summary>
        public static TModbusResult EPRMCEVSendDOUT(short CmdVal, short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(16);
            Message.AddShort(10);
            Message.AddShort(2);
            Message.Add(4);
            Message.AddShort(CmdVal);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes registers 14–18 (5 registers, 10 bytes) with function 16, in the order
        /// EPRMCEVReadParameters reads them.
        /// </summary>
        public static TModbusResult EPRMCEVWriteParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(16);
            Message.AddShort(14);
            Message.AddShort(5);
            Message.Add(10);
            Message.AddShort(EMST27_Params.INTYPE);
            Message.AddShort(EMST27_Params.ZERO);
            Message.AddShort(EMST27_Params.SPAN);
            Message.AddShort(EMST27_Params.SBRK);
            Message.AddShort(EMST27_Params.CURDIR);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            EMST27ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }

        /// <summary>
        /// Download-then-poll cycle for the device at slave 0x27 (39). It follows the same
        /// structure as the E790 cycle.
        /// </summary>
        private static void E700ACGirisCommFunction()
        {
            TModbusResult State = TModbusResult.mrNORESPONSE;
            if (E700ACGiris.FirstComm)
            {
                State = E700ACGirisReadParameters();
                if (State == TModbusResult.mrOK)
                {
                    State = E700ACGirisReadCalib();
                    if (State == TModbusResult.mrOK)
                    {
                        E700ACGiris.FirstComm = false;
                        E700ACGiris.ParamLoad = true;
                        E700ACGiris.EngMsg= "Parameters are downloaded.";
                        E700ACGiris.TurMsg= "Parametreler geri yüklendi.";
                        E700ACGiris.MsgLoad = true;
                        E700ACGiris.MsgSyc =30;
                        E700ACGiris.CommState=true;
                    }
                    else
                    {
                        E700ACGiris.EngMsg = "Parameters are not downloaded.";
                        E700ACGiris.TurMsg = "Parametreler geri yüklenemedi.";
                        E700ACGiris.MsgLoad = true;
                        E700ACGiris.MsgSyc = 30;
                        E700ACGiris.CommState = false;
                    }
                }
                else
                {
                    E700ACGiris.EngMsg = "Parameters are not downloaded.";
                    E700ACGiris.TurMsg = "Parametreler geri yüklenemedi.";
                    E700ACGiris.MsgLoad = true;
                    E700ACGiris.MsgSyc = 30;
                    E700ACGiris.CommState = false;
                }
            }
            else
            {
                if (E700ACGiris.KalibMode)
                {
                    if (E700ACGiris.KalibMsgTyp)
                    {
                        E700ACGiris.KalibMsgTyp = false;
                        State = E700ACGirisReadPV();
                        if (State == TModbusResult.mrOK) { E700ACGiris.CommState = true; }
                        else { E700ACGiris.CommState = false; }
                    }
                    else
                    {
                        E700ACGiris.KalibMsgTyp = true;
                        State = E700ACGirisReadCalib();
                        if (State == TModbusResult.mrOK) { E700ACGiris.CommState = true; }
                        else { E700ACGiris.CommState = false; }
                    }
                }
                else
                {
                    State = E700ACGirisReadPV();
                    if (State == TModbusResult.mrOK) { E700ACGiris.CommState = true; }
                    else { E700ACGiris.CommState = false; }
                }
            }            
        }
        /// <summary>
        /// Registers 14–18. The order here is OUTTYPE, ZERO, SPAN, INTYPE, CURDIR, which differs
        /// from the EMST27 map even though the register range is the same.
        /// </summary>
        public static TModbusResult E700ACGirisReadParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(3);
            Message.AddShort(14);
            Message.AddShort(5);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700ACGiris_Params.OUTTYPE = Message.TakeShort(3, 0);
                E700ACGiris_Params.ZERO = Message.TakeShort(3, 1);
                E700ACGiris_Params.SPAN = Message.TakeShort(3, 2);
                E700ACGiris_Params.INTYPE = Message.TakeShort(3, 3);
                E700ACGiris_Params.CURDIR = Message.TakeShort(3, 4);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Registers 0–4: PV, CUR, FLAG and two channel values.
        /// </summary>
        public static TModbusResult E700ACGirisReadPV()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(5);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700ACGiris_Params.PV = Message.TakeShort(3, 0);
                E700ACGiris_Params.CUR = Message.TakeShort(3, 1);
                E700ACGiris_Params.FLAG = Message.TakeShort(3, 2);
                E700ACGiris_Params.KANAL = Message.TakeShort(3, 3);
                E700ACGiris_Params.KANAL2 = Message.TakeShort(3, 4);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads the seven registers 19–25 into E700ACGiris_Params, in order.
        /// </summary>
        public static TModbusResult E700ACGirisReadCalib()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(3);
            Message.AddShort(19);
            Message.AddShort(7);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                E700ACGiris_Params.VZEROCR = Message.TakeShort(3, 0);
                E700ACGiris_Params.VSPANCR = Message.TakeShort(3, 1);
                E700ACGiris_Params.AZEROCR = Message.TakeShort(3, 2);
                E700ACGiris_Params.ASPANCR = Message.TakeShort(3, 3);
                E700ACGiris_Params.A002CR = Message.TakeShort(3, 4);
                E700ACGiris_Params.MA4CR = Message.TakeShort(3, 5);
                E700ACGiris_Params.MA20CR = Message.TakeShort(3, 6);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 10 with function 6.
        /// </summary>
        public static TModbusResult E700ACGirisSendCMD(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(6);
            Message.AddShort(10);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes CmdVal and Value to registers 10 and 11 in one function-16 frame of 4 data bytes.
        /// </summary>
        public static TModbusResult E700ACGirisSendDOUT(short CmdVal, short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(16);
            Message.AddShort(10);
            Message.AddShort(2);
            Message.Add(4);
            Message.AddShort(CmdVal);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes registers 14–18 (5 registers, 10 bytes) in the order E700ACGirisReadParameters
        /// reads them.
        /// </summary>
        public static TModbusResult E700ACGirisWriteParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(16);
            Message.AddShort(14);
            Message.AddShort(5);
            Message.Add(10);
            Message.AddShort(E700ACGiris_Params.OUTTYPE);
            Message.AddShort(E700ACGiris_Params.ZERO);
            Message.AddShort(E700ACGiris_Params.SPAN);
            Message.AddShort(E700ACGiris_Params.INTYPE);
            Message.AddShort(E700ACGiris_Params.CURDIR);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            E700ACGirisComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        
        /// <summary>
        /// Download-then-poll cycle for the KC102 family. Unlike the other families, the slave
        /// address is passed in; the caller takes it from KC102.DevAddress, which the scan set to
        /// 37 or 38.
        /// </summary>
        private static void KC100YENICommFunction(byte Adres)
        {
            TModbusResult State = TModbusResult.mrNORESPONSE;
            
            if (KC102.FirstComm)
            {
                State = KC100YENIReadParameters(Adres);
                if (State == TModbusResult.mrOK)
                {
                    State = KC100YENIReadCalib(Adres);
                    if (State == TModbusResult.mrOK)
                    {
                        KC102.FirstComm = false;
                        KC102.ParamLoad = true;
                        KC102.EngMsg = "Parameters are downloaded.";
                        KC102.TurMsg = "Parametreler geri yüklendi.";
                        KC102.MsgLoad = true;
                        KC102.MsgSyc = 30;
                        KC102.CommState = true;
                    }
                    else
                    {
                        KC102.EngMsg = "Parameters are not downloaded.";
                        KC102.TurMsg = "Parametreler geri yüklenemedi.";
                        KC102.MsgLoad = true;
                        KC102.MsgSyc = 30;
                        KC102.CommState = false;
                    }
                }
                else
                {
                    KC102.EngMsg = "Parameters are not downloaded.";
                    KC102.TurMsg = "Parametreler geri yüklenemedi.";
                    KC102.MsgLoad = true;
                    KC102.MsgSyc = 30;
                    KC102.CommState = false;
                }
            }
            else
            {
                if (KC102.KalibMode)
                {
                    if (KC102.KalibMsgTyp)
                    {
                        KC102.KalibMsgTyp = false;
                        State = KC100YENIReadPV(Adres);
                        if (State == TModbusResult.mrOK) { KC102.CommState = true; }
                        else { KC102.CommState = false; }
                    }
                    else
                    {
                        KC102.KalibMsgTyp = true;
                        State = KC100YENIReadCalib(Adres);
                        if (State == TModbusResult.mrOK) { KC102.CommState = true; }
                        else { KC102.CommState = false; }
                    }
                }
                else
                {
                    State = KC100YENIReadPV(Adres);
                    if (State == TModbusResult.mrOK) { KC102.CommState = true; }
                    else { KC102.CommState = false; }
                }
            }
        }
        /// <summary>
        /// Registers 30–36 hold RTCONN, INTYPE, ZERO, SPAN, SBRK, CURDIR and CJ.
        /// KC100YENIWriteParameters writes them back in the same order.
        /// </summary>
        public static TModbusResult KC100YENIReadParameters(byte Adres)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(3);
            Message.AddShort(30);
            Message.AddShort(7);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                KC102_Params.RTCONN = Message.TakeShort(3, 0);
                KC102_Params.INTYPE = Message.TakeShort(3, 1);
                KC102_Params.ZERO = Message.TakeShort(3, 2);
                KC102_Params.SPAN = Message.TakeShort(3, 3);
                KC102_Params.SBRK = Message.TakeShort(3, 4);
                KC102_Params.CURDIR = Message.TakeShort(3, 5);
                KC102_Params.CJ = Message.TakeShort(3, 6);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads twenty registers from 0: PV, SV, CUR, FLAG, and the 16 channel values in registers
        /// 4–19.
        /// </summary>
        public static TModbusResult KC100YENIReadPV(byte Adres)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(20);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                KC102_Params.PV = Message.TakeShort(3, 0);
                KC102_Params.SV = Message.TakeShort(3, 1);
                KC102_Params.CUR = Message.TakeShort(3, 2);
                KC102_Params.FLAG = Message.TakeShort(3, 3);
                for (int i = 0; i < 16; i++)
                {
                    KC102_Params.KANAL[i] = Message.TakeShort(3, i + 4);
                }
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads 29 registers from 40: six four-entry arrays in registers 40–63, followed by five
        /// single values in 64–68.
        /// </summary>
        public static TModbusResult KC100YENIReadCalib(byte Adres)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(3);
            Message.AddShort(40);
            Message.AddShort(29);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                // Index i fills entry i of each array. For example, i = 2 takes R0CR from register
                // 42 and A390CR from register 62.
                for (int i = 0; i < 4; i++)
                {
                    KC102_Params.R0CR[i] = Message.TakeShort(3, i);
                    KC102_Params.L0CR[i] = Message.TakeShort(3, i+4);
                    KC102_Params.A0CR[i] = Message.TakeShort(3, i+8);
                    KC102_Params.R390CR[i] = Message.TakeShort(3, i + 12);
                    KC102_Params.L390CR[i] = Message.TakeShort(3, i + 16);
                    KC102_Params.A390CR[i] = Message.TakeShort(3, i + 20);                    
                }
                KC102_Params.MV0CR = Message.TakeShort(3, 24);
                KC102_Params.MV50CR = Message.TakeShort(3, 25);
                KC102_Params.MA4CR = Message.TakeShort(3, 26);
                KC102_Params.MA20CR = Message.TakeShort(3, 27);
                KC102_Params.NTC0CR = Message.TakeShort(3, 28);

                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 25 with function 6.
        /// </summary>
        public static TModbusResult KC100YENISendCMD(byte Adres, short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(6);
            Message.AddShort(25);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes CmdVal and Value to registers 25 and 26 in one function-16 frame of 4 data bytes.
        /// </summary>
        public static TModbusResult KC100YENISendDOUT(byte Adres, short CmdVal, short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(16);
            Message.AddShort(25);
            Message.AddShort(2);
            Message.Add(4);
            Message.AddShort(CmdVal);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes registers 30–36 (7 registers, 14 bytes) in the order KC100YENIReadParameters
        /// reads them.
        /// </summary>
        public static TModbusResult KC100YENIWriteParameters(byte Adres)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(16);
            Message.AddShort(30);
            Message.AddShort(7);
            Message.Add(14);
            Message.AddShort(KC102_Params.RTCONN);
            Message.AddShort(KC102_Params.INTYPE);
            Message.AddShort(KC102_Params.ZERO);
            Message.AddShort(KC102_Params.SPAN);
            Message.AddShort(KC102_Params.SBRK);
            Message.AddShort(KC102_Params.CURDIR);
            Message.AddShort(KC102_Params.CJ);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC102ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }

        /// <summary>
        /// Download-then-poll cycle for the KC200/E780 at slave 1. It follows the same structure as
        /// the E790 cycle.
        /// </summary>
        private static void KC200CommFunction()
        {
            TModbusResult State = TModbusResult.mrNORESPONSE;

            if (KC200_E780.FirstComm)
            {
                State = KC200ReadParameters();
                if (State == TModbusResult.mrOK)
                {
                    State = KC200ReadCalib();
                    if (State == TModbusResult.mrOK)
                    {
                        KC200_E780.EngMsg = "Parameters are downloaded.";
                        KC200_E780.TurMsg = "Parametreler geri yüklendi.";
                        KC200_E780.MsgLoad = true;
                        KC200_E780.MsgSyc = 30;
                        KC200_E780.FirstComm = false;
                        KC200_E780.ParamLoad = true;
                        KC200_E780.CommState = true;
                    }
                    else
                    {
                        KC200_E780.EngMsg = "Parameters are not downloaded.";
                        KC200_E780.TurMsg = "Parametreler geri yüklenemedi.";
                        KC200_E780.MsgLoad = true;
                        KC200_E780.MsgSyc = 30;
                        KC200_E780.CommState = false;
                    }
                }
                else
                {
                    KC200_E780.EngMsg = "Parameters are not downloaded.";
                    KC200_E780.TurMsg = "Parametreler geri yüklenemedi.";
                    KC200_E780.MsgLoad = true;
                    KC200_E780.MsgSyc = 30;
                    KC200_E780.CommState = false;
                }
            }
            else
            {
                if (KC200_E780.KalibMode)
                {
                    if (KC200_E780.KalibMsgTyp)
                    {
                        KC200_E780.KalibMsgTyp = false;
                        State = KC200ReadPV();
                        if (State == TModbusResult.mrOK) { KC200_E780.CommState = true; }
                        else { KC200_E780.CommState = false; }
                    }
                    else
                    {
                        KC200_E780.KalibMsgTyp = true;
                        State = KC200ReadCalib();
                        if (State == TModbusResult.mrOK) { KC200_E780.CommState = true; }
                        else { KC200_E780.CommState = false; }
                    }
                }
                else
                {
                    State = KC200ReadPV();
                    if (State == TModbusResult.mrOK) { KC200_E780.CommState = true; }
                    else { KC200_E780.CommState = false; }
                }
            }            
        }
        /// <summary>
        /// Reads 49 registers from 0 in one request and takes shorts and floats from the reply at
        /// fixed positions with TakeShort and TakeFloat. It refreshes the live values that
        /// KC200ReadPV reads as well as the configuration and the six tag words.
        /// </summary>
        public static TModbusResult KC200ReadParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(49);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                KC200_E780_Params.PV = Message.TakeFloat(3, 0);              
                KC200_E780_Params.PVUnit = Message.TakeShort(3, 2);
                KC200_E780_Params.SV = Message.TakeFloat(5, 1);
                KC200_E780_Params.SVUnit = Message.TakeShort(3, 5);
                KC200_E780_Params.CUR = Message.TakeFloat(3, 3);
                KC200_E780_Params.Status = Message.TakeShort(3, 8);
                KC200_E780_Params.InputType = Message.TakeShort(3, 9);
                KC200_E780_Params.PVMax = Message.TakeFloat(3, 5);
                KC200_E780_Params.PVMin = Message.TakeFloat(3, 6);
                KC200_E780_Params.SVMax = Message.TakeFloat(3, 7);
                KC200_E780_Params.SVMin = Message.TakeFloat(3, 8);                
                KC200_E780_Params.Zero = Message.TakeFloat(3, 13);
                KC200_E780_Params.Span = Message.TakeFloat(3, 14);
                KC200_E780_Params.PVDamp = Message.TakeFloat(3, 15);
                // PVUnit and SVUnit are each taken twice. The later reads, at positions 32 and 37,
                // are the values kept.
                KC200_E780_Params.PVUnit = Message.TakeShort(3,32);
                KC200_E780_Params.PVAlarm = Message.TakeShort(3, 33);
                KC200_E780_Params.RTConnType = Message.TakeShort(3, 34);
                KC200_E780_Params.OHMValue = Message.TakeFloat(5,17);
                KC200_E780_Params.SVUnit = Message.TakeShort(3,37);
                KC200_E780_Params.SVDamp = Message.TakeFloat(3, 19);
                KC200_E780_Params.CJType = Message.TakeShort(3, 40);
                KC200_E780_Params.CJValue = Message.TakeFloat(5,  20);
                KC200_E780_Params.TAG[0] = Message.TakeShort(3, 43);
                KC200_E780_Params.TAG[1] = Message.TakeShort(3, 44);
                KC200_E780_Params.TAG[2] = Message.TakeShort(3, 45);
                KC200_E780_Params.TAG[3] = Message.TakeShort(3, 46);
                KC200_E780_Params.TAG[4] = Message.TakeShort(3, 47);
                KC200_E780_Params.TAG[5] = Message.TakeShort(3, 48);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads 18 registers from 0 and takes the same live fields, at the same positions, as the
        /// first part of KC200ReadParameters.
        /// </summary>
        public static TModbusResult KC200ReadPV()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(3);
            Message.AddShort(0);
            Message.AddShort(18);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                KC200_E780_Params.PV = Message.TakeFloat(3, 0);                
                KC200_E780_Params.PVUnit = Message.TakeShort(3, 2);
                KC200_E780_Params.SV = Message.TakeFloat(5, 1);
                KC200_E780_Params.SVUnit = Message.TakeShort(3, 5);
                KC200_E780_Params.CUR = Message.TakeFloat(3, 3);
                KC200_E780_Params.Status = Message.TakeShort(3, 8);
                KC200_E780_Params.InputType = Message.TakeShort(3, 9);
                KC200_E780_Params.PVMax = Message.TakeFloat(3, 5);
                KC200_E780_Params.PVMin = Message.TakeFloat(3, 6);
                KC200_E780_Params.SVMax = Message.TakeFloat(3, 7);
                KC200_E780_Params.SVMin = Message.TakeFloat(3, 8);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Reads 17 registers from 0xFC03. CMD and DOUT are the first two, the registers that
        /// KC200SendCMD and KC200SendDOUT write.
        /// </summary>
        public static TModbusResult KC200ReadCalib()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(3);
            Message.Add(0xFC);
            Message.Add(3);
            Message.AddShort(17);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                KC200_E780_Params.CMD = Message.TakeShort(3, 0);
                KC200_E780_Params.DOUT = Message.TakeShort(3, 1);
                KC200_E780_Params.ADACL = Message.TakeShort(3, 2);
                KC200_E780_Params.ADACH = Message.TakeShort(3, 3);
                KC200_E780_Params.CH1 = Message.TakeShort(3, 4);
                KC200_E780_Params.CH2 = Message.TakeShort(3, 5);
                KC200_E780_Params.CH3 = Message.TakeShort(3, 6);
                KC200_E780_Params.CH4 = Message.TakeShort(3, 7);
                KC200_E780_Params.MV50CR = Message.TakeShort(3, 8);
                KC200_E780_Params.R390G16CR = Message.TakeShort(3, 9);
                KC200_E780_Params.MV0CR = Message.TakeShort(3, 10);
                KC200_E780_Params.R0CR = Message.TakeShort(3, 11);
                KC200_E780_Params.L0CR = Message.TakeShort(3, 12);
                KC200_E780_Params.R390G32CR= Message.TakeShort(3, 13);
                KC200_E780_Params.R390G8CR = Message.TakeShort(3, 14);
                KC200_E780_Params.R390G4CR = Message.TakeShort(3, 15);
                KC200_E780_Params.A0CR = Message.TakeShort(3, 16);
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 0xFC03 with function 6; KC200ReadCalib reads it back as CMD.
        /// </summary>
        public static TModbusResult KC200SendCMD(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(6);
            Message.Add(0xFC);
            Message.Add(3);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes Value to register 0xFC04 with function 6; KC200ReadCalib reads it back as DOUT.
        /// </summary>
        public static TModbusResult KC200SendDOUT(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(6);
            Message.Add(0xFC);
            Message.Add(4);
            Message.AddShort(Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 100;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
            else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes register 0x0018 with function 6. The high byte is fixed at 0xCC and only the low
        /// byte of Value is sent, so Value 5 gives the register value 0xCC05.
        /// </summary>
        public static TModbusResult KC200SendCMD2(short Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(6);
            Message.Add(0);
            Message.Add(24);
            Message.Add(0xCC);
            Message.Add((byte)Value);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes 24 registers from 0x0019 with function 16 and byte count 48. With each float
        /// taking two registers, the 12 shorts and 6 floats listed make exactly 24 registers, so
        /// adding or removing a field means changing both counts.
        /// </summary>
        public static TModbusResult KC200WriteParameters()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(16);
            Message.Add(0);
            Message.Add(25);
            Message.AddShort(24);
            Message.Add(48);
            Message.AddShort(KC200_E780_Params.InputType);
            Message.AddFloat(KC200_E780_Params.Zero);
            Message.AddFloat(KC200_E780_Params.Span);
            Message.AddFloat(KC200_E780_Params.PVDamp);
            Message.AddShort(KC200_E780_Params.PVUnit);
            Message.AddShort(KC200_E780_Params.PVAlarm);
            Message.AddShort(KC200_E780_Params.RTConnType);
            Message.AddFloat(KC200_E780_Params.OHMValue);
            Message.AddShort(KC200_E780_Params.SVUnit);
            Message.AddFloat(KC200_E780_Params.SVDamp);
            Message.AddShort(KC200_E780_Params.CJType);
            Message.AddFloat(KC200_E780_Params.CJValue);
            Message.AddShort(KC200_E780_Params.TAG[0]);
            Message.AddShort(KC200_E780_Params.TAG[1]);
            Message.AddShort(KC200_E780_Params.TAG[2]);
            Message.AddShort(KC200_E780_Params.TAG[3]);
            Message.AddShort(KC200_E780_Params.TAG[4]);
            Message.AddShort(KC200_E780_Params.TAG[5]);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Writes 4 registers from 0xFC14 with byte count 8. The first register has 0xCC in its
        /// high byte and Value in its low byte, and Byte1, Byte2 and Byte3 follow as one register
        /// each.
        /// </summary>
        public static TModbusResult KC200WriteHARTParams(byte Value)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(1);
            Message.Add(16);
            Message.Add(0xFC);
            Message.Add(20);
            Message.AddShort(4);
            Message.Add(8);
            Message.Add(0xCC);
            Message.Add(Value);
            Message.AddShort(KC200_E780_Params.Byte1);
            Message.AddShort(KC200_E780_Params.Byte2);
            Message.AddShort(KC200_E780_Params.Byte3);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            string Report;
            if (Message.Result == TModbusResult.mrOK)
            {
                Report = "COMMUNICATION OK ";
            }
            else
                if (Message.Result == TModbusResult.mrERROR) { Report = "COMMUNICATION ERROR "; }
                else { Report = "NO RESPONSE "; }

            Report += DateTime.Now.ToString("dd/MM/yyyy") + " " +
            DateTime.Now.ToString("HH:mm:ss");
            KC200_E780ComLog.RefreshListbox(Message.Recieved, Message.Sent, Report);
            return Message.Result;
        }
        /// <summary>
        /// Scan probe: reads 4 registers from 0xFC14 at slave 1. An mrOK result is taken as a
        /// KC200/E780. Probes make no log entries.
        /// </summary>
        public static TModbusResult FindKC200Device()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x01);
            Message.Add(3);
            Message.Add(0xFC);
            Message.Add(20);
            Message.AddShort(4);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            return Message.Result;
        }
        /// <summary>
        /// Returns a DeviceType: 4 when slave 1 answers a plain read of registers 0–3 but then
        /// answers the 0xFC14 read with mrFUNERR, and 0 otherwise. The scan runs FindKC200Device
        /// first, so a device that accepts the 0xFC14 read has already been taken as a KC200.
        /// </summary>
        public static int FindE790Device()
        {
            int Sonuc = 0;
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x1);
            Message.Add(0x3);
            Message.AddShort(0);
            Message.AddShort(4);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            if (Message.Result == TModbusResult.mrOK)
            {
                TModbusMessage Cevir = new TModbusMessage();
                Cevir.Add(0x1);
                Cevir.Add(0x3);
                Cevir.Add(0xFC);
                Cevir.Add(20);
                Cevir.AddShort(0x0004);
                Cevir.TRY_COUNT = 3;
                Cevir.EstimatedResponseTime = 300;
                Modbus.SendMessage(Cevir);
                // Only a function-error reply counts here; a timeout on the second read leaves the
                // result at 0.
                if (Cevir.Result == TModbusResult.mrFUNERR)
                {                    
                    Sonuc = 4;
                }
            }
            return Sonuc;
        }
        /// <summary>
        /// Scan probe for slave 0x24: any successful read of registers 0–3 identifies the device.
        /// </summary>
        public static TModbusResult FindEPRMCEVDevice()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x24);
            Message.Add(0x3);
            Message.AddShort(0);
            Message.AddShort(4);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            return Message.Result;
        }
        /// <summary>
        /// Scan probe for the KC102 family at the given slave address, reading registers 0–7.
        /// </summary>
        public static TModbusResult FindKC100YENIDevice(byte Adres)
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(Adres);
            Message.Add(0x3);
            Message.AddShort(0);
            Message.AddShort(8);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            return Message.Result;
        }
        /// <summary>
        /// Scan probe for slave 0x27, reading registers 0–3.
        /// </summary>
        public static TModbusResult FindE700ACGirisDevice()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x27);
            Message.Add(0x3);
            Message.AddShort(0);
            Message.AddShort(4);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            return Message.Result;
        }
        /// <summary>
        /// Serves the KC100/E770 framed protocol. It sends at most one pending request, drains the
        /// port into KC100ReadData, then looks for one frame that starts with byte 222 and ends
        /// with byte 220 and decodes it by the letter after the start byte. Each complete frame
        /// marks the link alive; each call without one counts KC100CommSyc down.
        /// </summary>
        private void KC100CommFunction()
        {
            int Index = -1;
            int EIndex=-1;            
            int Value = 0;
            // While the port is closed the call has no effect, which covers calls made between
            // probes or after the dialog has closed.
            if (KC100Serial.IsOpen)
            {
                try
                {
                    // The else-if chain serves one request per call in a fixed priority, so a
                    // write set at the same time as a read waits for the next call.
                    if (KC100ReadParam)
                    {
                        TakeKc100Param();
                        KC100ReadParam = false;
                    }
                    else
                        if (KC100WriteParam)
                        {
                            SendKc100Param();
                            KC100WriteParam = false;
                        }
                    else
                        if (KC100DaCalib)
                    {
                        SendKc100DaCalib();
                        KC100DaCalib = false;
                    }
                    else
                        if (KC100AdCalib)
                        {
                            SendKc100AdCalib();
                            KC100AdCalib = false;
                        }

                    // Every byte available now is appended. A frame split across two calls is
                    // completed on a later call, because unused bytes stay in the list.
                    while (KC100Serial.BytesToRead>0)
                    {
                        KC100ReadData.Add((Byte)KC100Serial.ReadByte());
                    }
                }
                catch (Exception Err) when (Err is System.IO.IOException || Err is TimeoutException)
                {
                    // The adapter or the device went away (Mono gives a TimeoutException on
                    // writing): as silent as a device that sends nothing, so the link drops after
                    // the usual 30 calls. A request that could not be sent is dropped as well.
                    KC100ReadParam = KC100WriteParam = KC100DaCalib = KC100AdCalib = false;
                }
                if (KC100ReadData.Count != 0)
                {
                    // The loop remembers the last 222 it has seen and stops at the first 220 that
                    // follows any 222. For example, the bytes 222 5 222 77 … 220 leave Index at
                    // the second 222, so the stray bytes before it are skipped. A 220 seen before
                    // any 222 is ignored.
                    for(int i=0;i<KC100ReadData.Count;i++)
                    {
                        if (KC100ReadData[i] == 222) { Index = i;}
                        if (KC100ReadData[i] == 220)
                        {
                            if(Index!=-1)
                            {
                                if (EIndex == -1)
                                {
                                    EIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Without both markers the buffer is left as it is, and this call counts as one
                // without a frame.
                if(Index!=-1 && EIndex!=-1)
                {
                    // The byte after the start marker is an ASCII letter naming the reply. Each
                    // case checks the frame length through the position of the end marker and
                    // decodes only when the length matches.
                    switch((char)KC100ReadData[Index+1])
                    {
                        case 'A':
                            {
                                // Parameter reply of 16 bytes from start to end marker. Digit
                                // bytes may be ASCII or raw, which is why FindValue is used. Zero
                                // and Span travel as four digits offset by 2048, so the digits 1 9
                                // 4 8 give 1948 − 2048 = −100. Konbtad is offset by 128.
                                if (EIndex == Index + 15)
                                {
                                    KC100_E770_Params.BNo = (short)FindValue(KC100ReadData[Index + 2]);
                                    KC100_E770_Params.InputType = (short)FindValue(KC100ReadData[Index + 3]);
                                    KC100_E770_Params.Zero = (short)(BCD4toShortValue(KC100ReadData, Index + 4) - 2048);
                                    KC100_E770_Params.Span = (short)(BCD4toShortValue(KC100ReadData, Index + 8) - 2048);
                                    KC100_E770_Params.Curl = (short)FindValue(KC100ReadData[Index + 12]);
                                    KC100_E770_Params.Curh = (short)FindValue(KC100ReadData[Index + 13]);
                                    KC100_E770_Params.Konbtad = (short)(FindValue(KC100ReadData[Index + 14]) - 128);
                                    KC100_E770.ParamLoad = true;
                                    KC100_E770.MsgSyc = 30;
                                    KC100_E770.TurMsg = "Parametreler geri yüklendi.";
                                    KC100_E770.EngMsg = "Parameters are downloaded.";
                                    KC100_E770ComLog.RefreshListbox(ReceiveTxt(Index,EIndex),"");
                                }
                                break;
                            }
                        case 'M':
                            {
                                // Measurement reply of 14 bytes. A '-' (45) at Index + 3 negates
                                // PV, which is the five digits from Index + 4; CUR is the four
                                // digits from Index + 9. For example, '-' followed by 0 1 2 3 4
                                // gives PV −1234.
                                if (EIndex == Index + 13)
                                {
                                    KC100_E770_Params.PV = BCD5toShortValue(KC100ReadData, Index + 4);
                                    if (KC100ReadData[Index + 3] == 45) KC100_E770_Params.PV *= -1;
                                    KC100_E770_Params.CUR = BCD4toShortValue(KC100ReadData, Index + 9);                                    
                                    KC100_E770ComLog.RefreshListbox(ReceiveTxt(Index, EIndex), "");
                                }
                                break;
                            }
                        case 'T':
                            {
                                // Four-byte acknowledgement after a parameter write; only a status
                                // message is set.
                                if (EIndex == Index + 3)
                                {
                                    KC100_E770.MsgSyc = 30;
                                    KC100_E770.TurMsg = "Parametreler yüklendi.";
                                    KC100_E770.EngMsg = "Parameters are uploaded.";
                                    KC100_E770ComLog.RefreshListbox(ReceiveTxt(Index, EIndex), "");
                                }
                                break;
                            }
                        case 'D':
                            {
                                // Nine-byte reply to an output calibration. The message shows
                                // DaCalValue, the value that was sent, rather than anything read
                                // from the frame, labelled according to DaCalType 0, 1 or 2.
                                if (EIndex == Index + 8)
                                {
                                    KC100_E770.MsgSyc = 30;
                                    if (KC100_E770.DaCalType == 0)
                                    {
                                        KC100_E770.TurMsg = "Çıkış Değeri = " + KC100_E770.DaCalValue.ToString();
                                        KC100_E770.EngMsg = "Output Value = " + KC100_E770.DaCalValue.ToString();
                                    }
                                    else
                                    if (KC100_E770.DaCalType == 1)
                                    {
                                        KC100_E770.TurMsg = "4 mA Çıkış Değeri = " + KC100_E770.DaCalValue.ToString();
                                        KC100_E770.EngMsg = "4 mA Output Value = " + KC100_E770.DaCalValue.ToString();
                                    }
                                    else
                                    if (KC100_E770.DaCalType == 2)
                                    {
                                        KC100_E770.TurMsg = "20 mA Çıkış Değeri = " + KC100_E770.DaCalValue.ToString();
                                        KC100_E770.EngMsg = "20 mA Output Value = " + KC100_E770.DaCalValue.ToString();
                                    }
                                    KC100_E770ComLog.RefreshListbox(ReceiveTxt(Index, EIndex), "");
                                }
                                break;
                            }
                        case 'K':
                            {
                                if (EIndex == Index + 9)
                                {
                                    // Ten-byte reply to an input calibration. The five digits from
                                    // Index + 4 are shown, labelled according to DaCalType 0 to 3.
                                    Value = BCD5toShortValue(KC100ReadData, Index + 4);
                                    KC100_E770.MsgSyc = 30;
                                    if (KC100_E770.DaCalType == 0)
                                    {
                                        KC100_E770.TurMsg = "Ortam Kalibrasyon Değeri = " + Value.ToString();
                                        KC100_E770.EngMsg = "Ambiant Calibration Value = " + Value.ToString();
                                    }
                                    else
                                    if (KC100_E770.DaCalType == 1)
                                    {
                                        KC100_E770.TurMsg = "50 mV Kalibrasyon Değeri = " + Value.ToString();
                                        KC100_E770.EngMsg = "50 mV Calibration Value = " + Value.ToString();
                                    }
                                    else
                                    if (KC100_E770.DaCalType == 2)
                                    {
                                        KC100_E770.TurMsg = "0°C Kalibrasyon Değeri = " + Value.ToString();
                                        KC100_E770.EngMsg = "0°C Calibration Value = " + Value.ToString();
                                    }
                                    else
                                    if (KC100_E770.DaCalType == 3)
                                    {
                                        KC100_E770.TurMsg = "390 ohm Kalibrasyon Değeri = " + Value.ToString();
                                        KC100_E770.EngMsg = "390 ohm Calibration Value = " + Value.ToString();
                                    }
                                    KC100_E770ComLog.RefreshListbox(ReceiveTxt(Index, EIndex), "");
                                }
                                break;
                            }
                    }
                    // Any complete frame marks the link alive and restarts the 30-poll countdown,
                    // including a frame with an unknown letter or the wrong length.
                    KC100_E770.CommState = true;
                    KC100CommSyc = 30;                    
                    // Everything up to and including the end marker is removed, so bytes before
                    // the frame's start are discarded as well. Bytes after the end marker stay for
                    // the next call.
                    KC100ReadData.RemoveRange(0,EIndex+1);
                }
                else
                {
                    // The count goes down only from a positive value, so once it reaches zero
                    // CommState stays false until a frame arrives. With the 100 ms pause per step,
                    // 30 empty calls take at least three seconds.
                    if (KC100CommSyc > 0)
                    {
                        KC100CommSyc--;
                        if (KC100CommSyc == 0)
                            KC100_E770.CommState = false;
                    }
                }
            }
        }
        /// <summary>
        /// Formats the frame bytes from the start marker up to, but not including, the end marker
        /// as decimal numbers separated by spaces, followed by the time. It returns an empty string
        /// unless DeviceType is 1, so during the scan probe, where DeviceType is 0, the log
        /// receives empty text.
        /// </summary>
        private string ReceiveTxt(int SIndex,int EIndex)
        {
            string Ac = "";
            if (DeviceType == 1)
            {
                for (int i = SIndex; i < EIndex; i++)
                {
                    Ac += KC100ReadData[i] + " ";
                }
                Ac += DateTime.Now.ToString("dd/MM/yyyy") + " " +
      DateTime.Now.ToString("HH:mm:ss");
            }
            return Ac;
        }
        /// <summary>
        /// Formats the whole last frame in KC100WriteData, end marker included, the same way. It
        /// likewise returns text only while DeviceType is 1.
        /// </summary>
        private string SendTxt()
        {
            string Ac = "";
            if (DeviceType == 1)
            {
                for (int i = 0; i < KC100WriteData.Count; i++)
                {
                    Ac += KC100WriteData[i].ToString() + " ";
                }
                Ac += DateTime.Now.ToString("dd/MM/yyyy") + " " +
      DateTime.Now.ToString("HH:mm:ss");
            }
            return Ac;
        }

        /// <summary>
        /// Input calibration request: 222, 'K' (75), 1, the calibration type, 220. The letter is
        /// the same as that of the 'K' reply decoded in KC100CommFunction.
        /// </summary>
        private void SendKc100AdCalib()
        {
            KC100WriteData.Clear();
            KC100WriteData.Add(222);
            KC100WriteData.Add(75);            
            KC100WriteData.Add(1);
            KC100WriteData.Add((byte)KC100_E770.DaCalType);
            KC100WriteData.Add(220);
            KC100_E770ComLog.RefreshListbox("", SendTxt());
            KC100Serial.Write(KC100WriteData.ToArray(),0,KC100WriteData.Count);
        }
        /// <summary>
        /// 'D' (68) request carrying DaCalValue as four digit bytes, followed by the type; a value
        /// of 812 is sent as 0 8 1 2. The 'D' reply handler later shows this same value.
        /// </summary>
        private void SendKc100DaCalib()
        {
            KC100WriteData.Clear();
            KC100WriteData.Add(222);
            KC100WriteData.Add(68);
            KC100WriteData.Add(1);
            AddInteger(KC100_E770.DaCalValue, 4, KC100WriteData);
            KC100WriteData.Add((byte)KC100_E770.DaCalType);
            KC100WriteData.Add(220);
            KC100_E770ComLog.RefreshListbox("", SendTxt());
            KC100Serial.Write(KC100WriteData.ToArray(),0,KC100WriteData.Count);
        }
        /// <summary>
        /// The parameter write uses letter 'A' (65), the same letter as the parameter reply. The
        /// layout mirrors the 'A' reply, with the 2048 offset added to zero and span and the 128
        /// offset to Konbtad.
        /// </summary>
        private void SendKc100Param()
        {
            KC100WriteData.Clear();
            KC100WriteData.Add(222);
            KC100WriteData.Add(65);
            KC100WriteData.Add(1);
            KC100WriteData.Add((byte)KC100_E770_Params.InputType);
            // AddInteger writes four digit bytes, so a Zero of −100 becomes 1948 and is sent as 1
            // 9 4 8.
            AddInteger(KC100_E770_Params.Zero + 2048, 4, KC100WriteData);
            AddInteger(KC100_E770_Params.Span + 2048, 4, KC100WriteData);
            KC100WriteData.Add((byte)KC100_E770_Params.Curl);
            KC100WriteData.Add((byte)KC100_E770_Params.Curh);
            // Konbtad + 128 is cast to a byte, so the sum must stay within 0–255 to reach the
            // device unchanged.
            KC100WriteData.Add((byte)(KC100_E770_Params.Konbtad + 128));
            KC100WriteData.Add(220);
            KC100_E770ComLog.RefreshListbox("", SendTxt());
            KC100Serial.Write(KC100WriteData.ToArray(),0,KC100WriteData.Count);
        }
        /// <summary>
        /// Parameter read request: 222, 66, 1, 220, the shortest frame built here. The third byte
        /// is 1 in every request this class sends.
        /// </summary>
        private void TakeKc100Param()
        {
            KC100WriteData.Clear();            
            KC100WriteData.Add(222);
            KC100WriteData.Add(66);
            KC100WriteData.Add(1);
            KC100WriteData.Add(220);
            KC100_E770ComLog.RefreshListbox("", SendTxt());
            KC100Serial.Write(KC100WriteData.ToArray(),0,KC100WriteData.Count);
        }
        /// <summary>
        /// Appends Value as Digit decimal digit bytes with values 0–9, not ASCII characters. The
        /// format string of Digit zeros pads on the left, so AddInteger(37, 4, …) adds 0 0 3 7.
        /// Only the first Digit characters are used, so 12345 with 4 digits gives 1 2 3 4.
        /// </summary>
        public static void AddInteger(Int32 Value, int Digit, List<byte> message)
        {
            string a = Value.ToString(new string('0', Digit));
            for (int i = 0; i < Digit; i++)
            {
                message.Add((byte)(a[i] - '0'));
            }
        }
        /// <summary>
        /// Combines five digit bytes, most significant first, so 0 1 2 3 4 gives 1234. The sum is
        /// cast to short, so results above 32767 wrap to negative values.
        /// </summary>
        private short BCD5toShortValue(List<byte> Value,int index)
        {
            return (short)((10000 * Value[index]) + (1000 * Value[index + 1]) + (100 * Value[index + 2]) + (10 * Value[index + 3]) + Value[index + 4]);
        }
        /// <summary>
        /// Combines four digit bytes, most significant first. When every byte is 0–9 the result is
        /// at most 9999.
        /// </summary>
        private short BCD4toShortValue(List<byte> Value, int index)
        {
            return (short)((1000 * Value[index]) + (100 * Value[index + 1]) + (10 * Value[index + 2]) + Value[index + 3]);
        }
        /// <summary>
        /// Turns an ASCII digit ('0'–'9', bytes 48–57) into its value and passes any other byte
        /// through unchanged, so 53 gives 5 and 5 also gives 5.
        /// </summary>
        private int FindValue(int value)
        {
            if (value >= 48 && value <= 57) return value - '0'; else return value;
        }

        /// <summary>
        /// Scan probe: reads one register at 0x0032, sent as the bytes 0 and 50, from slave 1. Any
        /// OK reply identifies an E700 at the speed the link is currently set to.
        /// </summary>
        public static TModbusResult FindE700Device()
        {
            TModbusMessage Message = new TModbusMessage();
            Message.Add(0x01);
            Message.Add(0x3);
            Message.Add(0);
            Message.Add(50);
            Message.AddShort(1);
            Message.TRY_COUNT = 3;
            Message.EstimatedResponseTime = 300;
            Modbus.SendMessage(Message);
            return Message.Result;
        }
        /// <summary>
        /// Sets a device's speed and address without knowing its current speed. It broadcasts
        /// (slave 0) the new speed index to register 0xFC00 at 9600, 19200 and 38400 baud in turn,
        /// then switches the link to the new speed and broadcasts the address to register 0xFC01.
        /// Modbus devices send no reply to broadcast frames, so no result is checked and each frame
        /// is sent once.
        /// </summary>
        private void ChangeE700CommSettings(short Adrs, short Baud)
        {
            TModbusMessage Message9600;
            TModbusMessage Message19200;
            TModbusMessage Message38400;
            TModbusMessage MessageLast;
            Modbus.Close();
            Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
            Message9600 = new TModbusMessage();
            Message9600.Add(0x00);
            Message9600.Add(0x06);
            Message9600.Add(0xFC);
            Message9600.Add(0x00);
            Message9600.AddShort(Baud);            
            Message9600.TRY_COUNT = 1;
            Message9600.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message9600);
            Modbus.Close();
            Modbus.Configure3(PortName, 19200, Parity.Even, 8, StopBits.One);
            Message19200 = new TModbusMessage();
            Message19200.Add(0x00);
            Message19200.Add(0x06);
            Message19200.Add(0xFC);
            Message19200.Add(0x00);
            Message19200.AddShort(Baud);            
            Message19200.TRY_COUNT = 1;
            Message19200.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message19200);
            Modbus.Close();
            Modbus.Configure3(PortName, 38400, Parity.Even, 8, StopBits.One);
            Message38400 = new TModbusMessage();
            Message38400.Add(0x00);
            Message38400.Add(0x06);
            Message38400.Add(0xFC);
            Message38400.Add(0x00);
            Message38400.AddShort(Baud);            
            Message38400.TRY_COUNT = 1;
            Message38400.EstimatedResponseTime = 200;
            Modbus.SendMessage(Message38400);
            Modbus.Close();
            // The speed is 9600 × 2^Baud, so Baud 0 gives 9600 and 2 gives 38400. The address is
            // sent at the newly chosen speed, and the link stays open at that speed for the
            // caller.
            Modbus.Configure3(PortName, 9600 * (int)Math.Pow(2, Baud), Parity.Even, 8, StopBits.One);
            MessageLast = new TModbusMessage();
            MessageLast.Add(0x00);
            MessageLast.Add(0x06);
            MessageLast.Add(0xFC);
            MessageLast.Add(0x01);
            MessageLast.AddShort(Adrs);            
            MessageLast.TRY_COUNT = 1;
            MessageLast.EstimatedResponseTime = 200;
            Modbus.SendMessage(MessageLast);
        }
        /// <summary>
        /// Endless loop of the polling thread. While a device is found, it waits and then runs one
        /// poll step for DeviceType: 100 ms for the KC100 serial protocol and 250 ms for the Modbus
        /// families. Otherwise it only serves ModbusClose, closing the link once after each dialog
        /// ends.
        /// </summary>
        private void CommFunction()
        {
            while(true)
            {
                if(DeviceFound)
                {
                    switch(DeviceType)
                    {
                        // The KC100 step runs under the KC100ReadData lock, the same lock
                        // ScanDevice takes to close the port, so the port is not closed in the
                        // middle of a step.
                        case 1: Thread.Sleep(100); lock (KC100ReadData) KC100CommFunction(); break;
                        case 2: Thread.Sleep(250);KC200CommFunction(); break;
                        case 3: Thread.Sleep(250);E700CommFunction(); break;
                        case 4: Thread.Sleep(250);E790CommFunction(); break;
                        case 5: Thread.Sleep(250); EPRMCEVCommFunction(); break;
                        case 6: Thread.Sleep(250); KC100YENICommFunction(KC102.DevAddress); break;
                        case 7: Thread.Sleep(250); E700ACGirisCommFunction(); break;
                    }                    
                }
                else
                {
                    // ModbusClose is cleared before Close is called, so each request closes the
                    // link once.
                    if(ModbusClose)
                    {
                        ModbusClose = false;
                        Modbus.Close();
                    }
                }
            }
        }
        
        /// <summary>
        /// Endless loop of the scan thread. While ScanOK is false it runs one probe per pass,
        /// selected by DevSayac, and each probe opens and closes the port itself. A hit sets
        /// DeviceType, which ends the probing. The thread then shows the matching dialog modally,
        /// with DeviceFound set so CommFunction polls in the meantime, and afterwards resets
        /// DeviceType and waits for the next scan request.
        /// </summary>
        private void ScanDevice()
        {
            int DevSayac = 0;
            int d=0;
            // Counter delays the E700 reset. Each new scan starts it at 3 and each E700 probe
            // lowers it by one, so from the fourth pass on, every E700 attempt first forces the
            // device to address 1 and speed index 0.
            int Counter = 3;
            while (true)
            {
                // After a session this outer loop keeps spinning with ScanOK true until the scan
                // button clears it. Each new scan then starts again at the KC100 probe with a
                // fresh E700 delay.
                Counter = 3;
                DevSayac = 0;                
                while (!ScanOK)
                {
                    // The scanning message is rewritten on every pass, so a message left from an
                    // earlier session is replaced.
                    TurMsg = "Bilgisayara bağlı cihazlar taranıyor.";
                    EngMsg = "The devices connected to the computer are being scanned.";
                    // Any exception from a probe, such as a port that cannot be opened, is
                    // discarded. An exception thrown before DevSayac is changed makes the same
                    // probe run again on the next pass.
                    try
                    {                       
                        // Probe order: 0 KC100 framed protocol, 1 KC200, 2 E700, 3 E790, 4 EMST27,
                        // 5 KC102, 6 E700ACGiris. A miss advances DevSayac, and a miss on the last
                        // family wraps it back to 0.
                        switch (DevSayac)
                        {
                            #region KC100                           
                            case 0:
                                // The port follows the latest choice in the COM Port menu.
                                if (!KC100Serial.IsOpen) { KC100Serial.PortName = PortName; KC100Serial.Open(); }
                                // KC100CommFunction sends nothing unless a KC100 request flag is
                                // set. With none set, the probe succeeds only if a complete
                                // 222…220 frame arrives on its own during this one-second wait.
                                Thread.Sleep(1000);
                                // CommState is cleared first, so only a frame received during this
                                // probe can set it.
                                KC100_E770.CommState = false;
                                KC100CommFunction();
                                // The port and the buffer are released whatever the result; a
                                // KC100 session reopens the port.
                                KC100Serial.Close();
                                KC100ReadData.Clear();
                                if (KC100_E770.CommState)
                                    DeviceType = 1;
                                else
                                    DevSayac++;
                                break;
                            #endregion
                            #region KC200               
                            case 1:
                                // The KC200 is probed at 9600 baud only.
                                Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                                TModbusResult KC200 = FindKC200Device();
                                Modbus.Close();
                                if (KC200 == TModbusResult.mrOK)
                                    DeviceType = 2;
                                else
                                    DevSayac++;
                                break;
                            #endregion
                            #region E700
                            case 2:
                                // The E700 is tried at 9600, 19200 and 38400 baud (d = 0, 1, 2).
                                // On a hit the loop breaks with d still holding the speed index,
                                // which the session later uses for Configure3 and for
                                // E700_Params.BAUD.
                                for (d = 0; d < 3; d++)
                                {
                                    Modbus.Configure3(PortName, 9600 * (int)Math.Pow(2, d), Parity.Even, 8, StopBits.One);
                                    // Once Counter has reached zero, each attempt is preceded by a
                                    // broadcast setting address 1 and speed index 0.
                                    if (Counter == 0) ChangeE700CommSettings(01, 0);
                                    TModbusResult E700 = FindE700Device();
                                    Modbus.Close();
                                    if (E700 == TModbusResult.mrOK)
                                    {                                        
                                        DeviceType = 3;
                                        break;
                                    }
                                }
                                if (Counter > 0) Counter--;
                                // DevSayac advances even on a hit, but DeviceType 3 still ends the
                                // probing below.
                                DevSayac++;
                                break;
                            #endregion
                            #region E790
                            case 3:
                                Modbus.Configure3(PortName,9600, Parity.Even, 8, StopBits.One);
                                // FindE790Device returns the DeviceType itself, either 4 or 0.
                                DeviceType= FindE790Device();
                                Modbus.Close();
                                if (DeviceType == 0)
                                    DevSayac++;
                                break;
                            #endregion
                            #region EPRMCEV                          
                            case 4:
                                Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                                TModbusResult EPRMCEV = FindEPRMCEVDevice();
                                Modbus.Close();
                                if (EPRMCEV == TModbusResult.mrOK)                                
                                    DeviceType = 5;                                
                                else
                                    DevSayac++;
                                break;
                            #endregion
                            #region KC100YENI
                            case 5:
                                Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                                // KC102 devices are looked for at slave 37 and then at 38. The
                                // address that answers is stored in KC102.DevAddress for the
                                // polling step.
                                TModbusResult KC100YENIA = FindKC100YENIDevice(37);
                                Modbus.Close();
                                if (KC100YENIA == TModbusResult.mrOK)
                                {
                                    DeviceType = 6;
                                    KC102.DevAddress = 37;
                                }
                                else
                                {
                                    Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                                    KC100YENIA = FindKC100YENIDevice(38);
                                    Modbus.Close();
                                    if (KC100YENIA == TModbusResult.mrOK)
                                    {
                                        DeviceType = 6;
                                        KC102.DevAddress = 38;
                                    }
                                    else
                                    {
                                        DevSayac++;
                                    }
                                }
                                break;
                            #endregion
                            #region E700ACGiris
                            case 6:
                                Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                                TModbusResult E700ACGiris = FindE700ACGirisDevice();
                                Modbus.Close();
                                // After the last family, a miss sets DevSayac back to 0 and the
                                // cycle starts again with the KC100 probe.
                                if (E700ACGiris == TModbusResult.mrOK)
                                    DeviceType = 7;
                                else
                                    DevSayac = 0;
                                break;
                            #endregion
                            default:                                                   
                                break;
                        }
                        // Any DeviceType other than 0 ends the probing.
                        if (DeviceType != 0) { ScanOK = true; }
                    }
                    catch { }
                }
                // Each case follows the same order. It shows the found message and waits until the
                // timer has counted DlyTime down, which is 5 ticks of the timer's default 100 ms
                // interval, about half a second. Then it creates the dialog once, opens the link
                // at the found settings, sets DeviceFound, and blocks in ShowDialog until the user
                // closes the dialog.
                switch (DeviceType)
                {
                    case 1:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (KC100_E770P == null) KC100_E770P = new KC100_E770();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The probe closed the KC100 port, so it is reopened here for the session.
                        if (!KC100Serial.IsOpen) KC100Serial.Open();
                        DeviceFound = true;
                        // The countdown starts full, so the link counts as alive for the first 30
                        // polls even before any frame arrives.
                        KC100CommSyc = 30;
                        KC100_E770P.ShowDialog();
                        // The polling thread is stopped, and the port is closed once it has left
                        // its current poll.
                        DeviceFound = false;
                        lock (KC100ReadData)
                        {
                            KC100Serial.Close();
                            KC100ReadData.Clear();
                        }
                        // If ScanOK was cleared while the dialog was open, which the scan button
                        // does, the closed message is skipped and the outer loop starts a new scan
                        // at once.
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 2:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (KC200_E780P == null) KC200_E780P = new KC200_E780();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The KC200 was found at 9600 baud, so the session uses the same speed.
                        Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        KC200_E780P.ShowDialog();
                        // ModbusClose is raised before DeviceFound is cleared, so the polling
                        // thread closes the link on its next idle pass.
                        ModbusClose = true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 3:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (E700P == null) E700P = new E700();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The link is opened at the speed index d found by the probe, and the
                        // device is taken to be at slave 1, the address the probe used.
                        Modbus.Configure3(PortName, 9600 * (int)Math.Pow(2, d), Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        E700_Params.BAUD = (short)d;
                        E700_Params.ADRS = 1;
                        E700P.ShowDialog();
                        ModbusClose = true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 4:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (E790P == null) E790P = new E790();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The E790 probe ran at 9600 baud, and the session uses the same speed.
                        Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        E790P.ShowDialog();
                        ModbusClose= true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 5:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (EPRMCEVP == null) EPRMCEVP=new EMST27();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The session uses the 9600 baud at which slave 0x24 was found.
                        Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        EPRMCEVP.ShowDialog();
                        ModbusClose = true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 6:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (KC100YENIP == null) KC100YENIP = new KC102();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The session uses the 9600 baud at which the KC102 probe succeeded; the
                        // address comes from KC102.DevAddress.
                        Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        KC100YENIP.ShowDialog();
                        ModbusClose = true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                    case 7:
                        DlyTime = 5;
                        TurMsg = "Cihaz bulundu. Konfigurasyon programı açılıyor.";
                        EngMsg = "Device found. The configuration program opens.";
                        while (DlyTime > 0)
                        {
                        }
                        if (E700ACGirisP == null) E700ACGirisP = new E700ACGiris();
                        TurMsg = "Konfigurasyon programı açıldı.";
                        EngMsg = "The configuration program opened.";
                        // The session uses the 9600 baud at which slave 0x27 was found.
                        Modbus.Configure3(PortName, 9600, Parity.Even, 8, StopBits.One);
                        DeviceFound = true;
                        E700ACGirisP.ShowDialog();
                        ModbusClose = true;
                        DeviceFound = false;
                        if (ScanOK)
                        {
                            TurMsg = "Konfigurasyon programı kullanıcı tarafından kapatıldı.";
                            EngMsg = "The configuration program has been closed by the user.";
                        }
                        break;
                }
                // DeviceType is cleared so the next scan starts from nothing. The scan button is
                // re-enabled only if no new scan was requested while the dialog was open.
                DeviceType = 0;
                if (ScanOK) AraBtnStat = true;
            }
        }
        /// <summary>
        /// Ticks only the clicked port and saves it as the new port. It also makes sure a KC100
        /// port object and a scan thread exist, since neither is created when the form starts
        /// without the saved port.
        /// </summary>
        private void ComPortClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem clickedMenuItem = (ToolStripMenuItem)sender;
            for (int i = 0; i < cOMPortToolStripMenuItem.DropDownItems.Count; i++)
            {
                if (clickedMenuItem.Text == cOMPortToolStripMenuItem.DropDownItems[i].Text)
                {
                    ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Checked = false;
                }
            }
            // The choice is saved to file at once, so it survives a restart.
            Param.COMPort = clickedMenuItem.Text;
            PortName = Param.COMPort;
            Param.WriteToFileDirect();
            // An existing KC100 port object keeps its old name here; the scan probe assigns
            // PortName to it before opening it.
            if (KC100Serial == null) KC100Serial = new SerialPort(PortName, 1200, Parity.Even, 8, StopBits.One);
            // A scan thread is started only the first time. A thread that is already running uses
            // the new PortName on its next probe.
            if (DeviceScan == null)
            {
                DeviceScan = new Thread(ScanDevice);
                DeviceScan.Priority = ThreadPriority.Highest;
                DeviceScan.Start();
            }
            AraBtnStat = false;
        }
        /// <summary>
        /// The language change shows on the next timer tick through LoadLanguage and FindLanguage,
        /// and the choice is saved to file at once.
        /// </summary>
        private void turkçeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Param.Dil = "Türkçe";
            englishToolStripMenuItem.Checked = false;
            turkçeToolStripMenuItem.Checked = true;
            Param.WriteToFileDirect();
        }
        /// <summary>
        /// Same as the Turkish item, here for English.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Param.Dil = "English";
            turkçeToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = true;
            Param.WriteToFileDirect();
        }

        /// <summary>
        /// Starts a new scan. It refreshes the port menu, starts a new scan thread if the old one
        /// has ended, and clears ScanOK so the outer loop of the running thread begins probing
        /// again.
        /// </summary>
        private void araBtn_Click(object sender, EventArgs e)
        {
            if (FindPorts()) 
            {                
                // The saved port is present again, though the port timer cleared PortName when
                // it went away.
                PortName = Param.COMPort;
                // This runs only after a scan thread exists, since the button is enabled only
                // through AraBtnStat, which is first set true by the scan thread.
                if (!DeviceScan.IsAlive)
                {
                    if (KC100Serial == null)
                        KC100Serial = new SerialPort(PortName, 1200, Parity.Even, 8, StopBits.One);
                    DeviceScan = new Thread(ScanDevice);
                    DeviceScan.Priority = ThreadPriority.Highest;
                    DeviceScan.Start();
                }
                // Clearing ScanOK is what starts a new scan in a thread that is still running.
                ScanOK = false;                
                AraBtnStat = false;
            }
            else
            {
                // With the saved port missing, the button stays enabled so the user can try again
                // after the port is back.
                TurMsg = Param.COMPort + " mevcut değil.";
                EngMsg = Param.COMPort + " is not exist.";
                AraBtnStat = true;
            }
        }
        /// <summary>
        /// UI-thread housekeeping on every tick of timer1, whose interval is left at the 100 ms
        /// default. It shows the status text, counts down DlyTime, applies AraBtnStat and refreshes
        /// the language. It also serves file-dialog requests from other threads and watches the
        /// port list.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            label1.Text = FindLanguage(Param.Dil,TurMsg,EngMsg);
            // DlyTime is lowered only here, so the scan thread's wait before a dialog depends on
            // this timer running.
            if (DlyTime > 0) DlyTime--;            
            if(AraBtnStat) araBtn.Enabled=true; else araBtn.Enabled=false;
            LoadLanguage();            
            // SaveFileOpened blocks a second dialog while ShowDialog runs, because the modal
            // message loop keeps delivering timer ticks.
            if (SaveFileOpens && !SaveFileOpened)
            {
                saveFileDialog1.Filter = "*.dat|*.dat";                
                SaveFileOpened = true;
                SaveFileResult = saveFileDialog1.ShowDialog();
                if (SaveFileResult == DialogResult.OK)
                {
                    // SaveFileName changes only on OK. After Cancel it keeps the previous name,
                    // and SaveFileResult tells which case happened.
                    SaveFileName = saveFileDialog1.FileName;
                }
                // Clearing SaveFileOpens marks the request as served once the dialog has closed.
                SaveFileOpens = false;
                SaveFileOpened = false;
            }
            if (OpenFileOpens && !OpenFileOpened)
            {
                // Same flow as the save dialog, for opening a .dat file.
                openFileDialog1.Filter = "*.dat|*.dat";                
                OpenFileOpened = true;
                OpenFileResult = openFileDialog1.ShowDialog();
                if (OpenFileResult == DialogResult.OK)
                {
                    OpenFileName = openFileDialog1.FileName;
                }
                OpenFileOpens = false;
                OpenFileOpened = false;
            }


            /************************COM PORT KONTROL*******************************/
            bool PortBul = false;            
            // Port changes are found by comparing the current names with the list from the
            // previous tick, element by element and in order. The menu is rebuilt only when the
            // two lists differ.
            string[] LastPorts = TModbus.Ports;
            TModbus.Ports = SerialPort.GetPortNames();
            if (!TModbus.Ports.SequenceEqual(LastPorts))
            {
                cOMPortToolStripMenuItem.DropDownItems.Clear();
                for (int i = 0; i < TModbus.Ports.Length; i++)
                {
                    cOMPortToolStripMenuItem.DropDownItems.Add(TModbus.Ports[i]);
                    ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Click += ComPortClicked;
                    if (Param.COMPort == TModbus.Ports[i])
                    {
                        PortBul = true;
                        ((ToolStripMenuItem)cOMPortToolStripMenuItem.DropDownItems[i]).Checked = true;
                    }
                }
                // If the saved port is gone, PortName is emptied while Param.COMPort keeps the
                // saved choice.
                if (!PortBul)
                {
                    PortName = "";
                }
            }
            /************************COM PORT KONTROL*******************************/
        }       
        /// <summary>
        /// Stops both background threads and closes the Modbus link when the window closes.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DeviceScan != null) DeviceScan.Abort();
            if (Communication != null) Communication.Abort();
            Modbus.Close();
        }
    }
}
