namespace AirCon.Pages
{
    partial class ConfigPage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.flowLayoutPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainerV = new System.Windows.Forms.SplitContainer();
            this.splitContainerH = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CalcBtn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vgrad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VgradF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sfp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReserveSa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReserveEa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MotorSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnErp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zizeTControl1 = new AirCon.Controls.ZizeTControl();
            this.viewControl1 = new AirCon.Controls.ViewControl();
            this.aggSizeMultiControl1 = new AirCon.Controls.AggSizeMultiControl();
            this.flowFrameControl1 = new AirCon.Controls.FlowFrameControl();
            this.flowFrameControl2 = new AirCon.Controls.FlowFrameControl();
            this.measureFrameControl1 = new AirCon.Controls.MeasureFrameControl();
            this.tempRhFrameControl1 = new AirCon.Controls.TempRhFrameControl();
            this.tempRhFrameControl2 = new AirCon.Controls.TempRhFrameControl();
            this.dutControl1 = new AirCon.Controls.DUTControl();
            this.memoControl1 = new AirCon.Controls.MemoControl();
            this.deliveryComboControl1 = new AirCon.Controls.DeliveryComboControl();
            this.coilFrameControl1 = new AirCon.Controls.CoilFrameControl();
            this.filterFrameControl1 = new AirCon.Controls.FilterFrameControl();
            this.dampersControl1 = new AirCon.Controls.DampersControl();
            this.fanFrameControl1 = new AirCon.Controls.FanFrameControl();
            this.exchangerControl1 = new AirCon.Controls.ExchangerControl();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerV)).BeginInit();
            this.splitContainerV.Panel1.SuspendLayout();
            this.splitContainerV.Panel2.SuspendLayout();
            this.splitContainerV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerH)).BeginInit();
            this.splitContainerH.Panel1.SuspendLayout();
            this.splitContainerH.Panel2.SuspendLayout();
            this.splitContainerH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.deliveryComboControl1);
            this.flowLayoutPanel1.Controls.Add(this.coilFrameControl1);
            this.flowLayoutPanel1.Controls.Add(this.filterFrameControl1);
            this.flowLayoutPanel1.Controls.Add(this.dampersControl1);
            this.flowLayoutPanel1.Controls.Add(this.fanFrameControl1);
            this.flowLayoutPanel1.Controls.Add(this.buttonCalc);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 109);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(191, 679);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // buttonCalc
            // 
            this.buttonCalc.BackColor = System.Drawing.Color.DarkOrange;
            this.buttonCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCalc.ForeColor = System.Drawing.Color.White;
            this.buttonCalc.Location = new System.Drawing.Point(3, 541);
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.Padding = new System.Windows.Forms.Padding(3);
            this.buttonCalc.Size = new System.Drawing.Size(182, 37);
            this.buttonCalc.TabIndex = 14;
            this.buttonCalc.Text = "Beräkna samtliga aggregat";
            this.buttonCalc.UseVisualStyleBackColor = false;
            this.buttonCalc.VisibleChanged += new System.EventHandler(this.buttonCalc_VisibleChanged);
            this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
            // 
            // flowLayoutPanelTop
            // 
            this.flowLayoutPanelTop.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flowLayoutPanelTop.Controls.Add(this.flowFrameControl1);
            this.flowLayoutPanelTop.Controls.Add(this.flowFrameControl2);
            this.flowLayoutPanelTop.Controls.Add(this.measureFrameControl1);
            this.flowLayoutPanelTop.Controls.Add(this.tempRhFrameControl1);
            this.flowLayoutPanelTop.Controls.Add(this.tempRhFrameControl2);
            this.flowLayoutPanelTop.Controls.Add(this.dutControl1);
            this.flowLayoutPanelTop.Controls.Add(this.memoControl1);
            this.flowLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelTop.Name = "flowLayoutPanelTop";
            this.flowLayoutPanelTop.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.flowLayoutPanelTop.Size = new System.Drawing.Size(923, 106);
            this.flowLayoutPanelTop.TabIndex = 8;
            this.flowLayoutPanelTop.WrapContents = false;
            this.flowLayoutPanelTop.Resize += new System.EventHandler(this.flowLayoutPanelTop_Resize);
            // 
            // splitContainerV
            // 
            this.splitContainerV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerV.Location = new System.Drawing.Point(194, 113);
            this.splitContainerV.Name = "splitContainerV";
            // 
            // splitContainerV.Panel1
            // 
            this.splitContainerV.Panel1.Controls.Add(this.splitContainerH);
            // 
            // splitContainerV.Panel2
            // 
            this.splitContainerV.Panel2.Controls.Add(this.aggSizeMultiControl1);
            this.splitContainerV.Size = new System.Drawing.Size(729, 675);
            this.splitContainerV.SplitterDistance = 525;
            this.splitContainerV.TabIndex = 12;
            // 
            // splitContainerH
            // 
            this.splitContainerH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerH.Location = new System.Drawing.Point(0, 0);
            this.splitContainerH.Name = "splitContainerH";
            this.splitContainerH.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerH.Panel1
            // 
            this.splitContainerH.Panel1.Controls.Add(this.zizeTControl1);
            this.splitContainerH.Panel1.Controls.Add(this.viewControl1);
            // 
            // splitContainerH.Panel2
            // 
            this.splitContainerH.Panel2.Controls.Add(this.label1);
            this.splitContainerH.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainerH.Size = new System.Drawing.Size(525, 675);
            this.splitContainerH.SplitterDistance = 326;
            this.splitContainerH.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Samtliga data nedan är beräknade på grundflöde";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CalcBtn,
            this.Id,
            this.Vgrad,
            this.VgradF,
            this.Sfp,
            this.Length,
            this.Width,
            this.Height,
            this.ReserveSa,
            this.ReserveEa,
            this.MotorSize,
            this.YearCost,
            this.ColumnErp});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dataGridView1.Location = new System.Drawing.Point(0, 15);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(523, 299);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            // 
            // CalcBtn
            // 
            this.CalcBtn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CalcBtn.DataPropertyName = "selected";
            this.CalcBtn.FalseValue = "false";
            this.CalcBtn.FillWeight = 40F;
            this.CalcBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CalcBtn.Frozen = true;
            this.CalcBtn.HeaderText = "Välj";
            this.CalcBtn.MinimumWidth = 40;
            this.CalcBtn.Name = "CalcBtn";
            this.CalcBtn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CalcBtn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.CalcBtn.TrueValue = "true";
            this.CalcBtn.Width = 40;
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Id.DataPropertyName = "Id";
            this.Id.FillWeight = 10F;
            this.Id.HeaderText = "Aggregat";
            this.Id.MinimumWidth = 84;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Vgrad
            // 
            this.Vgrad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Vgrad.DataPropertyName = "Vgrad";
            this.Vgrad.FillWeight = 10F;
            this.Vgrad.HeaderText = "Verkningsgrad (torr)";
            this.Vgrad.MinimumWidth = 64;
            this.Vgrad.Name = "Vgrad";
            this.Vgrad.ReadOnly = true;
            this.Vgrad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Vgrad.ToolTipText = "Svensk ventilation EN308:1997";
            // 
            // VgradF
            // 
            this.VgradF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VgradF.DataPropertyName = "VgradF";
            this.VgradF.FillWeight = 10F;
            this.VgradF.HeaderText = "Verkningsgrad (verklig)";
            this.VgradF.MinimumWidth = 64;
            this.VgradF.Name = "VgradF";
            this.VgradF.ToolTipText = "Beräknade driftdata gäller vid grundflöde";
            // 
            // Sfp
            // 
            this.Sfp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sfp.DataPropertyName = "Sfp";
            this.Sfp.FillWeight = 10F;
            this.Sfp.HeaderText = "Sfp (kW/m3/s)";
            this.Sfp.MinimumWidth = 60;
            this.Sfp.Name = "Sfp";
            this.Sfp.ReadOnly = true;
            this.Sfp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Sfp.ToolTipText = "Beräknade driftdata gäller vid grundflöde";
            // 
            // Length
            // 
            this.Length.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Length.DataPropertyName = "Length";
            this.Length.FillWeight = 10F;
            this.Length.HeaderText = "Längd";
            this.Length.MinimumWidth = 60;
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Width
            // 
            this.Width.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Width.DataPropertyName = "Width";
            this.Width.FillWeight = 10F;
            this.Width.HeaderText = "Bredd";
            this.Width.MinimumWidth = 60;
            this.Width.Name = "Width";
            this.Width.ReadOnly = true;
            this.Width.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Height
            // 
            this.Height.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Height.DataPropertyName = "Height";
            this.Height.FillWeight = 10F;
            this.Height.HeaderText = "Höjd";
            this.Height.MinimumWidth = 60;
            this.Height.Name = "Height";
            this.Height.ReadOnly = true;
            this.Height.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ReserveSa
            // 
            this.ReserveSa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ReserveSa.DataPropertyName = "ReserveSa";
            this.ReserveSa.FillWeight = 10F;
            this.ReserveSa.HeaderText = "Varvtalsreserv Tilluft (%)";
            this.ReserveSa.MinimumWidth = 64;
            this.ReserveSa.Name = "ReserveSa";
            this.ReserveSa.ReadOnly = true;
            this.ReserveSa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ReserveSa.ToolTipText = "Beräknade driftdata gäller vid grundflöde";
            // 
            // ReserveEa
            // 
            this.ReserveEa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ReserveEa.DataPropertyName = "ReserveEa";
            this.ReserveEa.FillWeight = 10F;
            this.ReserveEa.HeaderText = "Varvtalsreserv Frånluft (%)";
            this.ReserveEa.MinimumWidth = 64;
            this.ReserveEa.Name = "ReserveEa";
            this.ReserveEa.ReadOnly = true;
            this.ReserveEa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ReserveEa.ToolTipText = "Beräknade driftdata gäller vid grundflöde";
            // 
            // MotorSize
            // 
            this.MotorSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MotorSize.DataPropertyName = "MotorSize";
            this.MotorSize.FillWeight = 10F;
            this.MotorSize.HeaderText = "Elenergi";
            this.MotorSize.MinimumWidth = 64;
            this.MotorSize.Name = "MotorSize";
            this.MotorSize.ReadOnly = true;
            this.MotorSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.MotorSize.Visible = false;
            // 
            // YearCost
            // 
            this.YearCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YearCost.DataPropertyName = "YearCost";
            this.YearCost.FillWeight = 10F;
            this.YearCost.HeaderText = "Värmeenergi  (kWh år)";
            this.YearCost.MinimumWidth = 64;
            this.YearCost.Name = "YearCost";
            this.YearCost.ReadOnly = true;
            this.YearCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.YearCost.Visible = false;
            // 
            // ColumnErp
            // 
            this.ColumnErp.DataPropertyName = "ErpClass";
            this.ColumnErp.HeaderText = "ErP class";
            this.ColumnErp.MinimumWidth = 40;
            this.ColumnErp.Name = "ColumnErp";
            this.ColumnErp.ReadOnly = true;
            this.ColumnErp.Width = 40;
            // 
            // zizeTControl1
            // 
            this.zizeTControl1.BackColor = System.Drawing.SystemColors.Window;
            this.zizeTControl1.Data = null;
            this.zizeTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zizeTControl1.Location = new System.Drawing.Point(0, 0);
            this.zizeTControl1.Name = "zizeTControl1";
            this.zizeTControl1.Size = new System.Drawing.Size(523, 324);
            this.zizeTControl1.TabIndex = 3;
            this.zizeTControl1.Visible = false;
            this.zizeTControl1.DataChanged += new System.EventHandler(this.Generic_DataChanged);
            // 
            // viewControl1
            // 
            this.viewControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.viewControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewControl1.Location = new System.Drawing.Point(0, 0);
            this.viewControl1.Model = null;
            this.viewControl1.Name = "viewControl1";
            this.viewControl1.Size = new System.Drawing.Size(523, 324);
            this.viewControl1.TabIndex = 2;
            this.viewControl1.EntitySelected += new System.EventHandler<WW.Cad.Model.Entities.EntityEventArgs>(this.viewControl1_EntitySelected);
            // 
            // aggSizeMultiControl1
            // 
            this.aggSizeMultiControl1.AutoSize = true;
            this.aggSizeMultiControl1.BackColor = System.Drawing.Color.DimGray;
            this.aggSizeMultiControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aggSizeMultiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aggSizeMultiControl1.FlowUnit = AirCon.Data.FlowUnits.m3s;
            this.aggSizeMultiControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aggSizeMultiControl1.Location = new System.Drawing.Point(0, 0);
            this.aggSizeMultiControl1.MaxFlow = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aggSizeMultiControl1.MinFlow = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aggSizeMultiControl1.Name = "aggSizeMultiControl1";
            this.aggSizeMultiControl1.Size = new System.Drawing.Size(200, 675);
            this.aggSizeMultiControl1.TabIndex = 1;
            this.aggSizeMultiControl1.BarClicked += new System.EventHandler(this.OnBarClicked);
            // 
            // flowFrameControl1
            // 
            this.flowFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.flowFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowFrameControl1.Caption = "Grundflöde";
            this.flowFrameControl1.Data = null;
            this.flowFrameControl1.FlowUnit = AirCon.Data.FlowUnits.m3s;
            this.flowFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.flowFrameControl1.HideNormalBorder = false;
            this.flowFrameControl1.IsForceFlow = false;
            this.flowFrameControl1.Location = new System.Drawing.Point(3, 5);
            this.flowFrameControl1.Mandatory = true;
            this.flowFrameControl1.Name = "flowFrameControl1";
            this.flowFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.flowFrameControl1.Sibling = this.flowFrameControl2;
            this.flowFrameControl1.Size = new System.Drawing.Size(156, 100);
            this.flowFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.flowFrameControl1.TabIndex = 0;
            this.flowFrameControl1.DataChanged += new System.EventHandler(this.SizeDependent_DataChanged);
            // 
            // flowFrameControl2
            // 
            this.flowFrameControl2.BackColor = System.Drawing.Color.DimGray;
            this.flowFrameControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowFrameControl2.Caption = "Forcerat/Reducerat";
            this.flowFrameControl2.Data = null;
            this.flowFrameControl2.FlowUnit = AirCon.Data.FlowUnits.m3s;
            this.flowFrameControl2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.flowFrameControl2.HideNormalBorder = false;
            this.flowFrameControl2.IsForceFlow = true;
            this.flowFrameControl2.Location = new System.Drawing.Point(165, 5);
            this.flowFrameControl2.Mandatory = false;
            this.flowFrameControl2.Name = "flowFrameControl2";
            this.flowFrameControl2.Padding = new System.Windows.Forms.Padding(3);
            this.flowFrameControl2.Sibling = this.flowFrameControl1;
            this.flowFrameControl2.Size = new System.Drawing.Size(156, 100);
            this.flowFrameControl2.State = AirCon.Controls.FrameStates.Normal;
            this.flowFrameControl2.TabIndex = 1;
            this.flowFrameControl2.DataChanged += new System.EventHandler(this.SizeDependent_DataChanged);
            // 
            // measureFrameControl1
            // 
            this.measureFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.measureFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.measureFrameControl1.Data = null;
            this.measureFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.measureFrameControl1.HideNormalBorder = false;
            this.measureFrameControl1.Location = new System.Drawing.Point(327, 5);
            this.measureFrameControl1.Name = "measureFrameControl1";
            this.measureFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.measureFrameControl1.Size = new System.Drawing.Size(162, 100);
            this.measureFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.measureFrameControl1.TabIndex = 2;
            this.measureFrameControl1.DataChanged += new System.EventHandler(this.SizeDependent_DataChanged);
            // 
            // tempRhFrameControl1
            // 
            this.tempRhFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.tempRhFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tempRhFrameControl1.Data = null;
            this.tempRhFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tempRhFrameControl1.HideNormalBorder = false;
            this.tempRhFrameControl1.Location = new System.Drawing.Point(495, 5);
            this.tempRhFrameControl1.Name = "tempRhFrameControl1";
            this.tempRhFrameControl1.OutDoorAir = true;
            this.tempRhFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.tempRhFrameControl1.Size = new System.Drawing.Size(156, 100);
            this.tempRhFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.tempRhFrameControl1.TabIndex = 5;
            this.tempRhFrameControl1.DataChanged += new System.EventHandler(this.CalcDependent_DataChanged);
            // 
            // tempRhFrameControl2
            // 
            this.tempRhFrameControl2.BackColor = System.Drawing.Color.DimGray;
            this.tempRhFrameControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tempRhFrameControl2.Data = null;
            this.tempRhFrameControl2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tempRhFrameControl2.HideNormalBorder = false;
            this.tempRhFrameControl2.Location = new System.Drawing.Point(657, 5);
            this.tempRhFrameControl2.Name = "tempRhFrameControl2";
            this.tempRhFrameControl2.OutDoorAir = false;
            this.tempRhFrameControl2.Padding = new System.Windows.Forms.Padding(3);
            this.tempRhFrameControl2.Size = new System.Drawing.Size(156, 100);
            this.tempRhFrameControl2.State = AirCon.Controls.FrameStates.Normal;
            this.tempRhFrameControl2.TabIndex = 7;
            this.tempRhFrameControl2.DataChanged += new System.EventHandler(this.CalcDependent_DataChanged);
            // 
            // dutControl1
            // 
            this.dutControl1.BackColor = System.Drawing.Color.DimGray;
            this.dutControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dutControl1.Data = null;
            this.dutControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dutControl1.HideNormalBorder = false;
            this.dutControl1.Location = new System.Drawing.Point(819, 5);
            this.dutControl1.Name = "dutControl1";
            this.dutControl1.Padding = new System.Windows.Forms.Padding(3);
            this.dutControl1.Size = new System.Drawing.Size(156, 100);
            this.dutControl1.State = AirCon.Controls.FrameStates.Normal;
            this.dutControl1.TabIndex = 3;
            this.dutControl1.Visible = false;
            // 
            // memoControl1
            // 
            this.memoControl1.BackColor = System.Drawing.Color.DimGray;
            this.memoControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memoControl1.Data = null;
            this.memoControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.memoControl1.HideNormalBorder = false;
            this.memoControl1.Location = new System.Drawing.Point(981, 5);
            this.memoControl1.Name = "memoControl1";
            this.memoControl1.Padding = new System.Windows.Forms.Padding(3);
            this.memoControl1.Size = new System.Drawing.Size(234, 100);
            this.memoControl1.State = AirCon.Controls.FrameStates.Normal;
            this.memoControl1.TabIndex = 6;
            // 
            // deliveryComboControl1
            // 
            this.deliveryComboControl1.BackColor = System.Drawing.Color.DimGray;
            this.deliveryComboControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deliveryComboControl1.Data = null;
            this.deliveryComboControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.deliveryComboControl1.HideNormalBorder = false;
            this.deliveryComboControl1.Location = new System.Drawing.Point(3, 3);
            this.deliveryComboControl1.Name = "deliveryComboControl1";
            this.deliveryComboControl1.Padding = new System.Windows.Forms.Padding(3);
            this.deliveryComboControl1.Size = new System.Drawing.Size(184, 135);
            this.deliveryComboControl1.State = AirCon.Controls.FrameStates.Normal;
            this.deliveryComboControl1.TabIndex = 11;
            this.deliveryComboControl1.DataChanged += new System.EventHandler(this.Generic_DataChanged);
            // 
            // coilFrameControl1
            // 
            this.coilFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.coilFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.coilFrameControl1.Data = null;
            this.coilFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.coilFrameControl1.HideNormalBorder = false;
            this.coilFrameControl1.Location = new System.Drawing.Point(3, 144);
            this.coilFrameControl1.Name = "coilFrameControl1";
            this.coilFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.coilFrameControl1.Size = new System.Drawing.Size(184, 106);
            this.coilFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.coilFrameControl1.TabIndex = 7;
            this.coilFrameControl1.DataChanged += new System.EventHandler(this.SizeDependent_DataChanged);
            // 
            // filterFrameControl1
            // 
            this.filterFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.filterFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filterFrameControl1.Data = null;
            this.filterFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.filterFrameControl1.HideNormalBorder = false;
            this.filterFrameControl1.Location = new System.Drawing.Point(3, 256);
            this.filterFrameControl1.Name = "filterFrameControl1";
            this.filterFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.filterFrameControl1.Size = new System.Drawing.Size(184, 103);
            this.filterFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.filterFrameControl1.TabIndex = 8;
            this.filterFrameControl1.DataChanged += new System.EventHandler(this.SizeDependent_DataChanged);
            // 
            // dampersControl1
            // 
            this.dampersControl1.BackColor = System.Drawing.Color.DimGray;
            this.dampersControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dampersControl1.Data = null;
            this.dampersControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dampersControl1.HideNormalBorder = false;
            this.dampersControl1.Location = new System.Drawing.Point(3, 365);
            this.dampersControl1.Name = "dampersControl1";
            this.dampersControl1.Padding = new System.Windows.Forms.Padding(3);
            this.dampersControl1.Size = new System.Drawing.Size(182, 56);
            this.dampersControl1.State = AirCon.Controls.FrameStates.Normal;
            this.dampersControl1.TabIndex = 15;
            this.dampersControl1.DataChanged += new System.EventHandler(this.Generic_DataChanged);
            // 
            // fanFrameControl1
            // 
            this.fanFrameControl1.BackColor = System.Drawing.Color.DimGray;
            this.fanFrameControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fanFrameControl1.Data = null;
            this.fanFrameControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.fanFrameControl1.HideNormalBorder = false;
            this.fanFrameControl1.Location = new System.Drawing.Point(3, 427);
            this.fanFrameControl1.Name = "fanFrameControl1";
            this.fanFrameControl1.Padding = new System.Windows.Forms.Padding(3);
            this.fanFrameControl1.Size = new System.Drawing.Size(184, 108);
            this.fanFrameControl1.State = AirCon.Controls.FrameStates.Normal;
            this.fanFrameControl1.TabIndex = 16;
            this.fanFrameControl1.DataChanged += new System.EventHandler(this.CalcDependent_DataChanged);
            // 
            // exchangerControl1
            // 
            this.exchangerControl1.BackColor = System.Drawing.Color.DimGray;
            this.exchangerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.exchangerControl1.Data = null;
            this.exchangerControl1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.exchangerControl1.HideNormalBorder = false;
            this.exchangerControl1.Location = new System.Drawing.Point(3, 495);
            this.exchangerControl1.Name = "exchangerControl1";
            this.exchangerControl1.Padding = new System.Windows.Forms.Padding(3);
            this.exchangerControl1.Size = new System.Drawing.Size(184, 39);
            this.exchangerControl1.State = AirCon.Controls.FrameStates.Normal;
            this.exchangerControl1.TabIndex = 16;
            this.exchangerControl1.DataChanged += new System.EventHandler(this.CalcDependent_DataChanged);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.DataPropertyName = "selected";
            this.dataGridViewButtonColumn1.FillWeight = 1F;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.MinimumWidth = 48;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.Text = "Välj";
            this.dataGridViewButtonColumn1.ToolTipText = "Välj aggregat och gå vidare";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 48;
            // 
            // ConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.splitContainerV);
            this.Controls.Add(this.flowLayoutPanelTop);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ConfigPage";
            this.Size = new System.Drawing.Size(923, 791);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanelTop.ResumeLayout(false);
            this.splitContainerV.Panel1.ResumeLayout(false);
            this.splitContainerV.Panel2.ResumeLayout(false);
            this.splitContainerV.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerV)).EndInit();
            this.splitContainerV.ResumeLayout(false);
            this.splitContainerH.Panel1.ResumeLayout(false);
            this.splitContainerH.Panel2.ResumeLayout(false);
            this.splitContainerH.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerH)).EndInit();
            this.splitContainerH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTop;
        private AirCon.Controls.FlowFrameControl flowFrameControl1;
        private AirCon.Controls.FlowFrameControl flowFrameControl2;
        private AirCon.Controls.MeasureFrameControl measureFrameControl1;
        private AirCon.Controls.DUTControl dutControl1;
        private AirCon.Controls.CoilFrameControl coilFrameControl1;
        private AirCon.Controls.FilterFrameControl filterFrameControl1;
        private System.Windows.Forms.SplitContainer splitContainerV;
        private System.Windows.Forms.SplitContainer splitContainerH;
        private AirCon.Controls.ViewControl viewControl1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private AirCon.Controls.AggSizeMultiControl aggSizeMultiControl1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private AirCon.Controls.DeliveryComboControl deliveryComboControl1;
        private System.Windows.Forms.Button buttonCalc;
        private AirCon.Controls.DampersControl dampersControl1;
        private AirCon.Controls.TempRhFrameControl tempRhFrameControl1;
        private AirCon.Controls.MemoControl memoControl1;
        private AirCon.Controls.TempRhFrameControl tempRhFrameControl2;
        private AirCon.Controls.FanFrameControl fanFrameControl1;
        private AirCon.Controls.ExchangerControl exchangerControl1;
        private System.Windows.Forms.Label label1;
        private AirCon.Controls.ZizeTControl zizeTControl1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CalcBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vgrad;
        private System.Windows.Forms.DataGridViewTextBoxColumn VgradF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sfp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn Width;
        private System.Windows.Forms.DataGridViewTextBoxColumn Height;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReserveSa;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReserveEa;
        private System.Windows.Forms.DataGridViewTextBoxColumn MotorSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn YearCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnErp;
    }
}
