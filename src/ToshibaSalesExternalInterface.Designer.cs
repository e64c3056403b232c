namespace ToshibaSalesExternal
{
    partial class ToshibaSalesExternalInterface
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateFrom_Picker = new System.Windows.Forms.DateTimePicker();
            this.dateTo_Picker = new System.Windows.Forms.DateTimePicker();
            this.updateButton_Step1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.timeTo_picker = new System.Windows.Forms.DateTimePicker();
            this.timeFrom_Picker = new System.Windows.Forms.DateTimePicker();
            this.StoresLookup_Box = new System.Windows.Forms.ComboBox();
            this.loadStores_Button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.selectTables_Label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UpdateButton_Step2 = new System.Windows.Forms.Button();
            this.selectTables_Box = new System.Windows.Forms.ComboBox();
            this.selectCashRegister_Box = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.selectOrders_ListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toshibaRequest_Check = new System.Windows.Forms.CheckBox();
            this.jsonFile_Check = new System.Windows.Forms.CheckBox();
            this.RunButton_Step4 = new System.Windows.Forms.Button();
            this.processStatus_Label = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateFrom_Picker
            // 
            this.dateFrom_Picker.Location = new System.Drawing.Point(60, 16);
            this.dateFrom_Picker.Name = "dateFrom_Picker";
            this.dateFrom_Picker.Size = new System.Drawing.Size(154, 20);
            this.dateFrom_Picker.TabIndex = 0;
            // 
            // dateTo_Picker
            // 
            this.dateTo_Picker.Location = new System.Drawing.Point(60, 51);
            this.dateTo_Picker.Name = "dateTo_Picker";
            this.dateTo_Picker.Size = new System.Drawing.Size(154, 20);
            this.dateTo_Picker.TabIndex = 1;
            // 
            // updateButton_Step1
            // 
            this.updateButton_Step1.Location = new System.Drawing.Point(462, 46);
            this.updateButton_Step1.Name = "updateButton_Step1";
            this.updateButton_Step1.Size = new System.Drawing.Size(110, 35);
            this.updateButton_Step1.TabIndex = 3;
            this.updateButton_Step1.Text = "Update";
            this.updateButton_Step1.UseVisualStyleBackColor = true;
            this.updateButton_Step1.Click += new System.EventHandler(this.updateButton_Step1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.timeTo_picker);
            this.groupBox1.Controls.Add(this.timeFrom_Picker);
            this.groupBox1.Controls.Add(this.StoresLookup_Box);
            this.groupBox1.Controls.Add(this.loadStores_Button);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dateFrom_Picker);
            this.groupBox1.Controls.Add(this.updateButton_Step1);
            this.groupBox1.Controls.Add(this.dateTo_Picker);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(579, 92);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 1";
            // 
            // timeTo_picker
            // 
            this.timeTo_picker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeTo_picker.Location = new System.Drawing.Point(220, 52);
            this.timeTo_picker.Name = "timeTo_picker";
            this.timeTo_picker.ShowUpDown = true;
            this.timeTo_picker.Size = new System.Drawing.Size(105, 20);
            this.timeTo_picker.TabIndex = 15;
            // 
            // timeFrom_Picker
            // 
            this.timeFrom_Picker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeFrom_Picker.Location = new System.Drawing.Point(220, 16);
            this.timeFrom_Picker.Name = "timeFrom_Picker";
            this.timeFrom_Picker.ShowUpDown = true;
            this.timeFrom_Picker.Size = new System.Drawing.Size(105, 20);
            this.timeFrom_Picker.TabIndex = 14;
            // 
            // StoresLookup_Box
            // 
            this.StoresLookup_Box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StoresLookup_Box.FormattingEnabled = true;
            this.StoresLookup_Box.Location = new System.Drawing.Point(331, 15);
            this.StoresLookup_Box.Name = "StoresLookup_Box";
            this.StoresLookup_Box.Size = new System.Drawing.Size(241, 21);
            this.StoresLookup_Box.TabIndex = 13;
            // 
            // loadStores_Button
            // 
            this.loadStores_Button.Location = new System.Drawing.Point(331, 46);
            this.loadStores_Button.Name = "loadStores_Button";
            this.loadStores_Button.Size = new System.Drawing.Size(111, 35);
            this.loadStores_Button.TabIndex = 12;
            this.loadStores_Button.Text = "Load Stores";
            this.loadStores_Button.UseVisualStyleBackColor = true;
            this.loadStores_Button.Click += new System.EventHandler(this.loadStoresButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "To:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "From:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.selectTables_Label);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.UpdateButton_Step2);
            this.groupBox2.Controls.Add(this.selectTables_Box);
            this.groupBox2.Controls.Add(this.selectCashRegister_Box);
            this.groupBox2.Location = new System.Drawing.Point(12, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(579, 58);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step 2";
            // 
            // selectTables_Label
            // 
            this.selectTables_Label.AutoSize = true;
            this.selectTables_Label.Location = new System.Drawing.Point(223, 22);
            this.selectTables_Label.Name = "selectTables_Label";
            this.selectTables_Label.Size = new System.Drawing.Size(37, 13);
            this.selectTables_Label.TabIndex = 4;
            this.selectTables_Label.Text = "Table:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "POS:";
            // 
            // UpdateButton_Step2
            // 
            this.UpdateButton_Step2.Location = new System.Drawing.Point(462, 11);
            this.UpdateButton_Step2.Name = "UpdateButton_Step2";
            this.UpdateButton_Step2.Size = new System.Drawing.Size(110, 35);
            this.UpdateButton_Step2.TabIndex = 2;
            this.UpdateButton_Step2.Text = "Update CR and Table filters";
            this.UpdateButton_Step2.UseVisualStyleBackColor = true;
            this.UpdateButton_Step2.Click += new System.EventHandler(this.UpdateButton_Step2_Click);
            // 
            // selectTables_Box
            // 
            this.selectTables_Box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectTables_Box.FormattingEnabled = true;
            this.selectTables_Box.Location = new System.Drawing.Point(261, 19);
            this.selectTables_Box.Name = "selectTables_Box";
            this.selectTables_Box.Size = new System.Drawing.Size(121, 21);
            this.selectTables_Box.TabIndex = 1;
            // 
            // selectCashRegister_Box
            // 
            this.selectCashRegister_Box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectCashRegister_Box.FormattingEnabled = true;
            this.selectCashRegister_Box.Location = new System.Drawing.Point(60, 19);
            this.selectCashRegister_Box.Name = "selectCashRegister_Box";
            this.selectCashRegister_Box.Size = new System.Drawing.Size(154, 21);
            this.selectCashRegister_Box.TabIndex = 0;
            this.selectCashRegister_Box.SelectedIndexChanged += new System.EventHandler(this.selectCashRegister_Box_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.selectOrders_ListBox);
            this.groupBox3.Location = new System.Drawing.Point(12, 174);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(579, 179);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Step 3";
            // 
            // selectOrders_ListBox
            // 
            this.selectOrders_ListBox.FormattingEnabled = true;
            this.selectOrders_ListBox.Location = new System.Drawing.Point(6, 19);
            this.selectOrders_ListBox.MultiColumn = true;
            this.selectOrders_ListBox.Name = "selectOrders_ListBox";
            this.selectOrders_ListBox.Size = new System.Drawing.Size(567, 154);
            this.selectOrders_ListBox.Sorted = true;
            this.selectOrders_ListBox.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.toshibaRequest_Check);
            this.groupBox4.Controls.Add(this.jsonFile_Check);
            this.groupBox4.Controls.Add(this.RunButton_Step4);
            this.groupBox4.Location = new System.Drawing.Point(12, 359);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(579, 59);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Step 4";
            // 
            // toshibaRequest_Check
            // 
            this.toshibaRequest_Check.AutoSize = true;
            this.toshibaRequest_Check.Location = new System.Drawing.Point(388, 23);
            this.toshibaRequest_Check.Name = "toshibaRequest_Check";
            this.toshibaRequest_Check.Size = new System.Drawing.Size(104, 17);
            this.toshibaRequest_Check.TabIndex = 2;
            this.toshibaRequest_Check.Text = "Send to Toshiba";
            this.toshibaRequest_Check.UseVisualStyleBackColor = true;
            // 
            // jsonFile_Check
            // 
            this.jsonFile_Check.AutoSize = true;
            this.jsonFile_Check.Location = new System.Drawing.Point(240, 23);
            this.jsonFile_Check.Name = "jsonFile_Check";
            this.jsonFile_Check.Size = new System.Drawing.Size(142, 17);
            this.jsonFile_Check.TabIndex = 1;
            this.jsonFile_Check.Text = "Save to JSON (Dry Run)";
            this.jsonFile_Check.UseVisualStyleBackColor = true;
            // 
            // RunButton_Step4
            // 
            this.RunButton_Step4.Location = new System.Drawing.Point(498, 19);
            this.RunButton_Step4.Name = "RunButton_Step4";
            this.RunButton_Step4.Size = new System.Drawing.Size(75, 23);
            this.RunButton_Step4.TabIndex = 0;
            this.RunButton_Step4.Text = "Run";
            this.RunButton_Step4.UseVisualStyleBackColor = true;
            this.RunButton_Step4.Click += new System.EventHandler(this.RunButton_Step4_Click);
            // 
            // processStatus_Label
            // 
            this.processStatus_Label.AutoSize = true;
            this.processStatus_Label.BackColor = System.Drawing.Color.Red;
            this.processStatus_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.processStatus_Label.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processStatus_Label.Location = new System.Drawing.Point(440, 439);
            this.processStatus_Label.Name = "processStatus_Label";
            this.processStatus_Label.Size = new System.Drawing.Size(0, 13);
            this.processStatus_Label.TabIndex = 5;
            this.processStatus_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processStatus_Label.Visible = false;
            // 
            // ToshibaSalesExternalInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 461);
            this.Controls.Add(this.processStatus_Label);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ToshibaSalesExternalInterface";
            this.Text = "Manual orders export in Toshiba";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateFrom_Picker;
        private System.Windows.Forms.DateTimePicker dateTo_Picker;
        private System.Windows.Forms.Button updateButton_Step1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button UpdateButton_Step2;
        private System.Windows.Forms.ComboBox selectTables_Box;
        private System.Windows.Forms.ComboBox selectCashRegister_Box;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckedListBox selectOrders_ListBox;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox toshibaRequest_Check;
        public System.Windows.Forms.CheckBox jsonFile_Check;
        private System.Windows.Forms.Button RunButton_Step4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox StoresLookup_Box;
        private System.Windows.Forms.Button loadStores_Button;
        private System.Windows.Forms.DateTimePicker timeTo_picker;
        private System.Windows.Forms.DateTimePicker timeFrom_Picker;
        private System.Windows.Forms.Label selectTables_Label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label processStatus_Label;
    }
}
