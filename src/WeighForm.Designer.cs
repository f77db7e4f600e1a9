namespace WeighBill
{
    partial class WeighForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtVehicleRegNo = new System.Windows.Forms.TextBox();
            this.gvWeighment = new System.Windows.Forms.DataGridView();
            this.SerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrossWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TareWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeighDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDateTime = new System.Windows.Forms.TextBox();
            this.LabelWeightReceived = new System.Windows.Forms.Label();
            this.txtTareWeight = new System.Windows.Forms.TextBox();
            this.txtGrossWeight = new System.Windows.Forms.TextBox();
            this.txtNetWeight = new System.Windows.Forms.TextBox();
            this.drpMaterialName = new System.Windows.Forms.ComboBox();
            this.chkNewWeight = new System.Windows.Forms.CheckBox();
            this.btnOldTareWt = new System.Windows.Forms.Button();
            this.btnOldGrossWt = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrintUnique = new System.Windows.Forms.Button();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.drpVehicleType = new System.Windows.Forms.ComboBox();
            this.txtContainerNo = new System.Windows.Forms.TextBox();
            this.FrameContainer = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.FrameButton1 = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.FrameReminder = new System.Windows.Forms.GroupBox();
            this.btnReminderRemove = new System.Windows.Forms.Button();
            this.txtReminder = new System.Windows.Forms.TextBox();
            this.btnReminderOk = new System.Windows.Forms.Button();
            this.Framebutton2 = new System.Windows.Forms.GroupBox();
            this.btnCancelAdd = new System.Windows.Forms.Button();
            this.FrameButton3 = new System.Windows.Forms.GroupBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnPrintFind = new System.Windows.Forms.Button();
            this.FrameButton4 = new System.Windows.Forms.GroupBox();
            this.FrameMain = new System.Windows.Forms.GroupBox();
            this.btnReceiveWeight = new System.Windows.Forms.Button();
            this.btnContainer = new System.Windows.Forms.Button();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.drpCustomerName = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblMaterialName = new System.Windows.Forms.Label();
            this.lblVehicleType = new System.Windows.Forms.Label();
            this.lblVehicleRegNo = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.FrameOldWt = new System.Windows.Forms.GroupBox();
            this.lblOldWeightType = new System.Windows.Forms.Label();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.btnOldWeightCancel = new System.Windows.Forms.Button();
            this.btnOldWeightProceed = new System.Windows.Forms.Button();
            this.ListOldWeight = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.FrameWeight = new System.Windows.Forms.GroupBox();
            this.FrameFind = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFindCancel = new System.Windows.Forms.Button();
            this.btnFindProceed = new System.Windows.Forms.Button();
            this.txtFindVehRegNo = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gvWeighment)).BeginInit();
            this.FrameContainer.SuspendLayout();
            this.FrameButton1.SuspendLayout();
            this.FrameReminder.SuspendLayout();
            this.Framebutton2.SuspendLayout();
            this.FrameButton3.SuspendLayout();
            this.FrameButton4.SuspendLayout();
            this.FrameMain.SuspendLayout();
            this.FrameOldWt.SuspendLayout();
            this.Frame1.SuspendLayout();
            this.FrameWeight.SuspendLayout();
            this.FrameFind.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtVehicleRegNo
            // 
            this.txtVehicleRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVehicleRegNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVehicleRegNo.Location = new System.Drawing.Point(230, 72);
            this.txtVehicleRegNo.Name = "txtVehicleRegNo";
            this.txtVehicleRegNo.Size = new System.Drawing.Size(224, 35);
            this.txtVehicleRegNo.TabIndex = 1;
            this.txtVehicleRegNo.TextChanged += new System.EventHandler(this.TextVehicleRegNo_TextChanged);
            this.txtVehicleRegNo.LostFocus += new System.EventHandler(this.TextVehicleRegNo_LostFocus);
            // 
            // gvWeighment
            // 
            this.gvWeighment.AllowUserToAddRows = false;
            this.gvWeighment.AllowUserToDeleteRows = false;
            this.gvWeighment.AllowUserToResizeColumns = false;
            this.gvWeighment.AllowUserToResizeRows = false;
            this.gvWeighment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvWeighment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SerialNo,
            this.MaterialName,
            this.GrossWeight,
            this.TareWeight,
            this.NetWeight,
            this.WeighDateTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvWeighment.DefaultCellStyle = dataGridViewCellStyle1;
            this.gvWeighment.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gvWeighment.Location = new System.Drawing.Point(52, 508);
            this.gvWeighment.MultiSelect = false;
            this.gvWeighment.Name = "gvWeighment";
            this.gvWeighment.ReadOnly = true;
            this.gvWeighment.RowHeadersVisible = false;
            this.gvWeighment.RowHeadersWidth = 62;
            this.gvWeighment.RowTemplate.Height = 28;
            this.gvWeighment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvWeighment.Size = new System.Drawing.Size(1414, 151);
            this.gvWeighment.TabIndex = 1;
            this.gvWeighment.TabStop = false;
            this.gvWeighment.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gvWeighment_MouseDoubleClick);
            // 
            // SerialNo
            // 
            this.SerialNo.DataPropertyName = "SerialNo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SerialNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.SerialNo.HeaderText = "Serial No";
            this.SerialNo.MinimumWidth = 8;
            this.SerialNo.Name = "SerialNo";
            this.SerialNo.ReadOnly = true;
            this.SerialNo.Width = 150;
            // 
            // MaterialName
            // 
            this.MaterialName.DataPropertyName = "MaterialName";
            this.MaterialName.HeaderText = "Material Name";
            this.MaterialName.MinimumWidth = 8;
            this.MaterialName.Name = "MaterialName";
            this.MaterialName.ReadOnly = true;
            this.MaterialName.Width = 180;
            // 
            // GrossWeight
            // 
            this.GrossWeight.DataPropertyName = "GrossWeight";
            this.GrossWeight.HeaderText = "Gross Weight";
            this.GrossWeight.MinimumWidth = 8;
            this.GrossWeight.Name = "GrossWeight";
            this.GrossWeight.ReadOnly = true;
            this.GrossWeight.Width = 120;
            // 
            // TareWeight
            // 
            this.TareWeight.DataPropertyName = "TareWeight";
            this.TareWeight.HeaderText = "Tare Weight";
            this.TareWeight.MinimumWidth = 8;
            this.TareWeight.Name = "TareWeight";
            this.TareWeight.ReadOnly = true;
            this.TareWeight.Width = 120;
            // 
            // NetWeight
            // 
            this.NetWeight.DataPropertyName = "NetWeight";
            this.NetWeight.HeaderText = "Net Weight";
            this.NetWeight.MinimumWidth = 8;
            this.NetWeight.Name = "NetWeight";
            this.NetWeight.ReadOnly = true;
            this.NetWeight.Width = 120;
            // 
            // WeighDateTime
            // 
            this.WeighDateTime.DataPropertyName = "WeighDate";
            this.WeighDateTime.HeaderText = "Date & Time";
            this.WeighDateTime.MinimumWidth = 8;
            this.WeighDateTime.Name = "WeighDateTime";
            this.WeighDateTime.ReadOnly = true;
            this.WeighDateTime.Width = 150;
            // 
            // txtDateTime
            // 
            this.txtDateTime.Enabled = false;
            this.txtDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDateTime.Location = new System.Drawing.Point(1149, 22);
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.Size = new System.Drawing.Size(276, 35);
            this.txtDateTime.TabIndex = 2;
            this.txtDateTime.TabStop = false;
            // 
            // LabelWeightReceived
            // 
            this.LabelWeightReceived.AutoSize = true;
            this.LabelWeightReceived.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelWeightReceived.ForeColor = System.Drawing.Color.Red;
            this.LabelWeightReceived.Location = new System.Drawing.Point(1384, 32);
            this.LabelWeightReceived.Name = "LabelWeightReceived";
            this.LabelWeightReceived.Size = new System.Drawing.Size(26, 29);
            this.LabelWeightReceived.TabIndex = 3;
            this.LabelWeightReceived.Text = "0";
            // 
            // txtTareWeight
            // 
            this.txtTareWeight.Enabled = false;
            this.txtTareWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTareWeight.Location = new System.Drawing.Point(754, 18);
            this.txtTareWeight.Name = "txtTareWeight";
            this.txtTareWeight.Size = new System.Drawing.Size(150, 35);
            this.txtTareWeight.TabIndex = 4;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.Enabled = false;
            this.txtGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossWeight.Location = new System.Drawing.Point(208, 18);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(150, 35);
            this.txtGrossWeight.TabIndex = 5;
            this.txtGrossWeight.TabStop = false;
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.Enabled = false;
            this.txtNetWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetWeight.Location = new System.Drawing.Point(1278, 18);
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Size = new System.Drawing.Size(150, 35);
            this.txtNetWeight.TabIndex = 6;
            this.txtNetWeight.TabStop = false;
            // 
            // drpMaterialName
            // 
            this.drpMaterialName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.drpMaterialName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.drpMaterialName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpMaterialName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drpMaterialName.FormattingEnabled = true;
            this.drpMaterialName.Location = new System.Drawing.Point(231, 182);
            this.drpMaterialName.Name = "drpMaterialName";
            this.drpMaterialName.Size = new System.Drawing.Size(224, 37);
            this.drpMaterialName.TabIndex = 4;
            this.drpMaterialName.SelectedIndexChanged += new System.EventHandler(this.MaterialName_SelectedIndexChanged);
            // 
            // chkNewWeight
            // 
            this.chkNewWeight.AutoSize = true;
            this.chkNewWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNewWeight.Location = new System.Drawing.Point(508, 78);
            this.chkNewWeight.Name = "chkNewWeight";
            this.chkNewWeight.Size = new System.Drawing.Size(230, 33);
            this.chkNewWeight.TabIndex = 2;
            this.chkNewWeight.Text = "New Weighment";
            this.chkNewWeight.UseVisualStyleBackColor = true;
            this.chkNewWeight.Click += new System.EventHandler(this.CheckNewWeighment_Click);
            // 
            // btnOldTareWt
            // 
            this.btnOldTareWt.Enabled = false;
            this.btnOldTareWt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOldTareWt.Location = new System.Drawing.Point(10, 20);
            this.btnOldTareWt.Name = "btnOldTareWt";
            this.btnOldTareWt.Size = new System.Drawing.Size(226, 45);
            this.btnOldTareWt.TabIndex = 9;
            this.btnOldTareWt.Text = "Old &Tare Weight";
            this.btnOldTareWt.UseVisualStyleBackColor = true;
            this.btnOldTareWt.Click += new System.EventHandler(this.btnOldWeight_Click);
            // 
            // btnOldGrossWt
            // 
            this.btnOldGrossWt.Enabled = false;
            this.btnOldGrossWt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOldGrossWt.Location = new System.Drawing.Point(242, 20);
            this.btnOldGrossWt.Name = "btnOldGrossWt";
            this.btnOldGrossWt.Size = new System.Drawing.Size(248, 45);
            this.btnOldGrossWt.TabIndex = 10;
            this.btnOldGrossWt.Text = "Old &Gross Weight";
            this.btnOldGrossWt.UseVisualStyleBackColor = true;
            this.btnOldGrossWt.Click += new System.EventHandler(this.btnOldWeight_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(10, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 45);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrintUnique
            // 
            this.btnPrintUnique.Enabled = false;
            this.btnPrintUnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintUnique.Location = new System.Drawing.Point(312, 15);
            this.btnPrintUnique.Name = "btnPrintUnique";
            this.btnPrintUnique.Size = new System.Drawing.Size(140, 45);
            this.btnPrintUnique.TabIndex = 12;
            this.btnPrintUnique.Text = "Print";
            this.btnPrintUnique.UseVisualStyleBackColor = true;
            this.btnPrintUnique.Click += new System.EventHandler(this.btnPrintUnique_Click);
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Enabled = false;
            this.txtSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.Location = new System.Drawing.Point(231, 22);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(224, 35);
            this.txtSerialNo.TabIndex = 13;
            this.txtSerialNo.TabStop = false;
            // 
            // drpVehicleType
            // 
            this.drpVehicleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.drpVehicleType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.drpVehicleType.DisplayMember = "vehno";
            this.drpVehicleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpVehicleType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drpVehicleType.FormattingEnabled = true;
            this.drpVehicleType.Location = new System.Drawing.Point(230, 125);
            this.drpVehicleType.Name = "drpVehicleType";
            this.drpVehicleType.Size = new System.Drawing.Size(224, 37);
            this.drpVehicleType.TabIndex = 3;
            this.drpVehicleType.ValueMember = "vehno";
            this.drpVehicleType.SelectedIndexChanged += new System.EventHandler(this.VehicleType_SelectedIndexChanged);
            // 
            // txtContainerNo
            // 
            this.txtContainerNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContainerNo.Location = new System.Drawing.Point(194, 17);
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Size = new System.Drawing.Size(205, 35);
            this.txtContainerNo.TabIndex = 15;
            // 
            // FrameContainer
            // 
            this.FrameContainer.Controls.Add(this.label2);
            this.FrameContainer.Controls.Add(this.txtContainerNo);
            this.FrameContainer.Location = new System.Drawing.Point(416, 268);
            this.FrameContainer.Name = "FrameContainer";
            this.FrameContainer.Size = new System.Drawing.Size(406, 65);
            this.FrameContainer.TabIndex = 16;
            this.FrameContainer.TabStop = false;
            this.FrameContainer.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 29);
            this.label2.TabIndex = 43;
            this.label2.Text = "Container";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(658, 183);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(205, 35);
            this.txtAmount.TabIndex = 18;
            this.txtAmount.TabStop = false;
            // 
            // FrameButton1
            // 
            this.FrameButton1.Controls.Add(this.btnExit);
            this.FrameButton1.Controls.Add(this.btnFind);
            this.FrameButton1.Controls.Add(this.btnNew);
            this.FrameButton1.Location = new System.Drawing.Point(30, 665);
            this.FrameButton1.Name = "FrameButton1";
            this.FrameButton1.Size = new System.Drawing.Size(460, 75);
            this.FrameButton1.TabIndex = 17;
            this.FrameButton1.TabStop = false;
            this.FrameButton1.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(310, 20);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(140, 45);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFind
            // 
            this.btnFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFind.Location = new System.Drawing.Point(160, 20);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(140, 45);
            this.btnFind.TabIndex = 12;
            this.btnFind.Text = "&Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(10, 20);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(140, 45);
            this.btnNew.TabIndex = 11;
            this.btnNew.Text = "&Add";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // FrameReminder
            // 
            this.FrameReminder.Controls.Add(this.btnReminderRemove);
            this.FrameReminder.Controls.Add(this.txtReminder);
            this.FrameReminder.Controls.Add(this.btnReminderOk);
            this.FrameReminder.Location = new System.Drawing.Point(964, 680);
            this.FrameReminder.Name = "FrameReminder";
            this.FrameReminder.Size = new System.Drawing.Size(285, 128);
            this.FrameReminder.TabIndex = 18;
            this.FrameReminder.TabStop = false;
            this.FrameReminder.Text = "FrameReminder";
            this.FrameReminder.Visible = false;
            // 
            // btnReminderRemove
            // 
            this.btnReminderRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReminderRemove.Location = new System.Drawing.Point(146, 75);
            this.btnReminderRemove.Name = "btnReminderRemove";
            this.btnReminderRemove.Size = new System.Drawing.Size(124, 45);
            this.btnReminderRemove.TabIndex = 34;
            this.btnReminderRemove.Text = "Remove Message";
            this.btnReminderRemove.UseVisualStyleBackColor = true;
            this.btnReminderRemove.Click += new System.EventHandler(this.btnReminderRemove_Click);
            // 
            // txtReminder
            // 
            this.txtReminder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReminder.Location = new System.Drawing.Point(15, 25);
            this.txtReminder.Multiline = true;
            this.txtReminder.Name = "txtReminder";
            this.txtReminder.Size = new System.Drawing.Size(256, 35);
            this.txtReminder.TabIndex = 33;
            this.txtReminder.Text = "TextReminder";
            // 
            // btnReminderOk
            // 
            this.btnReminderOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReminderOk.Location = new System.Drawing.Point(15, 75);
            this.btnReminderOk.Name = "btnReminderOk";
            this.btnReminderOk.Size = new System.Drawing.Size(124, 45);
            this.btnReminderOk.TabIndex = 27;
            this.btnReminderOk.Text = "OK";
            this.btnReminderOk.UseVisualStyleBackColor = true;
            this.btnReminderOk.Click += new System.EventHandler(this.btnReminderOk_Click);
            // 
            // Framebutton2
            // 
            this.Framebutton2.Controls.Add(this.btnSave);
            this.Framebutton2.Controls.Add(this.btnPrintUnique);
            this.Framebutton2.Controls.Add(this.btnCancelAdd);
            this.Framebutton2.Location = new System.Drawing.Point(30, 665);
            this.Framebutton2.Name = "Framebutton2";
            this.Framebutton2.Size = new System.Drawing.Size(460, 71);
            this.Framebutton2.TabIndex = 17;
            this.Framebutton2.TabStop = false;
            // 
            // btnCancelAdd
            // 
            this.btnCancelAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelAdd.Location = new System.Drawing.Point(160, 15);
            this.btnCancelAdd.Name = "btnCancelAdd";
            this.btnCancelAdd.Size = new System.Drawing.Size(140, 45);
            this.btnCancelAdd.TabIndex = 23;
            this.btnCancelAdd.Text = "&Cancel";
            this.btnCancelAdd.UseVisualStyleBackColor = true;
            this.btnCancelAdd.Click += new System.EventHandler(this.btnCancelAdd_Click);
            // 
            // FrameButton3
            // 
            this.FrameButton3.Controls.Add(this.btnBack);
            this.FrameButton3.Controls.Add(this.btnPrintFind);
            this.FrameButton3.Location = new System.Drawing.Point(32, 666);
            this.FrameButton3.Name = "FrameButton3";
            this.FrameButton3.Size = new System.Drawing.Size(315, 75);
            this.FrameButton3.TabIndex = 17;
            this.FrameButton3.TabStop = false;
            this.FrameButton3.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(160, 20);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(144, 45);
            this.btnBack.TabIndex = 26;
            this.btnBack.Text = "&Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPrintFind
            // 
            this.btnPrintFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintFind.Location = new System.Drawing.Point(10, 20);
            this.btnPrintFind.Name = "btnPrintFind";
            this.btnPrintFind.Size = new System.Drawing.Size(144, 45);
            this.btnPrintFind.TabIndex = 25;
            this.btnPrintFind.Text = "&Print";
            this.btnPrintFind.UseVisualStyleBackColor = true;
            this.btnPrintFind.Click += new System.EventHandler(this.btnPrintFind_Click);
            // 
            // FrameButton4
            // 
            this.FrameButton4.Controls.Add(this.btnOldGrossWt);
            this.FrameButton4.Controls.Add(this.btnOldTareWt);
            this.FrameButton4.Location = new System.Drawing.Point(30, 735);
            this.FrameButton4.Name = "FrameButton4";
            this.FrameButton4.Size = new System.Drawing.Size(495, 75);
            this.FrameButton4.TabIndex = 17;
            this.FrameButton4.TabStop = false;
            this.FrameButton4.Visible = false;
            // 
            // FrameMain
            // 
            this.FrameMain.Controls.Add(this.btnReceiveWeight);
            this.FrameMain.Controls.Add(this.btnContainer);
            this.FrameMain.Controls.Add(this.lblDateTime);
            this.FrameMain.Controls.Add(this.lblCustomerName);
            this.FrameMain.Controls.Add(this.txtDateTime);
            this.FrameMain.Controls.Add(this.drpCustomerName);
            this.FrameMain.Controls.Add(this.chkNewWeight);
            this.FrameMain.Controls.Add(this.FrameContainer);
            this.FrameMain.Controls.Add(this.lblAmount);
            this.FrameMain.Controls.Add(this.drpVehicleType);
            this.FrameMain.Controls.Add(this.lblMaterialName);
            this.FrameMain.Controls.Add(this.txtVehicleRegNo);
            this.FrameMain.Controls.Add(this.lblVehicleType);
            this.FrameMain.Controls.Add(this.txtAmount);
            this.FrameMain.Controls.Add(this.txtSerialNo);
            this.FrameMain.Controls.Add(this.lblVehicleRegNo);
            this.FrameMain.Controls.Add(this.drpMaterialName);
            this.FrameMain.Controls.Add(this.lblSerialNo);
            this.FrameMain.Enabled = false;
            this.FrameMain.Location = new System.Drawing.Point(28, 66);
            this.FrameMain.Name = "FrameMain";
            this.FrameMain.Size = new System.Drawing.Size(1438, 343);
            this.FrameMain.TabIndex = 17;
            this.FrameMain.TabStop = false;
            // 
            // btnReceiveWeight
            // 
            this.btnReceiveWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiveWeight.Location = new System.Drawing.Point(1170, 282);
            this.btnReceiveWeight.Name = "btnReceiveWeight";
            this.btnReceiveWeight.Size = new System.Drawing.Size(255, 45);
            this.btnReceiveWeight.TabIndex = 7;
            this.btnReceiveWeight.Text = "&Receive Weight";
            this.btnReceiveWeight.UseVisualStyleBackColor = true;
            this.btnReceiveWeight.Click += new System.EventHandler(this.btnReceiveWeight_Click);
            // 
            // btnContainer
            // 
            this.btnContainer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContainer.Location = new System.Drawing.Point(22, 282);
            this.btnContainer.Name = "btnContainer";
            this.btnContainer.Size = new System.Drawing.Size(206, 45);
            this.btnContainer.TabIndex = 6;
            this.btnContainer.Text = "Container";
            this.btnContainer.UseVisualStyleBackColor = true;
            this.btnContainer.Click += new System.EventHandler(this.btnContainer_Click);
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTime.Location = new System.Drawing.Point(958, 25);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(177, 29);
            this.lblDateTime.TabIndex = 42;
            this.lblDateTime.Text = "Date and Time";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new System.Drawing.Point(28, 234);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(124, 29);
            this.lblCustomerName.TabIndex = 42;
            this.lblCustomerName.Text = "Customer";
            // 
            // drpCustomerName
            // 
            this.drpCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drpCustomerName.FormattingEnabled = true;
            this.drpCustomerName.Location = new System.Drawing.Point(230, 234);
            this.drpCustomerName.Name = "drpCustomerName";
            this.drpCustomerName.Size = new System.Drawing.Size(764, 37);
            this.drpCustomerName.TabIndex = 5;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(537, 186);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(104, 29);
            this.lblAmount.TabIndex = 38;
            this.lblAmount.Text = "Amount";
            // 
            // lblMaterialName
            // 
            this.lblMaterialName.AutoSize = true;
            this.lblMaterialName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaterialName.Location = new System.Drawing.Point(28, 183);
            this.lblMaterialName.Name = "lblMaterialName";
            this.lblMaterialName.Size = new System.Drawing.Size(175, 29);
            this.lblMaterialName.TabIndex = 37;
            this.lblMaterialName.Text = "Material Name";
            // 
            // lblVehicleType
            // 
            this.lblVehicleType.AutoSize = true;
            this.lblVehicleType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleType.Location = new System.Drawing.Point(28, 128);
            this.lblVehicleType.Name = "lblVehicleType";
            this.lblVehicleType.Size = new System.Drawing.Size(157, 29);
            this.lblVehicleType.TabIndex = 36;
            this.lblVehicleType.Text = "Vehicle Type";
            // 
            // lblVehicleRegNo
            // 
            this.lblVehicleRegNo.AutoSize = true;
            this.lblVehicleRegNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleRegNo.Location = new System.Drawing.Point(28, 75);
            this.lblVehicleRegNo.Name = "lblVehicleRegNo";
            this.lblVehicleRegNo.Size = new System.Drawing.Size(187, 29);
            this.lblVehicleRegNo.TabIndex = 35;
            this.lblVehicleRegNo.Text = "Vehicle Reg No";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.AutoSize = true;
            this.lblSerialNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo.Location = new System.Drawing.Point(28, 25);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(117, 29);
            this.lblSerialNo.TabIndex = 34;
            this.lblSerialNo.Text = "Serial No";
            // 
            // FrameOldWt
            // 
            this.FrameOldWt.Controls.Add(this.lblOldWeightType);
            this.FrameOldWt.Controls.Add(this.Frame1);
            this.FrameOldWt.Controls.Add(this.ListOldWeight);
            this.FrameOldWt.Location = new System.Drawing.Point(564, 223);
            this.FrameOldWt.Name = "FrameOldWt";
            this.FrameOldWt.Size = new System.Drawing.Size(496, 346);
            this.FrameOldWt.TabIndex = 18;
            this.FrameOldWt.TabStop = false;
            this.FrameOldWt.Visible = false;
            // 
            // lblOldWeightType
            // 
            this.lblOldWeightType.AutoSize = true;
            this.lblOldWeightType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOldWeightType.Location = new System.Drawing.Point(12, 22);
            this.lblOldWeightType.Name = "lblOldWeightType";
            this.lblOldWeightType.Size = new System.Drawing.Size(162, 29);
            this.lblOldWeightType.TabIndex = 44;
            this.lblOldWeightType.Text = "Tare Weights";
            // 
            // Frame1
            // 
            this.Frame1.Controls.Add(this.btnOldWeightCancel);
            this.Frame1.Controls.Add(this.btnOldWeightProceed);
            this.Frame1.Location = new System.Drawing.Point(70, 255);
            this.Frame1.Name = "Frame1";
            this.Frame1.Size = new System.Drawing.Size(332, 78);
            this.Frame1.TabIndex = 18;
            this.Frame1.TabStop = false;
            // 
            // btnOldWeightCancel
            // 
            this.btnOldWeightCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOldWeightCancel.Location = new System.Drawing.Point(170, 20);
            this.btnOldWeightCancel.Name = "btnOldWeightCancel";
            this.btnOldWeightCancel.Size = new System.Drawing.Size(148, 45);
            this.btnOldWeightCancel.TabIndex = 25;
            this.btnOldWeightCancel.Text = "Cancel";
            this.btnOldWeightCancel.UseVisualStyleBackColor = true;
            this.btnOldWeightCancel.Click += new System.EventHandler(this.btnOldWeightCancel_Click);
            // 
            // btnOldWeightProceed
            // 
            this.btnOldWeightProceed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOldWeightProceed.Location = new System.Drawing.Point(10, 20);
            this.btnOldWeightProceed.Name = "btnOldWeightProceed";
            this.btnOldWeightProceed.Size = new System.Drawing.Size(148, 45);
            this.btnOldWeightProceed.TabIndex = 24;
            this.btnOldWeightProceed.Text = "Proceed";
            this.btnOldWeightProceed.UseVisualStyleBackColor = true;
            this.btnOldWeightProceed.Click += new System.EventHandler(this.btnOldWeightProceed_Click);
            // 
            // ListOldWeight
            // 
            this.ListOldWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListOldWeight.FormattingEnabled = true;
            this.ListOldWeight.ItemHeight = 29;
            this.ListOldWeight.Location = new System.Drawing.Point(16, 71);
            this.ListOldWeight.Name = "ListOldWeight";
            this.ListOldWeight.Size = new System.Drawing.Size(442, 178);
            this.ListOldWeight.TabIndex = 29;
            this.ListOldWeight.Click += new System.EventHandler(this.ListOldWeight_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(28, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 29);
            this.label5.TabIndex = 39;
            this.label5.Text = "Gross Weight";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(596, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 29);
            this.label6.TabIndex = 40;
            this.label6.Text = "Tare Weight";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(1125, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 29);
            this.label7.TabIndex = 41;
            this.label7.Text = "Net Weight";
            // 
            // FrameWeight
            // 
            this.FrameWeight.Controls.Add(this.label5);
            this.FrameWeight.Controls.Add(this.txtTareWeight);
            this.FrameWeight.Controls.Add(this.txtGrossWeight);
            this.FrameWeight.Controls.Add(this.txtNetWeight);
            this.FrameWeight.Controls.Add(this.label7);
            this.FrameWeight.Controls.Add(this.label6);
            this.FrameWeight.Location = new System.Drawing.Point(28, 414);
            this.FrameWeight.Name = "FrameWeight";
            this.FrameWeight.Size = new System.Drawing.Size(1438, 65);
            this.FrameWeight.TabIndex = 42;
            this.FrameWeight.TabStop = false;
            // 
            // FrameFind
            // 
            this.FrameFind.Controls.Add(this.label1);
            this.FrameFind.Controls.Add(this.btnFindCancel);
            this.FrameFind.Controls.Add(this.btnFindProceed);
            this.FrameFind.Controls.Add(this.txtFindVehRegNo);
            this.FrameFind.Location = new System.Drawing.Point(548, 275);
            this.FrameFind.Name = "FrameFind";
            this.FrameFind.Size = new System.Drawing.Size(453, 138);
            this.FrameFind.TabIndex = 44;
            this.FrameFind.TabStop = false;
            this.FrameFind.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 29);
            this.label1.TabIndex = 42;
            this.label1.Text = "Vehicle Reg No";
            // 
            // btnFindCancel
            // 
            this.btnFindCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindCancel.Location = new System.Drawing.Point(234, 80);
            this.btnFindCancel.Name = "btnFindCancel";
            this.btnFindCancel.Size = new System.Drawing.Size(184, 45);
            this.btnFindCancel.TabIndex = 21;
            this.btnFindCancel.Text = "&Cancel";
            this.btnFindCancel.UseVisualStyleBackColor = true;
            this.btnFindCancel.Click += new System.EventHandler(this.CommandFindCancel_Click);
            // 
            // btnFindProceed
            // 
            this.btnFindProceed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindProceed.Location = new System.Drawing.Point(34, 80);
            this.btnFindProceed.Name = "btnFindProceed";
            this.btnFindProceed.Size = new System.Drawing.Size(184, 45);
            this.btnFindProceed.TabIndex = 20;
            this.btnFindProceed.Text = "&Proceed";
            this.btnFindProceed.UseVisualStyleBackColor = true;
            this.btnFindProceed.Click += new System.EventHandler(this.CommandFindProceed_Click);
            // 
            // txtFindVehRegNo
            // 
            this.txtFindVehRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFindVehRegNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFindVehRegNo.Location = new System.Drawing.Point(234, 31);
            this.txtFindVehRegNo.Name = "txtFindVehRegNo";
            this.txtFindVehRegNo.Size = new System.Drawing.Size(205, 35);
            this.txtFindVehRegNo.TabIndex = 22;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 946);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1546, 32);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(179, 25);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // WeighForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1546, 978);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FrameOldWt);
            this.Controls.Add(this.FrameFind);
            this.Controls.Add(this.FrameReminder);
            this.Controls.Add(this.FrameButton1);
            this.Controls.Add(this.FrameButton3);
            this.Controls.Add(this.LabelWeightReceived);
            this.Controls.Add(this.gvWeighment);
            this.Controls.Add(this.FrameMain);
            this.Controls.Add(this.Framebutton2);
            this.Controls.Add(this.FrameWeight);
            this.Controls.Add(this.FrameButton4);
            this.Name = "WeighForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeighForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gvWeighment)).EndInit();
            this.FrameContainer.ResumeLayout(false);
            this.FrameContainer.PerformLayout();
            this.FrameButton1.ResumeLayout(false);
            this.FrameReminder.ResumeLayout(false);
            this.FrameReminder.PerformLayout();
            this.Framebutton2.ResumeLayout(false);
            this.FrameButton3.ResumeLayout(false);
            this.FrameButton4.ResumeLayout(false);
            this.FrameMain.ResumeLayout(false);
            this.FrameMain.PerformLayout();
            this.FrameOldWt.ResumeLayout(false);
            this.FrameOldWt.PerformLayout();
            this.Frame1.ResumeLayout(false);
            this.FrameWeight.ResumeLayout(false);
            this.FrameWeight.PerformLayout();
            this.FrameFind.ResumeLayout(false);
            this.FrameFind.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtVehicleRegNo;
        private System.Windows.Forms.TextBox txtDateTime;
        private System.Windows.Forms.Label LabelWeightReceived;
        private System.Windows.Forms.TextBox txtTareWeight;
        private System.Windows.Forms.TextBox txtGrossWeight;
        private System.Windows.Forms.TextBox txtNetWeight;
        private System.Windows.Forms.ComboBox drpMaterialName;
        private System.Windows.Forms.CheckBox chkNewWeight;
        private System.Windows.Forms.Button btnOldTareWt;
        private System.Windows.Forms.Button btnOldGrossWt;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrintUnique;
        private System.Windows.Forms.TextBox txtSerialNo;
        private System.Windows.Forms.ComboBox drpVehicleType;
        private System.Windows.Forms.TextBox txtContainerNo;
        private System.Windows.Forms.GroupBox FrameContainer;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.GroupBox FrameButton1;
        private System.Windows.Forms.GroupBox Framebutton2;
        private System.Windows.Forms.GroupBox FrameButton3;
        private System.Windows.Forms.GroupBox FrameButton4;
        private System.Windows.Forms.GroupBox FrameMain;
        private System.Windows.Forms.ComboBox drpCustomerName;
        private System.Windows.Forms.Button btnCancelAdd;
        private System.Windows.Forms.Button btnOldWeightProceed;
        private System.Windows.Forms.Button btnPrintFind;
        private System.Windows.Forms.GroupBox FrameOldWt;
        private System.Windows.Forms.GroupBox FrameReminder;
        private System.Windows.Forms.Button btnReminderOk;
        private System.Windows.Forms.ListBox ListOldWeight;
        private System.Windows.Forms.TextBox txtReminder;
        private System.Windows.Forms.Label lblSerialNo;
        private System.Windows.Forms.Label lblVehicleRegNo;
        private System.Windows.Forms.Label lblVehicleType;
        private System.Windows.Forms.Label lblMaterialName;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Button btnReceiveWeight;
        private System.Windows.Forms.Button btnContainer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReminderRemove;
        private System.Windows.Forms.GroupBox Frame1;
        private System.Windows.Forms.Button btnOldWeightCancel;
        private System.Windows.Forms.Label lblOldWeightType;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox FrameWeight;
        private System.Windows.Forms.GroupBox FrameFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFindCancel;
        private System.Windows.Forms.Button btnFindProceed;
        private System.Windows.Forms.TextBox txtFindVehRegNo;
        private System.Windows.Forms.DataGridView gvWeighment;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrossWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn TareWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeighDateTime;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
