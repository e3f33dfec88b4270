/*
 * Holds one SV120Configuration, copies it into the form's controls, copies control edits back into
 * it, and exchanges it with a device through the enip field. The constructor fills the lists,
 * restores the connection settings, subscribes to the enip events, shows the configuration, loads
 * the autosave file and finally calls SetConnection. UpdateGUI detaches the UpdateConfiguration
 * handlers while it writes into the controls and reattaches them afterwards, so only user edits
 * flow back into the model. Setpoint validation reports through Setpoints_ErrorFound, which shows
 * the error panel and blocks writing. Device events can arrive off the UI thread, so the UI
 * helpers marshal through Invoke or BeginInvoke. On close, the connection settings and the whole
 * configuration are saved as XML next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using IED;

namespace SV120Configurator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds only the connection port name, baud rate and address. It is read in the
        /// constructor and rewritten in MainForm_FormClosing.
        /// </summary>
        private static readonly string SettingsPath =
            Application.StartupPath + "\\" + "Конфигуратор ЩВ120.config.xml";
        /// <summary>
        /// Holds the whole configuration as an SV120ConfigurationWrapper. The constructor opens it
        /// when it exists, and closing the form overwrites it.
        /// </summary>
        private static readonly string AutosavePath =
            Application.StartupPath + "\\" + "Конфигуратор ЩВ120.autosave.xml";
        private static readonly Bitmap bmpIndicatorGray = Properties.Resources.discrete_na;
        private static readonly Bitmap bmpIndicatorRed = Properties.Resources.discrete_active;
        private static readonly Bitmap bmpIndicatorGreen = Properties.Resources.discrete_normal;

        /// <summary>
        /// Every read, write and polling call goes through this object, and its events drive the UI
        /// updates below. After a read, the form's configuration is replaced by enip.Configuration.
        /// </summary>
        SV120Modbus enip = new SV120Modbus();
        /// <summary>
        /// The dialogs live as long as the form. Their FileOk handlers do the actual loading and
        /// saving, so the menu handlers only show them.
        /// </summary>
        OpenFileDialog openFileDialog = new OpenFileDialog();
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Restarted by every non-empty status message and cleared by ClearStatusMessage after its
        /// interval, unless a write is still running.
        /// </summary>
        Timer clearStatusTimer = new Timer();
        /// <summary>
        /// This is the single model the form edits. A device read and miDefault replace it with a
        /// new object, while OpenFile unwraps into the same object. UpdateGUI must follow every
        /// replacement so the controls and the ErrorFound subscription refer to the current object.
        /// </summary>
        SV120Configuration configuration = new SV120Configuration();

        public MainForm()
        {
            // Must run first, because everything below fills controls it creates.
            InitializeComponent();

            openFileDialog.FileOk += new CancelEventHandler(openFileDialog_FileOk);
            saveFileDialog.FileOk += new CancelEventHandler(saveFileDialog_FileOk);
            // The chained assignment gives both dialogs the same XML-only filter.
            openFileDialog.Filter = saveFileDialog.Filter = "Документ XML (*.xml)|*.xml";

            // 10000 ms, so a status message stays for ten seconds.
            clearStatusTimer.Interval = 10000;
            clearStatusTimer.Tick += new EventHandler(ClearStatusMessage);

            // The port list is filled only here, so a port that appears while the program runs is
            // not listed until the next start.
            foreach (string portName in SolvoZa.PortNames.GetPortNames())
                cmbPortName.Items.Add(portName);
            // The items are boxed ints. Later SelectedItem assignments therefore must pass an int
            // such as 19200, because a ushort or a string would not match any item.
            // UpdateConfiguration also casts SelectedItem back to int.
            foreach (int baudRate in SV120Port.BaudRates)
            {
                cmbBaudRate.Items.Add(baudRate);
                cmbPort1BaudRate.Items.Add(baudRate);
                cmbPort2BaudRate.Items.Add(baudRate);
            }
            // These items stay ushort because UpdateConfiguration unboxes SelectedItem as ushort
            // and UpdateGUI selects by configuration values.
            foreach (ushort timeInterval in SV120Configuration.TimeIntervals)
            {
                cmbAveragingTime.Items.Add(timeInterval);
                cmbDisplayUpdatePeriod.Items.Add(timeInterval);
            }
            // The order matters. SelectedIndex is cast to SV120DisplayMode and back, and index 0
            // is treated as automatic mode in cmbIndicatorMode_SelectedIndexChanged and UpdateGUI.
            cmbIndicatorMode.Items.AddRange(new object[] { "Авто", "Вт / ВАр", "кВт / кВАр", "МВт / МВАр" });
            // These are only initial selections. UpdateGUI later replaces them with the
            // configuration's baud rates.
            cmbPort1BaudRate.SelectedItem = 19200;
            cmbPort2BaudRate.SelectedItem = 19200;
            // Builds one label per decimal count, where the index equals the count. For example, i
            // = 2 gives "2" + ",00" = "2,00", and i = 0 gives just "0". UpdateConfiguration stores
            // the selected index as configuration.Decimals.
            for (ushort i = 0; i < 4; i++)
            {
                string decimalPlacesRow = i.ToString();
                if(i > 0)
                    decimalPlacesRow += ',' + new string('0', i);
                cmbDecimals.Items.Add(decimalPlacesRow);
            }
            // The chained assignment runs from right to left. It happens before
            // AssignEventHandlers, so it does not touch the configuration.
            cmbAveragingTime.SelectedIndex = cmbDisplayUpdatePeriod.SelectedIndex = cmbIndicatorMode.SelectedIndex = cmbDecimals.SelectedIndex = 0;
            // 10 is the track bar's maximum; its range is 1 to 10.
            tbBrightness.Value = 10;

            // The index of a mode name is cast directly to SV120CurrentLoopMode, so ModeNames must
            // follow the enum's value order.
            foreach(string s in SV120CurrentLoop.ModeNames)
            {
                cmbCurrentLoop1Mode.Items.Add(s);
                cmbCurrentLoop2Mode.Items.Add(s);
            }
            // The selected index is cast to SV120CurrentLoopProperty. That only matches when the
            // enum's values run 0, 1, 2 and so on without gaps, in the order Enum.GetNames returns
            // them.
            foreach (string s in Enum.GetNames(typeof(SV120CurrentLoopProperty)))
            {
                cmbCurrentLoop1ConvertedProperty.Items.Add(s);
                cmbCurrentLoop2ConvertedProperty.Items.Add(s);
            }
            cmbCurrentLoop1Mode.SelectedIndex = cmbCurrentLoop2Mode.SelectedIndex =
            cmbCurrentLoop1ConvertedProperty.SelectedIndex = cmbCurrentLoop2ConvertedProperty.SelectedIndex = 0;

            // Adds one grid row per measurement group, labelled with the short name of its first
            // member. Row indexes must line up with the group indexes of enip.MeasurementData that
            // enip_MeasurementDataReceived reads.
            MeasurementData measurementData = new MeasurementData();
            foreach (MeasurementGroup measurementGroup in measurementData)
            {
                dgvMeasurements.Rows.Add(measurementGroup[0].Definition.ShortName);
            }
            // Fixed 15-pixel rows keep the whole measurement list compact.
            foreach (DataGridViewRow row in dgvMeasurements.Rows)
            {
                row.Height = 15;
            }

            // Загружаем настройки программы
            SV120ConfiguratorSettings settings = null;
            // A missing or unreadable settings file leaves settings null, and the empty catch lets
            // the program start with defaults.
            if (File.Exists(SettingsPath))
            {
                XmlSerializer xs = new XmlSerializer(typeof(SV120ConfiguratorSettings));
                try
                {
                    using (TextReader tr = new StreamReader(SettingsPath))
                    {
                        settings = xs.Deserialize(tr) as SV120ConfiguratorSettings;
                    }
                }
                catch { }
            }
            if (settings != null)
            {
                // Each restored value is applied only if it is still valid. The port must be
                // present now, the baud rate must be in the list, and the address must lie inside
                // the numeric control's 1 to 254 range.
                if (settings.PortName != null && cmbPortName.Items.Contains(settings.PortName))
                    cmbPortName.SelectedItem = settings.PortName;
                if (cmbBaudRate.Items.Contains(settings.BaudRate))
                    cmbBaudRate.SelectedItem = settings.BaudRate;
                if (nudAddress.Maximum >= settings.Address && nudAddress.Minimum <= settings.Address)
                    nudAddress.Value = settings.Address;
            }
            // This falls back to the first port, if there is one, and 19200 baud when nothing valid
            // was restored.
            if (cmbPortName.SelectedIndex == -1 && cmbPortName.Items.Count > 0)
                cmbPortName.SelectedIndex = 0;
            // When the stored baud rate was missing or not in the list, the combo gets the same
            // default as the device ports.
            if (cmbBaudRate.SelectedIndex == -1)
                cmbBaudRate.SelectedItem = 19200;

            // Subscribed only after the restore, so restoring the three values does not call
            // SetConnection three times; the single call comes at the end of the constructor.
            cmbPortName.SelectedIndexChanged += new EventHandler(SetConnection);
            cmbBaudRate.SelectedIndexChanged += new EventHandler(SetConnection);
            nudAddress.ValueChanged += new EventHandler(SetConnection);

            // These handlers may run on a device thread, which is why the helpers they call
            // marshal to the UI thread.
            enip.ConnectionFailed += new IDeviceEventHandler(enip_ConnectionFailed);
            enip.DescriptionReceived += new IDeviceEventHandler(enip_DescriptionReceived);
            enip.ConfigurationReceived += new IDeviceEventHandler(enip_ConfigurationReceived);
            enip.ConfigurationWritten += new IDeviceEventHandler(enip_ConfigurationWritten);
            enip.MeasurementDataReceived += new IDeviceEventHandler(enip_MeasurementDataReceived);

            // The first call shows the default configuration and attaches the UpdateConfiguration
            // handlers. The autosave is then unwrapped into the same object. If the autosave
            // cannot be read, the defaults stay and the status bar reports the error.
            UpdateGUI();
            if (File.Exists(AutosavePath))
                OpenFile(AutosavePath);

            // Hands the final, restored connection values to enip once.
            SetConnection();
        }

        /// <summary>
        /// Устанавливает сообщение в строке состояния на время, по истечении
        /// которого оно автоматически очищается. Если аргумент пуст, то
        /// происходит немедленная очистка строки состояния.
        /// </summary>
        /// <param name="message">Сообщение для строки состояния.</param>
        private void SetStatusMessage(string message)
        {
            // Device events call this off the UI thread, where the label and the timer must not
            // be touched.
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns without waiting for the UI thread.
                BeginInvoke(new StringArgumentMethodInvoker(SetStatusMessage), message);
                return;
            }
            // Stopping and restarting resets the countdown, so each new message gets the full ten
            // seconds. An empty message only clears the label.
            if (!String.IsNullOrEmpty(message))
            {
                clearStatusTimer.Stop();
                clearStatusTimer.Start();
            }
            lStatus.Text = message;
        }
        /// <summary>
        /// While a write and its verifying read are running, busy is true. The tick then returns
        /// with the timer still running, so clearing is retried on each later tick until the cycle
        /// ends.
        /// </summary>
        private void ClearStatusMessage(object sender, EventArgs e)
        {
            if (busy)
                return;
            clearStatusTimer.Stop();
            SetStatusMessage(String.Empty);
        }

        /// <summary>
        /// Invoke is synchronous, so the controls are in their new state when this returns. The
        /// polling button stays usable during polling so it can stop it, and its caption shows
        /// which action it will take.
        /// </summary>
        private void ToggleControlButtonsEnabledState(bool enabled)
        {
            if (InvokeRequired)
                Invoke(new BoolArgumentMethodInvoker(ToggleControlButtonsEnabledState), enabled);
            else
            {
                cmbPortName.Enabled = enabled;
                cmbBaudRate.Enabled = enabled;
                nudAddress.Enabled = enabled;
                btnRead.Enabled = enabled;
                btnWrite.Enabled = enabled;
                // For example, with enabled = false while polling, false || true = true, so the
                // button stays clickable as "Остановить опрос".
                btnStartDataDemand.Enabled = enabled || enip.DataDemand;
                btnStartDataDemand.Text = enip.DataDemand ? "Остановить опрос" : "Начать опрос";
            }
        }

        /// <summary>
        /// Shows or hides the progress bar and its percentage label together.
        /// </summary>
        private void ToggleProgressBarVisibility(bool visible)
        {
            if (InvokeRequired)
                Invoke(new BoolArgumentMethodInvoker(ToggleProgressBarVisibility), visible);
            else
                progressBar.Visible = lProgress.Visible = visible;
        }

        /// <summary>
        /// Deserialises a wrapper from the XML file and loads it into the existing configuration
        /// object. On any read or parse error it reports and returns, leaving the configuration
        /// untouched. Because the object is not replaced, the controls only need refreshing.
        /// </summary>
        private void OpenFile(string fileName)
        {
            SV120ConfigurationWrapper wConfiguration = null;
            XmlSerializer xs = new XmlSerializer(typeof(SV120ConfigurationWrapper));
            try
            {
                using (TextReader tr = new StreamReader(fileName))
                    wConfiguration = xs.Deserialize(tr) as SV120ConfigurationWrapper;
            }
            catch (Exception)
            {
                SetStatusMessage("Ошибка открытия файла");
                return;
            }
            configuration.Unwrap(wConfiguration);
            UpdateGUI();
            SetStatusMessage("Файл открыт");
        }

        /// <summary>
        /// Must mirror UnassignEventHandlers exactly. A control added to one list needs the same
        /// line in the other. Attaching twice without detaching would run UpdateConfiguration twice
        /// per change.
        /// </summary>
        private void AssignEventHandlers()
        {
            // Routes the result of every Setpoints.Validate call to the error panel.
            if (configuration != null)
                configuration.Setpoints.ErrorFound += new SV120SettingsErrorEventHandler(Setpoints_ErrorFound);
            cmbPort1BaudRate.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            nudPort1Address.ValueChanged += new EventHandler(UpdateConfiguration);
            cmbPort2BaudRate.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            nudPort2Address.ValueChanged += new EventHandler(UpdateConfiguration);
            cmbAveragingTime.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            cmbDisplayUpdatePeriod.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            cmbIndicatorMode.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            cmbDecimals.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            tbBrightness.ValueChanged += new EventHandler(UpdateConfiguration);
            nudVoltageCoefficient.ValueChanged += new EventHandler(UpdateConfiguration);
            nudCurrentCoefficient.ValueChanged += new EventHandler(UpdateConfiguration);
            chbSetpoint1Max.CheckedChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint1MaxValue.ValueChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint1MaxHysteresis.ValueChanged += new EventHandler(UpdateConfiguration);
            chbSetpoint1Min.CheckedChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint1MinValue.ValueChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint1MinHysteresis.ValueChanged += new EventHandler(UpdateConfiguration);
            chbSetpoint2Max.CheckedChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint2MaxValue.ValueChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint2MaxHysteresis.ValueChanged += new EventHandler(UpdateConfiguration);
            chbSetpoint2Min.CheckedChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint2MinValue.ValueChanged += new EventHandler(UpdateConfiguration);
            nudSetpoint2MinHysteresis.ValueChanged += new EventHandler(UpdateConfiguration);
            cmbCurrentLoop1Mode.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            cmbCurrentLoop1ConvertedProperty.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            nudCurrentLoop1Maximum.ValueChanged += new EventHandler(UpdateConfiguration);
            cmbCurrentLoop2Mode.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            cmbCurrentLoop2ConvertedProperty.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            nudCurrentLoop2Maximum.ValueChanged += new EventHandler(UpdateConfiguration);
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void UnassignEventHandlers()
        {
            if (configuration != null)
                configuration.Setpoints.ErrorFound -= new SV120SettingsErrorEventHandler(Setpoints_ErrorFound);
            cmbPort1BaudRate.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            nudPort1Address.ValueChanged -= new EventHandler(UpdateConfiguration);
            cmbPort2BaudRate.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            nudPort2Address.ValueChanged -= new EventHandler(UpdateConfiguration);
            cmbAveragingTime.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            cmbDisplayUpdatePeriod.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            cmbIndicatorMode.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            cmbDecimals.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            tbBrightness.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudVoltageCoefficient.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudCurrentCoefficient.ValueChanged -= new EventHandler(UpdateConfiguration);
            chbSetpoint1Max.CheckedChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint1MaxValue.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint1MaxHysteresis.ValueChanged -= new EventHandler(UpdateConfiguration);
            chbSetpoint1Min.CheckedChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint1MinValue.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint1MinHysteresis.ValueChanged -= new EventHandler(UpdateConfiguration);
            chbSetpoint2Max.CheckedChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint2MaxValue.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint2MaxHysteresis.ValueChanged -= new EventHandler(UpdateConfiguration);
            chbSetpoint2Min.CheckedChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint2MinValue.ValueChanged -= new EventHandler(UpdateConfiguration);
            nudSetpoint2MinHysteresis.ValueChanged -= new EventHandler(UpdateConfiguration);
            cmbCurrentLoop1Mode.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            cmbCurrentLoop1ConvertedProperty.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            nudCurrentLoop1Maximum.ValueChanged -= new EventHandler(UpdateConfiguration);
            cmbCurrentLoop2Mode.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            cmbCurrentLoop2ConvertedProperty.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
            nudCurrentLoop2Maximum.ValueChanged -= new EventHandler(UpdateConfiguration);
        }

        /// <summary>
        /// Rebuilds every control from the configuration. When called from a device thread, it
        /// waits for the UI thread. It gives up quietly if the form was disposed in the meantime,
        /// for example when a reply arrives after closing.
        /// </summary>
        private void UpdateGUI()
        {
            if (InvokeRequired)
                try
                {
                    Invoke(new MethodInvoker(UpdateGUI));
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            else
            {
                // Without this detach, each assignment below would fire UpdateConfiguration. That
                // would copy a half-refreshed form back into the configuration and overwrite
                // fields not yet shown.
                UnassignEventHandlers();
                cmbPort1BaudRate.SelectedItem = configuration.Port1.BaudRate;
                nudPort1Address.Value = configuration.Port1.Address;
                cmbPort2BaudRate.SelectedItem = configuration.Port2.BaudRate;
                nudPort2Address.Value = configuration.Port2.Address;
                cmbAveragingTime.SelectedItem = configuration.AveragingTime;
                cmbDisplayUpdatePeriod.SelectedItem = configuration.DisplayUpdatePeriod;
                // The enum value doubles as the combo index; see the list order set in the
                // constructor.
                cmbIndicatorMode.SelectedIndex = (ushort)configuration.DisplayMode;
                // Automatic mode shows no decimals selection, matching what
                // cmbIndicatorMode_SelectedIndexChanged does when the user picks it.
                cmbDecimals.SelectedIndex = configuration.DisplayMode == SV120DisplayMode.Auto ? -1 : configuration.Decimals;
                tbBrightness.Value = configuration.Brightness;
                nudVoltageCoefficient.Value = configuration.VoltageCoefficient;
                nudCurrentCoefficient.Value = configuration.CurrentCoefficient;
                chbSetpoint1Max.Checked = configuration.Setpoints.D1Maximum.Enabled;
                // The NumericUpDown Value setter throws for values outside the control's range,
                // which is 0 to 10000 for the setpoint fields.
                nudSetpoint1MaxValue.Value = (decimal)configuration.Setpoints.D1Maximum.Value;
                nudSetpoint1MaxHysteresis.Value = (decimal)configuration.Setpoints.D1Maximum.Hysteresis;
                chbSetpoint1Min.Checked = configuration.Setpoints.D1Minimum.Enabled;
                nudSetpoint1MinValue.Value = (decimal)configuration.Setpoints.D1Minimum.Value;
                nudSetpoint1MinHysteresis.Value = (decimal)configuration.Setpoints.D1Minimum.Hysteresis;
                chbSetpoint2Max.Checked = configuration.Setpoints.D2Maximum.Enabled;
                nudSetpoint2MaxValue.Value = (decimal)configuration.Setpoints.D2Maximum.Value;
                nudSetpoint2MaxHysteresis.Value = (decimal)configuration.Setpoints.D2Maximum.Hysteresis;
                chbSetpoint2Min.Checked = configuration.Setpoints.D2Minimum.Enabled;
                nudSetpoint2MinValue.Value = (decimal)configuration.Setpoints.D2Minimum.Value;
                nudSetpoint2MinHysteresis.Value = (decimal)configuration.Setpoints.D2Minimum.Hysteresis;
                cmbCurrentLoop1Mode.SelectedIndex = (ushort)configuration.CurrentLoop1.Mode;
                cmbCurrentLoop1ConvertedProperty.SelectedIndex = (ushort)configuration.CurrentLoop1.ConvertedProperty;
                nudCurrentLoop1Maximum.Value = (decimal)configuration.CurrentLoop1.MaxValue;
                cmbCurrentLoop2Mode.SelectedIndex = (ushort)configuration.CurrentLoop2.Mode;
                cmbCurrentLoop2ConvertedProperty.SelectedIndex = (ushort)configuration.CurrentLoop2.ConvertedProperty;
                nudCurrentLoop2Maximum.Value = (decimal)configuration.CurrentLoop2.MaxValue;
                cpPort1.Configuration = configuration.Port1.AddressConfiguration;
                cpPort2.Configuration = configuration.Port2.AddressConfiguration;
                AssignEventHandlers();

                // No control event fired during the refresh, so validation runs here. Through
                // ErrorFound it shows or hides the error panel for the newly loaded values.
                configuration.Setpoints.Validate();
            }
        }

        /// <summary>
        /// Fire-and-forget update of the device info label on the right of the status bar; an empty
        /// string clears it.
        /// </summary>
        private void UpdateDeviceInfo(string info)
        {
            if (InvokeRequired)
                BeginInvoke(new StringArgumentMethodInvoker(UpdateDeviceInfo), info);
            else
                lDeviceInfo.Text = info;
        }

        /// <summary>
        /// Copies every control into the configuration, whichever one changed, so the model always
        /// matches the whole form. The unboxing casts rely on the item types added in the
        /// constructor.
        /// </summary>
        private void UpdateConfiguration()
        {
            configuration.Port1.BaudRate = (int)cmbPort1BaudRate.SelectedItem;
            configuration.Port1.Address = (byte)nudPort1Address.Value;
            configuration.Port2.BaudRate = (int)cmbPort2BaudRate.SelectedItem;
            configuration.Port2.Address = (byte)nudPort2Address.Value;
            configuration.AveragingTime = (ushort)cmbAveragingTime.SelectedItem;
            configuration.DisplayUpdatePeriod = (ushort)cmbDisplayUpdatePeriod.SelectedItem;
            configuration.DisplayMode = (SV120DisplayMode)cmbIndicatorMode.SelectedIndex;
            configuration.Decimals = (ushort)cmbDecimals.SelectedIndex;
            configuration.Brightness = (ushort)tbBrightness.Value;
            configuration.VoltageCoefficient = (ushort)nudVoltageCoefficient.Value;
            configuration.CurrentCoefficient = (ushort)nudCurrentCoefficient.Value;
            configuration.Setpoints.D1Maximum.Enabled = chbSetpoint1Max.Checked;
            configuration.Setpoints.D1Maximum.Value = (float)nudSetpoint1MaxValue.Value;
            configuration.Setpoints.D1Maximum.Hysteresis = (float)nudSetpoint1MaxHysteresis.Value;
            configuration.Setpoints.D1Minimum.Enabled = chbSetpoint1Min.Checked;
            configuration.Setpoints.D1Minimum.Value = (float)nudSetpoint1MinValue.Value;
            configuration.Setpoints.D1Minimum.Hysteresis = (float)nudSetpoint1MinHysteresis.Value;
            configuration.Setpoints.D2Maximum.Enabled = chbSetpoint2Max.Checked;
            configuration.Setpoints.D2Maximum.Value = (float)nudSetpoint2MaxValue.Value;
            configuration.Setpoints.D2Maximum.Hysteresis = (float)nudSetpoint2MaxHysteresis.Value;
            configuration.Setpoints.D2Minimum.Enabled = chbSetpoint2Min.Checked;
            configuration.Setpoints.D2Minimum.Value = (float)nudSetpoint2MinValue.Value;
            configuration.Setpoints.D2Minimum.Hysteresis = (float)nudSetpoint2MinHysteresis.Value;
            configuration.CurrentLoop1.Mode = (SV120CurrentLoopMode)cmbCurrentLoop1Mode.SelectedIndex;
            configuration.CurrentLoop1.ConvertedProperty = (SV120CurrentLoopProperty)cmbCurrentLoop1ConvertedProperty.SelectedIndex;
            configuration.CurrentLoop1.MaxValue = (float)nudCurrentLoop1Maximum.Value;
            configuration.CurrentLoop2.Mode = (SV120CurrentLoopMode)cmbCurrentLoop2Mode.SelectedIndex;
            configuration.CurrentLoop2.ConvertedProperty = (SV120CurrentLoopProperty)cmbCurrentLoop2ConvertedProperty.SelectedIndex;
            configuration.CurrentLoop2.MaxValue = (float)nudCurrentLoop2Maximum.Value;

            // Runs after all fields are copied, so cross-field checks see one consistent state.
            // The error text refers to such a check between the P max trip value minus its
            // hysteresis and the P min trip value.
            configuration.Setpoints.Validate();
        }
        /// <summary>
        /// Adapts the copy to the EventHandler signature used by the control events.
        /// </summary>
        private void UpdateConfiguration(object sender, EventArgs e)
        {
            UpdateConfiguration();
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        private bool RestoreDefaultConfirmed()
        {
            return DialogResult.Yes == MessageBox.Show(
                "Вы уверены, что хотите восстановить настройку всех параметров по умолчанию?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Passes the current port, baud rate and address to enip. It runs on every change of the
        /// three connection controls.
        /// </summary>
        private void SetConnection()
        {
            // With no port selected (none found) there is nothing to set up.
            if (cmbPortName.SelectedItem == null)
                return;
            enip.SetConnection(cmbPortName.SelectedItem.ToString(),
                (int)cmbBaudRate.SelectedItem, (byte)nudAddress.Value);
        }

        /// <summary>
        /// Shows the message and re-enables the connection controls so the user can retry.
        /// </summary>
        private void ConnectionErrorOccured(string message)
        {
            SetStatusMessage(message);
            ToggleControlButtonsEnabledState(true);
        }

        /// <summary>
        /// Controls are disabled only after ReadConfiguration returns without throwing. The result
        /// arrives later through enip_ConfigurationReceived. UnauthorizedAccessException is
        /// reported as a busy port and any other exception as a failure to open it.
        /// </summary>
        private void GetDeviceConfiguration()
        {
            try
            {
                enip.ReadConfiguration();
                ToggleControlButtonsEnabledState(false);
            }
            catch (UnauthorizedAccessException) { ConnectionErrorOccured("Порт занят"); }
            catch (Exception) { ConnectionErrorOccured("Ошибка открытия порта"); }
        }

        /// <summary>
        /// Ends any running operation. It closes the link, unlocks the controls, hides the progress
        /// bar, reports the broken connection and clears the device info.
        /// </summary>
        private void enip_ConnectionFailed(IDevice sender)
        {
            enip.Disconnect();
            ToggleControlButtonsEnabledState(true);
            ToggleProgressBarVisibility(false);
            ConnectionErrorOccured("Соединение разорвано");
            UpdateDeviceInfo(String.Empty);
        }

        private void enip_DescriptionReceived(IDevice sender)
        {
            UpdateDeviceInfo(enip.Configuration.GetDeviceInfo());
        }

        /// <summary>
        /// Ends both a plain read and the verifying read after a write. When inspect is set, the
        /// "written" message stays instead of "read". Clearing busy lets the status timer clear
        /// again. The device's configuration then becomes the form's model, so UpdateGUI must
        /// follow.
        /// </summary>
        private void enip_ConfigurationReceived(IDevice sender)
        {
            enip.Disconnect();
            if (!inspect)
                SetStatusMessage("Конфигурация прочитана");
            busy = false;
            inspect = false;
            configuration = enip.Configuration;
            UpdateGUI();
            ToggleControlButtonsEnabledState(true);
            ToggleProgressBarVisibility(false);
        }

        /// <summary>
        /// After a write, the link is closed and, after a 100 ms pause, the configuration is read
        /// back with inspect set. The write cycle therefore finishes in enip_ConfigurationReceived.
        /// </summary>
        private void enip_ConfigurationWritten(IDevice sender)
        {
            enip.Disconnect();
            SetStatusMessage("Конфигурация записана");
            System.Threading.Thread.Sleep(100);
            inspect = true;
            GetDeviceConfiguration();
        }

        /// <summary>
        /// The DataDemand check is repeated when the marshalled call runs, so data arriving after
        /// polling was stopped is dropped. Grid column 0 holds the names, so grid column c shows
        /// item c - 1 of each group. For example, column 1 ("Быстр.") shows
        /// MeasurementData[row][0]. A null item leaves the cell's previous value in place.
        /// </summary>
        private void enip_MeasurementDataReceived(IDevice sender)
        {
            if (!enip.DataDemand)
                return;
            if (InvokeRequired)
                BeginInvoke(new IDeviceEventHandler(enip_MeasurementDataReceived), sender);
            else
            {
                // Re-applied on each update so the controls stay locked and the button keeps its
                // stop caption while polling.
                ToggleControlButtonsEnabledState(false);
                for (int column = 1; column < dgvMeasurements.ColumnCount; column++)
                    for (int row = 0; row < dgvMeasurements.RowCount; row++)
                        if (enip.MeasurementData[row][column - 1] != null)
                            dgvMeasurements[column, row].Value = enip.MeasurementData[row][column - 1].Value;
            }
        }

        /// <summary>
        /// Opens only the first dropped file. If the data cannot be read as a file list, the empty
        /// array means nothing happens.
        /// </summary>
        private void OnFileDrop(DragEventArgs e)
        {
            string[] data = new string[0];
            try
            {
                data = (string[])e.Data.GetData(DataFormats.FileDrop);
            }
            catch { }
            if (data.Length > 0)
                OpenFile(data[0]);
        }

        /// <summary>
        /// Shows or hides the error panel and blocks writing while the setpoints are invalid. The
        /// Visible checks make the scroll adjustment happen once per show or hide, so repeated
        /// errors do not keep growing the page.
        /// </summary>
        private void Setpoints_ErrorFound(object sender, SV120SettingsErrorEventArgs e)
        {
            if (e.Error)
            {
                btnWrite.Enabled = false;
                lErrorMessage.Text = e.Text;
                if (!pError.Visible)
                {
                    pError.Visible = true;
                    // Grows the scroll area by the panel height so the panel stays reachable. For
                    // example, 450×600 becomes 450×640 with the designer's 40-pixel panel, and
                    // hiding it subtracts the same amount.
                    tpGeneral.AutoScrollMinSize = new Size(
                        tpGeneral.AutoScrollMinSize.Width,
                        tpGeneral.AutoScrollMinSize.Height + pError.Height);
                }
            }
            else
            {
                if (pError.Visible)
                {
                    pError.Visible = false;
                    tpGeneral.AutoScrollMinSize = new Size(
                            tpGeneral.AutoScrollMinSize.Width,
                            tpGeneral.AutoScrollMinSize.Height - pError.Height);
                    btnWrite.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The move, add, duplicate and delete handlers act on the panel of the selected port tab.
        /// On other tabs they do nothing, and tabControl_SelectedIndexChanged disables the button
        /// panel there anyway.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tpPort1ModbusAddressConfiguration)
                cpPort1.MoveSelectedItemsUp();
            else if (tabControl.SelectedTab == tpPort2ModbusAddressConfiguration)
                cpPort2.MoveSelectedItemsUp();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tpPort1ModbusAddressConfiguration)
                cpPort1.MoveSelectedItemsDown();
            else if (tabControl.SelectedTab == tpPort2ModbusAddressConfiguration)
                cpPort2.MoveSelectedItemsDown();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog returns a list of IDs that is added to whichever port tab is selected.
            // Cancelling adds nothing.
            ModbusRegisterSelectDialog selectDialog = new ModbusRegisterSelectDialog();
            if (selectDialog.ShowDialog() == DialogResult.OK)
            {
                if (tabControl.SelectedTab == tpPort1ModbusAddressConfiguration)
                    cpPort1.AddRegisterLocations(selectDialog.SelectedIds);
                else if (tabControl.SelectedTab == tpPort2ModbusAddressConfiguration)
                    cpPort2.AddRegisterLocations(selectDialog.SelectedIds);
            }
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tpPort1ModbusAddressConfiguration)
                cpPort1.DuplicateSelectedItems();
            else if (tabControl.SelectedTab == tpPort2ModbusAddressConfiguration)
                cpPort2.DuplicateSelectedItems();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tpPort1ModbusAddressConfiguration)
                cpPort1.DeleteSelectedItems();
            else if (tabControl.SelectedTab == tpPort2ModbusAddressConfiguration)
                cpPort2.DeleteSelectedItems();
        }

        /// <summary>
        /// Adapter that lets the three connection controls share SetConnection.
        /// </summary>
        private void SetConnection(object sender, EventArgs e)
        {
            SetConnection();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            SetStatusMessage("Чтение конфигурации...");
            GetDeviceConfiguration();
        }

        /// <summary>
        /// busy is set when a write starts and cleared only when the verifying read arrives, and it
        /// keeps the status message from being cleared. inspect marks that verifying read.
        /// </summary>
        bool busy, inspect;
        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                busy = true;
                // Resets the progress from any previous write. The bar counts up to the designer's
                // maximum of 254.
                progressBar.Value = 0;
                enip.WriteConfiguration(configuration);
                ToggleControlButtonsEnabledState(false);
                SetStatusMessage("Запись конфигурации...");
            }
            catch (UnauthorizedAccessException) { ConnectionErrorOccured("Порт занят"); }
            catch (Exception) { ConnectionErrorOccured("Ошибка открытия порта"); }
        }

        /// <summary>
        /// Toggles polling. Starting switches to the data tab so the incoming values are visible,
        /// and stopping closes the link and unlocks the controls. Start failures are mapped to the
        /// same messages as read and write.
        /// </summary>
        private void btnStartDataDemand_Click(object sender, EventArgs e)
        {
            if (!enip.DataDemand)
                try
                {
                    SetStatusMessage(String.Empty);
                    ToggleControlButtonsEnabledState(false);
                    enip.StartDataDemand();
                    tabControl.SelectedTab = tpData;
                }
                catch (UnauthorizedAccessException) { ConnectionErrorOccured("Порт занят"); }
                catch (Exception) { ConnectionErrorOccured("Ошибка открытия порта"); }
            else
            {
                enip.Disconnect();
                ToggleControlButtonsEnabledState(true);
            }
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored because openFileDialog_FileOk does the loading.
            openFileDialog.ShowDialog();
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            saveFileDialog.ShowDialog();
        }

        private void miDefault_Click(object sender, EventArgs e)
        {
            // A fresh SV120Configuration holds the defaults. Replacing the object requires
            // UpdateGUI so the controls and subscriptions follow it.
            if (RestoreDefaultConfirmed())
            {
                configuration = new SV120Configuration();
                UpdateGUI();
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            AboutBox form = new AboutBox();
            form.ShowDialog();
        }

        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            OpenFile(openFileDialog.FileName);
        }

        /// <summary>
        /// Writes the current configuration wrapped as XML. Any failure is reported in the status
        /// bar and the success message is skipped.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                using (TextWriter tw = new StreamWriter(saveFileDialog.FileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(SV120ConfigurationWrapper));
                    xs.Serialize(tw, new SV120ConfigurationWrapper(configuration));
                }
            }
            catch (Exception)
            {
                SetStatusMessage("Не удалось сохранить файл");
                return;
            }
            SetStatusMessage("Файл сохранен");
        }

        /// <summary>
        /// Only file drops get the Copy effect; anything else keeps the default and the drop is
        /// refused.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                OnFileDrop(e);
        }

        /// <summary>
        /// Saves the connection settings and the whole configuration. Failures are swallowed, so
        /// closing is never blocked. With no port listed, PortName is saved as null, which the
        /// constructor tolerates when reading it back.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            XmlSerializer xs = new XmlSerializer(typeof(SV120ConfiguratorSettings));
            SV120ConfiguratorSettings settings = new SV120ConfiguratorSettings();
            settings.PortName = (string)cmbPortName.SelectedItem;
            settings.BaudRate = (int)cmbBaudRate.SelectedItem;
            settings.Address = (byte)nudAddress.Value;
            try
            {
                using (TextWriter tw = new StreamWriter(SettingsPath))
                    xs.Serialize(tw, settings);
            }
            catch { }
            xs = new XmlSerializer(typeof(SV120ConfigurationWrapper));
            try
            {
                using (TextWriter tw = new StreamWriter(AutosavePath))
                    xs.Serialize(tw, new SV120ConfigurationWrapper(configuration));
            }
            catch { }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab order is general, port 1, port 2, data, so the editing buttons work only on the
            // two port tabs.
            pButtons.Enabled = tabControl.SelectedIndex != 0 && tabControl.SelectedIndex != tabControl.TabCount - 1;
        }

        /// <summary>
        /// Automatic mode (index 0) clears and disables the decimals list, and leaving it restores
        /// configuration.Decimals. The decimals handler is detached during the change so the -1
        /// never reaches the configuration. This handler was attached in InitializeComponent,
        /// before AssignEventHandlers, so it runs before UpdateConfiguration copies the adjusted
        /// decimals.
        /// </summary>
        private void cmbIndicatorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = cmbIndicatorMode.SelectedIndex != 0;
            if (cmbDecimals.Enabled != enabled)
            {
                cmbDecimals.SelectedIndexChanged -= new EventHandler(UpdateConfiguration);
                cmbDecimals.SelectedIndex = enabled ? configuration.Decimals : -1;
                cmbDecimals.SelectedIndexChanged += new EventHandler(UpdateConfiguration);
            }
            cmbDecimals.Enabled = enabled;
        }

        /// <summary>
        /// The four setpoint checkbox handlers only recolour their value and hysteresis fields:
        /// window colour when the setpoint is enabled, control grey when it is off. The fields stay
        /// editable either way, and the designer's grey start colour matches an unchecked box.
        /// </summary>
        private void chbSetpoint1Max_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSetpoint1Max.Checked)
            {
                nudSetpoint1MaxValue.BackColor = SystemColors.Window;
                nudSetpoint1MaxHysteresis.BackColor = SystemColors.Window;
            }
            else
            {
                nudSetpoint1MaxValue.BackColor = SystemColors.Control;
                nudSetpoint1MaxHysteresis.BackColor = SystemColors.Control;
            }
        }

        private void chbSetpoint1Min_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSetpoint1Min.Checked)
            {
                nudSetpoint1MinValue.BackColor = SystemColors.Window;
                nudSetpoint1MinHysteresis.BackColor = SystemColors.Window;
            }
            else
            {
                nudSetpoint1MinValue.BackColor = SystemColors.Control;
                nudSetpoint1MinHysteresis.BackColor = SystemColors.Control;
            }
        }

        private void chbSetpoint2Max_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSetpoint2Max.Checked)
            {
                nudSetpoint2MaxValue.BackColor = SystemColors.Window;
                nudSetpoint2MaxHysteresis.BackColor = SystemColors.Window;
            }
            else
            {
                nudSetpoint2MaxValue.BackColor = SystemColors.Control;
                nudSetpoint2MaxHysteresis.BackColor = SystemColors.Control;
            }
        }

        private void chbSetpoint2Min_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSetpoint2Min.Checked)
            {
                nudSetpoint2MinValue.BackColor = SystemColors.Window;
                nudSetpoint2MinHysteresis.BackColor = SystemColors.Window;
            }
            else
            {
                nudSetpoint2MinValue.BackColor = SystemColors.Control;
                nudSetpoint2MinHysteresis.BackColor = SystemColors.Control;
            }
        }
    }
}
