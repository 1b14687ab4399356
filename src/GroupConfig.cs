/*
 * Writes one channel configuration to every Modbus device in an address range, through the serial
 * link owned by the connect form, and saves or loads that configuration as a one-line
 * semicolon-separated file. A button click or the Enter key asks for confirmation and then starts
 * a BackgroundWorker. For each address, the worker opens the port and probes the device with a
 * one-register read. It then turns the form fields into register values with the Get methods, run
 * on the UI thread through Invoke, and sends them with the matching Write methods. The public
 * short fields hold the converted values between each Get and its Write, so each Get must run
 * before its Write. Progress and per-address results are shown in the progress bar and the log
 * list, also through Invoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace ConfiguratorELVABEX
{
    public partial class GroupConfig : Form
    {
        /// <summary>
        /// Register values staged by the Get methods on the UI thread and read by the Write methods
        /// on the worker thread; they hold only the last converted form state.
        /// </summary>
        public short limit1;
        public short limit2;
        public short hyst1;
        public short hyst2;
        public short ping1;
        public short ping2;
        public short time;
        public short startValue;
        public short stopValue;
        public short ChannelData;
        public short ACP4;
        public short ACP20;

        /// <summary>
        /// Owner form that supplies the Modbus object (mb), the register address tables on mainForm
        /// and the port and baud-rate boxes.
        /// </summary>
        private ConnectForm target_form = null;

        public GroupConfig(ConnectForm _target)
        {
            InitializeComponent();

            target_form = _target;

            // Starting every drop-down at index 0 means a write is never made with an unselected
            // (-1) box; for unitsBox this also fires SelectedIndexChanged.
            gasBox.SelectedIndex = 0;
            unitsBox.SelectedIndex = 0;
            crashBox.SelectedIndex = 0;
            discrBox.SelectedIndex = 0;
            limit1StatusBox.SelectedIndex = 0;
            limit2StatusBox.SelectedIndex = 0;

            // With KeyPreview set, Enter pressed in any child control reaches GroupConfig_KeyDown
            // first.
            this.KeyPreview = true;

            AssignUnits();
        }

        /// <summary>
        /// Copies the chosen unit text to every label beside a threshold, hysteresis or range box,
        /// so they always match unitsBox.
        /// </summary>
        public void AssignUnits()
        {
            units1.Text = unitsBox.Text;
            units2.Text = unitsBox.Text;
            units3.Text = unitsBox.Text;
            units4.Text = unitsBox.Text;
            unit5.Text = unitsBox.Text;
            unit6.Text = unitsBox.Text;
        }

        /// <summary>
        /// Disables the file buttons and the channel-settings group; the threshold group and the
        /// write controls stay enabled.
        /// </summary>
        public void LockForm()
        {
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
        }

        public void UnlockForm()
        {
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
        }

        #region GroupConfigWriter
        public void WriteLimits(byte address)
        {
            // Each threshold goes to its own register at index 2 of the matching address table;
            // the text argument labels the operation.
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_Porog1[2], limit1, "Порог 1");
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_Porog2[2], limit2, "Порог 2");
        }

        public void WriteHysterezis(byte address)
        {
            // Both hysteresis values go in one call, hyst2 before hyst1; the byte cast keeps only
            // the low 8 bits, so 300 would be sent as 44.
            target_form.mb.writefunction(address, target_form.mainForm.RegAddr_Hyst[2], (byte)hyst2, (byte)hyst1, "Гистерезисы");
        }

        public void WritePing(byte address)
        {
            // The two delays are packed the same way as the hysteresis values, and the reset time
            // is written on its own as a full 16-bit value.
            target_form.mb.writefunction(address, target_form.mainForm.RegAddr_Ping[2], (byte)ping2, (byte)ping1, "Задержки срабатывания порогов");
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_Reset[2], time, "Время автоматического сброса аварии");
        }

        public void WriteValues(byte address)
        {
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_NizDiap[2], startValue, "Начальное значение величины");
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_VerhDiap[2], stopValue, "Конечное значение величины");

        }

        public void WriteChannelSettings(byte address)
        {
            target_form.mb.write1reg(address, target_form.mainForm.RegAddr_SettingModule[2], ChannelData, "Настройки модуля");
        }
        #endregion

        public bool TestConnection(byte address)
        {
            short[] rx = new short[10];
            // A one-register read of the ADC register serves as a presence check; a false result
            // makes WriteConfiguration log the address as absent and skip all writes.
            return target_form.mb.SendFc3(address, target_form.mainForm.RegAddr_TekACP[2], 1, ref rx, 3, "АЦП");
        }

        public void WriteConfiguration(byte address)
        {
            try
            {
                // The port is opened on the UI thread because the port name and baud rate are read
                // from controls on the connect form.
                Invoke(new Action(() => { target_form.mb.Open(target_form.ComPortBox.Text, Convert.ToInt32(target_form.BaudRateBox.Text), Parity.None, StopBits.One); }));
                if (TestConnection(address))
                { 
                    float discr_coef = 0;

                    // The discreteness coefficient is worked out here but none of the later steps
                    // reads it.
                    Invoke(new Action(() => { discr_coef = GetDiscrCoef(discrBox.Text); }));


                    // Each Get/Write pair runs in this order, so a parse error in a later group
                    // stops the run after the earlier groups were already sent to this device.
                    Invoke(new Action(() => { this.GetLimits(); }));
                    WriteLimits(address);

                    Invoke(new Action(() => { this.GetHysterezis(); }));
                    this.WriteHysterezis(address);

                    this.Invoke(new Action(() => { this.GetPing(); }));
                    this.WritePing(address);

                    this.Invoke(new Action(() => { this.GetValues(); }));
                    this.WriteValues(address);

                    this.Invoke(new Action(() => { this.GetChannelSettings(); }));
                    this.WriteChannelSettings(address);


                    target_form.mb.Close();
                    // Every branch, including the catch, raises calc by exactly one, so after the
                    // last address the bar reaches the Maximum set in DoWork.
                    SetProgress(++calc);
                    AddLog(address.ToString() + ": успешно записан");
                }
                else
                {
                    AddLog(address.ToString() + ": отсутствует");
                    SetProgress(++calc);
                }

            }
            catch
            {
                AddLog(address.ToString() + ": не удалось записать");
                SetProgress(++calc);
            }  
        }

        // Addresses done in the current run, the value of the progress bar.
        private int calc = 0;

        

        /// <summary>
        /// Установить значение прогрессбара
        /// </summary>
        /// <param name="value">Значение</param>
        public void SetProgress(int value)
        {
            // Called from the worker thread, so the UI change is marshalled through Invoke.
            Invoke(new Action(() => { progressBar1.Value = value; }));
        }

        public void AddLog(string text)
        {
            Invoke(new Action(() => { logViewer.Items.Add(text); }));            
        }

        /// <summary>
        /// Maps the discreteness text to a scaling factor: "0.1" gives 10, "0.01" and "1000" give
        /// 100, and any other text falls back to 10.
        /// </summary>
        public float GetDiscrCoef(string discr)
        {
            float discr_coef = 10;
            switch (discr)
            {
                case "1000"://100
                    discr_coef = 100;
                    break;
                case "0.1"://10
                    discr_coef = 10;
                    break;
                case "0.01"://100
                    discr_coef = 100;
                    break;
                default:
                    discr_coef = 10;
                    break;
            }

            return discr_coef;
        }

        #region GetRegisterData
        /// <summary>
        /// Builds the module settings word: gas code in the low bits, unit index times 16, bit 9
        /// for manual alarm reset and 32768 for 0.01 discreteness. Example: CO (9) + ppm (32) +
        /// manual (512) + 0.01 (0x8000) gives 0x8229. When the gas code is 0, the other fields are
        /// skipped and the word is 0.
        /// </summary>
        public void GetChannelSettings()
        {
            ChannelData = 0;

            ChannelData += GetGas();

            if (ChannelData != 0)
            {
                ChannelData += GetUnits();
                ChannelData += GetCrash();
                // GetDiscr returns a ushort; the short cast turns 32768 into -32768, which sets
                // bit 15 of the 16-bit word.
                ChannelData += (short)GetDiscr();
            }
        }

        public short GetCrash()
        {
            short crash = 0;

            // Text that matches no case leaves 0, the same value as "авто".
            switch (crashBox.Text)
            {
                case "авто":
                    crash = 0;
                    break;
                case "ручной":
                    crash = 1 * (1 << 9);
                    break;
            }

            return crash;
        }

        public short GetUnits()
        {
            short units = 0;

            // Unmatched text gives 0, the same value as "мг/м3".
            switch (unitsBox.Text)
            {
                case "мг/м3":
                    units = 0;
                    break;
                case "%":
                case "% об. д.":
                    units = 1 * (1 << 4);
                    break;
                case "ppm":
                    units = 2 * (1 << 4);
                    break;
                case "ppb":
                    units = 3 * (1 << 4);
                    break;
                case "млн⁻¹":
                    units = 4 * (1 << 4);
                    break;
                case "% НКПР":
                    units = 5 * (1 << 4);
                    break;
                case "% НПВ":
                    units = 6 * (1 << 4);
                    break;
                case "% LEL":
                    units = 7 * (1 << 4);
                    break;
            }

            return units;
        }

        public short GetGas()
        {
            short gas = 0;

            // The gas code is the position in the list; text that matches no case, such as the
            // list's own "Канал отключен", yields 0, which GetChannelSettings treats as a disabled
            // channel.
            switch (gasBox.Text)
            {
                case "канал отключен":
                    gas = 0;
                    break;
                case "CH":
                    gas = 1;
                    break;
                case "O2":
                    gas = 2;
                    break;
                case "H2S":
                    gas = 3;
                    break;
                case "SO2":
                    gas = 4;
                    break;
                case "NO":
                    gas = 5;
                    break;
                case "NO2":
                    gas = 6;
                    break;
                case "Cl2":
                    gas = 7;
                    break;
                case "NH3":
                    gas = 8;
                    break;
                case "CO":
                    gas = 9;
                    break;
                case "CO2":
                    gas = 10;
                    break;
            }

            return gas;
        }

        public ushort GetDiscr()
        {
            ushort discr = 0;

            switch (discrBox.Text)
            {
                case "0.1":
                    discr = 0;
                    break;
                case "0.01":
                    discr = 2 * (1 << 14);
                    break;
            }

            return discr;
        }

        /// <summary>
        /// Dots and commas are removed rather than parsed, so "12.5" becomes 125 and "1,0" becomes
        /// 10; the value is sent as a plain integer. Text that does not parse as a number throws
        /// FormatException.
        /// </summary>
        public void GetLimits()
        {
            if (limit1Text.Text == "")
                limit1 = 0;
            else
                limit1 = (short)(Convert.ToDouble(limit1Text.Text.Replace(",", "").Replace(".", "")));

            if (limit2Text.Text == "")
                limit2 = 0;
            else
                limit2 = (short)(Convert.ToDouble(limit2Text.Text.Replace(",", "").Replace(".", "")));


            // Index 1 ("На снижение") sets bit 15 as a direction flag; for example 125 + 32768
            // wraps to -32643 as a short, with the low 15 bits still 125. Indexes 0 and 2 leave
            // the bit clear.
            if (limit1StatusBox.SelectedIndex == 1)
                limit1 = (short)(limit1 + 1 * (1 << 15));
            if (limit2StatusBox.SelectedIndex == 1)
                limit2 = (short)(limit2 + 1 * (1 << 15));
        }

        /// <summary>
        /// Uses the same separator stripping as GetLimits; an empty box gives 0.
        /// </summary>
        public void GetHysterezis()
        {
            if (hyst1Text.Text == "")
                hyst1 = 0;
            else
                hyst1 = (short)(Convert.ToDouble(hyst1Text.Text.Replace(",", "").Replace(".", "")));

            if (hyst2Text.Text == "")
                hyst2 = 0;
            else
                hyst2 = (short)(Convert.ToDouble(hyst2Text.Text.Replace(",", "").Replace(".", "")));
        }

        /// <summary>
        /// Delays and reset time must be whole numbers, since Convert.ToInt32 gets no separator
        /// stripping; "1.5" throws FormatException.
        /// </summary>
        public void GetPing()
        {
            if (ping1Text.Text == "")
                ping1 = 0;
            else
                ping1 = (short)(Convert.ToInt32(ping1Text.Text));

            if (ping2Text.Text == "")
                ping2 = 0;
            else
                ping2 = (short)(Convert.ToInt32(ping2Text.Text));

            if (timeText.Text == "")
                time = 0;
            else
                time = (short)(Convert.ToInt32(timeText.Text));
        }

        public void GetValues()
        {
            if (startValueText.Text == "")
                startValue = 0;
            else
                startValue = (short)(Convert.ToDouble(startValueText.Text.Replace(",", "").Replace(".", "")));

            // An empty upper bound defaults to 100, while an empty lower bound gives 0.
            if (stopValueText.Text == "")
                stopValue = 100;
            else
                stopValue = (short)(Convert.ToDouble(stopValueText.Text.Replace(",", "").Replace(".", "")));

        }
        #endregion

        #region Saving

        /// <summary>
        /// Fifteen fields: the four channel drop-down indexes, then thresholds with their direction
        /// indexes, hysteresis, range, delays and reset time, saved as the raw text typed in the
        /// boxes. LoadConfig reads them back by the same positions.
        /// </summary>
        public string GetConfigString()
        {
            string config = gasBox.SelectedIndex.ToString() + ";" + 
                            unitsBox.SelectedIndex.ToString() + ";" + 
                            crashBox.SelectedIndex.ToString() + ";" + 
                            discrBox.SelectedIndex.ToString() + ";" +
                            limit1Text.Text + ";" +
                            limit1StatusBox.SelectedIndex.ToString() + ";" +
                            limit2Text.Text + ";" +
                            limit2StatusBox.SelectedIndex.ToString() + ";" +
                            hyst1Text.Text + ";" +
                            hyst2Text.Text + ";" +                           
                            startValueText.Text + ";" + 
                            stopValueText.Text + ";" + 
                            ping1Text.Text + ";" +
                            ping2Text.Text + ";" +
                            timeText.Text;
            return config;
        }

        public void LoadConfig(string config)
        {
            // Fewer than 15 fields throws IndexOutOfRangeException, and a non-numeric or
            // out-of-range index throws when it is converted or assigned.
            string[] split = config.Split(';');

            gasBox.SelectedIndex = Convert.ToInt32(split[0]);
            // Setting this index fires unitsBox_SelectedIndexChanged, which updates the unit
            // labels.
            unitsBox.SelectedIndex = Convert.ToInt32(split[1]);
            crashBox.SelectedIndex = Convert.ToInt32(split[2]);
            discrBox.SelectedIndex = Convert.ToInt32(split[3]);

            limit1Text.Text = split[4];
            limit1StatusBox.SelectedIndex = Convert.ToInt32(split[5]);
            limit2Text.Text = split[6];
            limit2StatusBox.SelectedIndex = Convert.ToInt32(split[7]);
            

            hyst1Text.Text = split[8];
            hyst2Text.Text = split[9];

            startValueText.Text = split[10];
            stopValueText.Text = split[11];


            ping1Text.Text = split[12];
            ping2Text.Text = split[13];
            timeText.Text = split[14];
        }

        public void SaveConfig()
        {            
            saveFileDialog1.Filter = "Файл .csv (*.csv)|*.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(saveFileDialog1.FileName, this.GetConfigString());
            }
        }

        public void OpenConfig()
        {            
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadConfig(System.IO.File.ReadAllText(openFileDialog1.FileName));
            }
        }
        #endregion

        private void unitsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssignUnits();
        }

        private void openConfigButton_Click(object sender, EventArgs e)
        {
            OpenConfig();
        }

        private void saveConfigButton_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }



        /// <summary>
        /// The button text doubles as run state: "Записать" means idle and starts a run after the
        /// user confirms, and any other text stops a run.
        /// </summary>
        private void writeConfigButton_Click(object sender, EventArgs e)
        {
            backgroundWorker1.WorkerSupportsCancellation = true;
            if (writeConfigButton.Text == "Записать")
            {
                logViewer.Items.Clear();
                DialogResult dr = MessageBox.Show(
                    "Внимание! Запись произведется на все устройства с адресами диапазона! Отключите от " + target_form.ComPortBox.Text + " устройства не требующие записи!",
                    "Запись",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information
                    );

                if (dr == DialogResult.OK)
                {
                   backgroundWorker1.RunWorkerAsync();
                    writeConfigButton.Text = "Остановить";
                }
            }
            else
            {
                backgroundWorker1.CancelAsync();
                // Closing the port as well as asking for cancellation lets the exchange in
                // progress fail and land in WriteConfiguration's catch instead of running to the
                // end.
                target_form.mb.Close();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            SetProgress(0);

            AddLog("Старт записи конфигурации");
            AddLog("с " +  startAddressBox.Value.ToString() + " по " + stopAddressBox.Value.ToString() + " Modbus адреса");
            // Maximum is the number of addresses in the range, for example 1 to 247 gives 247.
            Invoke(new Action(() => { progressBar1.Maximum = Convert.ToInt32(stopAddressBox.Value - startAddressBox.Value) + 1; }));

            calc = 0;

            // The bound is compared as an int, so with the largest address 247 the loop stops at
            // 248 without byte wraparound.
            for (byte i = Convert.ToByte(startAddressBox.Value); i < Convert.ToByte(stopAddressBox.Value) + 1; i++)
            {
                // After cancellation the loop still runs through the remaining addresses but
                // writes none of them.
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    WriteConfiguration(i);
                }

            }

            AddLog("Запись конфигураций завершена");
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the idle text so the next click or Enter starts a new run.
            writeConfigButton.Text = "Записать";
        }

        private void GroupConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Does the same as writeConfigButton_Click, so Enter starts or stops a run from
            // anywhere on the form.
            if (e.KeyCode == Keys.Enter)
            {
               
                backgroundWorker1.WorkerSupportsCancellation = true;
                if (writeConfigButton.Text == "Записать")
                {
                    logViewer.Items.Clear();
                    DialogResult dr = MessageBox.Show(
                        "Внимание! Запись произведется на все устройства с адресами диапазона! Отключите от " + target_form.ComPortBox.Text + " устройства не требующие записи!",
                        "Запись",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information
                        );

                    if (dr == DialogResult.OK)
                    {
                        backgroundWorker1.RunWorkerAsync();
                        writeConfigButton.Text = "Остановить";
                    }
                }
                else
                {
                    backgroundWorker1.CancelAsync();
                    target_form.mb.Close();
                }
            }
        }
    }
}
