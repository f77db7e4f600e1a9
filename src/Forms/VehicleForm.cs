/*
 * Keeps a list of vehicles and their gross and tare rates, shown in a grid with one edit panel.
 * LoadData reads all vehicles through DataAccess, binds them to the grid and locks the panel. New
 * or Edit fills the panel and locks the New/Edit/Delete frame until Save or Cancel. Save and
 * Delete both call SaveVehicle and then reload, so the cached list that numbers new vehicles stays
 * current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeighBill.Data;

namespace WeighBill.Forms
{
    public class VehicleForm : Form
    {
        private TextBox txtVehicleName;
        private Button btnNew;
        private Button btnDelete;
        private TextBox txtVehicleNo;
        private GroupBox FrameNewEditDelete;
        private GroupBox PanelMain;
        private Button btnEdit;
        private Label lblVehicleNo;
        private Label lblVehicleName;
        private Label lblVehicleDesc;
        private Label lblGrossRate;
        private Label lblTareRate;
        private Button btnCancel;
        private Button btnSave;
        private DataGridView gvVehicles;
        private DataGridViewTextBoxColumn SerialNo;
        private DataGridViewTextBoxColumn MaterialName;
        private DataGridViewTextBoxColumn GrossWeight;
        private DataGridViewTextBoxColumn TareWeight;
        private DataGridViewTextBoxColumn NetWeight;
        private DataGridViewTextBoxColumn WeighDateTime;
        private TextBox txtVehicleDesc;
        private TextBox txtGrossRate;
        private TextBox txtTareRate;
        private BindingSource vehicleBindingSource;
        private Button btnClose;

        protected DataAccess dataAccess = new DataAccess();
        /// <summary>
        /// Holds the list last read by LoadData. It is both the grid's data source and what
        /// btnNew_Click uses to pick the next number.
        /// </summary>
        private List<Vehicle> Vehicles = new List<Vehicle>();

        private IContainer components = null;

        public VehicleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the number box too, so a Save straight after this would send VehicleNo 0.
        /// </summary>
        public void ClearFields()
        {
            txtVehicleNo.Text = txtVehicleName.Text = txtVehicleDesc.Text = txtGrossRate.Text = txtTareRate.Text = "";
        }

        private void VehicleForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Runs on load and after each successful save or delete. Reassigning DataSource shows the
        /// fresh rows, and disabling and clearing the panel leaves no old entry open for editing.
        /// </summary>
        private void LoadData()
        {
            Vehicles = dataAccess.GetVehicles();
            gvVehicles.DataSource = Vehicles;
            PanelMain.Enabled = false;
            ClearFields();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The grid allows a single full-row selection, so the first selected row is the chosen
            // vehicle. With nothing selected the click does nothing.
            if (gvVehicles.SelectedRows.Count == 0) return;
            var selected = gvVehicles.SelectedRows[0].DataBoundItem as Vehicle;
            if (selected == null) return;

            txtVehicleNo.Text = selected.VehicleNo.ToString();
            txtVehicleName.Text = selected.VehicleName;
            txtVehicleDesc.Text = selected.VehicleDescription;
            txtGrossRate.Text = selected.GrossRate.ToString();
            txtTareRate.Text = selected.TareRate.ToString();

            btnSave.Visible = btnCancel.Visible = PanelMain.Enabled = true;
            FrameNewEditDelete.Enabled = false;
            txtVehicleName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The edit panel is hidden before the save runs; after a failed save the catch
                // shows it again, so the entry can be corrected and saved, or cancelled.
                btnSave.Visible = btnCancel.Visible = PanelMain.Enabled = false;
                dataAccess.SaveVehicle(new Vehicle
                {
                    VehicleNo = string.IsNullOrEmpty(txtVehicleNo.Text) ? 0 : Convert.ToInt32(txtVehicleNo.Text),
                    VehicleName = txtVehicleName.Text,
                    VehicleDescription = txtVehicleDesc.Text,
                    GrossRate = string.IsNullOrEmpty(txtGrossRate.Text) ? 0 : Convert.ToInt32(txtGrossRate.Text),
                    TareRate = string.IsNullOrEmpty(txtTareRate.Text) ? 0 : Convert.ToInt32(txtTareRate.Text)
                });
                MessageBox.Show("Saved Data..", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                LoadData();
                // This runs only on success. After a failure the frame stays locked until a later
                // Save succeeds or Cancel is pressed.
                FrameNewEditDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                vehicleBindingSource.ResetBindings(false);
                btnSave.Visible = btnCancel.Visible = PanelMain.Enabled = true;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFields();
                // The next number is the highest loaded VehicleNo plus one. With 3, 7 and 5 it is
                // 8, and with an empty list DefaultIfEmpty(0) gives 1. The box is disabled in the
                // designer, so the user cannot change it.
                txtVehicleNo.Text = (Vehicles.Select(x => x.VehicleNo).DefaultIfEmpty(0).Max() + 1).ToString();
                txtVehicleName.Select();
                btnSave.Visible = btnCancel.Visible = PanelMain.Enabled = true;
                FrameNewEditDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                vehicleBindingSource.ResetBindings(false);
            }
        }

        private void gvVehicles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The question is asked before the selection is checked, so a Yes with no row selected
            // does nothing more.
            if (MessageBox.Show("Are you sure you want to delete this record? ", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (gvVehicles.SelectedRows.Count == 0) return;
                var selected = gvVehicles.SelectedRows[0].DataBoundItem as Vehicle;
                if (selected == null) return;
                // Only the number and the description "DELETE" are sent; the name and rates keep
                // their defaults.
                dataAccess.SaveVehicle(new Vehicle
                {
                    VehicleNo = selected.VehicleNo,
                    VehicleDescription = "DELETE"
                });
                MessageBox.Show("Record deleted..", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                LoadData();
            }
        }

        /// <summary>
        /// Nothing was written, so the grid and cached list are not reloaded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClearFields();
            PanelMain.Enabled = false;
            FrameNewEditDelete.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single full-row selection, PanelMain starts disabled, and
        /// Load is wired to VehicleForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle serialNoCellStyle = new DataGridViewCellStyle();
            this.txtVehicleName = new TextBox();
            this.gvVehicles = new DataGridView();
            this.SerialNo = new DataGridViewTextBoxColumn();
            this.MaterialName = new DataGridViewTextBoxColumn();
            this.GrossWeight = new DataGridViewTextBoxColumn();
            this.TareWeight = new DataGridViewTextBoxColumn();
            this.NetWeight = new DataGridViewTextBoxColumn();
            this.WeighDateTime = new DataGridViewTextBoxColumn();
            this.btnNew = new Button();
            this.btnDelete = new Button();
            this.txtVehicleNo = new TextBox();
            this.FrameNewEditDelete = new GroupBox();
            this.btnEdit = new Button();
            this.PanelMain = new GroupBox();
            this.btnSave = new Button();
            this.txtTareRate = new TextBox();
            this.btnCancel = new Button();
            this.txtGrossRate = new TextBox();
            this.txtVehicleDesc = new TextBox();
            this.lblTareRate = new Label();
            this.lblGrossRate = new Label();
            this.lblVehicleDesc = new Label();
            this.lblVehicleName = new Label();
            this.lblVehicleNo = new Label();
            this.vehicleBindingSource = new BindingSource(this.components);
            this.btnClose = new Button();
            ((ISupportInitialize)this.gvVehicles).BeginInit();
            this.FrameNewEditDelete.SuspendLayout();
            this.PanelMain.SuspendLayout();
            ((ISupportInitialize)this.vehicleBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // txtVehicleName
            // 
            this.txtVehicleName.CharacterCasing = CharacterCasing.Upper;
            this.txtVehicleName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehicleName.Location = new Point(230, 74);
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.Size = new Size(565, 35);
            this.txtVehicleName.TabIndex = 7;
            // 
            // gvVehicles
            // 
            this.gvVehicles.AllowUserToAddRows = false;
            this.gvVehicles.AllowUserToDeleteRows = false;
            this.gvVehicles.AllowUserToResizeRows = false;
            this.gvVehicles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.gvVehicles.DefaultCellStyle = gridCellStyle;
            this.gvVehicles.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gvVehicles.Location = new Point(30, 415);
            this.gvVehicles.MultiSelect = false;
            this.gvVehicles.Name = "gvVehicles";
            this.gvVehicles.ReadOnly = true;
            this.gvVehicles.RowHeadersVisible = false;
            this.gvVehicles.RowHeadersWidth = 62;
            this.gvVehicles.RowTemplate.Height = 28;
            this.gvVehicles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvVehicles.Size = new Size(1414, 423);
            this.gvVehicles.TabIndex = 1;
            this.gvVehicles.TabStop = false;
            this.gvVehicles.MouseDoubleClick += new MouseEventHandler(this.gvVehicles_MouseDoubleClick);
            // 
            // SerialNo
            // 
            this.SerialNo.DataPropertyName = "SerialNo";
            serialNoCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.SerialNo.DefaultCellStyle = serialNoCellStyle;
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
            this.WeighDateTime.DataPropertyName = "WeighDateTime";
            this.WeighDateTime.HeaderText = "Date & Time";
            this.WeighDateTime.MinimumWidth = 8;
            this.WeighDateTime.Name = "WeighDateTime";
            this.WeighDateTime.ReadOnly = true;
            this.WeighDateTime.Width = 150;
            // 
            // btnNew
            // 
            this.btnNew.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new Point(10, 15);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(140, 45);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new Point(314, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(140, 45);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.CharacterCasing = CharacterCasing.Upper;
            this.txtVehicleNo.Enabled = false;
            this.txtVehicleNo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehicleNo.Location = new Point(231, 22);
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Size = new Size(80, 35);
            this.txtVehicleNo.TabIndex = 6;
            this.txtVehicleNo.TabStop = false;
            // 
            // FrameNewEditDelete
            // 
            this.FrameNewEditDelete.Controls.Add(this.btnClose);
            this.FrameNewEditDelete.Controls.Add(this.btnNew);
            this.FrameNewEditDelete.Controls.Add(this.btnDelete);
            this.FrameNewEditDelete.Controls.Add(this.btnEdit);
            this.FrameNewEditDelete.Location = new Point(30, 844);
            this.FrameNewEditDelete.Name = "FrameNewEditDelete";
            this.FrameNewEditDelete.Size = new Size(621, 69);
            this.FrameNewEditDelete.TabIndex = 17;
            this.FrameNewEditDelete.TabStop = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new Point(162, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(140, 45);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.btnSave);
            this.PanelMain.Controls.Add(this.txtTareRate);
            this.PanelMain.Controls.Add(this.btnCancel);
            this.PanelMain.Controls.Add(this.txtGrossRate);
            this.PanelMain.Controls.Add(this.txtVehicleDesc);
            this.PanelMain.Controls.Add(this.lblTareRate);
            this.PanelMain.Controls.Add(this.lblGrossRate);
            this.PanelMain.Controls.Add(this.txtVehicleName);
            this.PanelMain.Controls.Add(this.lblVehicleDesc);
            this.PanelMain.Controls.Add(this.txtVehicleNo);
            this.PanelMain.Controls.Add(this.lblVehicleName);
            this.PanelMain.Controls.Add(this.lblVehicleNo);
            this.PanelMain.Enabled = false;
            this.PanelMain.Location = new Point(28, 66);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new Size(1416, 343);
            this.PanelMain.TabIndex = 0;
            this.PanelMain.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(231, 286);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 45);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtTareRate
            // 
            this.txtTareRate.CharacterCasing = CharacterCasing.Upper;
            this.txtTareRate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTareRate.Location = new Point(230, 230);
            this.txtTareRate.Name = "txtTareRate";
            this.txtTareRate.Size = new Size(224, 35);
            this.txtTareRate.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(377, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtGrossRate
            // 
            this.txtGrossRate.CharacterCasing = CharacterCasing.Upper;
            this.txtGrossRate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossRate.Location = new Point(230, 178);
            this.txtGrossRate.Name = "txtGrossRate";
            this.txtGrossRate.Size = new Size(224, 35);
            this.txtGrossRate.TabIndex = 9;
            // 
            // txtVehicleDesc
            // 
            this.txtVehicleDesc.CharacterCasing = CharacterCasing.Upper;
            this.txtVehicleDesc.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVehicleDesc.Location = new Point(230, 126);
            this.txtVehicleDesc.Name = "txtVehicleDesc";
            this.txtVehicleDesc.Size = new Size(565, 35);
            this.txtVehicleDesc.TabIndex = 8;
            // 
            // lblTareRate
            // 
            this.lblTareRate.AutoSize = true;
            this.lblTareRate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTareRate.Location = new Point(83, 230);
            this.lblTareRate.Name = "lblTareRate";
            this.lblTareRate.Size = new Size(119, 29);
            this.lblTareRate.TabIndex = 42;
            this.lblTareRate.Text = "Tare Rate";
            // 
            // lblGrossRate
            // 
            this.lblGrossRate.AutoSize = true;
            this.lblGrossRate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGrossRate.Location = new Point(62, 178);
            this.lblGrossRate.Name = "lblGrossRate";
            this.lblGrossRate.Size = new Size(140, 29);
            this.lblGrossRate.TabIndex = 37;
            this.lblGrossRate.Text = "Gross Rate";
            // 
            // lblVehicleDesc
            // 
            this.lblVehicleDesc.AutoSize = true;
            this.lblVehicleDesc.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleDesc.Location = new Point(57, 126);
            this.lblVehicleDesc.Name = "lblVehicleDesc";
            this.lblVehicleDesc.Size = new Size(145, 29);
            this.lblVehicleDesc.TabIndex = 36;
            this.lblVehicleDesc.Text = "Description";
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleName.Location = new Point(35, 74);
            this.lblVehicleName.Name = "lblVehicleName";
            this.lblVehicleName.Size = new Size(167, 29);
            this.lblVehicleName.TabIndex = 35;
            this.lblVehicleName.Text = "Vehicle Name";
            // 
            // lblVehicleNo
            // 
            this.lblVehicleNo.AutoSize = true;
            this.lblVehicleNo.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleNo.Location = new Point(67, 22);
            this.lblVehicleNo.Name = "lblVehicleNo";
            this.lblVehicleNo.Size = new Size(135, 29);
            this.lblVehicleNo.TabIndex = 5;
            this.lblVehicleNo.Text = "Vehicle No";
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(Vehicle);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(466, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(140, 45);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // VehicleForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1546, 1019);
            this.Controls.Add(this.gvVehicles);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.FrameNewEditDelete);
            this.Name = "VehicleForm";
            this.Text = "Manage Vehicles and Rates";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.VehicleForm_Load);
            ((ISupportInitialize)this.gvVehicles).EndInit();
            this.FrameNewEditDelete.ResumeLayout(false);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((ISupportInitialize)this.vehicleBindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
