/*
 * Runs a weighbridge screen: a background loop keeps reading the live scale weight over TCP and
 * refreshes the clock and weight labels, while the user adds, looks up, saves and prints
 * weighings. An Add fills the form from DataAccess. Leaving the registration box shows any
 * reminder and, for a repeat visit, loads the earlier records of the chain into GridData. Receive
 * Weight then decides which side, gross or tare, the live reading fills and appends one pending
 * IsNew row. Save computes the next serial, stores the record and prints a ticket built from a
 * text template. Shared flags (IsFormLoading, btnCancelAddClicked, btnBackClicked,
 * OnSearchResultClick, btnFindClicked) stop the change handlers from reloading or recalculating
 * while code, rather than the user, is setting controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using WeighBill.Data;
using WeighBill.BusinessObjects;
namespace WeighBill
{
    public partial class WeighForm : Form
    {
        /// <summary>
        /// True while the material combo shows "EMPTY". SetAmount uses it to pick GrossRate or
        /// TareRate, and SetWeight uses it to decide which side the live reading fills.
        /// </summary>
        bool IsMaterialEmpty = false;
        /// <summary>
        /// Set in PopulateDataGrid from the chain's loaded record (TareWeight &gt; 0). For a repeat
        /// weighing it makes the live reading the gross side and the earlier value the tare.
        /// </summary>
        bool HasTareWeight = false;
        /// <summary>
        /// Held true while code fills the controls, so the combo SelectedIndexChanged handlers skip
        /// SetAmount.
        /// </summary>
        bool IsFormLoading;
        /// <summary>
        /// True only while btnCancelAdd_Click runs ResetFields, so the combo handlers and
        /// CheckNewWeighment_Click ignore the reset.
        /// </summary>
        bool btnCancelAddClicked;
        /// <summary>
        /// True only while btnBack_Click runs ResetFields, for the same reason as
        /// btnCancelAddClicked.
        /// </summary>
        bool btnBackClicked;
        /// <summary>
        /// Armed by Add. While it is true, leaving the registration box looks up a reminder. It
        /// stays true until the user presses OK or Remove on the reminder panel.
        /// </summary>
        bool showReminder;
        /// <summary>
        /// Rows bound to the grid: the loaded chain or the search results, plus at most one IsNew
        /// row that holds the reading not yet saved.
        /// </summary>
        List<WeighInfo> GridData = new List<WeighInfo>();
        List<Vehicle> Vehicles = new List<Vehicle>();
        /// <summary>
        /// True in Find mode. The old-weight panel then hands focus back to the Find buttons, and
        /// grid double-clicks load rows only in this mode.
        /// </summary>
        bool btnFindClicked;
        /// <summary>
        /// While true, TextChanged, LostFocus and the New Weighment click leave the grid alone, so
        /// SetData can put a search result's registration number in the box without clearing the
        /// results.
        /// </summary>
        bool OnSearchResultClick;
        /// <summary>
        /// Written by the reading code, which does not run on the UI thread, and read by the
        /// refresh loop and Receive Weight. It is 0 after any connection or parse failure.
        /// </summary>
        double ReceivedWeight;
        /// <summary>
        /// Filled by SetNewSerialNumber just before SaveWeighInfo reads it.
        /// </summary>
        string NewSrNo;
        /// <summary>
        /// 1 for the tare list and 2 for the gross list. It is set when the old-weight panel opens,
        /// passed to GetOldWeights, and set back to 0 when the panel closes.
        /// </summary>
        int OldWeightType = 0;
        /// <summary>
        /// Serial of the record that starts the chain. A repeat weighing saves this value as its
        /// base serial.
        /// </summary>
        string BaseSerialNo;
        /// <summary>
        /// Time each side was taken. For a value carried over from an earlier record, it is that
        /// record's date rather than now.
        /// </summary>
        DateTime? GrossTime;
        DateTime? TareTime;
        /// <summary>
        /// Set once a reading is applied. LostFocus then skips reloading the chain, so the applied
        /// weights are not overwritten. Editing the registration, saving, printing or resetting
        /// clears it.
        /// </summary>
        bool IsWeighReceivedCheck;
        /// <summary>
        /// True after a line from the scale parses and false after a failure. SetWeight does
        /// nothing while it is false.
        /// </summary>
        bool IsWeightReceived;
        long CustomerCode;
        protected DataAccess dataAccess = new DataAccess();
        public static readonly object DBNullValue = DBNull.Value;

        /// <summary>
        /// Read once by static initializers from the app config. A missing port key makes
        /// Convert.ToInt32 return 0.
        /// </summary>
        public static readonly string provider = ConfigurationManager.AppSettings["Provider"];
        public static readonly string database = ConfigurationManager.AppSettings["AccessDB"];
        public static readonly string ipAddress = ConfigurationManager.AppSettings["ipAddress"];
        public static readonly int port = Convert.ToInt32(ConfigurationManager.AppSettings["port"]);
        /// <summary>
        /// The provider setting is joined directly to a Data Source that points at the database
        /// file under the application's base directory.
        /// </summary>
        public static readonly string connectionString = provider + @"Data Source=" + AppContext.BaseDirectory + @"\" + database; 
        DateTime? dtEmpty = null;
        private BackgroundWorker worker;
        public WeighForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters: the worker starts first, then the combos are bound while IsFormLoading is
        /// true, so their change handlers skip SetAmount. The form ends in idle mode, showing the
        /// Add/Find/Exit frame.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            IsFormLoading = true;
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            if (!worker.IsBusy)
                worker.RunWorkerAsync();
            IsWeighReceivedCheck = false;
            dataAccess.RemoveRecords();
            // With this off, only the six designer columns appear, matched to WeighInfo properties
            // by DataPropertyName.
            gvWeighment.AutoGenerateColumns = false;
            LabelWeightReceived.Text = "";
            SetDropdownvalues();
            ClearDataGrid();
            FrameButton1.Visible = true;
            Framebutton2.Visible = false;
            FrameButton3.Visible = false;
            IsFormLoading = false;

        }
        TcpListener tcpListener = null;
        /// <summary>
        /// Set while a scale connection is open or opening, so each worker pass starts a new
        /// connection only after the last one ended.
        /// </summary>
        bool IsConnecting = false;
        /// <summary>
        /// Runs until the window closes. Each pass starts a scale read if none is running,
        /// then refreshes the clock and the live weight. Controls are only touched through Invoke
        /// because this runs off the UI thread.
        /// </summary>
        private async void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = (BackgroundWorker)sender;
            while (true)
            {             
                // ConnectAndGetData is async void and returns at its first incomplete await, so
                // the loop goes on refreshing the labels while the connection works.
                if (!IsConnecting)
                    ConnectAndGetData();

                txtDateTime.Invoke(new Action(() =>
                {
                    txtDateTime.Text = DateTime.Now.ToString();
                }));
                LabelWeightReceived.Invoke(new Action(() =>
                {
                    LabelWeightReceived.Text = ReceivedWeight.ToString();
                }));
                statusStrip1.Invoke(new Action(() =>
                {
                    toolStripStatusLabel1.Text = DateTime.Now.ToString();
                }));
                // Cancellation is checked once per pass, after the three UI updates. FormClosing
                // requests it and then waits.
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Connects to the scale at the configured address and port and reads until the scale
        /// closes the stream. Each line read replaces ReceivedWeight, so the last reading wins.
        /// </summary>
        private async void ConnectAndGetData()
        {
            // Set before the first await, so the next loop pass does not open a second connection
            // meanwhile.
            IsConnecting = true;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // A malformed ipAddress setting or an unreachable scale throws here and lands
                    // in the catch.
                    await client.ConnectAsync(IPAddress.Parse(ipAddress), port);
                    if (client.Connected)
                    {
                        using (NetworkStream netStream = client.GetStream())
                        {
                            StreamReader reader = new StreamReader(netStream);
                            string reading;
                            while ((reading = reader.ReadLine()) != null)
                            {
                                IsWeightReceived = true;
                                // One reading a line, a plain number with a '.' decimal point. Any
                                // other text throws, and the catch below resets the weight to 0.
                                ReceivedWeight = Convert.ToDouble(reading, CultureInfo.InvariantCulture);
                            }
                        }
                        client.Close();
                    }
                }
            }
            catch (Exception e1)
            {
                // Any failure, whether connect, read or parse, zeroes the weight and marks it as
                // not received, so Receive Weight does nothing until a later line parses.
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine(e1.ToString());
            }
            finally
            {
                // Cleared on every exit, whether the stream ended or an error occurred, so the
                // worker loop reconnects on its next pass.
                IsConnecting = false;
                Console.WriteLine("finally...");
            }
        }
        /// <summary>
        /// Builds a ticket from Reports\Weighment.txt. Each placeholder found in the template is
        /// replaced by its value padded right to the placeholder's width. The result is written to
        /// a new file in the base directory and sent to the shell's print verb.
        /// </summary>
        private void PrintWeighMentUnique()
        {
            // The "fff" milliseconds keep two prints in the same second from sharing a file name.
            // "hh" is a 12-hour clock.
            var newFileName = AppContext.BaseDirectory + "\\weighment" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff") + ".txt";
            var txt = File.ReadAllText(AppContext.BaseDirectory + "\\Reports\\Weighment.txt");
            Dictionary<string, string> values = new Dictionary<string, string>();
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            values.Add("@SNo", txtSerialNo.Text);
            values.Add("@Date", DateTime.Now.ToShortDateString());
            values.Add("@Time", DateTime.Now.ToShortTimeString());
            // Two forms of vehicle number plus type, with and without a space before the bracket,
            // so the template can use either.
            values.Add("@VNoSpaceBraceVTypeEoBrace", txtVehicleRegNo.Text + " (" + drpVehicleType.Text + ")");
            values.Add("@VNo(VType)", txtVehicleRegNo.Text + "(" + drpVehicleType.Text + ")");
            values.Add("@VType", drpVehicleType.Text);
            values.Add("@Amount", txtAmount.Text);
            values.Add("@MatName", drpMaterialName.Text);
            values.Add("@Weight", txtNetWeight.Text);
            foreach (KeyValuePair<string, string> keyValue in values)
            {
                // Escaping is needed because "@VNo(VType)" contains parentheses, which are regex
                // metacharacters.
                var matches = Regex.Matches(txt, Regex.Escape(keyValue.Key));
                foreach (Match match in matches)
                {
                    // lineNumber and position feed only the console trace below.
                    var lineNumber = txt.Substring(0, match.Index).LongCount(chr => chr == '\n') + 1;
                    var lastNewIdx = txt.LastIndexOf("\n", match.Index);
                    var position = match.Index - lastNewIdx;

                    // Each placeholder in the template is followed by a two-digit field width. For
                    // example, "@Weight10" gives placeholder = "@Weight10" and width = 10.
                    var placeholder = txt.Substring(match.Index, keyValue.Key.Length + 2);
                    var width = Convert.ToInt32(placeholder.Substring(placeholder.Length - 2, 2));


                    // A placeholder that appears more than once is recorded once. Adding it again
                    // would throw, and string.Replace below replaces every occurrence anyway.
                    if (replacements.ContainsKey(placeholder)) continue;
                    // PadRight only widens and never cuts. With width 10, "ABC" becomes ABC
                    // followed by seven spaces. A 12-character value stays 12 characters and
                    // pushes the rest of that line to the right.
                    replacements.Add(placeholder, keyValue.Value.PadRight(width));
                    Console.WriteLine($"Found {match.Value} at line {lineNumber} at position {match.Index} at fis {lastNewIdx} at posi {position}");
                }

            }
            // Every placeholder is taken from the untouched template first and replaced
            // afterwards.
            foreach (KeyValuePair<string, string> keyValue in replacements)
            {
                txt = txt.Replace(keyValue.Key, keyValue.Value);
            }
            using (StreamWriter sw = new StreamWriter(newFileName, false))
            {
                sw.Write(txt);
                sw.Close();
            }
            ProcessStartInfo info = new ProcessStartInfo(newFileName);
            // The "print" verb only works through the shell, so UseShellExecute must be true. The
            // program associated with .txt files does the printing.
            info.UseShellExecute = true;
            info.Verb = "print";
            Process.Start(info);
        }
        /// <summary>
        /// Builds and prints the ticket with the same steps and placeholders as
        /// PrintWeighMentUnique. It runs after a save and from Find mode.
        /// </summary>
        private void PrintWeighMent()
        {
            var newFileName = AppContext.BaseDirectory + "\\weighment" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff") + ".txt";
            var txt = File.ReadAllText(AppContext.BaseDirectory + "\\Reports\\Weighment.txt");
            Dictionary<string, string> values = new Dictionary<string, string>();
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            values.Add("@SNo", txtSerialNo.Text);
            values.Add("@Date", DateTime.Now.ToShortDateString());
            values.Add("@Time", DateTime.Now.ToShortTimeString());
            values.Add("@VNoSpaceBraceVTypeEoBrace", txtVehicleRegNo.Text + " (" + drpVehicleType.Text + ")");
            values.Add("@VNo(VType)", txtVehicleRegNo.Text + "(" + drpVehicleType.Text + ")");
            values.Add("@VType", drpVehicleType.Text);
            values.Add("@Amount", txtAmount.Text);
            values.Add("@MatName", drpMaterialName.Text);
            values.Add("@Weight", txtNetWeight.Text);
            foreach (KeyValuePair<string, string> keyValue in values)
            {
                var matches = Regex.Matches(txt, Regex.Escape(keyValue.Key));
                foreach (Match match in matches)
                {
                    var lineNumber = txt.Substring(0, match.Index).LongCount(chr => chr == '\n') + 1;
                    var lastNewIdx = txt.LastIndexOf("\n", match.Index);
                    var position = match.Index - lastNewIdx;

                    var placeholder = txt.Substring(match.Index, keyValue.Key.Length + 2);
                    var width = Convert.ToInt32(placeholder.Substring(placeholder.Length - 2, 2));


                    if (replacements.ContainsKey(placeholder)) continue;
                    replacements.Add(placeholder, keyValue.Value.PadRight(width));
                    Console.WriteLine($"Found {match.Value} at line {lineNumber} at position {match.Index} at fis {lastNewIdx} at posi {position}");
                }

            }
            foreach (KeyValuePair<string, string> keyValue in replacements)
            {
                txt = txt.Replace(keyValue.Key, keyValue.Value);
            }
            using (StreamWriter sw = new StreamWriter(newFileName, false))
            {
                sw.Write(txt);
                sw.Close();
            }
            ProcessStartInfo info = new ProcessStartInfo(newFileName);
            info.UseShellExecute = true;
            info.Verb = "print";
            Process.Start(info);

        }
        /// <summary>
        /// GridData is cleared in place and the grid is unbound, so no stale rows remain on screen.
        /// </summary>
        void ClearDataGrid()
        {
            GridData.Clear();
            gvWeighment.DataSource = null;
        }
        /// <summary>
        /// Loads every record sharing the given record's serial as base and the current
        /// registration number, then shows the last one. HasTareWeight comes from the record passed
        /// in, not from the last row.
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
                    var wiLast = GridData.LastOrDefault();
                    // The item must be the same Vehicle object held in the combo's list. If no
                    // VehicleNo matches, FirstOrDefault yields null.
                    drpVehicleType.SelectedItem = Vehicles.FirstOrDefault(x => x.VehicleNo == wiLast.VehicleNo);
                    drpMaterialName.SelectedValue = wiLast.MaterialNo;
                    txtContainerNo.Text = !string.IsNullOrEmpty(wiLast.ContainerNo) ? wiLast.ContainerNo : "";
                    FrameContainer.Visible = (!string.IsNullOrEmpty(wiLast.ContainerNo));
                    txtGrossWeight.Text = (wiLast.GrossWeight > 0 ? wiLast.GrossWeight.ToString() : "");
                    txtTareWeight.Text = (wiLast.TareWeight > 0 ? wiLast.TareWeight.ToString() : "");
                    txtNetWeight.Text = (wiLast.NetWeight > 0 ? wiLast.NetWeight.ToString() : "");

                    gvWeighment.AutoGenerateColumns = false;
                    // Bound straight to the list here. SetWeight later rebinds through a
                    // BindingSource so that the appended row shows.
                    gvWeighment.DataSource = GridData;
                }
            }
        }
        /// <summary>
        /// A vehicle must be selected. With none, v is null and the next line throws. For example,
        /// with GrossRate 100 and TareRate 150, material EMPTY shows 100 and any other material
        /// shows 150.
        /// </summary>
        void SetAmount()
        {
            Vehicle v = (Vehicle)drpVehicleType.SelectedItem;
            txtAmount.Text = IsMaterialEmpty ? v.GrossRate.ToString() : v.TareRate.ToString();
        }
        /// <summary>
        /// Close raises FormClosing, which stops the worker.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (tcpListener != null)
                tcpListener.Stop();
            this.Close();
        }
        private void WeighForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets CancellationPending. The worker loop sees it at the end of its current pass.
            worker.CancelAsync();
            // DoEvents keeps processing messages so the worker's pending Invoke calls can finish.
            // Without it, the UI thread would block on IsBusy while the worker waited on Invoke.
            while (worker.IsBusy)
                Application.DoEvents();
        }
        /// <summary>
        /// Shows the Find panel on top and sets OnSearchResultClick, so the registration handlers
        /// do not reload anything. Enter and Esc map to Proceed and Cancel.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FrameFind.Visible = btnFindClicked = OnSearchResultClick = true;
            FrameFind.BringToFront();
            txtFindVehRegNo.Text = "";
            txtFindVehRegNo.Select();
            FrameButton1.Enabled = FrameContainer.Visible = false;
            AcceptButton = btnFindProceed;
            CancelButton = btnFindCancel;
        }
        /// <summary>
        /// The serial is one prefix letter followed by five digits, and the text must be at least
        /// six characters. For example, A19999 gives A20000, A20000 gives B00001, and Z20000 wraps
        /// to A00001.
        /// </summary>
        private void SetNewSerialNumber()
        {
            char prefix = char.Parse(txtSerialNo.Text.Substring(0, 1).ToUpper());
            int srNo = Convert.ToInt32(txtSerialNo.Text.Substring(1, 5));
            prefix = (srNo == 20000) ? (prefix == 'Z' ? 'A' : (char)(prefix + 1)) : prefix;
            NewSrNo = string.Format("{0}{1}", prefix, (srNo == 20000 ? 1 : srNo + 1).ToString("d5"));
            if (NewSrNo == "")
                NewSrNo = "A00002";
        }
        private void UpdateForm()
        {
            // The serial must be computed before saving, because SaveWeighInfo reads NewSrNo.
            SetNewSerialNumber();
            SaveWeighInfo();
        }
        /// <summary>
        /// IsFormLoading stays true while SetData sets the combos, so their handlers skip.
        /// SetAmount then runs once with the loaded vehicle and material.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            IsFormLoading = true;
            SetData(dataAccess.GetAddNewWeighInfo());
            SetAmount();
            ReceivedWeight = 0;
            LabelWeightReceived.Text = "";
            // The idle buttons are hidden, and Save, Print and both old-weight buttons stay
            // disabled until Receive Weight applies a reading.
            FrameButton1.Visible = FrameButton3.Visible = FrameContainer.Visible = btnOldTareWt.Enabled = btnSave.Enabled = btnPrintUnique.Enabled = btnOldGrossWt.Enabled = false;
            FrameMain.Enabled = Framebutton2.Visible = FrameButton4.Visible = true;
            showReminder = true;
            txtVehicleRegNo.Select();
            IsFormLoading = false;
        }
        /// <summary>
        /// Does nothing once a reading is applied or when the box is empty. A stored reminder
        /// disables input until dismissed. Outside a search, a missing recent new weighing ticks
        /// New Weighment; otherwise that chain is loaded into the grid.
        /// </summary>
        private void TextVehicleRegNo_LostFocus(object sender, EventArgs e)
        {
            if (IsWeighReceivedCheck || string.IsNullOrEmpty(txtVehicleRegNo.Text))
                return;
            FrameContainer.Visible = false;
            if (showReminder)
            {
                var rem = dataAccess.GetReminder(txtVehicleRegNo.Text);
                if (!string.IsNullOrEmpty(rem))
                {
                    FrameMain.Enabled = Framebutton2.Enabled = false;
                    FrameReminder.Visible = true;
                    AcceptButton = btnReminderOk;
                    txtReminder.Text = rem;
                    btnReminderOk.Select();
                }
            }
            if (!OnSearchResultClick)
            {
                ClearDataGrid();
                var weightInfo = dataAccess.GetRecentNewWeight(txtVehicleRegNo.Text);
                chkNewWeight.Checked = weightInfo == null;
                PopulateDataGrid(weightInfo);
            }
        }
        private void VehicleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when IsFormLoading, btnCancelAddClicked or btnBackClicked is set, so only a
            // user's change recalculates the amount.
            if (!(!IsFormLoading && !btnCancelAddClicked) || btnBackClicked)
                return;
            SetAmount();
        }
        private void MaterialName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updated before the guard, so the flag stays right even when code changes the
            // material.
            IsMaterialEmpty = (drpMaterialName.Text == "EMPTY");
            if (!(!IsFormLoading && !btnCancelAddClicked) || btnBackClicked)
                return;
            SetAmount();
            if (!chkNewWeight.Checked)
            {
                txtTareWeight.Text = txtNetWeight.Text = "";
                // w is the last saved row, skipping the pending IsNew one. The branches below need
                // at least one saved row in GridData.
                WeighInfo w = GridData.LastOrDefault(x => x.IsNew == false);
                // For a linked weighing, this re-derives from the last saved row which side the
                // earlier reading fills for the newly chosen material, matching SetWeight's rules.
                txtGrossWeight.Text = ((HasTareWeight || !IsMaterialEmpty) ? "" : w.GrossWeight.ToString());
                // For example, with HasTareWeight true, w.GrossWeight 0 and w.TareWeight 8000, the
                // tare box shows 8000.
                if (HasTareWeight)
                    txtTareWeight.Text = w.GrossWeight == 0 ? w.TareWeight.ToString() : w.GrossWeight.ToString();
                else if (!HasTareWeight && !IsMaterialEmpty)
                    txtTareWeight.Text = w.GrossWeight.ToString();
            }
        }
        private void MaterialName_SelectedIndexChangedOld(object sender, EventArgs e)
        {
            IsMaterialEmpty = (drpMaterialName.Text == "EMPTY");
            if (!(!IsFormLoading && !btnCancelAddClicked) || btnBackClicked)
                return;
            SetAmount();
            WeighInfo w = GridData.LastOrDefault();
            SetWeighmentAndTime(((chkNewWeight.Checked || HasTareWeight || !IsMaterialEmpty) ? "" : w.GrossWeight.ToString()),
                                 TareTime, ((chkNewWeight.Checked || !HasTareWeight || !IsMaterialEmpty) ?
                                    ((!chkNewWeight.Checked && IsMaterialEmpty) ? w.GrossWeight.ToString() : "") : w.TareWeight.ToString())
                                , GrossTime,
                                "", btnOldTareWt.Enabled);
        }
        /// <summary>
        /// Editing the registration during a repeat weighing, outside a search, switches back to a
        /// new weighing and clears the grid, so another vehicle's chain does not stay on screen.
        /// </summary>
        private void TextVehicleRegNo_TextChanged(object sender, EventArgs e)
        {
            if (!chkNewWeight.Checked & !OnSearchResultClick)
            {
                ClearDataGrid();
                chkNewWeight.Checked = true;
            }
            // Clearing this lets the next LostFocus reload data for the edited number.
            IsWeighReceivedCheck = false;
        }
        /// <summary>
        /// Prints after saving, using the values still in the boxes, then returns to the idle
        /// buttons with input disabled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            UpdateForm();
            PrintWeighMent();
            FrameButton1.Visible = true;
            Framebutton2.Visible = false;
            FrameButton3.Visible = false;
            FrameButton4.Visible = false;
            FrameMain.Enabled = false;
            btnExit.Select();
            IsWeighReceivedCheck = false;
        }
        private void btnPrintUnique_Click(object sender, EventArgs e)
        {
            PrintWeighMentUnique();
            IsWeighReceivedCheck = false;
        }
        private void btnReminderOk_Click(object sender, EventArgs e)
        {
            // Clearing showReminder stops the panel from reappearing on a later focus loss during
            // this Add.
            showReminder = false;
            FrameMain.Enabled = Framebutton2.Enabled = true;
            FrameReminder.Visible = false;
            chkNewWeight.Select();
        }
        private void btnReminderRemove_Click(object sender, EventArgs e)
        {
            txtReminder.Text = "";
            FrameMain.Enabled = Framebutton2.Enabled = true;
            FrameReminder.Visible = showReminder = false;
            chkNewWeight.Select();
        }
        /// <summary>
        /// The earlier value goes to the tare side for the tare list or any non-EMPTY material, and
        /// to the gross side only for the gross list with EMPTY. Net is the absolute difference
        /// when both sides are non-zero; for example, gross 25000 and tare 9000 give 16000. A
        /// chosen weight of 0 clears tare and net.
        /// </summary>
        private void btnOldWeightProceed_Click(object sender, EventArgs e)
        {
            var oldWeight = (OldWeight)ListOldWeight.SelectedItem;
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
                // Convert.ToInt32 needs whole-number text. A box holding "25000.5" throws.
                if (txtTareWeight.Text != "" && txtGrossWeight.Text != ""
                    && Convert.ToInt32(txtTareWeight.Text) != 0 && Convert.ToInt32(txtGrossWeight.Text) != 0)
                    txtNetWeight.Text = Math.Abs(Convert.ToInt32(txtGrossWeight.Text) - Convert.ToInt32(txtTareWeight.Text)).ToString();
                else txtNetWeight.Text = "";
            }
            AcceptButton = CancelButton = null;
            FrameOldWt.Visible = false;
            if (!btnFindClicked)
            {
                // In add mode, the last grid row (the pending IsNew row from SetWeight) is
                // overwritten so it matches the boxes. This needs at least one row, since RowCount
                // - 1 is the index used.
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[GrossWeight.Index].Value = txtGrossWeight.Text == "" ? 0 : Convert.ToInt32(txtGrossWeight.Text);
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[TareWeight.Index].Value = txtTareWeight.Text == "" ? 0 : Convert.ToInt32(txtTareWeight.Text);
                gvWeighment.Rows[gvWeighment.RowCount - 1].Cells[NetWeight.Index].Value = txtNetWeight.Text == "" ? 0 : Convert.ToInt32(txtNetWeight.Text);
                FrameMain.Enabled = Framebutton2.Enabled = FrameButton4.Enabled = true;
                btnSave.Select();
            }
            else
            {
                FrameButton4.Enabled = FrameButton3.Enabled = true;
                btnPrintFind.Select();
            }
            // Reset so that a later open starts without a type.
            OldWeightType = 0;
        }
        /// <summary>
        /// Closes the panel without changes and re-enables the button set for the current mode, add
        /// or find.
        /// </summary>
        private void btnOldWeightCancel_Click(object sender, EventArgs e)
        {
            FrameOldWt.Visible = false;
            AcceptButton = CancelButton = null;
            if (!btnFindClicked)
            {
                FrameMain.Enabled = Framebutton2.Enabled = FrameButton4.Enabled = true;
                btnSave.Select();
            }
            else
            {
                FrameButton4.Enabled = FrameButton3.Enabled = true;
                btnPrintFind.Select();
            }
            OldWeightType = 0;
        }
        private void btnCancelAdd_Click(object sender, EventArgs e)
        {
            // The flag covers ResetFields, so the combo and checkbox handlers ignore the reset. It
            // is cleared again straight after.
            btnCancelAddClicked = true;
            ResetFields();
            FrameMain.Enabled = btnCancelAddClicked = false;
            btnExit.Select();
        }
        /// <summary>
        /// Uses the weight as it stands at the click. Any exception shows in a message box. For
        /// example, a reading of 12345.5 makes Convert.ToInt32 in SetWeight throw a
        /// FormatException.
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
        /// For a new weighing, EMPTY makes the reading the tare; otherwise it is the gross. For a
        /// repeat weighing, the earlier record supplies the other side. For example, earlier gross
        /// 9000, material sand and reading 25000 give tare 9000, gross 25000 and net 16000. For
        /// EMPTY without a saved tare, the earlier gross stays gross and the reading becomes the
        /// tare.
        /// </summary>
        void SetWeight()
        {
            if (!IsWeightReceived)
                return;
            IsWeighReceivedCheck = true;
            ClearThreeWeighFields();
            if (chkNewWeight.Checked)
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
                // w is null when GridData has no saved row. The resulting NullReferenceException
                // surfaces in btnReceiveWeight_Click's message box.
                WeighInfo w = GridData.LastOrDefault(x => x.IsNew == false);
                if (HasTareWeight)
                {
                    // Uses the earlier record's gross when it is non-zero, otherwise its tare.
                    txtTareWeight.Text = w.GrossWeight == 0 ? w.TareWeight.ToString() : w.GrossWeight.ToString();
                    TareTime = w.WeighDate;
                    txtGrossWeight.Text = ReceivedWeight.ToString();
                    GrossTime = DateTime.Now;
                    btnOldTareWt.Enabled = true;
                }
                else
                {
                    if (IsMaterialEmpty)
                    {
                        txtGrossWeight.Text = w.GrossWeight.ToString();
                        GrossTime = w.WeighDate;
                        txtTareWeight.Text = ReceivedWeight.ToString();
                        TareTime = DateTime.Now;
                    }
                    else
                    {
                        txtTareWeight.Text = w.GrossWeight.ToString();
                        TareTime = w.WeighDate;
                        txtGrossWeight.Text = ReceivedWeight.ToString();
                        GrossTime = DateTime.Now;
                    }
                    btnOldGrossWt.Enabled = true;
                }
                // Math.Abs keeps net positive whichever side was weighed first. A new weighing has
                // only one side, so net stays blank.
                txtNetWeight.Text = Math.Abs(Convert.ToDecimal(txtGrossWeight.Text) - Convert.ToDecimal(txtTareWeight.Text)).ToString();
            }
            // Removing the previous IsNew row first means repeated clicks replace the pending row
            // instead of stacking rows.
            GridData.RemoveAll(r => r.IsNew); //remove if existing record
            GridData.Add(new WeighInfo()
            {
                SerialNo = txtSerialNo.Text,
                MaterialName = drpMaterialName.Text,
                GrossWeight = txtGrossWeight.Text == "" ? 0 : Convert.ToInt32(txtGrossWeight.Text),
                TareWeight = txtTareWeight.Text == "" ? 0 : Convert.ToInt32(txtTareWeight.Text),
                NetWeight = txtNetWeight.Text == "" ? 0 : Convert.ToInt32(txtNetWeight.Text),
                WeighDate = DateTime.Now,
                IsNew = true
            });
            // A new BindingSource gives the grid a new source object, so it rebinds and shows the
            // added row.
            var bind = new BindingSource();
            bind.DataSource = GridData;
            gvWeighment.DataSource = bind;
            btnSave.Enabled = true;
            btnPrintUnique.Enabled = true;
        }
        void SetWeighmentAndTime(string tareWeight, DateTime? tareTime, string grossWeight, DateTime? grossTime, string netWeight, bool enablebtnOldTareWt)
        {
            txtTareWeight.Text = tareWeight;
            TareTime = tareTime;
            txtGrossWeight.Text = grossWeight;
            GrossTime = grossTime;
            txtNetWeight.Text = netWeight;
            btnOldTareWt.Enabled = enablebtnOldTareWt;
        }
        void ClearThreeWeighFields()
        {
            txtTareWeight.Text = txtGrossWeight.Text = txtNetWeight.Text = "";
        }
        /// <summary>
        /// Proceed is disabled when the panel opens and is enabled by a click on the list.
        /// </summary>
        private void ListOldWeight_Click(object sender, EventArgs e)
        {
            btnOldWeightProceed.Enabled = true;
        }
        /// <summary>
        /// Both old-weight buttons share this handler. The button's Name decides the type: a name
        /// containing "Gross" gives 2, anything else gives 1. The rest of the form is disabled
        /// while the list panel is open, and Enter and Esc map to Proceed and Cancel.
        /// </summary>
        private void btnOldWeight_Click(object sender, EventArgs e)
        {
            lblOldWeightType.Text = ((Button)sender).Name.Contains("Gross") ? "Gross Weights" : "Tare Weights";
            OldWeightType = ((Button)sender).Name.Contains("Gross") ? 2 : 1;
            var list = dataAccess.GetOldWeights(txtVehicleRegNo.Text, OldWeightType);
            if (list.Any())
            {
                ListOldWeight.DisplayMember = "WeightAndWeighDate";
                ListOldWeight.DataSource = list;
            }
            else
                ListOldWeight.DataSource = null;
            if (!btnFindClicked)
                Framebutton2.Enabled = false;
            else
                FrameButton3.Enabled = false;
            btnOldWeightProceed.Enabled = FrameMain.Enabled = FrameButton4.Enabled = false;
            FrameOldWt.Visible = true;
            FrameOldWt.BringToFront();
            AcceptButton = btnOldWeightProceed;
            CancelButton = btnOldWeightCancel;
            ListOldWeight.Select();
        }
        private void btnPrintFind_Click(object sender, EventArgs e)
        {
            PrintWeighMent();
        }
        /// <summary>
        /// btnBackClicked is set only for the duration of ResetFields.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            btnFindClicked = false;
            btnBackClicked = true;
            ResetFields();
            btnExit.Select();
            btnBackClicked = false;
        }
        void ResetFields()
        {
            txtSerialNo.Text = txtVehicleRegNo.Text = txtAmount.Text = txtTareWeight.Text = txtGrossWeight.Text = txtNetWeight.Text = LabelWeightReceived.Text = drpCustomerName.Text = "";
            // Setting Checked in code does not raise Click, so CheckNewWeighment_Click does not
            // run here.
            chkNewWeight.Checked = IsWeighReceivedCheck = false;
            ClearDataGrid();
            // Selects the items whose values equal these numbers, by value rather than by
            // position.
            drpVehicleType.SelectedValue = 1;
            drpMaterialName.SelectedValue = 0;
            btnOldTareWt.Enabled = btnOldGrossWt.Enabled = false;
            Framebutton2.Visible = FrameButton3.Visible = FrameButton4.Visible = FrameContainer.Visible = false;
            FrameButton1.Visible = true;
        }
        /// <summary>
        /// Runs after the user's click has already toggled Checked. Unticking looks up the
        /// vehicle's recent new weighing; if there is none, it shows a message and ticks the box
        /// again. Ticking clears the weights. Either way, the container panel is hidden and
        /// emptied.
        /// </summary>
        private void CheckNewWeighment_Click(object sender, EventArgs e)
        {
            if (btnCancelAddClicked)
                return;
            if (!OnSearchResultClick)
            {
                ClearDataGrid();
                if (!chkNewWeight.Checked)
                {
                    var weightInfo = dataAccess.GetRecentNewWeight(txtVehicleRegNo.Text);
                    if (weightInfo == null)
                    {
                        MessageBox.Show("No Records for the Current Register Number found");
                        chkNewWeight.Checked = true;
                    }
                    else
                    {
                        PopulateDataGrid(weightInfo);
                    }
                }
                else
                    txtGrossWeight.Text = txtTareWeight.Text = txtNetWeight.Text = "";
            }
            FrameContainer.Visible = false;
            txtContainerNo.Text = "";

        }
        private void btnContainer_Click(object sender, EventArgs e)
        {
            // Toggles the container panel and moves focus into it when it opens.
            FrameContainer.Visible = !FrameContainer.Visible;
            if (FrameContainer.Visible)
                txtContainerNo.Select();
        }
        /// <summary>
        /// Only in Find mode. OnSearchResultClick stays true while SetData writes the registration
        /// number, so the TextChanged and LostFocus handlers keep the search results.
        /// </summary>
        private void gvWeighment_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (gvWeighment.Rows.Count > 0 && btnFindClicked)
            {
                OnSearchResultClick = true;
                var weightInfo = (WeighInfo)((DataGridView)sender).SelectedRows[0].DataBoundItem;
                SetData(weightInfo);
                OnSearchResultClick = false;
            }
        }
        /// <summary>
        /// A null record changes nothing. WeighStatus "N" ticks New Weighment, which mirrors the
        /// "N"/"O" that SaveWeighInfo writes.
        /// </summary>
        private void SetData(WeighInfo weightInfo)
        {
            if (weightInfo != null)
            {
                txtSerialNo.Text = weightInfo.SerialNo;
                txtVehicleRegNo.Text = weightInfo.VehicleRegNo;
                txtAmount.Text = weightInfo.Amount.ToString();
                chkNewWeight.Checked = weightInfo.WeighStatus == "N";
                drpVehicleType.SelectedItem = Vehicles.FirstOrDefault(x => x.VehicleNo == weightInfo.VehicleNo);
                drpMaterialName.SelectedValue = weightInfo.MaterialNo;
                drpCustomerName.SelectedValue = weightInfo.CustomerCode;
                FrameContainer.Visible = !string.IsNullOrEmpty(weightInfo.ContainerNo);
                txtContainerNo.Text = weightInfo.ContainerNo;
                txtGrossWeight.Text = (weightInfo.GrossWeight > 0 ? weightInfo.GrossWeight.ToString() : "");
                txtTareWeight.Text = (weightInfo.TareWeight > 0 ? weightInfo.TareWeight.ToString() : "");
                txtNetWeight.Text = (weightInfo.NetWeight > 0 ? weightInfo.NetWeight.ToString() : "");
            }
        }
        private void CommandFindCancel_Click(object sender, EventArgs e)
        {
            // Leaves Find mode and clears the Enter and Esc mappings.
            FrameFind.Visible = btnFindClicked = OnSearchResultClick = false;
            FrameButton1.Enabled = true;
            btnExit.Select();
            AcceptButton = CancelButton = null;
        }
        /// <summary>
        /// Shows every record for the typed number in the grid and fills the form from the last
        /// one. Each side's time is taken from the last record only when that side's weight is
        /// above 0; otherwise the previous value is kept.
        /// </summary>
        private void CommandFindProceed_Click(object sender, EventArgs e)
        {
            GridData = dataAccess.GetWeighInfosByVehRegNo(txtFindVehRegNo.Text);
            if (GridData.Count > 0)
            {
                gvWeighment.AutoGenerateColumns = false;
                gvWeighment.DataSource = GridData;
                FrameButton3.Visible = FrameButton1.Enabled = true;
                FrameFind.Visible = FrameButton1.Visible = false;
                var last = GridData.LastOrDefault();
                SetData(last);
                GrossTime = (last.GrossWeight > 0) ? Convert.ToDateTime(last.GrossWeightDate) : GrossTime;
                TareTime = (last.TareWeight > 0) ? Convert.ToDateTime(last.TareWeightDate) : TareTime;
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
            // Cleared so that later typing in the registration box behaves as in add mode.
            OnSearchResultClick = false;
            AcceptButton = CancelButton = null;
        }
        /// <summary>
        /// The EMPTY material is stored as 0. A new weighing starts its own chain with its own
        /// serial, while a repeat keeps the base serial loaded earlier. When no customer is chosen,
        /// 0 is stored.
        /// </summary>
        private void SaveWeighInfo()
        {
            // Empty weight boxes store 0, and non-empty ones are parsed as double. GrossTime and
            // TareTime are the shared values last set by SetWeight, the old-weight panel or Find.
            dataAccess.SaveWeighInfo(
                new SaveWeight
                {
                    NewSerialNo = NewSrNo,
                    SerialNo = txtSerialNo.Text,
                    VehicleRegNo = txtVehicleRegNo.Text,
                    MaterialNo = (drpMaterialName.Text == "EMPTY") ? 0 : Convert.ToInt32(drpMaterialName.SelectedValue),
                    VehicleNo = ((Vehicle)drpVehicleType.SelectedItem).VehicleNo.ToString(),
                    GrossWeight = txtGrossWeight.Text == "" ? 0 : Convert.ToDouble(txtGrossWeight.Text),
                    TareWeight = txtTareWeight.Text == "" ? 0 : Convert.ToDouble(txtTareWeight.Text),
                    NetWeight = txtNetWeight.Text == "" ? 0 : Convert.ToDouble(txtNetWeight.Text),
                    Amount = txtAmount.Text,
                    WeighStatus = chkNewWeight.Checked ? "N" : "O",
                    BaseSerialNo = chkNewWeight.Checked ? txtSerialNo.Text : BaseSerialNo,
                    GrossTime = GrossTime,
                    TareTime = TareTime,
                    ContainerNo = txtContainerNo.Text,
                    CustomerNo = (!string.IsNullOrEmpty(drpCustomerName.Text.Trim())) ? Convert.ToInt32(drpCustomerName.SelectedValue) : 0
                }
                );
        }
        /// <summary>
        /// DisplayMember and ValueMember are set before each DataSource, so the binding uses them
        /// at once. Customers are ordered by name and materials by matno.
        /// </summary>
        void SetDropdownvalues()
        {
            Vehicles = dataAccess.GetVehicles();
            drpCustomerName.DisplayMember = "CustomerName";
            drpCustomerName.ValueMember = "CustomerCode";
            drpCustomerName.DataSource = dataAccess.SelectRecordsFromDB("select * from CustomerMaster order by CustomerName");

            drpMaterialName.DisplayMember = "matname";
            drpMaterialName.ValueMember = "matno";
            drpMaterialName.DataSource = dataAccess.SelectRecordsFromDB("select * from material order by matno");

            //Read Vehicle data from database and assign it to property DataSource of ComboBox
            drpVehicleType.DisplayMember = "VehicleName";
            drpVehicleType.ValueMember = "VehicleNo";
            // The combo is bound to the same Vehicles list instance, so the Vehicle objects that
            // SetData and PopulateDataGrid look up are the combo's own items.
            drpVehicleType.DataSource = Vehicles;
        }
    }
}
