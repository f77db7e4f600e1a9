/*
 * Shows a live weight read over TCP from an indicator, driven by a BackgroundWorker started in
 * Load that loops without pause. Each pass first checks for cancellation, then starts
 * ConnectAndGetData unless IsConnecting shows a read still running, then blocks on Invoke while
 * the UI thread shows the time and the latest ReceivedWeight. The Receive Weight button copies
 * that value into the gross weight box when IsWeightReceived is set. Closing takes two rounds:
 * OnFormClosing cancels the first close, hides the window and requests cancellation; once the loop
 * returns, RunWorkerCompleted calls Close again and the form really closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeighBill.BusinessObjects;
using WeighBill.Data;
using System.Configuration;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace WeighBill.Forms
{
    public class TestWeighForm : Form
    {
        protected DataAccess dataAccess = new DataAccess();

        public static readonly object DBNullValue = DBNull.Value;
        public static readonly string provider = ConfigurationManager.AppSettings["Provider"];
        public static readonly string database = ConfigurationManager.AppSettings["AccessDB"];
        public static readonly string ipAddress = ConfigurationManager.AppSettings["ipAddress"];
        /// <summary>
        /// A non-numeric port setting throws during type initialization, so no instance of the form
        /// can be created.
        /// </summary>
        public static readonly int port = Convert.ToInt32(ConfigurationManager.AppSettings["port"]);

        /// <summary>
        /// The Provider setting is joined directly to Data Source=, followed by the base directory,
        /// a backslash and the AccessDB file name.
        /// </summary>
        public readonly static string connectionString = provider + @"Data Source=" +
             AppContext.BaseDirectory + @"\" + database;

        private bool IsFormLoading;
        private bool btnCancelAddClicked = false;
        private bool btnBackClicked = false;
        private bool showReminder;
        private bool btnFindClicked = false;
        private bool OnSearchResultClick = false;


        /// <summary>
        /// Written by the read loop and read inside the worker's Invoke and by the Receive Weight
        /// button, all on different threads.
        /// </summary>
        private double ReceivedWeight = 0;
        private string NewSrNo = string.Empty;
        private string BaseSerialNo = string.Empty;
        private DateTime? GrossTime = null;
        private DateTime? TareTime = null;



        private bool IsMaterialEmpty = false;
        private bool IsWeighReceivedCheck = false;
        private bool IsWeightReceived = false;
        private bool HasTareWeight = false;

        private List<WeighInfo> GridData = new List<WeighInfo>();
        private List<Vehicle> Vehicles = new List<Vehicle>();
        private int OldWeightType = 0;
        private TcpListener tcpListener = null;
        private long CustomerCode = 0;
        /// <summary>
        /// Set before ConnectAndGetData's first await and cleared in its finally; the worker loop
        /// checks it before starting a connection.
        /// </summary>
        private bool IsConnecting = false;
        private bool IsClosing = false;

        private IContainer components = null;

        public TestWeighForm()
        {
            InitializeComponent();

        }

        private void WeighForm_Load(object sender, EventArgs e)
        {

            IsFormLoading = true;

            // CancelAsync, called on closing, throws unless WorkerSupportsCancellation is true.
            worker = new BackgroundWorker()
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true,
            };


            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

            // RunWorkerAsync throws if the worker is already running, hence the IsBusy check.
            if (!worker.IsBusy)
                worker.RunWorkerAsync();

            IsWeighReceivedCheck = false;
            LabelWeightReceived.Text = "";
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Console.WriteLine("Worker_RunWorkerCompleted...");

            // Raised on the UI thread that started the worker in Load. IsBusy is already false
            // here, so this Close passes OnFormClosing through to the base and the form closes.
            this.Close();
        }

        /// <summary>
        /// Declared async but has no await, so it runs on the worker thread until the cancellation
        /// check returns.
        /// </summary>
        private async void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Console.WriteLine("worker_DoWork...");
            BackgroundWorker w = (BackgroundWorker)sender;
            while (true)
            {
                // The only way out of the loop; CancelAsync sets the flag and the next pass sees
                // it.
                if (w.CancellationPending)
                {
                    Console.WriteLine("Cancelling the worker...");
                    e.Cancel = true;
                    return;
                }

                // ConnectAndGetData sets IsConnecting before its first await, so the next pass
                // does not start a second connection while this one connects or reads.
                if (!IsConnecting)
                    ConnectAndGetData();

                // An Invoke failure, such as when the window handle no longer exists, is dropped
                // and the loop goes back to the cancellation check.
                try
                {
                    // Invoke waits for the UI thread and is the only thing pacing this loop, so a
                    // busy UI slows every pass.
                    this.Invoke(new Action(() =>
                    {


                        txtDateTime.Text = DateTime.Now.ToString();
                        LabelWeightReceived.Text = ReceivedWeight.ToString();

                        toolStripStatusLabel1.Text = DateTime.Now.ToString();
                        Console.WriteLine("Invoke delegate...");
                    }));

                }
                catch (Exception)
                {

                }

            }

        }

        /// <summary>
        /// Reads until the indicator closes the connection. ReceivedWeight holds the last line
        /// parsed.
        /// </summary>
        private async void ConnectAndGetData()
        {
            IsConnecting = true;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // An unparsable ipAddress setting or a refused connection goes to the catch,
                    // and the next worker pass tries again at once.
                    await client.ConnectAsync(IPAddress.Parse(ipAddress), port);
                    if (client.Connected)
                    {
                        using (NetworkStream netStream = client.GetStream())
                        {
                            // ReadLine blocks the thread running this loop until a line ending
                            // arrives or the stream closes.
                            StreamReader reader = new StreamReader(netStream);

                            string reading;
                            // A null line means the remote side closed the stream.
                            while ((reading = reader.ReadLine()) != null)
                            {
                                IsWeightReceived = true;
                                // Each line is one reading with a '.' decimal point. A
                                // non-numeric value throws and resets the weight to 0.
                                ReceivedWeight = Convert.ToDouble(reading, CultureInfo.InvariantCulture);
                                Console.WriteLine("Reading data...");
                            }
                        }
                        client.Close();
                    }
                }

            }
            catch (Exception e1)
            {
                // Until a line parses again, the label shows 0 and Receive Weight leaves the gross
                // box alone.
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine(e1.ToString());
            }
            finally
            {
                // Cleared on every exit path so the worker loop can reconnect.
                IsConnecting = false;
                Console.WriteLine("finally...");
            }
        }

        

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (tcpListener != null)
                tcpListener.Stop();

            IsClosing = true;

            Console.WriteLine("btnExit_Click...");

            // Close reaches OnFormClosing, which while the worker runs only hides the window and
            // waits for RunWorkerCompleted.
            this.Close();
        }


        /// <summary>
        /// Copies ReceivedWeight at the moment of the click, which can be newer than the last value
        /// the label showed.
        /// </summary>
        private void btnReceiveWeight_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed or unreadable connection leaves no reading to take.
                if (IsWeightReceived)
                    txtGrossWeight.Text = ReceivedWeight.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The close is held back while the worker runs; the hidden form is closed again from
            // RunWorkerCompleted after the loop returns.
            if (worker.IsBusy)
            {
                IsClosing = true;

                worker.CancelAsync();
                e.Cancel = true;
                this.Hide();
            }
            else
                base.OnFormClosing(e);
        }

        private void WeighForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets CancellationPending; the loop stops at its next pass.
            worker.CancelAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; both text boxes are disabled so only code writes them, and
        /// LabelWeightReceived starts as 0 until Load clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDateTime = new TextBox();
            this.LabelWeightReceived = new Label();
            this.btnReceiveWeight = new Button();
            this.lblDateTime = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.txtGrossWeight = new TextBox();
            this.label5 = new Label();
            this.btnExit = new Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDateTime
            // 
            this.txtDateTime.Enabled = false;
            this.txtDateTime.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDateTime.Location = new Point(548, 76);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.Size = new Size(276, 35);
            this.txtDateTime.TabIndex = 2;
            this.txtDateTime.TabStop = false;
            // 
            // LabelWeightReceived
            // 
            this.LabelWeightReceived.AutoSize = true;
            this.LabelWeightReceived.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LabelWeightReceived.ForeColor = Color.Red;
            this.LabelWeightReceived.Location = new Point(1384, 32);
            this.LabelWeightReceived.Name = "LabelWeightReceived";
            this.LabelWeightReceived.Size = new Size(26, 29);
            this.LabelWeightReceived.TabIndex = 3;
            this.LabelWeightReceived.Text = "0";
            // 
            // btnReceiveWeight
            // 
            this.btnReceiveWeight.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiveWeight.Location = new Point(434, 210);
            this.btnReceiveWeight.Name = "btnReceiveWeight";
            this.btnReceiveWeight.Size = new Size(255, 45);
            this.btnReceiveWeight.TabIndex = 9;
            this.btnReceiveWeight.Text = "&Receive Weight";
            this.btnReceiveWeight.UseVisualStyleBackColor = true;
            this.btnReceiveWeight.Click += new EventHandler(this.btnReceiveWeight_Click);
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTime.Location = new Point(361, 79);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(177, 29);
            this.lblDateTime.TabIndex = 42;
            this.lblDateTime.Text = "Date and Time";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(24, 24);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 354);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = RightToLeft.Yes;
            this.statusStrip1.Size = new Size(1320, 32);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(179, 25);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Enabled = false;
            this.txtGrossWeight.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossWeight.Location = new Point(548, 131);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new Size(150, 35);
            this.txtGrossWeight.TabIndex = 5;
            this.txtGrossWeight.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(368, 135);
            this.label5.Name = "label5";
            this.label5.Size = new Size(170, 29);
            this.label5.TabIndex = 39;
            this.label5.Text = "Gross Weight";
            // 
            // btnExit
            // 
            this.btnExit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new Point(695, 210);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(150, 45);
            this.btnExit.TabIndex = 46;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // TestWeighForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1320, 386);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnReceiveWeight);
            this.Controls.Add(this.txtGrossWeight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblDateTime);
            this.Controls.Add(this.txtDateTime);
            this.Controls.Add(this.LabelWeightReceived);
            this.Name = "TestWeighForm";
            this.Text = "Billing";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.WeighForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Assigned only in Load; OnFormClosing reads its IsBusy, so that path expects Load to have
        /// run first.
        /// </summary>
        private BackgroundWorker worker;
        TextBox txtDateTime;
        Label LabelWeightReceived;
        Label lblDateTime;
        Button btnReceiveWeight;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;
        TextBox txtGrossWeight;
        Label label5;
        Button btnExit;
    }
}
