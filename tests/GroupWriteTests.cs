/*
 * Presses the write button of a shown GroupConfig against the device on ModbusTests.Port and
 * checks the log lines, the progress bar and the registers left in the device. Each test gets a
 * fresh ConnectForm and form, and Dispose closes the shared modbus object so that the next test
 * can open the port. The button text shows the run state: "Остановить" while writing, "Записать"
 * when idle.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ConfiguratorELVABEX.Tests.GroupConfigTests;

namespace ConfiguratorELVABEX.Tests
{
    // "Записать" against the device stand-in, which serves addresses 1, 2 and 3.
    public class GroupWriteTests : IDisposable
    {
        readonly ConnectForm connect = new ConnectForm(new MainForm());
        readonly GroupConfig form;
        readonly Button button;

        public GroupWriteTests()
        {
            // The worker reports back on the form's thread, as under Application.Run.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // GroupConfig takes its port name from this box, so it must be set before any write.
            connect.ComPortBox.Text = ModbusTests.Port;
            form = new GroupConfig(connect);
            form.Show();
            button = Get<Button>(form, "writeConfigButton");
        }

        public void Dispose()
        {
            connect.mb.Close();
        }

        string[] Log()
        {
            return Get<ListBox>(form, "logViewer").Items.Cast<string>().ToArray();
        }

        // Presses "Записать", answers OK to the confirmation and lets the form run until done.
        void Write(int from, int to, Func<bool> done)
        {
            Get<NumericUpDown>(form, "startAddressBox").Value = from;
            Get<NumericUpDown>(form, "stopAddressBox").Value = to;

            Timer confirm = new Timer { Interval = 100 };
            confirm.Tick += (s, e) =>
            {
                // The confirmation is found as the open modal form; a Forms timer still ticks
                // inside a modal message loop, which lets this click its AcceptButton while
                // PerformClick below is blocked.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    confirm.Stop();
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            confirm.Start();
            button.PerformClick();

            Pump(done);
        }

        // Runs the form's messages until done holds. Without the pause, the worker's serial read
        // was seen never to time out under Mono.
        static void Pump(Func<bool> done)
        {
            // If done never holds, the wait ends after 30 seconds and the asserts fail instead of
            // the test hanging.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void WritesEveryDeviceThatAnswersInTheRange()
        {
            Get<ComboBox>(form, "gasBox").SelectedIndex = 3;
            Get<ComboBox>(form, "unitsBox").SelectedIndex = 2;
            Get<ComboBox>(form, "discrBox").SelectedIndex = 1;
            Get<ComboBox>(form, "limit1StatusBox").SelectedIndex = 1;
            Fill(form, "12.5", "20", "1", "2", "", "50", "3", "4", "60");

            Write(3, 4, () => button.Text == "Записать");

            // The range 3 to 4 covers two addresses: 3 is served and 4 is not, so the bar's
            // maximum and final value are both 2.
            Assert.Equal(new[] { "Старт записи конфигурации", "с 3 по 4 Modbus адреса", "3: успешно записан", "4: отсутствует", "Запись конфигураций завершена" }, Log());
            ProgressBar bar = Get<ProgressBar>(form, "progressBar1");
            Assert.Equal(2, bar.Maximum);
            Assert.Equal(2, bar.Value);

            short[] values = new short[8];
            connect.mb.Open(ModbusTests.Port, 9600, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
            Assert.True(connect.mb.SendFc3(3, 1, 8, ref values, 3, "тест"));
            connect.mb.Close();
            // Registers from 1: channel word 0x8223, limit1 125 with bit 15 from status 1, limit2
            // 20, the hystereses 1 and 2 packed as 0x0201 with the second in the high byte, the
            // delays 3 and 4 as 0x0403, time 60, the empty start value 0, and stop 50.
            Assert.Equal(new short[] { unchecked((short)0x8223), unchecked((short)(0x8000 | 125)), 20, 0x0201, 0x0403, 60, 0, 50 }, values);

            // A delay that is not a whole number fails that address.
            Fill(form, "12.5", "20", "1", "2", "", "50", "3", "1.5", "60");
            Write(3, 3, () => button.Text == "Записать");
            Assert.Contains("3: не удалось записать", Log());

            // The range may start above 100, up to 247.
            Write(150, 150, () => button.Text == "Записать");
            Assert.Contains("150: отсутствует", Log());
        }

        [Fact]
        public void StopSkipsTheRemainingAddresses()
        {
            // Returning once address 1 is logged leaves most of the 247-address run still going,
            // each absent address costing a timeout.
            Write(1, 247, () => Log().Contains("1: успешно записан"));
            Assert.Equal("Остановить", button.Text);

            button.PerformClick();
            Pump(() => button.Text == "Записать");

            Assert.Equal("Записать", button.Text);
            Assert.Equal("Запись конфигураций завершена", Log().Last());
            // Addresses 1 to 3 answer and 4 does not, so the absence of any "5:" line shows the
            // stop took effect early.
            Assert.DoesNotContain(Log(), line => line.StartsWith("5:"));
            Assert.True(Get<ProgressBar>(form, "progressBar1").Value < 247);
        }
    }
}
