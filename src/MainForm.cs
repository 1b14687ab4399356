using System;
using System.Windows.Forms;

namespace ConfiguratorELVABEX
{
    public partial class MainForm : Form
    {
        // The register map of the channel module, all holding registers. Slots of each array:
        // [0] the register number in 4xxxx notation, [1] the number of registers, [2] the address
        // sent in the Modbus request (the number less 40001).
        public ushort[] RegAddr_TekACP = { 40001, 1, 0 };
        public ushort[] RegAddr_SettingModule = { 40002, 1, 1 };
        public ushort[] RegAddr_Porog1 = { 40003, 1, 2 };
        public ushort[] RegAddr_Porog2 = { 40004, 1, 3 };
        public ushort[] RegAddr_Hyst = { 40005, 1, 4 };
        public ushort[] RegAddr_Ping = { 40006, 1, 5 };
        public ushort[] RegAddr_Reset = { 40007, 1, 6 };
        public ushort[] RegAddr_NizDiap = { 40008, 1, 7 };
        public ushort[] RegAddr_VerhDiap = { 40009, 1, 8 };

        public MainForm()
        {
            InitializeComponent();
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            new ConnectForm(this).Show();
        }
    }
}
