/*
 * Runs a vehicle weighing and billing screen. A background worker connects once to the scale, over
 * TCP or a serial port chosen by the ConnectionType setting, and keeps ReceivedWeight current; a
 * one-second timer copies that value and the clock onto the form. The operator starts with Add
 * (defaults through SetData), types a registration number whose lost focus loads reminders and
 * earlier weighings, takes the live reading with Receive Weight (SetWeight), then Save numbers,
 * stores and prints the weighment. Find loads past rows for reprinting. A set of boolean flags
 * stops the change handlers from reacting while the code itself fills or resets controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Mime;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using WeighBill.BusinessObjects;
using WeighBill.Data;

namespace WeighBill.Forms
{
    public partial class WeighForm : Form
    {
        /// <summary>
        /// Set true while the form load or Add fills controls from code, so the vehicle and
        /// material handlers skip SetAmount and the weight resets.
        /// </summary>
        bool IsFormLoading;
        /// <summary>
        /// True only while Cancel runs ResetFields. The checkbox and dropdown handlers raised by
        /// the reset see it and return without doing anything.
        /// </summary>
        bool btnCancelAddClicked;
        /// <summary>
        /// Same role as btnCancelAddClicked, but for the Back button's call to ResetFields.
        /// </summary>
        bool btnBackClicked;
        /// <summary>
        /// Set by Add and cleared when the operator dismisses a reminder. While it stays true, each
        /// lost focus on the registration box asks dataAccess for a reminder again.
        /// </summary>
        bool showReminder;
        /// <summary>
        /// True from Find until Back, find Cancel or an empty search. It lets a double-click load a
        /// grid row, and it makes the old-weight dialog return to the find buttons instead of the
        /// add buttons.
        /// </summary>
        bool btnFindClicked;
        /// <summary>
        /// While true, registration text changes and lost focus neither clear the grid nor reload
        /// history. Find, the find proceed step and a double-click on a result set it around their
        /// own writes to the registration box.
        /// </summary>
        bool OnSearchResultClick;

        /// <summary>
        /// These are read once when the type is first used. Only the exact value "TCP" picks the
        /// network path; any other value, or none, opens the serial port.
        /// </summary>
        private static readonly string ConnectionType = ConfigurationManager.AppSettings["ConnectionType"];
        private static readonly string ipAddress = ConfigurationManager.AppSettings["ipAddress"];
        /// <summary>
        /// A missing key converts to 0. Text that is not a number throws while the type
        /// initializes.
        /// </summary>
        private static readonly int port = Convert.ToInt32(ConfigurationManager.AppSettings["port"]);

        private Font printFont;
        /// <summary>
        /// Only pd_PrintPage reads these two. They are shared so that successive pages continue
        /// reading the same file.
        /// </summary>
        private StreamReader streamToPrint;

        /// <summary>
        /// Holds the latest scale reading. The connection code writes it from a worker or port
        /// thread, and the timer and Receive Weight read it. Errors reset it to 0.
        /// </summary>
        private double ReceivedWeight;
        /// <summary>
        /// SetNewSerialNumber computes this just before SaveWeighInfo copies it into
        /// pWeight.NewSerialNo, so its value is valid only during a Save.
        /// </summary>
        private string NewSrNo;
        /// <summary>
        /// Serial of the recent new weighment found for this vehicle. SaveWeighInfo stores it as
        /// the base serial for every follow-up weighment.
        /// </summary>
        private string BaseSerialNo;
        /// <summary>
        /// Time each weight was taken: now for a live reading, or the stored time for a weight
        /// reused from history or the old-weight list. Both times pass to pWeight and appear on the
        /// slip.
        /// </summary>
        private DateTime? GrossTime;
        private DateTime? TareTime;
        /// <summary>
        /// True when the material text is exactly "EMPTY". It decides whether a new reading is a
        /// tare or a gross weight, and whether SetAmount uses the gross or tare rate.
        /// </summary>
        private bool IsMaterialEmpty = false;
        /// <summary>
        /// Backs gvWeighment. At most one row has IsNew set: the unsaved weighment that SetWeight
        /// builds from the weight boxes.
        /// </summary>
        List<WeighInfo> GridData = new List<WeighInfo>();
        /// <summary>
        /// Loaded once in SetDropdownvalues. The combo selection is matched against it by VehicleNo
        /// when a stored weighment is shown.
        /// </summary>
        List<Vehicle> Vehicles = new List<Vehicle>();
        /// <summary>
        /// Set by a successful Receive Weight so that leaving the registration box does not reload
        /// history over the new reading. Any change to the registration text clears it.
        /// </summary>
        private bool IsWeighReceivedCheck;
        /// <summary>
        /// 1 for tare and 2 for gross while the old-weight list is open. Both Proceed and Cancel
        /// reset it to 0.
        /// </summary>
        private int OldWeightType = 0;
        /// <summary>
        /// Taken from the base weighment's tare. SetWeight and the material handler use it to
        /// decide which stored figure counts as the tare.
        /// </summary>
        private bool HasTareWeight = false;

        SerialPort serialPort = new SerialPort();
        protected DataAccess dataAccess = new DataAccess();
        private TcpListener tcpListener = null;
        /// <summary>
        /// The Elapsed event runs on a thread-pool thread every 1000 ms. This is why HandleTimer
        /// has to marshal its control updates onto the UI thread.
        /// </summary>
        public System.Timers.Timer timer = new System.Timers.Timer(1000);
        /// <summary>
        /// Nothing in SetWeight happens until one reading has parsed. A connection or parse error
        /// sets it back to false.
        /// </summary>
        private bool IsWeightReceived;
        private long CustomerCode;

        /// <summary>
        /// One shared record that both print methods format. Save and Print fill it through
        /// SaveWeighInfo, and the find-mode Print fills it from the selected grid row.
        /// </summary>
        private SaveWeight pWeight = new SaveWeight();
        /// <summary>
        /// The filled template text that PrintDoc_PrintPage draws.
        /// </summary>
        private string printContent = "";

        public WeighForm()
        {
            InitializeComponent();
            // The async lambda awaits a task that HandleTimer has already completed, so all the
            // work runs synchronously inside the Elapsed callback.
            timer.Elapsed += async (sender, e) => await HandleTimer();
        }

        /// <summary>
        /// The order matters. The combos are bound before any code selects a vehicle or material,
        /// and the event log exists before the worker can report a connection error. The scale
        /// connection runs on a BackgroundWorker so the form does not wait for it.
        /// </summary>
        private void WeighForm_Load(object sender, EventArgs e)
        {
            IsFormLoading = true;
            // The chained assignment sets both values to false. Columns come only from the
            // designer's DataPropertyName bindings.
            gvWeighment.AutoGenerateColumns = IsWeighReceivedCheck = false;
            // Called once on every load, before the combos are bound and the grid is cleared.
            dataAccess.RemoveRecords();
            LabelWeightReceived.Text = "";
            SetDropdownvalues();
            ClearDataGrid();
            
            // The log writes under the "Application" source on the local machine. The connect and
            // receive error paths all log through this field.
            if (eventLog == null)
                eventLog = new EventLog("Application", System.Environment.MachineName, "Application");

            worker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };
            worker.DoWork += Worker_DoWork;
            if (!worker.IsBusy)
            {
                worker.RunWorkerAsync();
            }
            
            
            FrameButton1.Visible = true;
            // Ends loading with only the Add, Find and Exit frame showing.
            Framebutton2.Visible = FrameButton3.Visible = IsFormLoading = false;
        }

        private BackgroundWorker worker;
        private EventLog eventLog;
        /// <summary>
        /// Runs on a pool thread. ConnectTCP is async void, so DoWork returns at its first await
        /// while the read loop continues. The serial path returns once the port is open, and later
        /// readings arrive through DataReceived.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (ConnectionType=="TCP")
            {
                ConnectTCP();
            }
            else
            {
                ConnectSerialPort();
            }
            
        }

        /// <summary>
        /// Invoke blocks the timer thread until the UI thread has applied the update. The weight
        /// label therefore shows ReceivedWeight as of each tick, and clicking Receive Weight also
        /// refreshes it.
        /// </summary>
        private Task HandleTimer()
        {
            Console.WriteLine("The Elapsed event was raised at {0:HH:mm:ss.fff}", DateTime.Now);
            txtDateTime.Invoke(new Action(() =>
            {
                txtDateTime.Text = DateTime.Now.ToString();
                LabelWeightReceived.Text = ReceivedWeight.ToString();
                toolStripStatusLabel1.Text = DateTime.Now.ToString();
            }));
            return Task.FromResult(0);
        }

        /// <summary>
        /// Connects once to the configured address and port and reads until the stream ends or an
        /// error occurs. Nothing here reconnects afterwards. An address that IPAddress.Parse
        /// rejects lands in the catch.
        /// </summary>
        private async void ConnectTCP()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    eventLog.WriteEntry("Before await Connect...");
                    await client.ConnectAsync(IPAddress.Parse(ipAddress), port);
                    if (client.Connected)
                    {

                        using (NetworkStream netStream = client.GetStream())
                        {
                            StreamReader reader = new StreamReader(netStream);
                            string reading;
                            // ReadLine returns null only when the scale closes the stream. Until then
                            // this loop keeps overwriting the weight with each line it receives.
                            while ((reading = reader.ReadLine())
                                   != null)
                            {
                                IsWeightReceived = true;
                                // Each line is one reading with a '.' decimal point, however the
                                // reads split or join the lines. Text that is not a number makes
                                // the conversion throw and ends the connection through the catch.
                                ReceivedWeight = Convert.ToDouble(reading, CultureInfo.InvariantCulture);
                                Console.WriteLine(string.Format("Reading data...{0}", client.Connected));
                            }
                        }

                        client.Close();
                    }
                }
            }
            catch (Exception e1)
            {
                // After a failure, Receive Weight has no effect until a new reading arrives.
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine("ConnectTCP Error: " + e1.ToString());
                eventLog.WriteEntry("ConnectTCP Error: " + e1.ToString(),
                    EventLogEntryType.Error, 101, 1);
            }
            finally
            {
                Console.WriteLine("finally...");
            }
        }

        /// <summary>
        /// Builds the port from the appSettings values and opens it. When the parity or stop-bits
        /// text does not parse, TryParse leaves the enum's zero value. A missing DataBits key
        /// converts to 0.
        /// </summary>
        private void ConnectSerialPort()
        {
            try
            {
                // Get serial port parameters from config
                string portName = ConfigurationManager.AppSettings["PortName"];
                string baudRate = ConfigurationManager.AppSettings["BaudRate"];
                string parity = ConfigurationManager.AppSettings["Parity"];
                int dataBits = Convert.ToInt16(ConfigurationManager.AppSettings["DataBits"]);
                string stopBits = ConfigurationManager.AppSettings["StopBits"];
                bool dtrEnable = Convert.ToBoolean(ConfigurationManager.AppSettings["DtrEnable"]);
                
                Parity parityPresent;
                Enum.TryParse(parity, out parityPresent);
                StopBits stopBitsPresent;
                Enum.TryParse(stopBits, out stopBitsPresent);

                // Closes a port left open from an earlier call before the field is replaced.
                if (serialPort.IsOpen) serialPort.Close();
                serialPort =
                    new SerialPort(portName, Convert.ToInt32(baudRate), parityPresent, dataBits, stopBitsPresent);

                serialPort.DtrEnable = dtrEnable;
                
                serialPort.Open();
                // The handler is attached after Open, so readings are handled only once the open
                // has succeeded.
                serialPort.DataReceived += serialPort_DataReceived;

            }
            catch (Exception e1)
            {
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine("ConnectTCP Error: " + e1.ToString());
                eventLog.WriteEntry("ConnectSerialPort Error: " + e1.ToString(),
                    EventLogEntryType.Error, 101, 1);
            }
            finally
            {
                Console.WriteLine("finally connect serial port...");
            }
        }

        /// <summary>
        /// Raised on a port thread. Invoke runs the parse on the UI thread, and an exception thrown
        /// there comes back to this thread and lands in the catch. ReadExisting returns everything
        /// buffered, so the chunk must be exactly one whole number: "12340" parses, while "1234.5"
        /// or two readings joined together zero the weight.
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    ReceivedWeight = Convert.ToInt32(serialPort.ReadExisting());
                    IsWeightReceived = true;
                }));
            }
            catch (Exception ex)
            {
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine(ex.ToString());
                eventLog.WriteEntry("SerialPort_DataReceived Error: " + ex.ToString(),
                    EventLogEntryType.Error, 101, 1);
            }
            finally
            {
                Console.WriteLine("finally serial port data received...");
            }
        }

        /// <summary>
        /// Same connect and read loop as ConnectTCP. Errors go only to the console and are not
        /// written to the event log.
        /// </summary>
        private async void ConnectAndGetData()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    Console.WriteLine("Before await Connect...");
                    await client.ConnectAsync(IPAddress.Parse(ipAddress), port);
                    if (client.Connected)
                    {

                        using (NetworkStream netStream = client.GetStream())
                        {
                            StreamReader reader = new StreamReader(netStream);
                            string reading;
                            while ((reading = reader.ReadLine())
                                   != null)
                            {
                                IsWeightReceived = true;
                                ReceivedWeight = Convert.ToDouble(reading, CultureInfo.InvariantCulture);
                                Console.WriteLine(string.Format("Reading data...{0}", client.Connected));
                            }
                        }

                        client.Close();
                    }
                }
            }
            catch (Exception e1)
            {
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine(e1.ToString());
            }
            finally
            {
                Console.WriteLine("finally...");
            }

        }

        

        void PrintWeighmentUnique()
        {
            if (pWeight == null)
            {
                MessageBox.Show("Error. Missing Print Weight..");
            }
            else
            {
                // Each slip goes to its own file in the application folder, named with the time
                // down to milliseconds.
                var outPath = AppContext.BaseDirectory + "\\weighment" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff") +
                              ".txt";
                var fieldContents = File.ReadAllText(AppContext.BaseDirectory + "\\PrinterTemplate\\Weighment.txt");
                Dictionary<string, string>
                    values = new Dictionary<string, string>();
                Dictionary<string, string> replaceMap = new Dictionary<string, string>();

                //Add Data 

            values.Add("@SNo", pWeight.SerialNo);
            values.Add("@Date", pWeight.WeighDate == null ? "" : pWeight.WeighDate.Value.ToShortDateString());
            values.Add("@Time", pWeight.WeighDate == null ? "" : pWeight.WeighDate.Value.ToShortTimeString());
            values.Add("@VNoSpaceBraceVTypeEoBrace", pWeight.VehicleRegNo + " (" + pWeight.VehicleType + ")");
            values.Add("@VNo(VType)", pWeight.VehicleRegNo + "(" + pWeight.VehicleType + ")");
            values.Add("@VType", pWeight.VehicleType);
            // The stored amount text gets ".00" appended, so "150" prints as "150.00".
            values.Add("@Amount", pWeight.Amount + ".00");
            values.Add("@MaterialName", pWeight.MaterialName);
            // A zero weight prints blank, and so do its date and time.
            values.Add("@GWeight", pWeight.GrossWeight==0?"": string.Format("{0} Kg.",pWeight.GrossWeight));
            values.Add("@TWeight", pWeight.TareWeight == 0 ? "" : string.Format("{0} Kg.", pWeight.TareWeight));
            values.Add("@NWeight", pWeight.NetWeight == 0 ? "" : string.Format("{0} Kg.", pWeight.NetWeight));
            // Expects GrossTime and TareTime to be set whenever the matching weight is non-zero.
            // Calling .Value on a null time throws InvalidOperationException.
            values.Add("@GWDate", pWeight.GrossWeight != 0 ? pWeight.GrossTime.Value.ToShortDateString() : "");
            values.Add("@TWDate", pWeight.TareWeight != 0 ? pWeight.TareTime.Value.ToShortDateString() : "");
            values.Add("@GWTime", pWeight.GrossWeight != 0 ? pWeight.GrossTime.Value.ToShortTimeString() : "");
            values.Add("@TWTime", pWeight.TareWeight != 0 ? pWeight.TareTime.Value.ToShortTimeString() : "");
            values.Add("@ContainerNo", string.IsNullOrEmpty(pWeight.ContainerNo)?"": "Cont No :" + pWeight.ContainerNo);
                foreach (var s in values)
                {
                    foreach (Match match in Regex.Matches(fieldContents, Regex.Escape(s.Key)))
                    {
                        var substring = fieldContents.Substring(0, match.Index);
                        // lineNumber, lastNewLine and position only feed the console trace below.
                        var lineNumber = substring.LongCount(chr => chr == '\n') + 1;
                        var lastNewLine = fieldContents.LastIndexOf("\n", match.Index);
                        var position = match.Index - lastNewLine;
                        // Takes the key plus the next two characters. Those must be digits, or the
                        // width conversion throws FormatException; a key closer than two
                        // characters to the end of the file makes Substring throw.
                        var placeholder = fieldContents.Substring(match.Index, s.Key.Length + 2);
                        var width = Convert.ToInt32(placeholder.Substring(placeholder.Length - 2, 2));
                        // A placeholder that appears more than once is mapped once. The single
                        // Replace pass below changes every copy.
                        if (replaceMap.ContainsKey(placeholder))
                        {
                            continue;
                        }
                        else
                        {
                            replaceMap.Add(placeholder, s.Value.PadRight(width));
                            Console.WriteLine(String.Format("Found {0} at line {1} at position {2} at fis {3} at posi {4}",
                                match.Value, lineNumber, match.Index, lastNewLine, position));
                        }

                        
                    }
                }

                foreach (var s in replaceMap)
                {
                    
                    // Replace works on the whole text, one placeholder at a time, in map insertion
                    // order.
                    fieldContents = fieldContents.Replace(s.Key, s.Value);
                }

                using (StreamWriter writer = new StreamWriter(outPath, false))
                {
                    writer.Write(fieldContents);
                    writer.Close();
                }

                // The "print" verb hands the file to whichever application the shell has
                // registered for printing .txt files.
                ProcessStartInfo info = new ProcessStartInfo(outPath);
                info.UseShellExecute = true;
                info.Verb = "print";

                Process.Start(info);
            }
        }


        /// <summary>
        /// Uses the same template fill as PrintWeighmentUnique, with three differences. The amount
        /// is used as stored, each weight is wrapped in the characters with codes 14 and 20, and
        /// the page is drawn through a PrintDocument from printContent.
        /// </summary>
        void PrintWeighment()
        {

            if (pWeight == null)
            {
                MessageBox.Show("Error. Missing Print Weight..");
            }
            else
            {
                var outPath = AppContext.BaseDirectory + "weighment" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff") +
                              ".txt";
                var fieldContents = File.ReadAllText(AppContext.BaseDirectory + "\\PrinterTemplate\\Weighment.txt");
                Dictionary<string, string>
                    values = new Dictionary<string, string>();
                Dictionary<string, string> replaceMap = new Dictionary<string, string>();

                //Add Data 
                values.Add("@SNo", pWeight.SerialNo);
                values.Add("@Date",
                    pWeight.WeighDate == null ? "" : pWeight.WeighDate.Value.ToShortDateString());
                values.Add("@Time",
                    pWeight.WeighDate == null ? "" : pWeight.WeighDate.Value.ToShortTimeString());
                values.Add("@VNoSpaceBraceVTypeEoBrace", pWeight.VehicleRegNo + " (" + pWeight.VehicleType + ")");
                values.Add("@VNo(VType)", pWeight.VehicleRegNo + "(" + pWeight.VehicleType + ")");
                values.Add("@VType", pWeight.VehicleType);
                // A null amount prints blank. The find-mode Print supplies the amount already
                // formatted with ".00".
                values.Add("@Amount", pWeight.Amount ?? "");
                values.Add("@MaterialName", pWeight.MaterialName);
                // The two control characters count toward the padded width. A weight of 12345
                // becomes 1 + 5 + 1 + 4 (" Kg.") = 11 characters before padding.
                values.Add("@GWeight",
                    pWeight.GrossWeight == 0 ? "" : string.Format("{0}{1}{2} Kg.", Convert.ToChar(14),pWeight.GrossWeight,Convert.ToChar(20)) );
                values.Add("@TWeight",
                    pWeight.TareWeight == 0
                        ? ""
                        : string.Format("{0}{1}{2} Kg.", Convert.ToChar(14), pWeight.TareWeight, Convert.ToChar(20)));
                values.Add("@NWeight", pWeight.NetWeight == 0
                    ? ""
                    : string.Format("{0}{1}{2} Kg.", Convert.ToChar(14), pWeight.NetWeight, Convert.ToChar(20)));
                values.Add("@GWDate", pWeight.GrossWeight != 0 ? pWeight.GrossTime.Value.ToShortDateString() : "");
                values.Add("@TWDate", pWeight.TareWeight != 0 ? pWeight.TareTime.Value.ToShortDateString() : "");
                values.Add("@GWTime", pWeight.GrossWeight != 0 ? pWeight.GrossTime.Value.ToShortTimeString() : "");
                values.Add("@TWTime", pWeight.TareWeight != 0 ? pWeight.TareTime.Value.ToShortTimeString() : "");
                values.Add("@ContainerNo",
                    string.IsNullOrEmpty(pWeight.ContainerNo) ? "" : "Cont No :" + pWeight.ContainerNo);
                foreach (var s in values)
                {
                    foreach (Match match in Regex.Matches(fieldContents, Regex.Escape(s.Key)))
                    {
                        var substring = fieldContents.Substring(0, match.Index);
                        var lineNumber = substring.LongCount(chr => chr == '\n') + 1;
                        var lastNewLine = fieldContents.LastIndexOf("\n", match.Index);
                        var position = match.Index - lastNewLine;
                        var placeholder = fieldContents.Substring(match.Index, s.Key.Length + 2);
                        var width = Convert.ToInt32(placeholder.Substring(placeholder.Length - 2, 2));
                        if (replaceMap.ContainsKey(placeholder))
                        {
                            continue;
                        }
                        else
                        {
                            replaceMap.Add(placeholder, s.Value.PadRight(width));
                            Console.WriteLine(String.Format(
                                "Found {0} at line {1} at position {2} at fis {3} at posi {4}",
                                match.Value, lineNumber, match.Index, lastNewLine, position));
                        }


                    }
                }

                foreach (var s in replaceMap)
                {

                    fieldContents = fieldContents.Replace(s.Key, s.Value);
                }

                using (StreamWriter writer = new StreamWriter(outPath, false))
                {
                    writer.Write(fieldContents);
                    writer.Close();
                }

                // Keeps the filled text for PrintDoc_PrintPage to draw.
                printContent = fieldContents;
                
                // This reader is opened and closed around Print. Only pd_PrintPage reads it, and
                // that handler is not attached to printDocument.
                streamToPrint = new StreamReader(outPath);
                try
                {
                    printFont = new Font("Arial", 10);
                    var printDocument = new PrintDocument();
                    printDocument.PrintPage += new PrintPageEventHandler(this.PrintDoc_PrintPage);
                    // Print raises PrintPage for each page before it returns, so the finally block
                    // closes the reader only after printing.
                    printDocument.Print();
                }
                finally
                {
                    streamToPrint.Close();
                }
            }
        }

        /// <summary>
        /// Draws the whole text in one call at (100, 100) in 12-point Times New Roman. With
        /// HasMorePages false, everything goes on a single page and any text below the page edge is
        /// not printed.
        /// </summary>
        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            
            using (Font font = new Font("Times New Roman",12))
                g.DrawString(printContent, font, Brushes.Black, new PointF(100,100));
            e.HasMorePages = false;
            e.PageSettings.PrinterResolution = new PrinterResolution { X = 150, Y = 150 };
        }

        /// <summary>
        /// Prints the shared reader line by line within the margins. For example, a margin height
        /// of 900 and a font height of 15 give 60 lines per page. The reader persists between
        /// calls, so each page continues where the previous one stopped.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string line = null;
            // Calculate the number of lines per page.
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);
            
            // Print each line of the file.
            while (count < linesPerPage &&
                   ((line = streamToPrint.ReadLine()) != null))
            {
                // The page-count test comes first in the loop condition, so a full page stops
                // before reading a line it could not print.
                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, Brushes.Black,
                    leftMargin, yPos, new StringFormat());
                count++;
            }

            // If more lines exist, print another page.
            if (line != null)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
        }

        /// <summary>
        /// Detaches the grid so it no longer shows the list that has just been emptied.
        /// </summary>
        private void ClearDataGrid()
        {
            GridData.Clear();
            gvWeighment.DataSource = null;
        }

        /// <summary>
        /// Loads every weighment sharing the base serial and the current registration number. The
        /// first row supplies the vehicle type; the last row supplies the material, container and
        /// weight boxes. A null record leaves the screen unchanged. HasTareWeight comes from the
        /// record passed in, not from the loaded rows.
        /// </summary>
        void PopulateDataGrid(WeighInfo weighInfo)
        {
            if (weighInfo != null)
            {
                BaseSerialNo = weighInfo.SerialNo;
                HasTareWeight = weighInfo.TareWeight > 0;

                GridData = dataAccess.GetWeightsByBaseSNoAndRegNo(BaseSerialNo, txtVehicleRegNo.Text);
                if (GridData.Any())
                {
                    WeighInfo first = GridData.First();
                    WeighInfo last = GridData.Last();
                    drpVehicleType.SelectedItem = Vehicles.FirstOrDefault(x => x.VehicleNo == first.VehicleNo);
                    drpMaterialName.SelectedValue = last.MaterialNo;
                    txtContainerNo.Text = string.IsNullOrEmpty(last.ContainerNo) ? "" : last.ContainerNo;
                    // The container frame shows only when the last row has a container number.
                    FrameContainer.Visible = !string.IsNullOrEmpty(txtContainerNo.Text);
                    
                    txtGrossWeight.Text = last.GrossWeight > 0 ? last.GrossWeight.ToString() : "";
                    txtTareWeight.Text = last.TareWeight > 0 ? last.TareWeight.ToString() : "";
                    txtNetWeight.Text = last.NetWeight > 0 ? last.NetWeight.ToString() : "";

                    gvWeighment.AutoGenerateColumns = false;
                    // A plain List raises no change notifications. The grid shows later edits only
                    // after DataSource is set again, which SetWeight does through a new
                    // BindingSource.
                    gvWeighment.DataSource = GridData;
                    // Moves the current cell to the last row so the latest weighing is selected.
                    // The Any check above keeps Count - 1 from being negative.
                    gvWeighment.CurrentCell = gvWeighment.Rows[GridData.Count - 1].Cells[0];
                    Console.WriteLine("Did this work...");
                }
            }
        }

        /// <summary>
        /// Casts the selected vehicle without a null check, so an empty selection throws here.
        /// Empty material uses GrossRate and any other material uses TareRate.
        /// </summary>
        void SetAmount()
        {
            var veh = (Vehicle)drpVehicleType.SelectedItem;
            txtAmount.Text = IsMaterialEmpty ? veh.GrossRate.ToString() : veh.TareRate.ToString();
        }

        /// <summary>
        /// Close goes through OnFormClosing, which cancels it and hides the form instead of closing
        /// it.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (tcpListener!=null)
                tcpListener.Stop();

            
            Console.WriteLine("btnExit_Click...");
            this.Close();
        }

        /// <summary>
        /// Opens the search panel. OnSearchResultClick keeps the registration box from clearing the
        /// grid while results load. AcceptButton and CancelButton map Enter and Esc to the panel's
        /// Proceed and Cancel.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FrameFind.Visible = btnFindClicked = OnSearchResultClick = true;
            txtFindVehRegNo.Text = "";
            txtFindVehRegNo.Select();
            FrameButton1.Enabled =FrameContainer.Visible = false;

            AcceptButton = btnFindProceed;
            CancelButton = btnFindCancel;
        }

        /// <summary>
        /// Expects a letter followed by five digits; a shorter serial makes Substring throw. The
        /// number runs up to 20000, then the letter advances and the count restarts at 1, with Z
        /// wrapping to A. For example, B19999 becomes B20000, B20000 becomes C00001, and Z20000
        /// becomes A00001.
        /// </summary>
        private void SetNewSerialNumber()
        {
            var prefix = char.Parse(txtSerialNo.Text.Substring(0, 1).ToUpper());
            int srNo = Convert.ToInt32(txtSerialNo.Text.Substring(1, 5));

            prefix = srNo == 20000 ? prefix == 'Z' ? 'A' : (char)(prefix + 1) :  prefix ;

            NewSrNo = $"{prefix}{(srNo == 20000 ? 1 : srNo + 1).ToString("d5")}";
            if (NewSrNo=="")
                NewSrNo = "A00002";
        }

        /// <summary>
        /// The new serial must be computed first, because SaveWeighInfo copies NewSrNo into the
        /// record it stores.
        /// </summary>
        private void UpdateForm()
        {

            SetNewSerialNumber();
            SaveWeighInfo();
        }

        /// <summary>
        /// Fills the screen from the defaults dataAccess returns for a new weighment. IsFormLoading
        /// keeps the combo handlers quiet while this happens, and SetAmount then runs once with the
        /// chosen vehicle. showReminder arms the reminder check for the next time the registration
        /// box loses focus.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
           
            IsFormLoading = true;
            SetData(dataAccess.GetAddNewWeighInfo());

            SetAmount();
            ReceivedWeight = 0;
            LabelWeightReceived.Text = "";
            
            showReminder = FrameMain.Enabled = Framebutton2.Visible = FrameButton4.Visible = true;
            FrameButton1.Visible = FrameOldWt.Visible = FrameButton3.Visible = FrameContainer.Visible = 
                btnSave.Enabled = btnPrintUnique.Enabled = btnOldTareWt.Enabled = btnOldGrossWt.Enabled = false;

            txtVehicleRegNo.Select();
            IsFormLoading = false;
        }

        /// <summary>
        /// Skipped after a Receive Weight, so a fresh reading is not overwritten. A stored reminder
        /// disables entry until OK or Remove. Outside search loading, the vehicle's most recent new
        /// weighment decides the mode: none found ticks New Weighment, and a match loads its
        /// history as a follow-up weighment.
        /// </summary>
        private void TextVehicleRegNo_LostFocus(object sender, System.EventArgs e)
        {
            if (!IsWeighReceivedCheck && !string.IsNullOrEmpty(txtVehicleRegNo.Text))
            {
                FrameContainer.Visible = false;
                if (showReminder)
                {
                    string message = dataAccess.GetReminder(txtVehicleRegNo.Text);
                    if (!string.IsNullOrEmpty(message))
                    {
                        FrameMain.Enabled = Framebutton2.Enabled = false;
                        FrameReminder.Visible = true;
                        AcceptButton = btnReminderOk;
                        txtReminder.Text = message;
                        this.btnReminderOk.Select();
                    }
                }

                if (!OnSearchResultClick)
                {
                    ClearDataGrid();

                    WeighInfo weighInfo = dataAccess.GetRecentNewWeight(txtVehicleRegNo.Text);
                    chkNewWeight.Checked = (weighInfo == null);
                    PopulateDataGrid(weighInfo);
                }
                
            }
        }

        private void VehicleType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // These flags mark fills done by code, so only a selection made by the operator
            // recomputes the amount.
            if (!IsFormLoading && !btnCancelAddClicked && !btnBackClicked)
            {
                SetAmount();
            }

        }
        private void MaterialName_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // This runs even while the flags are set, so IsMaterialEmpty always matches the
            // material on screen.
            IsMaterialEmpty = drpMaterialName.Text == "EMPTY";

            if (!IsFormLoading && !btnCancelAddClicked && !btnBackClicked)
            {
                SetAmount();

                // For a follow-up weighment, the boxes are refilled from the last grid row, which
                // this assumes exists. With a base tare and a last gross of 0, the stored tare is
                // shown. Without a tare, loaded material turns the stored gross into the tare, and
                // EMPTY shows it as the gross.
                if (chkNewWeight.Checked == false)
                {
                    txtTareWeight.Text = txtNetWeight.Text = "";
                    WeighInfo weighInfo = GridData.LastOrDefault();
                    txtGrossWeight.Text = (HasTareWeight || !IsMaterialEmpty) ? "" : weighInfo.GrossWeight.ToString();
                    if (HasTareWeight && weighInfo.GrossWeight == 0)
                    {
                        txtTareWeight.Text = weighInfo.TareWeight.ToString();
                    }
                    else if (!HasTareWeight && !IsMaterialEmpty)
                    {
                        txtTareWeight.Text = weighInfo.GrossWeight.ToString();
                    }
                }
             }  
        }
            
        /// <summary>
        /// Typing a different number ends a follow-up weighment: the grid clears and New Weighment
        /// is ticked again. Clearing IsWeighReceivedCheck lets the next lost focus reload the
        /// vehicle's history.
        /// </summary>
        private void TextVehicleRegNo_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (chkNewWeight.Checked == false && !OnSearchResultClick)
            {
                ClearDataGrid();
                chkNewWeight.Checked = true;
            }

            IsWeighReceivedCheck = false;
        }

        /// <summary>
        /// The weighment is stored before it is printed, so the slip shows the record exactly as
        /// saved. Afterwards the screen returns to the Add, Find and Exit state with entry
        /// disabled.
        /// </summary>
        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {

            UpdateForm();
            PrintWeighment();

            FrameButton1.Visible = true;
            Framebutton2.Visible = FrameButton3.Visible = FrameButton4.Visible = FrameMain.Enabled = IsWeighReceivedCheck = false;
            btnExit.Select();
        }

        /// <summary>
        /// Prints through the shell verb and stores nothing. Clearing IsWeighReceivedCheck lets a
        /// later lost focus on the registration box reload the vehicle's history.
        /// </summary>
        private void btnPrintUnique_Click(object sender, EventArgs e)
        {
            // Fills pWeight from the screen without storing it, so the slip shows this weighment.
            SaveWeighInfo(false);
            PrintWeighmentUnique();
            IsWeighReceivedCheck = false;
        }

        private void btnReminderOk_Click(object sender, System.EventArgs e)
        {
            // showReminder goes false, so this vehicle's reminder does not appear again until the
            // next Add.
            showReminder = FrameReminder.Visible = false;
            Framebutton2.Enabled
                = FrameMain.Enabled = true;
            chkNewWeight.Select();
        }

        private void btnReminderRemove_Click(object sender, System.EventArgs e)
        {
            // Only the text box is emptied here. Nothing is sent to dataAccess.
            txtReminder.Text = "";
            Framebutton2.Enabled =FrameMain.Enabled = true;
            showReminder = FrameReminder.Visible = false;
            chkNewWeight.Select();
        }

        /// <summary>
        /// Proceed stays disabled until a list item is clicked, so SelectedItem is set by the time
        /// this runs. A tare pick, or any material other than EMPTY, fills the tare; a gross pick
        /// with EMPTY fills the gross. The net is the absolute difference: gross 25000 and tare
        /// 9000 give 16000.
        /// </summary>
        private void btnOldWeightProceed_Click(object sender, EventArgs e)
        {
            OldWeight oldWeight = (OldWeight)ListOldWeight.SelectedItem;
            if (oldWeight.Weight == 0)
                txtTareWeight.Text = txtNetWeight.Text = "";
            else
            {
                if (OldWeightType == 1 || drpMaterialName.Text != "EMPTY")
                {
                    txtTareWeight.Text = oldWeight.Weight.ToString();
                    TareTime = oldWeight.WeighDate;
                }
                else if (drpMaterialName.Text == "EMPTY")
                {
                    txtGrossWeight.Text = oldWeight.Weight.ToString();
                    GrossTime = oldWeight.WeighDate;
                }

                if (txtTareWeight.Text != "" && txtGrossWeight.Text != ""
                    && Convert.ToInt32(txtTareWeight.Text) != 0 && Convert.ToInt32(txtGrossWeight.Text) != 0)
                {
                    txtNetWeight.Text = Math.Abs(Convert.ToInt32(txtGrossWeight.Text) - Convert.ToInt32(txtTareWeight.Text)).ToString();
                }
                else txtNetWeight.Text = "";
            }

            AcceptButton = null;
            CancelButton = null;
            FrameOldWt.Visible = false;

            // In add mode, the last grid row is edited to match the boxes, which needs at least
            // one row. In find mode, control returns to the find buttons instead.
            if (!btnFindClicked)
            {
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[GrossWeight.Index].Value = txtGrossWeight.Text;
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[TareWeight.Index].Value = txtTareWeight.Text;
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[NetWeight.Index].Value = txtNetWeight.Text;
                FrameMain.Enabled =Framebutton2.Enabled = FrameButton4.Enabled = true;
                btnSave.Select();

            }
            else
            {
                FrameButton3.Enabled = FrameButton4.Enabled = true;
                btnPrintFind.Select();
            }

            OldWeightType = 0;
        }

        /// <summary>
        /// Closes the old-weight list without changing any weights, and re-enables the Add or Find
        /// buttons it was opened from.
        /// </summary>
        private void btnOldWeightCancel_Click(object sender, System.EventArgs e)
        {
            FrameOldWt.Visible = false;

            AcceptButton = null;
            CancelButton = null;
            
            if (!btnFindClicked)
            {
                FrameMain.Enabled =Framebutton2.Enabled = FrameButton4.Enabled = true;
                btnSave.Select();
            }
            else
            {
                FrameButton4.Enabled =FrameButton3.Enabled = true;
                btnPrintFind.Select();
            }

            OldWeightType = 0;
        }

        private void btnCancelAdd_Click(System.Object sender, System.EventArgs e)
        {


            // The flag stays set for the whole reset, so the handlers that ResetFields triggers
            // through the checkbox and combos do nothing.
            btnCancelAddClicked = true;
            ResetFields();
            
            btnCancelAddClicked =  FrameMain.Enabled =  false;
            btnExit.Select();
        }

        /// <summary>
        /// The label shows the weight as it was at the click. Any exception from SetWeight, such as
        /// a reading with decimals, is shown in a message box.
        /// </summary>
        private void btnReceiveWeight_Click(object sender, EventArgs e)
        {
            try
            {
                LabelWeightReceived.Text = ReceivedWeight.ToString();
                SetWeight();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// For a new weighment, the reading becomes the tare when the material is EMPTY and the
        /// gross otherwise. For a follow-up, the last stored row supplies the other figure. The net
        /// is the absolute difference: stored 8000 and reading 23500 give 15500.
        /// </summary>
        private void SetWeight()
        {
            if (!IsWeightReceived)
            {
                return;
            }

            IsWeighReceivedCheck = true;
            
            // A new BindingSource on each call makes the grid rebind, so the row added below
            // appears.
            BindingSource bindingSource = new BindingSource();
            
            txtGrossWeight.Text = txtTareWeight.Text = txtNetWeight.Text = "";
            if (chkNewWeight.Checked == true)
            {
                if (IsMaterialEmpty)
                {
                    txtTareWeight.Text = ReceivedWeight.ToString();
                    TareTime = DateTime.Now;

                }
                else
                {
                    txtGrossWeight.Text = ReceivedWeight.ToString();
                    GrossTime = DateTime.Now;
                    btnOldTareWt.Enabled = true;
                }
            }
            else
            {
                // A follow-up needs at least one stored row; otherwise weighInfo is null and the
                // property reads below throw.
                WeighInfo weighInfo = GridData.LastOrDefault(x => x.IsNew == false);
                

                if (HasTareWeight)
                {
                    // A stored gross of 0 means the tare was recorded directly. Otherwise the
                    // stored gross serves as this weighment's tare.
                    txtTareWeight.Text =  (weighInfo.GrossWeight == 0)?weighInfo.TareWeight.ToString(): weighInfo.GrossWeight.ToString();
                    TareTime = weighInfo.WeighDate;
                    txtGrossWeight.Text = ReceivedWeight.ToString();
                    GrossTime = DateTime.Now;
                    btnOldTareWt.Enabled = true;
                }
                else
                {
                    if (IsMaterialEmpty)
                    {
                        txtGrossWeight.Text = weighInfo.GrossWeight.ToString();
                        GrossTime = weighInfo.WeighDate;
                        txtTareWeight.Text = ReceivedWeight.ToString();
                        TareTime = DateTime.Now;
                    }
                    else
                    {
                        txtTareWeight.Text = weighInfo.GrossWeight.ToString();
                        TareTime = weighInfo.WeighDate;
                        txtGrossWeight.Text = ReceivedWeight.ToString();
                        GrossTime =DateTime.Now;
                    }

                    btnOldGrossWt.Enabled = true;
                }

                txtNetWeight.Text = Math.Abs(Convert.ToDecimal(txtGrossWeight.Text) - Convert.ToDecimal(txtTareWeight.Text)).ToString();
            }

            // Removing earlier unsaved rows first keeps exactly one IsNew row, even after repeated
            // clicks.
            GridData.RemoveAll(r => r.IsNew);
            GridData.Add(new WeighInfo()
            {
                SerialNo = txtSerialNo.Text,
                MaterialName  = drpMaterialName.Text,
                GrossWeight = txtGrossWeight.Text == "" ? 0 : Convert.ToInt32(txtGrossWeight.Text), 
                TareWeight = txtTareWeight.Text == "" ? 0 : Convert.ToInt32(txtTareWeight.Text),
                NetWeight = txtNetWeight.Text == "" ? 0 : Convert.ToInt32(txtNetWeight.Text),
                WeighDate = DateTime.Now,
                IsNew = true
            });

            bindingSource.DataSource = GridData;
            gvWeighment.DataSource = bindingSource;
            
            gvWeighment.CurrentCell = gvWeighment.Rows[GridData.Count - 1].Cells[0];
            btnSave.Enabled = true;
            btnPrintUnique.Enabled = true;
        }

        private void ListOldWeight_Click(object sender, System.EventArgs e)
        {
            btnOldWeightProceed.Enabled = true;
        }

        /// <summary>
        /// Both old-weight buttons share this handler. A button name containing "Gross" lists gross
        /// weights (type 2); any other name lists tares (type 1). Everything else is disabled until
        /// Proceed or Cancel.
        /// </summary>
        private void btnOldWeight_Click(object sender, EventArgs e)
        {
            lblOldWeightType.Text = ((Button)sender).Name.Contains("Gross") ? "Gross Weights" : "Tare Weights";
            OldWeightType = ((Button)sender).Name.Contains("Gross") ? 2 : 1;

            var oldWeights = dataAccess.GetOldWeights(txtVehicleRegNo.Text, OldWeightType);

            if (oldWeights.Any())
            {
                ListOldWeight.DisplayMember = "WeightAndWeighDate";
                ListOldWeight.DataSource = oldWeights;
            }
            else ListOldWeight.DataSource = null;


            if (!btnFindClicked)
                Framebutton2.Enabled = false;
            else
                FrameButton3.Enabled = false;

            btnOldWeightProceed.Enabled = FrameMain.Enabled = FrameButton4.Enabled = false;
            FrameOldWt.Visible = true;

            AcceptButton = btnOldWeightProceed;
            CancelButton = btnOldWeightCancel;
            // Binding a DataSource selects the first item. Clearing that selection makes the
            // operator click an item, which enables Proceed.
            ListOldWeight.ClearSelected();
        }

        /// <summary>
        /// Needs one selected row. Calling .Value on the row's gross, tare and net throws if any of
        /// them is null.
        /// </summary>
        private void btnPrintFind_Click(object sender, System.EventArgs e)
        {
            WeighInfo w = (WeighInfo)gvWeighment.SelectedRows[0].DataBoundItem;
            pWeight.SerialNo = w.SerialNo;
            pWeight.VehicleRegNo = w.VehicleRegNo;
            pWeight.MaterialName = w.MaterialName;
            pWeight.VehicleType = w.VehicleName;
            pWeight.GrossWeight = w.GrossWeight.Value;
            pWeight.TareWeight = w.TareWeight.Value;
            pWeight.NetWeight = w.NetWeight.Value;
            pWeight.Amount = string.Format("{0}.00",w.Amount);
            pWeight.GrossTime = w.GrossWeightDate;
            pWeight.TareTime = w.TareWeightDate;
            pWeight.ContainerNo = w.ContainerNo;
            pWeight.WeighDate = w.WeighDate;
            
            PrintWeighment();
            

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The flags are set before ResetFields and btnBackClicked is cleared after it, so the
            // resets run with the handlers quiet.
            btnFindClicked = false;
            btnBackClicked = true;
            ResetFields();
            btnExit.Select();
            btnBackClicked = false;
        }

        /// <summary>
        /// Each assignment here can raise a change handler, so callers set btnCancelAddClicked or
        /// btnBackClicked first. SelectedValue 1 picks the vehicle whose VehicleNo is 1, and
        /// material value 0 is selected the same way.
        /// </summary>
        private void ResetFields()
        {
            txtSerialNo.Text = txtVehicleRegNo.Text = txtAmount.Text = txtGrossWeight.Text = txtTareWeight.Text = txtNetWeight.Text = 
                drpCustomerName.Text = LabelWeightReceived.Text = "";
            chkNewWeight.Checked = IsWeighReceivedCheck = false;

            ClearDataGrid();
            drpVehicleType.SelectedValue = 1;
            drpMaterialName.SelectedValue = 0;
            btnOldTareWt.Enabled = btnOldGrossWt.Enabled = false;
            Framebutton2.Visible = FrameButton3.Visible = FrameButton4.Visible = FrameContainer.Visible = false;
            FrameButton1.Visible = true;
        }

        /// <summary>
        /// Click fires after Checked has toggled. Unticking asks for the vehicle's recent new
        /// weighment and ticks the box again if none exists. Ticking only clears the weight boxes.
        /// In every case the container is hidden and emptied, unless Cancel is in progress.
        /// </summary>
        private void CheckNewWeighment_Click(object sender, System.EventArgs e)
        {
            if (btnCancelAddClicked)
                return;
            if (!OnSearchResultClick)
            {
                ClearDataGrid();

                if (!chkNewWeight.Checked)
                {

                    WeighInfo weighInfo = dataAccess.GetRecentNewWeight(txtVehicleRegNo.Text);
                    if (weighInfo == null)
                    {
                        MessageBox.Show("No Records for the Current Register Number found");
                        chkNewWeight.Checked = true;
                    }
                    else
                    {
                        PopulateDataGrid(weighInfo);
                       
                    }


                }
                else
                {
                    txtGrossWeight.Text = txtTareWeight.Text = txtNetWeight.Text = "";
                }


            }

            FrameContainer.Visible = false;
            txtContainerNo.Text = "";
        }


        private void btnContainer_Click(object sender, System.EventArgs e)
        {
            // Each click toggles the container entry and puts the cursor in it when shown.
            FrameContainer.Visible = !FrameContainer.Visible;
            if (FrameContainer.Visible)
                txtContainerNo.Select();
        }

        /// <summary>
        /// Works only in find mode. OnSearchResultClick stays set around SetData, so the
        /// registration box's change handler leaves the results grid in place.
        /// </summary>
        private void gvWeighment_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (gvWeighment.Rows.Count > 0 && btnFindClicked)
            {
                OnSearchResultClick = true;
                var rowRecord = (WeighInfo)((DataGridView)sender).SelectedRows[0].DataBoundItem;
                SetData(rowRecord);
                OnSearchResultClick = false;
            }
            
        }

        /// <summary>
        /// Copies a stored weighment onto the screen. Status "N" ticks New Weighment. Setting
        /// Checked from code raises CheckedChanged, not Click, so CheckNewWeighment_Click does not
        /// run. A VehicleNo missing from Vehicles leaves no vehicle selected. Zero weights show as
        /// empty boxes.
        /// </summary>
        private void SetData(WeighInfo w)
        {
            if (w != null)
            {
                txtSerialNo.Text = w.SerialNo;
                txtVehicleRegNo.Text = w.VehicleRegNo;
                txtAmount.Text = w.Amount.ToString();
                chkNewWeight.Checked = w.WeighStatus == "N";
                drpVehicleType.SelectedItem = Vehicles.FirstOrDefault(x => x.VehicleNo == w.VehicleNo);
                drpMaterialName.SelectedValue = w.MaterialNo;
                drpCustomerName.SelectedValue = w.CustomerCode;
                FrameContainer.Visible = !string.IsNullOrEmpty(w.ContainerNo);
                txtContainerNo.Text = w.ContainerNo;

                txtGrossWeight.Text = w.GrossWeight > 0 ? w.GrossWeight.ToString() : "";
                txtTareWeight.Text = w.TareWeight > 0 ? w.TareWeight.ToString() : "";
                txtNetWeight.Text = w.NetWeight > 0 ? w.NetWeight.ToString() : "";
                    
            }
        }

        /// <summary>
        /// Closes the search panel and gives Enter and Esc back to the form.
        /// </summary>
        private void CommandFindCancel_Click(object sender, System.EventArgs e)
        {
            FrameFind.Visible = btnFindClicked = OnSearchResultClick = false;
            FrameButton1.Enabled = true;
            btnExit.Select();
            AcceptButton = null;
            CancelButton = null;
        }

        /// <summary>
        /// Loads every weighment for the typed registration number and shows the last one. When a
        /// weight in that row is 0, the matching time keeps its previous value. An empty result
        /// restores the Add, Find and Exit state.
        /// </summary>
        private void CommandFindProceed_Click(object sender, System.EventArgs e)
        {
            GridData = dataAccess.GetWeighInfosByVehRegNo(txtFindVehRegNo.Text);
            if (GridData.Count > 0)
            {
                gvWeighment.AutoGenerateColumns = false;
                gvWeighment.DataSource = GridData;

                FrameButton3.Visible = FrameButton1.Enabled = true;
                FrameFind.Visible = FrameButton1.Visible = false;
                WeighInfo last = GridData.LastOrDefault();
                SetData(last);
                GrossTime = last.GrossWeight > 0 ? Convert.ToDateTime(last.GrossWeightDate) : GrossTime;
                TareTime = last.TareWeight > 0 ? Convert.ToDateTime(last.TareWeightDate) : TareTime;
                
                FrameButton4.Visible = btnOldTareWt.Enabled = btnOldGrossWt.Enabled = true;
                btnPrintFind.Select();
            }
            else
            {
                MessageBox.Show("No Matching Records found for the given Registration No");
                FrameFind.Visible = btnFindClicked = false;
                FrameButton1.Enabled = true;
                btnExit.Select();
            }

            OnSearchResultClick = false;
            AcceptButton = null;
            CancelButton = null;
        }

        /// <summary>
        /// Copies the screen into pWeight. EMPTY material is stored as number 0, a blank customer
        /// as 0, and WeighDate as the current time. A new weighment uses its own serial as the base
        /// serial; a follow-up uses BaseSerialNo. With store false, nothing is saved.
        /// </summary>
        void SaveWeighInfo(bool store = true)
        {
            pWeight.NewSerialNo = NewSrNo;
            pWeight.SerialNo = txtSerialNo.Text;
            pWeight.VehicleRegNo = txtVehicleRegNo.Text;
            pWeight.MaterialNo = drpMaterialName.Text == "EMPTY" ? 0 : Convert.ToInt32(drpMaterialName.SelectedValue);
            pWeight.MaterialName = drpMaterialName.Text;
            pWeight.VehicleNo = ((Vehicle)drpVehicleType.SelectedItem).VehicleNo.ToString();
            pWeight.VehicleType = drpVehicleType.Text;
            // These use the current culture's number format, unlike the integer conversions in
            // SetWeight.
            pWeight.GrossWeight = txtGrossWeight.Text == "" ? 0 : Convert.ToDouble(txtGrossWeight.Text);
            pWeight.TareWeight = txtTareWeight.Text == "" ? 0 : Convert.ToDouble(txtTareWeight.Text);
            pWeight.NetWeight =  txtNetWeight.Text == "" ? 0 : Convert.ToDouble(txtNetWeight.Text);
            pWeight.Amount = txtAmount.Text;
            pWeight.WeighStatus = chkNewWeight.Checked ? "N" : "O";
            pWeight.BaseSerialNo = chkNewWeight.Checked ? txtSerialNo.Text : BaseSerialNo;
            pWeight.GrossTime = GrossTime;
            pWeight.TareTime = TareTime;
            pWeight.ContainerNo = txtContainerNo.Text;
            // The customer is read from SelectedValue, but only when the combo text is not blank.
            pWeight.CustomerNo = string.IsNullOrEmpty(drpCustomerName.Text.Trim()) ? 0 : Convert.ToInt32(drpCustomerName.SelectedValue);
            pWeight.WeighDate = DateTime.Now;
            
            if (store)
                dataAccess.SaveWeighInfo(pWeight);
        }
        /// <summary>
        /// Each combo gets its display and value members before its DataSource, so the first
        /// binding already uses the right columns. Later code selects items through these value
        /// members.
        /// </summary>
        private void SetDropdownvalues()
        {
            
            Vehicles = dataAccess.GetVehicles();
            drpCustomerName.DisplayMember = "CustomerName";
            drpCustomerName.ValueMember = "CustomerCode";
            drpCustomerName.DataSource = dataAccess.SelectRecordsFromDB("select * from CustomerMaster order by CustomerName");
            drpMaterialName.DisplayMember = "matname";
            drpMaterialName.ValueMember = "matno";
            drpMaterialName.DataSource = dataAccess.SelectRecordsFromDB("select * from material order by matno");
            drpVehicleType.DisplayMember = "VehicleName";
            drpVehicleType.ValueMember = "VehicleNo";
            drpVehicleType.DataSource = Vehicles;


        }

        /// <summary>
        /// Stops the timer and cancels the close, hiding the form instead, so it can be shown
        /// again. base.OnFormClosing still raises FormClosing with Cancel already set to true.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            timer.Stop();
            e.Cancel = true;
            this.Hide();
            base.OnFormClosing(e);
        }

        private void WeighForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
