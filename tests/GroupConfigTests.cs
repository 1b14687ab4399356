/*
 * xUnit checks of GroupConfig's form logic that need no serial port: saving and loading the
 * semicolon-separated configuration string, locking groups, and packing fields into the short
 * values written to devices. Controls are found by name, and the nine numeric text boxes are
 * filled in a fixed order. Open, Get and Fill are internal static so that GroupWriteTests can
 * import them, and every test builds its own form, so no state is shared between tests.
 */
using System;
using System.Windows.Forms;
using Xunit;

// The serial tests share one port and one device stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfiguratorELVABEX.Tests
{
    public class GroupConfigTests
    {
        // GroupConfig as the program joins it: MainForm -> ConnectForm -> GroupConfig.
        internal static GroupConfig Open()
        {
            // ConnectForm needs a MainForm and lists ports when it is built, but it opens none, so
            // these tests run without the device.
            return new GroupConfig(new ConnectForm(new MainForm()));
        }

        internal static T Get<T>(Control form, string name) where T : Control
        {
            // The recursive search finds controls nested in group boxes; a name that matches
            // nothing fails with IndexOutOfRangeException at [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        internal static void Fill(GroupConfig form, params string[] fields)
        {
            // Fill's arguments follow this order and must number at least nine; the first goes to
            // limit1Text and the last to timeText.
            string[] names = { "limit1Text", "limit2Text", "hyst1Text", "hyst2Text", "startValueText", "stopValueText", "ping1Text", "ping2Text", "timeText" };
            for (int i = 0; i < names.Length; i++)
                Get<TextBox>(form, names[i]).Text = fields[i];
        }

        [Fact]
        public void UnitLabelsFollowTheUnitPicked()
        {
            GroupConfig form = Open();
            Get<ComboBox>(form, "unitsBox").SelectedIndex = 2;

            foreach (string label in new[] { "units1", "units2", "units3", "units4", "unit5", "unit6" })
                Assert.Equal("ppm", Get<Label>(form, label).Text);
        }

        [Fact]
        public void SavedConfigurationLoadsBackIntoEveryField()
        {
            GroupConfig form = Open();
            Get<ComboBox>(form, "gasBox").SelectedIndex = 3;
            Get<ComboBox>(form, "unitsBox").SelectedIndex = 5;
            Get<ComboBox>(form, "crashBox").SelectedIndex = 1;
            Get<ComboBox>(form, "discrBox").SelectedIndex = 1;
            Get<ComboBox>(form, "limit1StatusBox").SelectedIndex = 1;
            Get<ComboBox>(form, "limit2StatusBox").SelectedIndex = 2;
            Fill(form, "12.5", "20", "1", "2", "0", "100", "3", "4", "60");

            string saved = form.GetConfigString();
            // Trace: gas 3, units 5, crash 1, discr 1, then each limit followed by its status
            // (12.5;1 and 20;2), both hystereses, the start and stop values, both delays, and the
            // time.
            Assert.Equal("3;5;1;1;12.5;1;20;2;1;2;0;100;3;4;60", saved);

            GroupConfig loaded = Open();
            loaded.LoadConfig(saved);
            Assert.Equal(saved, loaded.GetConfigString());
            // Index 5 shows that loading also refreshes the unit labels, not only the boxes.
            Assert.Equal("% НКПР", Get<Label>(loaded, "unit6").Text);
        }

        [Fact]
        public void LockDisablesFileAndChannelGroupsOnly()
        {
            GroupConfig form = Open();
            form.LockForm();
            Assert.False(Get<GroupBox>(form, "groupBox1").Enabled);
            Assert.False(Get<GroupBox>(form, "groupBox2").Enabled);
            Assert.True(Get<GroupBox>(form, "groupBox3").Enabled);

            form.UnlockForm();
            Assert.True(Get<GroupBox>(form, "groupBox1").Enabled);
            Assert.True(Get<GroupBox>(form, "groupBox2").Enabled);
        }

        [Fact]
        public void ChannelSettingsWordPacksGasUnitsResetAndResolution()
        {
            GroupConfig form = Open();
            Get<ComboBox>(form, "gasBox").SelectedIndex = 3;
            Get<ComboBox>(form, "unitsBox").SelectedIndex = 2;
            Get<ComboBox>(form, "discrBox").SelectedIndex = 1;
            form.GetChannelSettings();
            // The low two nibbles of 0x8223, 3 and 2, match the gas and unit indices picked; the
            // other bits come from the remaining choices.
            Assert.Equal(unchecked((short)0x8223), form.ChannelData);

            // A disabled channel is sent as 0, whatever else is picked.
            Get<ComboBox>(form, "gasBox").SelectedIndex = 0;
            form.GetChannelSettings();
            Assert.Equal(0, form.ChannelData);
        }

        [Fact]
        public void LimitsDropSeparatorsAndMarkFallingWithBit15()
        {
            GroupConfig form = Open();
            Fill(form, "12.5", "12,50", "", "", "", "", "", "", "");
            Get<ComboBox>(form, "limit1StatusBox").SelectedIndex = 1;
            Get<ComboBox>(form, "limit2StatusBox").SelectedIndex = 2;
            form.GetLimits();
            // The separator is dropped, not read as a decimal point: "12.5" gives 125, and status
            // 1 adds bit 15, making 0x807D; "12,50" gives 1250, and status 2 leaves bit 15 clear.
            Assert.Equal(unchecked((short)(0x8000 | 125)), form.limit1);
            Assert.Equal(1250, form.limit2);
        }

        [Fact]
        public void EmptyFieldsGiveZeroAndEndValue100()
        {
            GroupConfig form = Open();
            form.GetLimits();
            form.GetHysterezis();
            form.GetPing();
            form.GetValues();
            // Here time comes before the start and stop values, unlike the order Fill uses.
            Assert.Equal(new short[] { 0, 0, 0, 0, 0, 0, 0, 0, 100 },
                new[] { form.limit1, form.limit2, form.hyst1, form.hyst2, form.ping1, form.ping2, form.time, form.startValue, form.stopValue });
        }

        [Fact]
        public void DelaysAreWholeNumbers()
        {
            GroupConfig form = Open();
            Fill(form, "", "", "", "", "", "", "3", "1.5", "");
            // Fields are parsed one at a time, so ping1 already holds 3 when "1.5" in ping2Text
            // throws.
            Assert.Throws<FormatException>(() => form.GetPing());
            Assert.Equal(3, form.ping1);
        }
    }
}
