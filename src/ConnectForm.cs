/*
 * Picks a serial port and baud rate, then opens GroupConfig windows that share this form's public
 * port box and modbus object.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ConfiguratorELVABEX
{
    public partial class ConnectForm : Form
    {
        public modbus mb = new modbus();
        public MainForm mainForm;

        public ConnectForm(MainForm _mainForm)
        {
            InitializeComponent();

            mainForm = _mainForm;

            // Ports are listed once, at construction; the box stays editable, so a port name can
            // also be typed in.
            ComPortBox.Items.AddRange(SerialPort.GetPortNames());
            BaudRateBox.SelectedIndex = 0;
        }

        private void groupConfigButton_Click(object sender, EventArgs e)
        {
            new GroupConfig(this).Show();
        }
    }
}
