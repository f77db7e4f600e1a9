/*
 * Shows a live weight read over TCP from an indicator at the configured address and port, polled
 * once a second by a System.Timers.Timer. Each tick starts ConnectAndGetData unless IsConnecting
 * shows a read still running, then moves onto the UI thread to show the time and the latest
 * ReceivedWeight. ConnectAndGetData keeps the last parsed line in ReceivedWeight and sets
 * IsWeightReceived, or resets both on any failure. The Receive Weight button copies that value
 * into the gross weight box. The timer is started in Load and stopped in OnFormClosing.
 */
using System;
using System.Windows.Forms;
using WeighBill.BusinessObjects;
using WeighBill.Data;
using System.Configuration;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace WeighBill.Forms
{
    public class TestThreadWeighForm : Form
    {

        public static readonly string provider = ConfigurationManager.AppSettings["Provider"];
        public static readonly string database = ConfigurationManager.AppSettings["AccessDB"];
        public static readonly string ipAddress = ConfigurationManager.AppSettings["ipAddress"];
        /// <summary>
        /// A non-numeric value throws while the type initializes, so the form cannot be created.
        /// </summary>
        public static readonly int port = Convert.ToInt32(ConfigurationManager.AppSettings["port"]);

        /// <summary>
        /// Built by plain concatenation: the Provider setting is followed directly by Data Source=,
        /// then the base directory, a backslash and the AccessDB file name.
        /// </summary>
        public readonly static string connectionString = provider + @"Data Source=" +
             AppContext.BaseDirectory + @"\" + database;

        /// <summary>
        /// Written by the read loop off the UI thread and read by the tick's UI update and the
        /// Receive Weight button.
        /// </summary>
        private double ReceivedWeight = 0;
        private string NewSrNo = string.Empty;
        private string BaseSerialNo = string.Empty;
        private DateTime? GrossTime = null;
        private DateTime? TareTime = null;
        private int OldWeightType = 0;
        private TcpListener tcpListener = null;
        private bool IsWeighReceivedCheck = false;
        private bool IsWeightReceived = false;
        /// <summary>
        /// Set before ConnectAndGetData's first await and cleared in its finally, so a later tick
        /// that sees it set starts no second connection.
        /// </summary>
        private bool IsConnecting = false;
        private bool IsClosing = false;

        private long CustomerCode = 0;

        Label LabelWeightReceived;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;

        
        System.Timers.Timer timer;

        private IContainer components = null;


        public TestThreadWeighForm()
        {
            InitializeComponent();

            // Elapsed fires on a pool thread every 1000 ms and repeats until stopped, but the
            // timer is started only in Load.
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += async (sender, e) => await HandleTimer();

        }

        private void WeighForm_Load(object sender, EventArgs e)
        {

            IsWeighReceivedCheck = false;
            LabelWeightReceived.Text = "";
            timer.Start();
        }
       
        private Task HandleTimer()
        {
            Console.WriteLine("The Elapsed event was raised at {0:HH:mm:ss.fff}", DateTime.Now);
            // A tick starts a new connection only when no earlier one is still reading.
            if (!IsConnecting)
                ConnectAndGetData();
            txtDateTime.Invoke(new Action(() =>
            {
                txtDateTime.Text = DateTime.Now.ToString();
                LabelWeightReceived.Text = ReceivedWeight.ToString();
                toolStripStatusLabel1.Text = DateTime.Now.ToString();
            }));
            // All work above is synchronous, so an already completed task is returned.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Opens one connection and reads until the indicator closes it. The last line read
        /// becomes ReceivedWeight.
        /// </summary>
        private async void ConnectAndGetData()
        {
            IsConnecting = true;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // An unparsable ipAddress setting or a refused connection lands in the catch,
                    // and the next tick tries again.
                    await client.ConnectAsync(IPAddress.Parse(ipAddress), port);
                    if (client.Connected)
                    {
                        using (NetworkStream netStream = client.GetStream())
                        {
                            // ReadLine blocks the thread running this loop until a line ending
                            // arrives or the stream closes.
                            StreamReader reader = new StreamReader(netStream);

                            string reading;
                            // A null line means the remote side closed the stream, which ends
                            // the loop.
                            while ((reading = reader.ReadLine()) != null)
                            {
                                IsWeightReceived = true;
                                // Each line is one reading with a '.' decimal point, however the
                                // reads split or join the lines. A non-numeric line throws, and
                                // the catch below then sets the weight to 0.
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
                // The next tick then shows 0, and Receive Weight ignores the value until a line
                // parses again.
                ReceivedWeight = 0;
                IsWeightReceived = false;
                Console.WriteLine(e1.ToString());
            }
            finally
            {
                // Cleared on every exit path so the next tick can reconnect.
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

            // Close goes through OnFormClosing, which stops the timer.
            this.Close();
        }

        /// <summary>
        /// Copies ReceivedWeight as it is at the click, which can be newer than the label, since
        /// the label changes only on ticks.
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

        /// <summary>
        /// The timer is stopped as the window closes, so it no longer polls the indicator.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IsClosing = true;

            timer.Stop();
            base.OnFormClosing(e);
        }

        private void WeighForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is not in components, so it is disposed here.
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; both text boxes are disabled so only code writes them, and
        /// LabelWeightReceived starts as 0 until Load clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelWeightReceived = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.btnExit = new Button();
            this.label5 = new Label();
            this.btnReceiveWeight = new Button();
            this.txtGrossWeight = new TextBox();
            this.lblDateTime = new Label();
            this.txtDateTime = new TextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelWeightReceived
            // 
            this.LabelWeightReceived.AutoSize = true;
            this.LabelWeightReceived.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LabelWeightReceived.ForeColor = Color.Red;
            this.LabelWeightReceived.Location = new Point(480, 24);
            this.LabelWeightReceived.Name = "LabelWeightReceived";
            this.LabelWeightReceived.Size = new Size(26, 29);
            this.LabelWeightReceived.TabIndex = 3;
            this.LabelWeightReceived.Text = "0";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(24, 24);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 349);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = RightToLeft.Yes;
            this.statusStrip1.Size = new Size(709, 32);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(179, 25);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // btnExit
            // 
            this.btnExit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new Point(377, 227);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(150, 45);
            this.btnExit.TabIndex = 52;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(50, 152);
            this.label5.Name = "label5";
            this.label5.Size = new Size(170, 29);
            this.label5.TabIndex = 50;
            this.label5.Text = "Gross Weight";
            // 
            // btnReceiveWeight
            // 
            this.btnReceiveWeight.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiveWeight.Location = new Point(116, 227);
            this.btnReceiveWeight.Name = "btnReceiveWeight";
            this.btnReceiveWeight.Size = new Size(255, 45);
            this.btnReceiveWeight.TabIndex = 49;
            this.btnReceiveWeight.Text = "&Receive Weight";
            this.btnReceiveWeight.UseVisualStyleBackColor = true;
            this.btnReceiveWeight.Click += new EventHandler(this.btnReceiveWeight_Click);
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Enabled = false;
            this.txtGrossWeight.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossWeight.Location = new Point(230, 148);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new Size(150, 35);
            this.txtGrossWeight.TabIndex = 48;
            this.txtGrossWeight.TabStop = false;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTime.Location = new Point(43, 96);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(177, 29);
            this.lblDateTime.TabIndex = 51;
            this.lblDateTime.Text = "Date and Time";
            // 
            // txtDateTime
            // 
            this.txtDateTime.Enabled = false;
            this.txtDateTime.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDateTime.Location = new Point(230, 93);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.Size = new Size(276, 35);
            this.txtDateTime.TabIndex = 47;
            this.txtDateTime.TabStop = false;
            // 
            // TestThreadWeighForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(709, 381);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnReceiveWeight);
            this.Controls.Add(this.txtGrossWeight);
            this.Controls.Add(this.lblDateTime);
            this.Controls.Add(this.txtDateTime);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.LabelWeightReceived);
            this.Name = "TestThreadWeighForm";
            this.Text = "Test Thread Form";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.WeighForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// txtDateTime also serves as the Invoke target for the tick's updates.
        /// </summary>
        Button btnExit;
        Label label5;
        Button btnReceiveWeight;
        TextBox txtGrossWeight;
        Label lblDateTime;
        TextBox txtDateTime;
    }
}
