namespace ConfiguratorELVABEX
{
    partial class GroupConfig
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupConfig));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.timeText = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ping2Text = new System.Windows.Forms.TextBox();
            this.ping1Text = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.unit6 = new System.Windows.Forms.Label();
            this.unit5 = new System.Windows.Forms.Label();
            this.stopValueText = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.startValueText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.hyst2Text = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.hyst1Text = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.units4 = new System.Windows.Forms.Label();
            this.units3 = new System.Windows.Forms.Label();
            this.units2 = new System.Windows.Forms.Label();
            this.units1 = new System.Windows.Forms.Label();
            this.limit2StatusBox = new System.Windows.Forms.ComboBox();
            this.limit1StatusBox = new System.Windows.Forms.ComboBox();
            this.limit2Text = new System.Windows.Forms.TextBox();
            this.limit1Text = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.discrBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.crashBox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.unitsBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gasBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.openConfigButton = new System.Windows.Forms.Button();
            this.saveConfigButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.writeConfigButton = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.stopAddressBox = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.startAddressBox = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.logViewer = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopAddressBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startAddressBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.timeText);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.ping2Text);
            this.groupBox3.Controls.Add(this.ping1Text);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.unit6);
            this.groupBox3.Controls.Add(this.unit5);
            this.groupBox3.Controls.Add(this.stopValueText);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.startValueText);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.hyst2Text);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.hyst1Text);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.units4);
            this.groupBox3.Controls.Add(this.units3);
            this.groupBox3.Controls.Add(this.units2);
            this.groupBox3.Controls.Add(this.units1);
            this.groupBox3.Controls.Add(this.limit2StatusBox);
            this.groupBox3.Controls.Add(this.limit1StatusBox);
            this.groupBox3.Controls.Add(this.limit2Text);
            this.groupBox3.Controls.Add(this.limit1Text);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(334, 312);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(284, 286);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 13);
            this.label30.TabIndex = 28;
            this.label30.Text = "с";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(69, 286);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Время сброса:";
            // 
            // timeText
            // 
            this.timeText.Location = new System.Drawing.Point(157, 283);
            this.timeText.Name = "timeText";
            this.timeText.Size = new System.Drawing.Size(121, 20);
            this.timeText.TabIndex = 26;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(284, 260);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "с";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(284, 234);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "с";
            // 
            // ping2Text
            // 
            this.ping2Text.Location = new System.Drawing.Point(157, 257);
            this.ping2Text.Name = "ping2Text";
            this.ping2Text.Size = new System.Drawing.Size(121, 20);
            this.ping2Text.TabIndex = 24;
            // 
            // ping1Text
            // 
            this.ping1Text.Location = new System.Drawing.Point(157, 231);
            this.ping1Text.Name = "ping1Text";
            this.ping1Text.Size = new System.Drawing.Size(121, 20);
            this.ping1Text.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(146, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Задержка срабатывания 2:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 234);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Задержка срабатывания 1:";
            // 
            // unit6
            // 
            this.unit6.AutoSize = true;
            this.unit6.Location = new System.Drawing.Point(284, 208);
            this.unit6.Name = "unit6";
            this.unit6.Size = new System.Drawing.Size(24, 13);
            this.unit6.TabIndex = 20;
            this.unit6.Text = "unit";
            // 
            // unit5
            // 
            this.unit5.AutoSize = true;
            this.unit5.Location = new System.Drawing.Point(284, 182);
            this.unit5.Name = "unit5";
            this.unit5.Size = new System.Drawing.Size(24, 13);
            this.unit5.TabIndex = 19;
            this.unit5.Text = "unit";
            // 
            // stopValueText
            // 
            this.stopValueText.Location = new System.Drawing.Point(157, 205);
            this.stopValueText.Name = "stopValueText";
            this.stopValueText.Size = new System.Drawing.Size(121, 20);
            this.stopValueText.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Конечное значение:";
            // 
            // startValueText
            // 
            this.startValueText.Location = new System.Drawing.Point(157, 179);
            this.startValueText.Name = "startValueText";
            this.startValueText.Size = new System.Drawing.Size(121, 20);
            this.startValueText.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(36, 182);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Начальное значение:";
            // 
            // hyst2Text
            // 
            this.hyst2Text.Location = new System.Drawing.Point(157, 153);
            this.hyst2Text.Name = "hyst2Text";
            this.hyst2Text.Size = new System.Drawing.Size(121, 20);
            this.hyst2Text.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Гистерезис 2:";
            // 
            // hyst1Text
            // 
            this.hyst1Text.Location = new System.Drawing.Point(157, 127);
            this.hyst1Text.Name = "hyst1Text";
            this.hyst1Text.Size = new System.Drawing.Size(121, 20);
            this.hyst1Text.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(73, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Гистерезис 1:";
            // 
            // units4
            // 
            this.units4.AutoSize = true;
            this.units4.Location = new System.Drawing.Point(284, 160);
            this.units4.Name = "units4";
            this.units4.Size = new System.Drawing.Size(24, 13);
            this.units4.TabIndex = 10;
            this.units4.Text = "unit";
            // 
            // units3
            // 
            this.units3.AutoSize = true;
            this.units3.Location = new System.Drawing.Point(284, 130);
            this.units3.Name = "units3";
            this.units3.Size = new System.Drawing.Size(24, 13);
            this.units3.TabIndex = 9;
            this.units3.Text = "unit";
            // 
            // units2
            // 
            this.units2.AutoSize = true;
            this.units2.Location = new System.Drawing.Point(284, 77);
            this.units2.Name = "units2";
            this.units2.Size = new System.Drawing.Size(24, 13);
            this.units2.TabIndex = 8;
            this.units2.Text = "unit";
            // 
            // units1
            // 
            this.units1.AutoSize = true;
            this.units1.Location = new System.Drawing.Point(284, 22);
            this.units1.Name = "units1";
            this.units1.Size = new System.Drawing.Size(24, 13);
            this.units1.TabIndex = 7;
            this.units1.Text = "unit";
            // 
            // limit2StatusBox
            // 
            this.limit2StatusBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.limit2StatusBox.FormattingEnabled = true;
            this.limit2StatusBox.Items.AddRange(new object[] {
            "На превышение",
            "На снижение",
            "Не используется"});
            this.limit2StatusBox.Location = new System.Drawing.Point(157, 100);
            this.limit2StatusBox.Name = "limit2StatusBox";
            this.limit2StatusBox.Size = new System.Drawing.Size(121, 21);
            this.limit2StatusBox.TabIndex = 6;
            // 
            // limit1StatusBox
            // 
            this.limit1StatusBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.limit1StatusBox.FormattingEnabled = true;
            this.limit1StatusBox.Items.AddRange(new object[] {
            "На превышение",
            "На снижение",
            "Не используется"});
            this.limit1StatusBox.Location = new System.Drawing.Point(157, 45);
            this.limit1StatusBox.Name = "limit1StatusBox";
            this.limit1StatusBox.Size = new System.Drawing.Size(121, 21);
            this.limit1StatusBox.TabIndex = 3;
            // 
            // limit2Text
            // 
            this.limit2Text.Location = new System.Drawing.Point(157, 74);
            this.limit2Text.Name = "limit2Text";
            this.limit2Text.Size = new System.Drawing.Size(121, 20);
            this.limit2Text.TabIndex = 5;
            // 
            // limit1Text
            // 
            this.limit1Text.Location = new System.Drawing.Point(157, 19);
            this.limit1Text.Name = "limit1Text";
            this.limit1Text.Size = new System.Drawing.Size(121, 20);
            this.limit1Text.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Порог 2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Порог 1:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.discrBox);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.crashBox);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.unitsBox);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.gasBox);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 130);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Настройки канала";
            // 
            // discrBox
            // 
            this.discrBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.discrBox.FormattingEnabled = true;
            this.discrBox.Items.AddRange(new object[] {
            "0.1",
            "0.01"});
            this.discrBox.Location = new System.Drawing.Point(151, 99);
            this.discrBox.Name = "discrBox";
            this.discrBox.Size = new System.Drawing.Size(121, 21);
            this.discrBox.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(142, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "Дискретность измерения:";
            // 
            // crashBox
            // 
            this.crashBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.crashBox.FormattingEnabled = true;
            this.crashBox.Items.AddRange(new object[] {
            "ручной",
            "авто"});
            this.crashBox.Location = new System.Drawing.Point(151, 72);
            this.crashBox.Name = "crashBox";
            this.crashBox.Size = new System.Drawing.Size(121, 21);
            this.crashBox.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(65, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Сброс аварии:";
            // 
            // unitsBox
            // 
            this.unitsBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsBox.FormattingEnabled = true;
            this.unitsBox.Items.AddRange(new object[] {
            "мг/м3",
            "% об. д.",
            "ppm",
            "ppb",
            "млн⁻¹",
            "% НКПР",
            "% НПВ",
            "% LEL"});
            this.unitsBox.Location = new System.Drawing.Point(151, 45);
            this.unitsBox.Name = "unitsBox";
            this.unitsBox.Size = new System.Drawing.Size(121, 21);
            this.unitsBox.TabIndex = 4;
            this.unitsBox.SelectedIndexChanged += new System.EventHandler(this.unitsBox_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(33, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Единица измерения:";
            // 
            // gasBox
            // 
            this.gasBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gasBox.FormattingEnabled = true;
            this.gasBox.Items.AddRange(new object[] {
            "Канал отключен",
            "CH",
            "O2",
            "H2S",
            "SO2",
            "NO",
            "NO2",
            "Cl2",
            "NH3",
            "CO",
            "CO2"});
            this.gasBox.Location = new System.Drawing.Point(151, 18);
            this.gasBox.Name = "gasBox";
            this.gasBox.Size = new System.Drawing.Size(121, 21);
            this.gasBox.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(108, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Определяемый газ:";
            // 
            // openConfigButton
            // 
            this.openConfigButton.Location = new System.Drawing.Point(9, 19);
            this.openConfigButton.Name = "openConfigButton";
            this.openConfigButton.Size = new System.Drawing.Size(75, 23);
            this.openConfigButton.TabIndex = 5;
            this.openConfigButton.Text = "Открыть";
            this.openConfigButton.UseVisualStyleBackColor = true;
            this.openConfigButton.Click += new System.EventHandler(this.openConfigButton_Click);
            // 
            // saveConfigButton
            // 
            this.saveConfigButton.Location = new System.Drawing.Point(90, 19);
            this.saveConfigButton.Name = "saveConfigButton";
            this.saveConfigButton.Size = new System.Drawing.Size(75, 23);
            this.saveConfigButton.TabIndex = 6;
            this.saveConfigButton.Text = "Сохранить";
            this.saveConfigButton.UseVisualStyleBackColor = true;
            this.saveConfigButton.Click += new System.EventHandler(this.saveConfigButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.saveConfigButton);
            this.groupBox1.Controls.Add(this.openConfigButton);
            this.groupBox1.Location = new System.Drawing.Point(352, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 51);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Конфигурация";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.writeConfigButton);
            this.groupBox4.Location = new System.Drawing.Point(352, 69);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(174, 48);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Запись в приборы";
            // 
            // writeConfigButton
            // 
            this.writeConfigButton.Location = new System.Drawing.Point(9, 19);
            this.writeConfigButton.Name = "writeConfigButton";
            this.writeConfigButton.Size = new System.Drawing.Size(156, 23);
            this.writeConfigButton.TabIndex = 9;
            this.writeConfigButton.Text = "Записать";
            this.writeConfigButton.UseVisualStyleBackColor = true;
            this.writeConfigButton.Click += new System.EventHandler(this.writeConfigButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.stopAddressBox);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.startAddressBox);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Location = new System.Drawing.Point(352, 123);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(174, 115);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Modbus адреса";
            // 
            // stopAddressBox
            // 
            this.stopAddressBox.Location = new System.Drawing.Point(28, 68);
            this.stopAddressBox.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.stopAddressBox.Name = "stopAddressBox";
            this.stopAddressBox.Size = new System.Drawing.Size(120, 20);
            this.stopAddressBox.TabIndex = 12;
            this.stopAddressBox.Value = new decimal(new int[] {
            247,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 70);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 11;
            this.label20.Text = "по:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(54, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "минимум 1";
            // 
            // startAddressBox
            // 
            this.startAddressBox.Location = new System.Drawing.Point(28, 23);
            this.startAddressBox.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.startAddressBox.Name = "startAddressBox";
            this.startAddressBox.Size = new System.Drawing.Size(120, 20);
            this.startAddressBox.TabIndex = 1;
            this.startAddressBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "с:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label21.Location = new System.Drawing.Point(397, 214);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(81, 13);
            this.label21.TabIndex = 13;
            this.label21.Text = "максимум 247";
            // 
            // logViewer
            // 
            this.logViewer.FormattingEnabled = true;
            this.logViewer.Location = new System.Drawing.Point(352, 274);
            this.logViewer.Name = "logViewer";
            this.logViewer.Size = new System.Drawing.Size(174, 186);
            this.logViewer.TabIndex = 14;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(352, 244);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(174, 23);
            this.progressBar1.TabIndex = 15;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // GroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 469);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.logViewer);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GroupConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Групповая настройка";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupConfig_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopAddressBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startAddressBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox timeText;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ping2Text;
        private System.Windows.Forms.TextBox ping1Text;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label unit6;
        private System.Windows.Forms.Label unit5;
        private System.Windows.Forms.TextBox stopValueText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox startValueText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox hyst2Text;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox hyst1Text;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label units4;
        private System.Windows.Forms.Label units3;
        private System.Windows.Forms.Label units2;
        private System.Windows.Forms.Label units1;
        private System.Windows.Forms.ComboBox limit2StatusBox;
        private System.Windows.Forms.ComboBox limit1StatusBox;
        private System.Windows.Forms.TextBox limit2Text;
        private System.Windows.Forms.TextBox limit1Text;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox discrBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox crashBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox unitsBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox gasBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button openConfigButton;
        private System.Windows.Forms.Button saveConfigButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button writeConfigButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown startAddressBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown stopAddressBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ListBox logViewer;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
