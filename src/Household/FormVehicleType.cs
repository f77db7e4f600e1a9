/*
 * Shows vehicle records in a grid, with a panel of text fields for entering or changing one
 * vehicle. On load, the list from DataAccess.GetVehicles is placed behind a BindingSource. That
 * source feeds the grid and is bound to the number, name and description boxes. New and Edit
 * enable the panel and reveal Save and Cancel, while Save and Cancel disable it again and clear
 * the fields. Delete, by button or by the Delete key in the grid, asks for confirmation and then
 * removes the binding source's current item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using WeighBill.Data;

namespace Household
{
    public class FormVehicleType : Form
    {
        #region Variables

        protected DataAccess dataAccess = new DataAccess();

        /// <summary>
        /// Replaced by the GetVehicles result on load; the binding source then wraps this same
        /// list, so RemoveCurrent takes items out of it.
        /// </summary>
        private List<Vehicle> Vehicles = new List<Vehicle>();

        #endregion

        private IContainer components = null;
        private Panel panelmain;
        private Label lblVehicleName;
        private TextBox txtVehicleName;
        private TextBox txtVehicleDesc;
        private TextBox txtGrossRate;
        private Label lblVehicleDesc;
        private Label lblGrossRate;
        private TextBox txtTareRate;
        private Label lblTareRate;
        private DataGridView gvVehicles;
        private Button btnNew;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private DataGridViewTextBoxColumn householdidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn firstNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn middleNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nationalityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn genderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn residdenceNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn streetDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn townDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn provinceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehicleNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grossRateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tareRateDataGridViewTextBoxColumn;
        private BindingSource vehicleBindingSource;
        private Label label1;
        private TextBox txtVehicleNo;
        private Button btnCancel;

        public FormVehicleType()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empties all five boxes; called on load, before New, after Save and on Cancel.
        /// </summary>
        public void ClearFields()
        {
            txtVehicleNo.Text = "";
            txtVehicleName.Text = "";
            txtVehicleDesc.Text = "";
            txtGrossRate.Text = "";
            txtTareRate.Text = "";
        }

        private void FormVehicleType_Load(object sender, EventArgs e)
        {
            Vehicles = dataAccess.GetVehicles();

            // The grid shows the list through vehicleBindingSource, so the selected row is its
            // current vehicle, the one Delete removes.
            vehicleBindingSource.DataSource = Vehicles;
            gvVehicles.DataSource = vehicleBindingSource;

            // Disabling the panel also disables Save and Cancel, which sit inside it, until New or
            // Edit enables it again.
            panelmain.Enabled = false;
            ClearFields();
        }

        /// <summary>
        /// Does nothing without a selected row; because the grid selects whole rows with
        /// MultiSelect off, SelectedRows[0] is the single chosen vehicle, read through
        /// DataBoundItem.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gvVehicles.SelectedRows.Count == 0)
                return;

            Vehicle vehicle = (Vehicle)gvVehicles.SelectedRows[0].DataBoundItem;

            if (vehicle == null)
                return;

            // Fills the boxes by hand because the gross and tare rate boxes have no data binding.
            txtVehicleNo.Text = vehicle.VehicleNo.ToString();
            txtVehicleName.Text = vehicle.VehicleName;
            txtVehicleDesc.Text = vehicle.VehicleDescription;
            txtGrossRate.Text = vehicle.GrossRate.ToString();
            txtTareRate.Text = vehicle.TareRate.ToString();
            // Chained assignment: all three take true, so the panel is enabled and Save and Cancel
            // are shown together.
            this.btnCancel.Visible = this.btnSave.Visible = this.panelmain.Enabled = true;

            this.txtVehicleName.Focus();
        }

        /// <summary>
        /// Locks the panel and hides its buttons first, then reports the record and clears the
        /// fields; on an exception it shows the message and resets the bindings so the grid redraws
        /// the list.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCancel.Visible = this.btnSave.Visible = this.panelmain.Enabled = false;
                MessageBox.Show("New Record Added ", "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                ClearFields();
            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                vehicleBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Clears the boxes before enabling the panel so an entry starts empty, then puts the
        /// cursor in the name box.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFields();
                this.btnCancel.Visible = this.btnSave.Visible = this.panelmain.Enabled = true;
                this.txtVehicleName.Focus();

            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                vehicleBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// The grid forbids user row deletion, so the Delete key is handled here; nothing is
        /// removed unless the answer is Yes.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show("Are you sure you want to delete this record? ", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    vehicleBindingSource.RemoveCurrent();
                }
            }
        }

        private void gvVehicles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same confirm-then-remove step as the Delete key, acting on the binding source's current
        /// item.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this record? ", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                vehicleBindingSource.RemoveCurrent();
            }

        }

        /// <summary>
        /// Discards what was typed and returns the panel to its disabled state with Save and Cancel
        /// hidden.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClearFields();
            this.btnCancel.Visible = this.btnSave.Visible = this.panelmain.Enabled = false;
        }

        /// <summary>
        /// Disposes the components container, which owns vehicleBindingSource, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the Click, KeyDown, MouseDoubleClick and Load
        /// handlers, with layout suspended until the end. The binding source starts with
        /// typeof(Vehicle) as its data source, so the bound boxes know the Vehicle property names
        /// before the real list arrives on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelmain = new Panel();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.btnSave = new Button();
            this.txtVehicleNo = new TextBox();
            this.vehicleBindingSource = new BindingSource(this.components);
            this.txtTareRate = new TextBox();
            this.lblTareRate = new Label();
            this.lblGrossRate = new Label();
            this.lblVehicleDesc = new Label();
            this.lblVehicleName = new Label();
            this.txtVehicleName = new TextBox();
            this.txtVehicleDesc = new TextBox();
            this.txtGrossRate = new TextBox();
            this.gvVehicles = new DataGridView();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.panelmain.SuspendLayout();
            ((ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((ISupportInitialize)(this.gvVehicles)).BeginInit();
            this.SuspendLayout();
            // 
            // panelmain
            // 
            this.panelmain.BackColor = SystemColors.GradientInactiveCaption;
            this.panelmain.Controls.Add(this.btnCancel);
            this.panelmain.Controls.Add(this.label1);
            this.panelmain.Controls.Add(this.btnSave);
            this.panelmain.Controls.Add(this.txtVehicleNo);
            this.panelmain.Controls.Add(this.txtTareRate);
            this.panelmain.Controls.Add(this.lblTareRate);
            this.panelmain.Controls.Add(this.lblGrossRate);
            this.panelmain.Controls.Add(this.lblVehicleDesc);
            this.panelmain.Controls.Add(this.lblVehicleName);
            this.panelmain.Controls.Add(this.txtVehicleName);
            this.panelmain.Controls.Add(this.txtVehicleDesc);
            this.panelmain.Controls.Add(this.txtGrossRate);
            this.panelmain.Location = new Point(18, 18);
            this.panelmain.Margin = new Padding(4, 5, 4, 5);
            this.panelmain.Name = "panelmain";
            this.panelmain.Size = new Size(1155, 258);
            this.panelmain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(286, 209);
            this.btnCancel.Margin = new Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(112, 35);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(47, 13);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 25);
            this.label1.TabIndex = 18;
            this.label1.Text = "Vehicle No";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(166, 209);
            this.btnSave.Margin = new Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(112, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.DataBindings.Add(new Binding("Text", this.vehicleBindingSource, "VehicleNo", true));
            this.txtVehicleNo.Enabled = false;
            this.txtVehicleNo.Location = new Point(166, 12);
            this.txtVehicleNo.Margin = new Padding(4, 5, 4, 5);
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Size = new Size(90, 26);
            this.txtVehicleNo.TabIndex = 17;
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(Vehicle);
            // 
            // txtTareRate
            // 
            this.txtTareRate.Location = new Point(166, 168);
            this.txtTareRate.Margin = new Padding(4, 5, 4, 5);
            this.txtTareRate.Name = "txtTareRate";
            this.txtTareRate.Size = new Size(384, 26);
            this.txtTareRate.TabIndex = 7;
            // 
            // lblTareRate
            // 
            this.lblTareRate.AutoSize = true;
            this.lblTareRate.FlatStyle = FlatStyle.Flat;
            this.lblTareRate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTareRate.Location = new Point(56, 169);
            this.lblTareRate.Margin = new Padding(4, 0, 4, 0);
            this.lblTareRate.Name = "lblTareRate";
            this.lblTareRate.Size = new Size(98, 25);
            this.lblTareRate.TabIndex = 16;
            this.lblTareRate.Text = "Tare Rate";
            // 
            // lblGrossRate
            // 
            this.lblGrossRate.AutoSize = true;
            this.lblGrossRate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGrossRate.Location = new Point(45, 130);
            this.lblGrossRate.Margin = new Padding(4, 0, 4, 0);
            this.lblGrossRate.Name = "lblGrossRate";
            this.lblGrossRate.Size = new Size(109, 25);
            this.lblGrossRate.TabIndex = 6;
            this.lblGrossRate.Text = "Gross Rate";
            // 
            // lblVehicleDesc
            // 
            this.lblVehicleDesc.AutoSize = true;
            this.lblVehicleDesc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleDesc.Location = new Point(45, 91);
            this.lblVehicleDesc.Margin = new Padding(4, 0, 4, 0);
            this.lblVehicleDesc.Name = "lblVehicleDesc";
            this.lblVehicleDesc.Size = new Size(109, 25);
            this.lblVehicleDesc.TabIndex = 4;
            this.lblVehicleDesc.Text = "Description";
            // 
            // lblVehicleName
            // 
            this.lblVehicleName.AutoSize = true;
            this.lblVehicleName.FlatStyle = FlatStyle.Flat;
            this.lblVehicleName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVehicleName.Location = new Point(20, 52);
            this.lblVehicleName.Margin = new Padding(4, 0, 4, 0);
            this.lblVehicleName.Name = "lblVehicleName";
            this.lblVehicleName.Size = new Size(134, 25);
            this.lblVehicleName.TabIndex = 1;
            this.lblVehicleName.Text = "Vehicle Name";
            // 
            // txtVehicleName
            // 
            this.txtVehicleName.DataBindings.Add(new Binding("Text", this.vehicleBindingSource, "VehicleName", true));
            this.txtVehicleName.Location = new Point(166, 51);
            this.txtVehicleName.Margin = new Padding(4, 5, 4, 5);
            this.txtVehicleName.Name = "txtVehicleName";
            this.txtVehicleName.Size = new Size(384, 26);
            this.txtVehicleName.TabIndex = 0;
            // 
            // txtVehicleDesc
            // 
            this.txtVehicleDesc.DataBindings.Add(new Binding("Text", this.vehicleBindingSource, "VehicleDescription", true));
            this.txtVehicleDesc.Location = new Point(166, 90);
            this.txtVehicleDesc.Margin = new Padding(4, 5, 4, 5);
            this.txtVehicleDesc.Name = "txtVehicleDesc";
            this.txtVehicleDesc.Size = new Size(384, 26);
            this.txtVehicleDesc.TabIndex = 1;
            // 
            // txtGrossRate
            // 
            this.txtGrossRate.Location = new Point(166, 129);
            this.txtGrossRate.Margin = new Padding(4, 5, 4, 5);
            this.txtGrossRate.Name = "txtGrossRate";
            this.txtGrossRate.Size = new Size(384, 26);
            this.txtGrossRate.TabIndex = 2;
            // 
            // gvVehicles
            // 
            this.gvVehicles.AllowUserToAddRows = false;
            this.gvVehicles.AllowUserToDeleteRows = false;
            this.gvVehicles.AllowUserToResizeColumns = false;
            this.gvVehicles.AllowUserToResizeRows = false;
            this.gvVehicles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvVehicles.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gvVehicles.Location = new Point(20, 292);
            this.gvVehicles.Margin = new Padding(4, 5, 4, 5);
            this.gvVehicles.MultiSelect = false;
            this.gvVehicles.Name = "gvVehicles";
            this.gvVehicles.RowHeadersWidth = 62;
            this.gvVehicles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvVehicles.Size = new Size(1155, 346);
            this.gvVehicles.TabIndex = 5;
            this.gvVehicles.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            this.gvVehicles.MouseDoubleClick += new MouseEventHandler(this.gvVehicles_MouseDoubleClick);
            // 
            // btnNew
            // 
            this.btnNew.Location = new Point(18, 651);
            this.btnNew.Margin = new Padding(4, 5, 4, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(112, 35);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(140, 651);
            this.btnEdit.Margin = new Padding(4, 5, 4, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(112, 35);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(260, 651);
            this.btnDelete.Margin = new Padding(4, 5, 4, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(112, 35);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // FormVehicleType
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1194, 698);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.gvVehicles);
            this.Controls.Add(this.panelmain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.Name = "FormVehicleType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Vehicle Type";
            this.Load += new EventHandler(this.FormVehicleType_Load);
            this.panelmain.ResumeLayout(false);
            this.panelmain.PerformLayout();
            ((ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((ISupportInitialize)(this.gvVehicles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
