namespace SV120Configurator
{
    partial class MainForm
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
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.nudAddress = new System.Windows.Forms.NumericUpDown();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.lStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lDeviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pRight = new System.Windows.Forms.Panel();
            this.pButtons = new System.Windows.Forms.Panel();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pControls = new System.Windows.Forms.Panel();
            this.btnStartDataDemand = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.pCurrentLoop = new System.Windows.Forms.Panel();
            this.cmbCurrentLoop1Mode = new System.Windows.Forms.ComboBox();
            this.cmbCurrentLoop2Mode = new System.Windows.Forms.ComboBox();
            this.nudCurrentLoop2Maximum = new System.Windows.Forms.NumericUpDown();
            this.cmbCurrentLoop1ConvertedProperty = new System.Windows.Forms.ComboBox();
            this.cmbCurrentLoop2ConvertedProperty = new System.Windows.Forms.ComboBox();
            this.nudCurrentLoop1Maximum = new System.Windows.Forms.NumericUpDown();
            this.pError = new System.Windows.Forms.Panel();
            this.lErrorMessage = new System.Windows.Forms.Label();
            this.pGeneral = new System.Windows.Forms.Panel();
            this.chbSetpoint2Min = new System.Windows.Forms.CheckBox();
            this.nudVoltageCoefficient = new System.Windows.Forms.NumericUpDown();
            this.chbSetpoint1Min = new System.Windows.Forms.CheckBox();
            this.chbSetpoint2Max = new System.Windows.Forms.CheckBox();
            this.chbSetpoint1Max = new System.Windows.Forms.CheckBox();
            this.cmbPort2BaudRate = new System.Windows.Forms.ComboBox();
            this.cmbPort1BaudRate = new System.Windows.Forms.ComboBox();
            this.nudCurrentCoefficient = new System.Windows.Forms.NumericUpDown();
            this.cmbDisplayUpdatePeriod = new System.Windows.Forms.ComboBox();
            this.nudPort1Address = new System.Windows.Forms.NumericUpDown();
            this.cmbDecimals = new System.Windows.Forms.ComboBox();
            this.cmbAveragingTime = new System.Windows.Forms.ComboBox();
            this.nudPort2Address = new System.Windows.Forms.NumericUpDown();
            this.cmbIndicatorMode = new System.Windows.Forms.ComboBox();
            this.nudSetpoint1MaxHysteresis = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint1MaxValue = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint2MaxHysteresis = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint2MinValue = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint2MaxValue = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint2MinHysteresis = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint1MinValue = new System.Windows.Forms.NumericUpDown();
            this.nudSetpoint1MinHysteresis = new System.Windows.Forms.NumericUpDown();
            this.tpPort1ModbusAddressConfiguration = new System.Windows.Forms.TabPage();
            this.tpPort2ModbusAddressConfiguration = new System.Windows.Forms.TabPage();
            this.tpData = new System.Windows.Forms.TabPage();
            this.dgvMeasurements = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pSettings = new System.Windows.Forms.Panel();
            this.tbBrightness = new SV120Configurator.CustomTrackBar();
            this.cpPort1 = new SV120Configurator.ModbusAddressConfigurationPanel();
            this.cpPort2 = new SV120Configurator.ModbusAddressConfigurationPanel();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.Label lPortName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lBaudRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lAddress = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lIndicatorMode = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDecimals = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lBrightness = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lSetting2Value = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lSetting1Value = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lSetting2Hysteresis = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lSetting1Hysteresis = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lPort1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lPort2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lConfAddress = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lDisplayUpdatePeriod = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lLowerIndicator = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lUpperIndicator = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentCoefficient = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lAveragingTime = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lVoltageCoefficient = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lConfBaudRate = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentLoopMode = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentLoop2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentLoop1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentLoopMaximum = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lCurrentLoopValue = new System.Windows.Forms.Label();
            System.Windows.Forms.PictureBox pbExclamation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pbExclamation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pRight.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.pControls.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.pCurrentLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop2Maximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop1Maximum)).BeginInit();
            this.pError.SuspendLayout();
            this.pGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort1Address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort2Address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MaxHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MaxHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MinHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MinValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MinHysteresis)).BeginInit();
            this.tpPort1ModbusAddressConfiguration.SuspendLayout();
            this.tpPort2ModbusAddressConfiguration.SuspendLayout();
            this.tpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurements)).BeginInit();
            this.pSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // lPortName
            // 
            lPortName.AutoSize = true;
            lPortName.Location = new System.Drawing.Point(13, 9);
            lPortName.Name = "lPortName";
            lPortName.Size = new System.Drawing.Size(32, 13);
            lPortName.TabIndex = 0;
            lPortName.Text = "Порт";
            // 
            // lBaudRate
            // 
            lBaudRate.AutoSize = true;
            lBaudRate.Location = new System.Drawing.Point(13, 35);
            lBaudRate.Name = "lBaudRate";
            lBaudRate.Size = new System.Drawing.Size(55, 13);
            lBaudRate.TabIndex = 0;
            lBaudRate.Text = "Скорость";
            // 
            // lAddress
            // 
            lAddress.AutoSize = true;
            lAddress.Location = new System.Drawing.Point(13, 61);
            lAddress.Name = "lAddress";
            lAddress.Size = new System.Drawing.Size(38, 13);
            lAddress.TabIndex = 0;
            lAddress.Text = "Адрес";
            // 
            // lIndicatorMode
            // 
            lIndicatorMode.AutoSize = true;
            lIndicatorMode.Location = new System.Drawing.Point(14, 155);
            lIndicatorMode.Name = "lIndicatorMode";
            lIndicatorMode.Size = new System.Drawing.Size(99, 13);
            lIndicatorMode.TabIndex = 0;
            lIndicatorMode.Text = "Режим индикации";
            // 
            // lDecimals
            // 
            lDecimals.AutoSize = true;
            lDecimals.Location = new System.Drawing.Point(13, 181);
            lDecimals.Name = "lDecimals";
            lDecimals.Size = new System.Drawing.Size(140, 13);
            lDecimals.TabIndex = 0;
            lDecimals.Text = "Число десятичных знаков";
            // 
            // lBrightness
            // 
            lBrightness.AutoSize = true;
            lBrightness.Location = new System.Drawing.Point(13, 208);
            lBrightness.Name = "lBrightness";
            lBrightness.Size = new System.Drawing.Size(95, 13);
            lBrightness.TabIndex = 0;
            lBrightness.Text = "Яркость дисплея";
            // 
            // lSetting2Value
            // 
            lSetting2Value.AutoSize = true;
            lSetting2Value.Location = new System.Drawing.Point(13, 414);
            lSetting2Value.Name = "lSetting2Value";
            lSetting2Value.Size = new System.Drawing.Size(124, 13);
            lSetting2Value.TabIndex = 0;
            lSetting2Value.Text = "Значение уставки, ВАр";
            // 
            // lSetting1Value
            // 
            lSetting1Value.AutoSize = true;
            lSetting1Value.Location = new System.Drawing.Point(13, 331);
            lSetting1Value.Name = "lSetting1Value";
            lSetting1Value.Size = new System.Drawing.Size(116, 13);
            lSetting1Value.TabIndex = 0;
            lSetting1Value.Text = "Значение уставки, Вт";
            // 
            // lSetting2Hysteresis
            // 
            lSetting2Hysteresis.AutoSize = true;
            lSetting2Hysteresis.Location = new System.Drawing.Point(13, 440);
            lSetting2Hysteresis.Name = "lSetting2Hysteresis";
            lSetting2Hysteresis.Size = new System.Drawing.Size(148, 13);
            lSetting2Hysteresis.TabIndex = 0;
            lSetting2Hysteresis.Text = "Значение гистерезиса, ВАр";
            // 
            // lSetting1Hysteresis
            // 
            lSetting1Hysteresis.AutoSize = true;
            lSetting1Hysteresis.Location = new System.Drawing.Point(13, 357);
            lSetting1Hysteresis.Name = "lSetting1Hysteresis";
            lSetting1Hysteresis.Size = new System.Drawing.Size(140, 13);
            lSetting1Hysteresis.TabIndex = 0;
            lSetting1Hysteresis.Text = "Значение гистерезиса, Вт";
            // 
            // lPort1
            // 
            lPort1.AutoSize = true;
            lPort1.Location = new System.Drawing.Point(173, 8);
            lPort1.Name = "lPort1";
            lPort1.Size = new System.Drawing.Size(41, 13);
            lPort1.TabIndex = 0;
            lPort1.Text = "Порт 1";
            // 
            // lPort2
            // 
            lPort2.AutoSize = true;
            lPort2.Location = new System.Drawing.Point(306, 8);
            lPort2.Name = "lPort2";
            lPort2.Size = new System.Drawing.Size(41, 13);
            lPort2.TabIndex = 0;
            lPort2.Text = "Порт 2";
            // 
            // lConfAddress
            // 
            lConfAddress.AutoSize = true;
            lConfAddress.Location = new System.Drawing.Point(13, 53);
            lConfAddress.Name = "lConfAddress";
            lConfAddress.Size = new System.Drawing.Size(38, 13);
            lConfAddress.TabIndex = 0;
            lConfAddress.Text = "Адрес";
            // 
            // lDisplayUpdatePeriod
            // 
            lDisplayUpdatePeriod.AutoSize = true;
            lDisplayUpdatePeriod.Location = new System.Drawing.Point(14, 121);
            lDisplayUpdatePeriod.Name = "lDisplayUpdatePeriod";
            lDisplayUpdatePeriod.Size = new System.Drawing.Size(142, 13);
            lDisplayUpdatePeriod.TabIndex = 0;
            lDisplayUpdatePeriod.Text = "T обновления дисплея, мс";
            // 
            // lLowerIndicator
            // 
            lLowerIndicator.AutoSize = true;
            lLowerIndicator.Location = new System.Drawing.Point(12, 390);
            lLowerIndicator.Name = "lLowerIndicator";
            lLowerIndicator.Size = new System.Drawing.Size(137, 13);
            lLowerIndicator.TabIndex = 0;
            lLowerIndicator.Text = "Индикатор реакт. мощ-ти";
            // 
            // lUpperIndicator
            // 
            lUpperIndicator.AutoSize = true;
            lUpperIndicator.Location = new System.Drawing.Point(12, 307);
            lUpperIndicator.Name = "lUpperIndicator";
            lUpperIndicator.Size = new System.Drawing.Size(125, 13);
            lUpperIndicator.TabIndex = 0;
            lUpperIndicator.Text = "Индикатор акт. мощ-ти";
            // 
            // lCurrentCoefficient
            // 
            lCurrentCoefficient.AutoSize = true;
            lCurrentCoefficient.Location = new System.Drawing.Point(12, 267);
            lCurrentCoefficient.Name = "lCurrentCoefficient";
            lCurrentCoefficient.Size = new System.Drawing.Size(135, 13);
            lCurrentCoefficient.TabIndex = 0;
            lCurrentCoefficient.Text = "Коэфф. трансформации I";
            // 
            // lAveragingTime
            // 
            lAveragingTime.AutoSize = true;
            lAveragingTime.Location = new System.Drawing.Point(14, 95);
            lAveragingTime.Name = "lAveragingTime";
            lAveragingTime.Size = new System.Drawing.Size(96, 13);
            lAveragingTime.TabIndex = 0;
            lAveragingTime.Text = "T усреднения, мс";
            // 
            // lVoltageCoefficient
            // 
            lVoltageCoefficient.AutoSize = true;
            lVoltageCoefficient.Location = new System.Drawing.Point(12, 241);
            lVoltageCoefficient.Name = "lVoltageCoefficient";
            lVoltageCoefficient.Size = new System.Drawing.Size(140, 13);
            lVoltageCoefficient.TabIndex = 0;
            lVoltageCoefficient.Text = "Коэфф. трансформации U";
            // 
            // lConfBaudRate
            // 
            lConfBaudRate.AutoSize = true;
            lConfBaudRate.Location = new System.Drawing.Point(13, 27);
            lConfBaudRate.Name = "lConfBaudRate";
            lConfBaudRate.Size = new System.Drawing.Size(79, 13);
            lConfBaudRate.TabIndex = 0;
            lConfBaudRate.Text = "Скорость, бод";
            // 
            // lCurrentLoopMode
            // 
            lCurrentLoopMode.AutoSize = true;
            lCurrentLoopMode.Location = new System.Drawing.Point(14, 23);
            lCurrentLoopMode.Name = "lCurrentLoopMode";
            lCurrentLoopMode.Size = new System.Drawing.Size(63, 13);
            lCurrentLoopMode.TabIndex = 0;
            lCurrentLoopMode.Text = "Режим, мА";
            // 
            // lCurrentLoop2
            // 
            lCurrentLoop2.AutoSize = true;
            lCurrentLoop2.Location = new System.Drawing.Point(308, 4);
            lCurrentLoop2.Name = "lCurrentLoop2";
            lCurrentLoop2.Size = new System.Drawing.Size(91, 13);
            lCurrentLoop2.TabIndex = 0;
            lCurrentLoop2.Text = "Токовая петля 2";
            // 
            // lCurrentLoop1
            // 
            lCurrentLoop1.AutoSize = true;
            lCurrentLoop1.Location = new System.Drawing.Point(175, 4);
            lCurrentLoop1.Name = "lCurrentLoop1";
            lCurrentLoop1.Size = new System.Drawing.Size(91, 13);
            lCurrentLoop1.TabIndex = 0;
            lCurrentLoop1.Text = "Токовая петля 1";
            // 
            // lCurrentLoopMaximum
            // 
            lCurrentLoopMaximum.AutoSize = true;
            lCurrentLoopMaximum.Location = new System.Drawing.Point(15, 75);
            lCurrentLoopMaximum.Name = "lCurrentLoopMaximum";
            lCurrentLoopMaximum.Size = new System.Drawing.Size(134, 13);
            lCurrentLoopMaximum.TabIndex = 0;
            lCurrentLoopMaximum.Text = "Максимальное значение";
            // 
            // lCurrentLoopValue
            // 
            lCurrentLoopValue.AutoSize = true;
            lCurrentLoopValue.Location = new System.Drawing.Point(14, 49);
            lCurrentLoopValue.Name = "lCurrentLoopValue";
            lCurrentLoopValue.Size = new System.Drawing.Size(138, 13);
            lCurrentLoopValue.TabIndex = 0;
            lCurrentLoopValue.Text = "Преобразуемая величина";
            // 
            // pbExclamation
            // 
            pbExclamation.Dock = System.Windows.Forms.DockStyle.Left;
            pbExclamation.Image = SV120Configurator.Properties.Resources.exclamation;
            pbExclamation.Location = new System.Drawing.Point(0, 0);
            pbExclamation.Name = "pbExclamation";
            pbExclamation.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            pbExclamation.Size = new System.Drawing.Size(21, 40);
            pbExclamation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbExclamation.TabIndex = 1;
            pbExclamation.TabStop = false;
            // 
            // cmbPortName
            // 
            this.cmbPortName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new System.Drawing.Point(74, 6);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(108, 21);
            this.cmbPortName.TabIndex = 0;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Location = new System.Drawing.Point(74, 32);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(108, 21);
            this.cmbBaudRate.TabIndex = 1;
            // 
            // nudAddress
            // 
            this.nudAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudAddress.Location = new System.Drawing.Point(74, 59);
            this.nudAddress.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.nudAddress.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddress.Name = "nudAddress";
            this.nudAddress.Size = new System.Drawing.Size(108, 20);
            this.nudAddress.TabIndex = 2;
            this.nudAddress.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip.Size = new System.Drawing.Size(729, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miSave,
            this.miDefault,
            toolStripSeparator1,
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Size = new System.Drawing.Size(48, 20);
            this.miFile.Text = "Файл";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Size = new System.Drawing.Size(159, 22);
            this.miOpen.Text = "Открыть...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Size = new System.Drawing.Size(159, 22);
            this.miSave.Text = "Сохранить...";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miDefault
            // 
            this.miDefault.Name = "miDefault";
            this.miDefault.Size = new System.Drawing.Size(159, 22);
            this.miDefault.Text = "По умолчанию";
            this.miDefault.Click += new System.EventHandler(this.miDefault_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Size = new System.Drawing.Size(159, 22);
            this.miExit.Text = "Выход";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(65, 20);
            this.miHelp.Text = "Справка";
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(158, 22);
            this.miAbout.Text = "О программе...";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.lProgress,
            this.lStatus,
            this.lDeviceInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 698);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(729, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Maximum = 254;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            this.progressBar.Visible = false;
            // 
            // lProgress
            // 
            this.lProgress.AutoSize = false;
            this.lProgress.Margin = new System.Windows.Forms.Padding(0, 3, 8, 2);
            this.lProgress.Name = "lProgress";
            this.lProgress.Size = new System.Drawing.Size(35, 17);
            this.lProgress.Text = "0%";
            this.lProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lProgress.Visible = false;
            // 
            // lStatus
            // 
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // lDeviceInfo
            // 
            this.lDeviceInfo.Name = "lDeviceInfo";
            this.lDeviceInfo.Size = new System.Drawing.Size(714, 17);
            this.lDeviceInfo.Spring = true;
            this.lDeviceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.Transparent;
            this.pRight.Controls.Add(this.pButtons);
            this.pRight.Controls.Add(this.pControls);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Location = new System.Drawing.Point(534, 24);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(195, 674);
            this.pRight.TabIndex = 1;
            // 
            // pButtons
            // 
            this.pButtons.Controls.Add(this.btnMoveUp);
            this.pButtons.Controls.Add(this.btnDuplicate);
            this.pButtons.Controls.Add(this.btnAdd);
            this.pButtons.Controls.Add(this.btnMoveDown);
            this.pButtons.Controls.Add(this.btnDelete);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pButtons.Enabled = false;
            this.pButtons.Location = new System.Drawing.Point(0, 0);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(195, 183);
            this.pButtons.TabIndex = 0;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.Location = new System.Drawing.Point(13, 12);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(169, 24);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.Text = "Вверх";
            this.btnMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicate.Location = new System.Drawing.Point(13, 125);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(169, 24);
            this.btnDuplicate.TabIndex = 3;
            this.btnDuplicate.Text = "Создать дубликат";
            this.btnDuplicate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(13, 95);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(169, 24);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Добавить...";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.Location = new System.Drawing.Point(13, 39);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(169, 24);
            this.btnMoveDown.TabIndex = 1;
            this.btnMoveDown.Text = "Вниз";
            this.btnMoveDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(13, 155);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(169, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pControls
            // 
            this.pControls.Controls.Add(this.cmbPortName);
            this.pControls.Controls.Add(this.nudAddress);
            this.pControls.Controls.Add(lPortName);
            this.pControls.Controls.Add(this.btnStartDataDemand);
            this.pControls.Controls.Add(this.btnWrite);
            this.pControls.Controls.Add(lBaudRate);
            this.pControls.Controls.Add(this.cmbBaudRate);
            this.pControls.Controls.Add(this.btnRead);
            this.pControls.Controls.Add(lAddress);
            this.pControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pControls.Location = new System.Drawing.Point(0, 492);
            this.pControls.Name = "pControls";
            this.pControls.Size = new System.Drawing.Size(195, 182);
            this.pControls.TabIndex = 1;
            // 
            // btnStartDataDemand
            // 
            this.btnStartDataDemand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartDataDemand.Location = new System.Drawing.Point(13, 146);
            this.btnStartDataDemand.Name = "btnStartDataDemand";
            this.btnStartDataDemand.Size = new System.Drawing.Size(169, 24);
            this.btnStartDataDemand.TabIndex = 5;
            this.btnStartDataDemand.Text = "Начать опрос";
            this.btnStartDataDemand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartDataDemand.UseVisualStyleBackColor = true;
            this.btnStartDataDemand.Click += new System.EventHandler(this.btnStartDataDemand_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWrite.Location = new System.Drawing.Point(13, 116);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(169, 24);
            this.btnWrite.TabIndex = 4;
            this.btnWrite.Text = "Записать настройку";
            this.btnWrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(13, 88);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(169, 24);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Прочитать настройку";
            this.btnRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Адрес";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Физическая величина";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Тип значения";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Идентификатор";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Адрес";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Дискретный сигнал";
            this.columnHeader6.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Идентификатор";
            this.columnHeader8.Width = 100;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpGeneral);
            this.tabControl.Controls.Add(this.tpPort1ModbusAddressConfiguration);
            this.tabControl.Controls.Add(this.tpPort2ModbusAddressConfiguration);
            this.tabControl.Controls.Add(this.tpData);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(4, 2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(530, 670);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.AutoScroll = true;
            this.tpGeneral.AutoScrollMinSize = new System.Drawing.Size(450, 600);
            this.tpGeneral.Controls.Add(this.pCurrentLoop);
            this.tpGeneral.Controls.Add(this.pError);
            this.tpGeneral.Controls.Add(this.pGeneral);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(522, 644);
            this.tpGeneral.TabIndex = 3;
            this.tpGeneral.Text = "Основные параметры";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // pCurrentLoop
            // 
            this.pCurrentLoop.Controls.Add(this.cmbCurrentLoop1Mode);
            this.pCurrentLoop.Controls.Add(this.cmbCurrentLoop2Mode);
            this.pCurrentLoop.Controls.Add(this.nudCurrentLoop2Maximum);
            this.pCurrentLoop.Controls.Add(this.cmbCurrentLoop1ConvertedProperty);
            this.pCurrentLoop.Controls.Add(lCurrentLoopValue);
            this.pCurrentLoop.Controls.Add(this.cmbCurrentLoop2ConvertedProperty);
            this.pCurrentLoop.Controls.Add(this.nudCurrentLoop1Maximum);
            this.pCurrentLoop.Controls.Add(lCurrentLoopMaximum);
            this.pCurrentLoop.Controls.Add(lCurrentLoop1);
            this.pCurrentLoop.Controls.Add(lCurrentLoop2);
            this.pCurrentLoop.Controls.Add(lCurrentLoopMode);
            this.pCurrentLoop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCurrentLoop.Location = new System.Drawing.Point(3, 508);
            this.pCurrentLoop.Name = "pCurrentLoop";
            this.pCurrentLoop.Size = new System.Drawing.Size(516, 96);
            this.pCurrentLoop.TabIndex = 1;
            // 
            // cmbCurrentLoop1Mode
            // 
            this.cmbCurrentLoop1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentLoop1Mode.FormattingEnabled = true;
            this.cmbCurrentLoop1Mode.Location = new System.Drawing.Point(174, 20);
            this.cmbCurrentLoop1Mode.Name = "cmbCurrentLoop1Mode";
            this.cmbCurrentLoop1Mode.Size = new System.Drawing.Size(121, 21);
            this.cmbCurrentLoop1Mode.TabIndex = 0;
            // 
            // cmbCurrentLoop2Mode
            // 
            this.cmbCurrentLoop2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentLoop2Mode.FormattingEnabled = true;
            this.cmbCurrentLoop2Mode.Location = new System.Drawing.Point(311, 20);
            this.cmbCurrentLoop2Mode.Name = "cmbCurrentLoop2Mode";
            this.cmbCurrentLoop2Mode.Size = new System.Drawing.Size(121, 21);
            this.cmbCurrentLoop2Mode.TabIndex = 3;
            // 
            // nudCurrentLoop2Maximum
            // 
            this.nudCurrentLoop2Maximum.DecimalPlaces = 1;
            this.nudCurrentLoop2Maximum.Location = new System.Drawing.Point(311, 73);
            this.nudCurrentLoop2Maximum.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.nudCurrentLoop2Maximum.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudCurrentLoop2Maximum.Name = "nudCurrentLoop2Maximum";
            this.nudCurrentLoop2Maximum.Size = new System.Drawing.Size(121, 20);
            this.nudCurrentLoop2Maximum.TabIndex = 5;
            this.nudCurrentLoop2Maximum.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // cmbCurrentLoop1ConvertedProperty
            // 
            this.cmbCurrentLoop1ConvertedProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentLoop1ConvertedProperty.FormattingEnabled = true;
            this.cmbCurrentLoop1ConvertedProperty.Location = new System.Drawing.Point(174, 46);
            this.cmbCurrentLoop1ConvertedProperty.Name = "cmbCurrentLoop1ConvertedProperty";
            this.cmbCurrentLoop1ConvertedProperty.Size = new System.Drawing.Size(121, 21);
            this.cmbCurrentLoop1ConvertedProperty.TabIndex = 1;
            // 
            // cmbCurrentLoop2ConvertedProperty
            // 
            this.cmbCurrentLoop2ConvertedProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrentLoop2ConvertedProperty.FormattingEnabled = true;
            this.cmbCurrentLoop2ConvertedProperty.Location = new System.Drawing.Point(311, 46);
            this.cmbCurrentLoop2ConvertedProperty.Name = "cmbCurrentLoop2ConvertedProperty";
            this.cmbCurrentLoop2ConvertedProperty.Size = new System.Drawing.Size(121, 21);
            this.cmbCurrentLoop2ConvertedProperty.TabIndex = 4;
            // 
            // nudCurrentLoop1Maximum
            // 
            this.nudCurrentLoop1Maximum.DecimalPlaces = 1;
            this.nudCurrentLoop1Maximum.Location = new System.Drawing.Point(174, 73);
            this.nudCurrentLoop1Maximum.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.nudCurrentLoop1Maximum.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudCurrentLoop1Maximum.Name = "nudCurrentLoop1Maximum";
            this.nudCurrentLoop1Maximum.Size = new System.Drawing.Size(121, 20);
            this.nudCurrentLoop1Maximum.TabIndex = 2;
            this.nudCurrentLoop1Maximum.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // pError
            // 
            this.pError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.pError.Controls.Add(this.lErrorMessage);
            this.pError.Controls.Add(pbExclamation);
            this.pError.Dock = System.Windows.Forms.DockStyle.Top;
            this.pError.Location = new System.Drawing.Point(3, 468);
            this.pError.Name = "pError";
            this.pError.Size = new System.Drawing.Size(516, 40);
            this.pError.TabIndex = 0;
            this.pError.Visible = false;
            // 
            // lErrorMessage
            // 
            this.lErrorMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lErrorMessage.Location = new System.Drawing.Point(21, 0);
            this.lErrorMessage.Name = "lErrorMessage";
            this.lErrorMessage.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.lErrorMessage.Size = new System.Drawing.Size(411, 40);
            this.lErrorMessage.TabIndex = 0;
            this.lErrorMessage.Text = "Разность значений срабатывания и гистерезиса уставки P макс. должна быть больше значения срабатывания уставки P мин.";
            // 
            // pGeneral
            // 
            this.pGeneral.Controls.Add(this.tbBrightness);
            this.pGeneral.Controls.Add(lConfBaudRate);
            this.pGeneral.Controls.Add(lVoltageCoefficient);
            this.pGeneral.Controls.Add(this.chbSetpoint2Min);
            this.pGeneral.Controls.Add(this.nudVoltageCoefficient);
            this.pGeneral.Controls.Add(this.chbSetpoint1Min);
            this.pGeneral.Controls.Add(lAveragingTime);
            this.pGeneral.Controls.Add(this.chbSetpoint2Max);
            this.pGeneral.Controls.Add(lCurrentCoefficient);
            this.pGeneral.Controls.Add(this.chbSetpoint1Max);
            this.pGeneral.Controls.Add(lUpperIndicator);
            this.pGeneral.Controls.Add(this.cmbPort2BaudRate);
            this.pGeneral.Controls.Add(lLowerIndicator);
            this.pGeneral.Controls.Add(this.cmbPort1BaudRate);
            this.pGeneral.Controls.Add(lDisplayUpdatePeriod);
            this.pGeneral.Controls.Add(lConfAddress);
            this.pGeneral.Controls.Add(lPort2);
            this.pGeneral.Controls.Add(this.nudCurrentCoefficient);
            this.pGeneral.Controls.Add(lPort1);
            this.pGeneral.Controls.Add(lSetting1Hysteresis);
            this.pGeneral.Controls.Add(this.cmbDisplayUpdatePeriod);
            this.pGeneral.Controls.Add(this.nudPort1Address);
            this.pGeneral.Controls.Add(this.cmbDecimals);
            this.pGeneral.Controls.Add(lSetting2Hysteresis);
            this.pGeneral.Controls.Add(this.cmbAveragingTime);
            this.pGeneral.Controls.Add(lSetting1Value);
            this.pGeneral.Controls.Add(this.nudPort2Address);
            this.pGeneral.Controls.Add(this.cmbIndicatorMode);
            this.pGeneral.Controls.Add(lSetting2Value);
            this.pGeneral.Controls.Add(lBrightness);
            this.pGeneral.Controls.Add(lDecimals);
            this.pGeneral.Controls.Add(this.nudSetpoint1MaxHysteresis);
            this.pGeneral.Controls.Add(this.nudSetpoint1MaxValue);
            this.pGeneral.Controls.Add(lIndicatorMode);
            this.pGeneral.Controls.Add(this.nudSetpoint2MaxHysteresis);
            this.pGeneral.Controls.Add(this.nudSetpoint2MinValue);
            this.pGeneral.Controls.Add(this.nudSetpoint2MaxValue);
            this.pGeneral.Controls.Add(this.nudSetpoint2MinHysteresis);
            this.pGeneral.Controls.Add(this.nudSetpoint1MinValue);
            this.pGeneral.Controls.Add(this.nudSetpoint1MinHysteresis);
            this.pGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.pGeneral.Location = new System.Drawing.Point(3, 3);
            this.pGeneral.Name = "pGeneral";
            this.pGeneral.Size = new System.Drawing.Size(516, 465);
            this.pGeneral.TabIndex = 0;
            // 
            // chbSetpoint2Min
            // 
            this.chbSetpoint2Min.AutoSize = true;
            this.chbSetpoint2Min.Location = new System.Drawing.Point(309, 389);
            this.chbSetpoint2Min.Name = "chbSetpoint2Min";
            this.chbSetpoint2Min.Size = new System.Drawing.Size(106, 17);
            this.chbSetpoint2Min.TabIndex = 22;
            this.chbSetpoint2Min.Text = "Уставка Q мин.";
            this.chbSetpoint2Min.UseVisualStyleBackColor = true;
            this.chbSetpoint2Min.CheckedChanged += new System.EventHandler(this.chbSetpoint2Min_CheckedChanged);
            // 
            // nudVoltageCoefficient
            // 
            this.nudVoltageCoefficient.Location = new System.Drawing.Point(172, 239);
            this.nudVoltageCoefficient.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVoltageCoefficient.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVoltageCoefficient.Name = "nudVoltageCoefficient";
            this.nudVoltageCoefficient.Size = new System.Drawing.Size(121, 20);
            this.nudVoltageCoefficient.TabIndex = 11;
            this.nudVoltageCoefficient.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chbSetpoint1Min
            // 
            this.chbSetpoint1Min.AutoSize = true;
            this.chbSetpoint1Min.Location = new System.Drawing.Point(309, 306);
            this.chbSetpoint1Min.Name = "chbSetpoint1Min";
            this.chbSetpoint1Min.Size = new System.Drawing.Size(105, 17);
            this.chbSetpoint1Min.TabIndex = 16;
            this.chbSetpoint1Min.Text = "Уставка P мин.";
            this.chbSetpoint1Min.UseVisualStyleBackColor = true;
            this.chbSetpoint1Min.CheckedChanged += new System.EventHandler(this.chbSetpoint1Min_CheckedChanged);
            // 
            // chbSetpoint2Max
            // 
            this.chbSetpoint2Max.AutoSize = true;
            this.chbSetpoint2Max.Location = new System.Drawing.Point(172, 389);
            this.chbSetpoint2Max.Name = "chbSetpoint2Max";
            this.chbSetpoint2Max.Size = new System.Drawing.Size(112, 17);
            this.chbSetpoint2Max.TabIndex = 19;
            this.chbSetpoint2Max.Text = "Уставка Q макс.";
            this.chbSetpoint2Max.UseVisualStyleBackColor = true;
            this.chbSetpoint2Max.CheckedChanged += new System.EventHandler(this.chbSetpoint2Max_CheckedChanged);
            // 
            // chbSetpoint1Max
            // 
            this.chbSetpoint1Max.AutoSize = true;
            this.chbSetpoint1Max.Location = new System.Drawing.Point(172, 306);
            this.chbSetpoint1Max.Name = "chbSetpoint1Max";
            this.chbSetpoint1Max.Size = new System.Drawing.Size(111, 17);
            this.chbSetpoint1Max.TabIndex = 13;
            this.chbSetpoint1Max.Text = "Уставка P макс.";
            this.chbSetpoint1Max.UseVisualStyleBackColor = true;
            this.chbSetpoint1Max.CheckedChanged += new System.EventHandler(this.chbSetpoint1Max_CheckedChanged);
            // 
            // cmbPort2BaudRate
            // 
            this.cmbPort2BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort2BaudRate.FormattingEnabled = true;
            this.cmbPort2BaudRate.Location = new System.Drawing.Point(309, 24);
            this.cmbPort2BaudRate.Name = "cmbPort2BaudRate";
            this.cmbPort2BaudRate.Size = new System.Drawing.Size(121, 21);
            this.cmbPort2BaudRate.TabIndex = 3;
            // 
            // cmbPort1BaudRate
            // 
            this.cmbPort1BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort1BaudRate.FormattingEnabled = true;
            this.cmbPort1BaudRate.Location = new System.Drawing.Point(172, 24);
            this.cmbPort1BaudRate.Name = "cmbPort1BaudRate";
            this.cmbPort1BaudRate.Size = new System.Drawing.Size(121, 21);
            this.cmbPort1BaudRate.TabIndex = 0;
            // 
            // nudCurrentCoefficient
            // 
            this.nudCurrentCoefficient.Location = new System.Drawing.Point(172, 265);
            this.nudCurrentCoefficient.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudCurrentCoefficient.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCurrentCoefficient.Name = "nudCurrentCoefficient";
            this.nudCurrentCoefficient.Size = new System.Drawing.Size(121, 20);
            this.nudCurrentCoefficient.TabIndex = 12;
            this.nudCurrentCoefficient.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbDisplayUpdatePeriod
            // 
            this.cmbDisplayUpdatePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayUpdatePeriod.FormattingEnabled = true;
            this.cmbDisplayUpdatePeriod.Location = new System.Drawing.Point(172, 118);
            this.cmbDisplayUpdatePeriod.Name = "cmbDisplayUpdatePeriod";
            this.cmbDisplayUpdatePeriod.Size = new System.Drawing.Size(121, 21);
            this.cmbDisplayUpdatePeriod.TabIndex = 7;
            // 
            // nudPort1Address
            // 
            this.nudPort1Address.Location = new System.Drawing.Point(172, 51);
            this.nudPort1Address.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.nudPort1Address.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPort1Address.Name = "nudPort1Address";
            this.nudPort1Address.Size = new System.Drawing.Size(121, 20);
            this.nudPort1Address.TabIndex = 2;
            this.nudPort1Address.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbDecimals
            // 
            this.cmbDecimals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDecimals.Enabled = false;
            this.cmbDecimals.FormattingEnabled = true;
            this.cmbDecimals.Location = new System.Drawing.Point(172, 178);
            this.cmbDecimals.Name = "cmbDecimals";
            this.cmbDecimals.Size = new System.Drawing.Size(121, 21);
            this.cmbDecimals.TabIndex = 9;
            // 
            // cmbAveragingTime
            // 
            this.cmbAveragingTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAveragingTime.FormattingEnabled = true;
            this.cmbAveragingTime.Location = new System.Drawing.Point(172, 92);
            this.cmbAveragingTime.Name = "cmbAveragingTime";
            this.cmbAveragingTime.Size = new System.Drawing.Size(121, 21);
            this.cmbAveragingTime.TabIndex = 6;
            // 
            // nudPort2Address
            // 
            this.nudPort2Address.Location = new System.Drawing.Point(309, 51);
            this.nudPort2Address.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            this.nudPort2Address.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPort2Address.Name = "nudPort2Address";
            this.nudPort2Address.Size = new System.Drawing.Size(121, 20);
            this.nudPort2Address.TabIndex = 5;
            this.nudPort2Address.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbIndicatorMode
            // 
            this.cmbIndicatorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndicatorMode.FormattingEnabled = true;
            this.cmbIndicatorMode.Location = new System.Drawing.Point(172, 152);
            this.cmbIndicatorMode.Name = "cmbIndicatorMode";
            this.cmbIndicatorMode.Size = new System.Drawing.Size(121, 21);
            this.cmbIndicatorMode.TabIndex = 8;
            this.cmbIndicatorMode.SelectedIndexChanged += new System.EventHandler(this.cmbIndicatorMode_SelectedIndexChanged);
            // 
            // nudSetpoint1MaxHysteresis
            // 
            this.nudSetpoint1MaxHysteresis.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint1MaxHysteresis.DecimalPlaces = 1;
            this.nudSetpoint1MaxHysteresis.Location = new System.Drawing.Point(172, 355);
            this.nudSetpoint1MaxHysteresis.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint1MaxHysteresis.Name = "nudSetpoint1MaxHysteresis";
            this.nudSetpoint1MaxHysteresis.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint1MaxHysteresis.TabIndex = 15;
            this.nudSetpoint1MaxHysteresis.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nudSetpoint1MaxValue
            // 
            this.nudSetpoint1MaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint1MaxValue.DecimalPlaces = 1;
            this.nudSetpoint1MaxValue.Location = new System.Drawing.Point(172, 329);
            this.nudSetpoint1MaxValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint1MaxValue.Name = "nudSetpoint1MaxValue";
            this.nudSetpoint1MaxValue.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint1MaxValue.TabIndex = 14;
            this.nudSetpoint1MaxValue.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // nudSetpoint2MaxHysteresis
            // 
            this.nudSetpoint2MaxHysteresis.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint2MaxHysteresis.DecimalPlaces = 1;
            this.nudSetpoint2MaxHysteresis.Location = new System.Drawing.Point(172, 438);
            this.nudSetpoint2MaxHysteresis.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint2MaxHysteresis.Name = "nudSetpoint2MaxHysteresis";
            this.nudSetpoint2MaxHysteresis.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint2MaxHysteresis.TabIndex = 21;
            this.nudSetpoint2MaxHysteresis.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nudSetpoint2MinValue
            // 
            this.nudSetpoint2MinValue.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint2MinValue.DecimalPlaces = 1;
            this.nudSetpoint2MinValue.Location = new System.Drawing.Point(309, 412);
            this.nudSetpoint2MinValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint2MinValue.Name = "nudSetpoint2MinValue";
            this.nudSetpoint2MinValue.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint2MinValue.TabIndex = 23;
            this.nudSetpoint2MinValue.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // nudSetpoint2MaxValue
            // 
            this.nudSetpoint2MaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint2MaxValue.DecimalPlaces = 1;
            this.nudSetpoint2MaxValue.Location = new System.Drawing.Point(172, 412);
            this.nudSetpoint2MaxValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint2MaxValue.Name = "nudSetpoint2MaxValue";
            this.nudSetpoint2MaxValue.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint2MaxValue.TabIndex = 20;
            this.nudSetpoint2MaxValue.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // nudSetpoint2MinHysteresis
            // 
            this.nudSetpoint2MinHysteresis.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint2MinHysteresis.DecimalPlaces = 1;
            this.nudSetpoint2MinHysteresis.Location = new System.Drawing.Point(309, 438);
            this.nudSetpoint2MinHysteresis.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint2MinHysteresis.Name = "nudSetpoint2MinHysteresis";
            this.nudSetpoint2MinHysteresis.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint2MinHysteresis.TabIndex = 24;
            this.nudSetpoint2MinHysteresis.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nudSetpoint1MinValue
            // 
            this.nudSetpoint1MinValue.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint1MinValue.DecimalPlaces = 1;
            this.nudSetpoint1MinValue.Location = new System.Drawing.Point(309, 329);
            this.nudSetpoint1MinValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint1MinValue.Name = "nudSetpoint1MinValue";
            this.nudSetpoint1MinValue.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint1MinValue.TabIndex = 17;
            this.nudSetpoint1MinValue.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // nudSetpoint1MinHysteresis
            // 
            this.nudSetpoint1MinHysteresis.BackColor = System.Drawing.SystemColors.Control;
            this.nudSetpoint1MinHysteresis.DecimalPlaces = 1;
            this.nudSetpoint1MinHysteresis.Location = new System.Drawing.Point(309, 355);
            this.nudSetpoint1MinHysteresis.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSetpoint1MinHysteresis.Name = "nudSetpoint1MinHysteresis";
            this.nudSetpoint1MinHysteresis.Size = new System.Drawing.Size(121, 20);
            this.nudSetpoint1MinHysteresis.TabIndex = 18;
            this.nudSetpoint1MinHysteresis.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // tpPort1ModbusAddressConfiguration
            // 
            this.tpPort1ModbusAddressConfiguration.Controls.Add(this.cpPort1);
            this.tpPort1ModbusAddressConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpPort1ModbusAddressConfiguration.Name = "tpPort1ModbusAddressConfiguration";
            this.tpPort1ModbusAddressConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tpPort1ModbusAddressConfiguration.Size = new System.Drawing.Size(522, 644);
            this.tpPort1ModbusAddressConfiguration.TabIndex = 4;
            this.tpPort1ModbusAddressConfiguration.Text = "Настройка ТИ (Порт 1)";
            this.tpPort1ModbusAddressConfiguration.UseVisualStyleBackColor = true;
            // 
            // tpPort2ModbusAddressConfiguration
            // 
            this.tpPort2ModbusAddressConfiguration.Controls.Add(this.cpPort2);
            this.tpPort2ModbusAddressConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpPort2ModbusAddressConfiguration.Name = "tpPort2ModbusAddressConfiguration";
            this.tpPort2ModbusAddressConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tpPort2ModbusAddressConfiguration.Size = new System.Drawing.Size(522, 644);
            this.tpPort2ModbusAddressConfiguration.TabIndex = 5;
            this.tpPort2ModbusAddressConfiguration.Text = "Настройка ТИ (Порт 2)";
            this.tpPort2ModbusAddressConfiguration.UseVisualStyleBackColor = true;
            // 
            // tpData
            // 
            this.tpData.Controls.Add(this.dgvMeasurements);
            this.tpData.Location = new System.Drawing.Point(4, 22);
            this.tpData.Name = "tpData";
            this.tpData.Padding = new System.Windows.Forms.Padding(5);
            this.tpData.Size = new System.Drawing.Size(522, 644);
            this.tpData.TabIndex = 2;
            this.tpData.Text = "Данные опроса";
            this.tpData.UseVisualStyleBackColor = true;
            // 
            // dgvMeasurements
            // 
            this.dgvMeasurements.AllowUserToAddRows = false;
            this.dgvMeasurements.AllowUserToDeleteRows = false;
            this.dgvMeasurements.AllowUserToOrderColumns = true;
            this.dgvMeasurements.AllowUserToResizeRows = false;
            this.dgvMeasurements.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMeasurements.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMeasurements.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMeasurements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasurements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dgvMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMeasurements.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMeasurements.Location = new System.Drawing.Point(5, 5);
            this.dgvMeasurements.Name = "dgvMeasurements";
            this.dgvMeasurements.ReadOnly = true;
            this.dgvMeasurements.RowHeadersVisible = false;
            this.dgvMeasurements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMeasurements.Size = new System.Drawing.Size(512, 634);
            this.dgvMeasurements.StandardTab = true;
            this.dgvMeasurements.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Физическая величина";
            this.Column1.MinimumWidth = 130;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 130;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.HeaderText = "Быстр.";
            this.Column2.MinimumWidth = 65;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column3.HeaderText = "Усредн.";
            this.Column3.MinimumWidth = 70;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.HeaderText = "Фикс.";
            this.Column4.MinimumWidth = 65;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 70;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Быстр. (float)";
            this.Column5.MinimumWidth = 77;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 90;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Усредн. (float)";
            this.Column6.MinimumWidth = 85;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 85;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Фикс. (float)";
            this.Column7.MinimumWidth = 77;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 77;
            // 
            // pSettings
            // 
            this.pSettings.Controls.Add(this.tabControl);
            this.pSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSettings.Location = new System.Drawing.Point(0, 24);
            this.pSettings.Name = "pSettings";
            this.pSettings.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.pSettings.Size = new System.Drawing.Size(534, 674);
            this.pSettings.TabIndex = 0;
            // 
            // tbBrightness
            // 
            this.tbBrightness.BackColor = System.Drawing.Color.Transparent;
            this.tbBrightness.Location = new System.Drawing.Point(164, 204);
            this.tbBrightness.Maximum = 10;
            this.tbBrightness.Minimum = 1;
            this.tbBrightness.Name = "tbBrightness";
            this.tbBrightness.Padding = new System.Windows.Forms.Padding(1);
            this.tbBrightness.Size = new System.Drawing.Size(158, 26);
            this.tbBrightness.TabIndex = 10;
            this.tbBrightness.Value = 10;
            // 
            // cpPort1
            // 
            this.cpPort1.Configuration = null;
            this.cpPort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpPort1.Location = new System.Drawing.Point(3, 3);
            this.cpPort1.Name = "cpPort1";
            this.cpPort1.Size = new System.Drawing.Size(516, 638);
            this.cpPort1.TabIndex = 0;
            // 
            // cpPort2
            // 
            this.cpPort2.Configuration = null;
            this.cpPort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpPort2.Location = new System.Drawing.Point(3, 3);
            this.cpPort2.Name = "cpPort2";
            this.cpPort2.Size = new System.Drawing.Size(516, 638);
            this.cpPort2.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 720);
            this.Controls.Add(this.pSettings);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(720, 475);
            this.Name = "MainForm";
            this.Text = "Конфигуратор ЩВ120";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(pbExclamation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pRight.ResumeLayout(false);
            this.pButtons.ResumeLayout(false);
            this.pControls.ResumeLayout(false);
            this.pControls.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.pCurrentLoop.ResumeLayout(false);
            this.pCurrentLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop2Maximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentLoop1Maximum)).EndInit();
            this.pError.ResumeLayout(false);
            this.pError.PerformLayout();
            this.pGeneral.ResumeLayout(false);
            this.pGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltageCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort1Address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort2Address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MaxHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MaxHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint2MinHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MinValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetpoint1MinHysteresis)).EndInit();
            this.tpPort1ModbusAddressConfiguration.ResumeLayout(false);
            this.tpPort2ModbusAddressConfiguration.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurements)).EndInit();
            this.pSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nudAddress;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripStatusLabel lStatus;
        private System.Windows.Forms.ToolStripMenuItem miDefault;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel lProgress;
        private System.Windows.Forms.Panel pControls;
        private System.Windows.Forms.Button btnStartDataDemand;
        private System.Windows.Forms.Panel pButtons;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.Panel pCurrentLoop;
        private System.Windows.Forms.ComboBox cmbCurrentLoop1Mode;
        private System.Windows.Forms.ComboBox cmbCurrentLoop2Mode;
        private System.Windows.Forms.NumericUpDown nudCurrentLoop2Maximum;
        private System.Windows.Forms.ComboBox cmbCurrentLoop1ConvertedProperty;
        private System.Windows.Forms.ComboBox cmbCurrentLoop2ConvertedProperty;
        private System.Windows.Forms.NumericUpDown nudCurrentLoop1Maximum;
        private System.Windows.Forms.Panel pError;
        private System.Windows.Forms.Label lErrorMessage;
        private System.Windows.Forms.Panel pGeneral;
        private System.Windows.Forms.CheckBox chbSetpoint2Min;
        private System.Windows.Forms.NumericUpDown nudVoltageCoefficient;
        private System.Windows.Forms.CheckBox chbSetpoint1Min;
        private System.Windows.Forms.CheckBox chbSetpoint2Max;
        private System.Windows.Forms.CheckBox chbSetpoint1Max;
        private System.Windows.Forms.ComboBox cmbPort2BaudRate;
        private System.Windows.Forms.ComboBox cmbPort1BaudRate;
        private System.Windows.Forms.NumericUpDown nudCurrentCoefficient;
        private System.Windows.Forms.ComboBox cmbDisplayUpdatePeriod;
        private System.Windows.Forms.NumericUpDown nudPort1Address;
        private System.Windows.Forms.ComboBox cmbDecimals;
        private System.Windows.Forms.ComboBox cmbAveragingTime;
        private System.Windows.Forms.NumericUpDown nudPort2Address;
        private System.Windows.Forms.ComboBox cmbIndicatorMode;
        private System.Windows.Forms.NumericUpDown nudSetpoint1MaxHysteresis;
        private System.Windows.Forms.NumericUpDown nudSetpoint1MaxValue;
        private System.Windows.Forms.NumericUpDown nudSetpoint2MaxHysteresis;
        private System.Windows.Forms.NumericUpDown nudSetpoint2MinValue;
        private System.Windows.Forms.NumericUpDown nudSetpoint2MaxValue;
        private System.Windows.Forms.NumericUpDown nudSetpoint2MinHysteresis;
        private System.Windows.Forms.NumericUpDown nudSetpoint1MinValue;
        private System.Windows.Forms.NumericUpDown nudSetpoint1MinHysteresis;
        private System.Windows.Forms.TabPage tpPort1ModbusAddressConfiguration;
        private ModbusAddressConfigurationPanel cpPort1;
        private System.Windows.Forms.TabPage tpPort2ModbusAddressConfiguration;
        private ModbusAddressConfigurationPanel cpPort2;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.Panel pSettings;
        private System.Windows.Forms.DataGridView dgvMeasurements;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private CustomTrackBar tbBrightness;
        private System.Windows.Forms.ToolStripStatusLabel lDeviceInfo;
    }
}
