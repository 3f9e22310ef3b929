namespace WebIO_TM
{
    partial class frmAutomation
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
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdSaveAuto = new System.Windows.Forms.Button();
            this.groupHouse = new System.Windows.Forms.GroupBox();
            this.radioHouseNone = new System.Windows.Forms.RadioButton();
            this.radioHouseP = new System.Windows.Forms.RadioButton();
            this.radioHouseO = new System.Windows.Forms.RadioButton();
            this.radioHouseN = new System.Windows.Forms.RadioButton();
            this.radioHouseM = new System.Windows.Forms.RadioButton();
            this.radioHouseL = new System.Windows.Forms.RadioButton();
            this.radioHouseK = new System.Windows.Forms.RadioButton();
            this.radioHouseJ = new System.Windows.Forms.RadioButton();
            this.radioHouseI = new System.Windows.Forms.RadioButton();
            this.radioHouseH = new System.Windows.Forms.RadioButton();
            this.radioHouseG = new System.Windows.Forms.RadioButton();
            this.radioHouseF = new System.Windows.Forms.RadioButton();
            this.radioHouseE = new System.Windows.Forms.RadioButton();
            this.radioHouseD = new System.Windows.Forms.RadioButton();
            this.radioHouseC = new System.Windows.Forms.RadioButton();
            this.radioHouseB = new System.Windows.Forms.RadioButton();
            this.radioHouseA = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioUnitNone = new System.Windows.Forms.RadioButton();
            this.radioUnit16 = new System.Windows.Forms.RadioButton();
            this.radioUnit15 = new System.Windows.Forms.RadioButton();
            this.radioUnit14 = new System.Windows.Forms.RadioButton();
            this.radioUnit13 = new System.Windows.Forms.RadioButton();
            this.radioUnit12 = new System.Windows.Forms.RadioButton();
            this.radioUnit11 = new System.Windows.Forms.RadioButton();
            this.radioUnit10 = new System.Windows.Forms.RadioButton();
            this.radioUnit9 = new System.Windows.Forms.RadioButton();
            this.radioUnit8 = new System.Windows.Forms.RadioButton();
            this.radioUnit7 = new System.Windows.Forms.RadioButton();
            this.radioUnit6 = new System.Windows.Forms.RadioButton();
            this.radioUnit5 = new System.Windows.Forms.RadioButton();
            this.radioUnit4 = new System.Windows.Forms.RadioButton();
            this.radioUnit3 = new System.Windows.Forms.RadioButton();
            this.radioUnit2 = new System.Windows.Forms.RadioButton();
            this.radioUnit1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioCmd15Query = new System.Windows.Forms.RadioButton();
            this.radioCmd7AllLOff = new System.Windows.Forms.RadioButton();
            this.radioCmd6AllLOn = new System.Windows.Forms.RadioButton();
            this.radioCmd1AllOff = new System.Windows.Forms.RadioButton();
            this.radioCmd5Dim = new System.Windows.Forms.RadioButton();
            this.radioCmd4Bright = new System.Windows.Forms.RadioButton();
            this.radioCmd22OffWOn = new System.Windows.Forms.RadioButton();
            this.radioCmd21OnWOff = new System.Windows.Forms.RadioButton();
            this.radioCmd3Off = new System.Windows.Forms.RadioButton();
            this.radioCmd2On = new System.Windows.Forms.RadioButton();
            this.radioCmd0None = new System.Windows.Forms.RadioButton();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmdAddAuto = new System.Windows.Forms.Button();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioHouseRelay = new System.Windows.Forms.RadioButton();
            this.groupHouse.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(394, 12);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(81, 29);
            this.cmdDelete.TabIndex = 15;
            this.cmdDelete.Text = "Delete Row";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdSaveAuto
            // 
            this.cmdSaveAuto.Location = new System.Drawing.Point(394, 119);
            this.cmdSaveAuto.Name = "cmdSaveAuto";
            this.cmdSaveAuto.Size = new System.Drawing.Size(81, 29);
            this.cmdSaveAuto.TabIndex = 17;
            this.cmdSaveAuto.Text = "Save";
            this.cmdSaveAuto.UseVisualStyleBackColor = true;
            this.cmdSaveAuto.Click += new System.EventHandler(this.cmdSaveAuto_Click);
            // 
            // groupHouse
            // 
            this.groupHouse.Controls.Add(this.radioHouseRelay);
            this.groupHouse.Controls.Add(this.radioHouseNone);
            this.groupHouse.Controls.Add(this.radioHouseP);
            this.groupHouse.Controls.Add(this.radioHouseO);
            this.groupHouse.Controls.Add(this.radioHouseN);
            this.groupHouse.Controls.Add(this.radioHouseM);
            this.groupHouse.Controls.Add(this.radioHouseL);
            this.groupHouse.Controls.Add(this.radioHouseK);
            this.groupHouse.Controls.Add(this.radioHouseJ);
            this.groupHouse.Controls.Add(this.radioHouseI);
            this.groupHouse.Controls.Add(this.radioHouseH);
            this.groupHouse.Controls.Add(this.radioHouseG);
            this.groupHouse.Controls.Add(this.radioHouseF);
            this.groupHouse.Controls.Add(this.radioHouseE);
            this.groupHouse.Controls.Add(this.radioHouseD);
            this.groupHouse.Controls.Add(this.radioHouseC);
            this.groupHouse.Controls.Add(this.radioHouseB);
            this.groupHouse.Controls.Add(this.radioHouseA);
            this.groupHouse.Location = new System.Drawing.Point(15, 162);
            this.groupHouse.Name = "groupHouse";
            this.groupHouse.Size = new System.Drawing.Size(91, 190);
            this.groupHouse.TabIndex = 18;
            this.groupHouse.TabStop = false;
            this.groupHouse.Text = "House Code";
            // 
            // radioHouseNone
            // 
            this.radioHouseNone.AutoSize = true;
            this.radioHouseNone.Location = new System.Drawing.Point(8, 151);
            this.radioHouseNone.Name = "radioHouseNone";
            this.radioHouseNone.Size = new System.Drawing.Size(51, 17);
            this.radioHouseNone.TabIndex = 34;
            this.radioHouseNone.TabStop = true;
            this.radioHouseNone.Text = "None";
            this.radioHouseNone.UseVisualStyleBackColor = true;
            this.radioHouseNone.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseP
            // 
            this.radioHouseP.AutoSize = true;
            this.radioHouseP.Location = new System.Drawing.Point(46, 133);
            this.radioHouseP.Name = "radioHouseP";
            this.radioHouseP.Size = new System.Drawing.Size(32, 17);
            this.radioHouseP.TabIndex = 32;
            this.radioHouseP.TabStop = true;
            this.radioHouseP.Text = "P";
            this.radioHouseP.UseVisualStyleBackColor = true;
            this.radioHouseP.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseO
            // 
            this.radioHouseO.AutoSize = true;
            this.radioHouseO.Location = new System.Drawing.Point(46, 116);
            this.radioHouseO.Name = "radioHouseO";
            this.radioHouseO.Size = new System.Drawing.Size(33, 17);
            this.radioHouseO.TabIndex = 31;
            this.radioHouseO.TabStop = true;
            this.radioHouseO.Text = "O";
            this.radioHouseO.UseVisualStyleBackColor = true;
            this.radioHouseO.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseN
            // 
            this.radioHouseN.AutoSize = true;
            this.radioHouseN.Location = new System.Drawing.Point(46, 99);
            this.radioHouseN.Name = "radioHouseN";
            this.radioHouseN.Size = new System.Drawing.Size(33, 17);
            this.radioHouseN.TabIndex = 30;
            this.radioHouseN.TabStop = true;
            this.radioHouseN.Text = "N";
            this.radioHouseN.UseVisualStyleBackColor = true;
            this.radioHouseN.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseM
            // 
            this.radioHouseM.AutoSize = true;
            this.radioHouseM.Location = new System.Drawing.Point(46, 82);
            this.radioHouseM.Name = "radioHouseM";
            this.radioHouseM.Size = new System.Drawing.Size(34, 17);
            this.radioHouseM.TabIndex = 29;
            this.radioHouseM.TabStop = true;
            this.radioHouseM.Text = "M";
            this.radioHouseM.UseVisualStyleBackColor = true;
            this.radioHouseM.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseL
            // 
            this.radioHouseL.AutoSize = true;
            this.radioHouseL.Location = new System.Drawing.Point(46, 65);
            this.radioHouseL.Name = "radioHouseL";
            this.radioHouseL.Size = new System.Drawing.Size(31, 17);
            this.radioHouseL.TabIndex = 28;
            this.radioHouseL.TabStop = true;
            this.radioHouseL.Text = "L";
            this.radioHouseL.UseVisualStyleBackColor = true;
            this.radioHouseL.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseK
            // 
            this.radioHouseK.AutoSize = true;
            this.radioHouseK.Location = new System.Drawing.Point(46, 48);
            this.radioHouseK.Name = "radioHouseK";
            this.radioHouseK.Size = new System.Drawing.Size(32, 17);
            this.radioHouseK.TabIndex = 27;
            this.radioHouseK.TabStop = true;
            this.radioHouseK.Text = "K";
            this.radioHouseK.UseVisualStyleBackColor = true;
            this.radioHouseK.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseJ
            // 
            this.radioHouseJ.AutoSize = true;
            this.radioHouseJ.Location = new System.Drawing.Point(46, 31);
            this.radioHouseJ.Name = "radioHouseJ";
            this.radioHouseJ.Size = new System.Drawing.Size(30, 17);
            this.radioHouseJ.TabIndex = 26;
            this.radioHouseJ.TabStop = true;
            this.radioHouseJ.Text = "J";
            this.radioHouseJ.UseVisualStyleBackColor = true;
            this.radioHouseJ.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseI
            // 
            this.radioHouseI.AutoSize = true;
            this.radioHouseI.Location = new System.Drawing.Point(46, 14);
            this.radioHouseI.Name = "radioHouseI";
            this.radioHouseI.Size = new System.Drawing.Size(28, 17);
            this.radioHouseI.TabIndex = 25;
            this.radioHouseI.TabStop = true;
            this.radioHouseI.Text = "I";
            this.radioHouseI.UseVisualStyleBackColor = true;
            this.radioHouseI.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseH
            // 
            this.radioHouseH.AutoSize = true;
            this.radioHouseH.Location = new System.Drawing.Point(8, 133);
            this.radioHouseH.Name = "radioHouseH";
            this.radioHouseH.Size = new System.Drawing.Size(33, 17);
            this.radioHouseH.TabIndex = 24;
            this.radioHouseH.TabStop = true;
            this.radioHouseH.Text = "H";
            this.radioHouseH.UseVisualStyleBackColor = true;
            this.radioHouseH.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseG
            // 
            this.radioHouseG.AutoSize = true;
            this.radioHouseG.Location = new System.Drawing.Point(8, 116);
            this.radioHouseG.Name = "radioHouseG";
            this.radioHouseG.Size = new System.Drawing.Size(33, 17);
            this.radioHouseG.TabIndex = 23;
            this.radioHouseG.TabStop = true;
            this.radioHouseG.Text = "G";
            this.radioHouseG.UseVisualStyleBackColor = true;
            this.radioHouseG.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseF
            // 
            this.radioHouseF.AutoSize = true;
            this.radioHouseF.Location = new System.Drawing.Point(8, 99);
            this.radioHouseF.Name = "radioHouseF";
            this.radioHouseF.Size = new System.Drawing.Size(31, 17);
            this.radioHouseF.TabIndex = 22;
            this.radioHouseF.TabStop = true;
            this.radioHouseF.Text = "F";
            this.radioHouseF.UseVisualStyleBackColor = true;
            this.radioHouseF.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseE
            // 
            this.radioHouseE.AutoSize = true;
            this.radioHouseE.Location = new System.Drawing.Point(8, 82);
            this.radioHouseE.Name = "radioHouseE";
            this.radioHouseE.Size = new System.Drawing.Size(32, 17);
            this.radioHouseE.TabIndex = 21;
            this.radioHouseE.TabStop = true;
            this.radioHouseE.Text = "E";
            this.radioHouseE.UseVisualStyleBackColor = true;
            this.radioHouseE.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseD
            // 
            this.radioHouseD.AutoSize = true;
            this.radioHouseD.Location = new System.Drawing.Point(8, 65);
            this.radioHouseD.Name = "radioHouseD";
            this.radioHouseD.Size = new System.Drawing.Size(33, 17);
            this.radioHouseD.TabIndex = 20;
            this.radioHouseD.TabStop = true;
            this.radioHouseD.Text = "D";
            this.radioHouseD.UseVisualStyleBackColor = true;
            this.radioHouseD.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseC
            // 
            this.radioHouseC.AutoSize = true;
            this.radioHouseC.Location = new System.Drawing.Point(8, 48);
            this.radioHouseC.Name = "radioHouseC";
            this.radioHouseC.Size = new System.Drawing.Size(32, 17);
            this.radioHouseC.TabIndex = 19;
            this.radioHouseC.TabStop = true;
            this.radioHouseC.Text = "C";
            this.radioHouseC.UseVisualStyleBackColor = true;
            this.radioHouseC.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseB
            // 
            this.radioHouseB.AutoSize = true;
            this.radioHouseB.Location = new System.Drawing.Point(8, 31);
            this.radioHouseB.Name = "radioHouseB";
            this.radioHouseB.Size = new System.Drawing.Size(32, 17);
            this.radioHouseB.TabIndex = 18;
            this.radioHouseB.TabStop = true;
            this.radioHouseB.Text = "B";
            this.radioHouseB.UseVisualStyleBackColor = true;
            this.radioHouseB.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseA
            // 
            this.radioHouseA.AutoSize = true;
            this.radioHouseA.Location = new System.Drawing.Point(8, 14);
            this.radioHouseA.Name = "radioHouseA";
            this.radioHouseA.Size = new System.Drawing.Size(32, 17);
            this.radioHouseA.TabIndex = 17;
            this.radioHouseA.TabStop = true;
            this.radioHouseA.Text = "A";
            this.radioHouseA.UseVisualStyleBackColor = true;
            this.radioHouseA.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioUnitNone);
            this.groupBox1.Controls.Add(this.radioUnit16);
            this.groupBox1.Controls.Add(this.radioUnit15);
            this.groupBox1.Controls.Add(this.radioUnit14);
            this.groupBox1.Controls.Add(this.radioUnit13);
            this.groupBox1.Controls.Add(this.radioUnit12);
            this.groupBox1.Controls.Add(this.radioUnit11);
            this.groupBox1.Controls.Add(this.radioUnit10);
            this.groupBox1.Controls.Add(this.radioUnit9);
            this.groupBox1.Controls.Add(this.radioUnit8);
            this.groupBox1.Controls.Add(this.radioUnit7);
            this.groupBox1.Controls.Add(this.radioUnit6);
            this.groupBox1.Controls.Add(this.radioUnit5);
            this.groupBox1.Controls.Add(this.radioUnit4);
            this.groupBox1.Controls.Add(this.radioUnit3);
            this.groupBox1.Controls.Add(this.radioUnit2);
            this.groupBox1.Controls.Add(this.radioUnit1);
            this.groupBox1.Location = new System.Drawing.Point(112, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(91, 174);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit Code";
            // 
            // radioUnitNone
            // 
            this.radioUnitNone.AutoSize = true;
            this.radioUnitNone.Location = new System.Drawing.Point(8, 151);
            this.radioUnitNone.Name = "radioUnitNone";
            this.radioUnitNone.Size = new System.Drawing.Size(51, 17);
            this.radioUnitNone.TabIndex = 33;
            this.radioUnitNone.TabStop = true;
            this.radioUnitNone.Text = "None";
            this.radioUnitNone.UseVisualStyleBackColor = true;
            this.radioUnitNone.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit16
            // 
            this.radioUnit16.AutoSize = true;
            this.radioUnit16.Location = new System.Drawing.Point(46, 133);
            this.radioUnit16.Name = "radioUnit16";
            this.radioUnit16.Size = new System.Drawing.Size(37, 17);
            this.radioUnit16.TabIndex = 32;
            this.radioUnit16.TabStop = true;
            this.radioUnit16.Text = "16";
            this.radioUnit16.UseVisualStyleBackColor = true;
            this.radioUnit16.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit15
            // 
            this.radioUnit15.AutoSize = true;
            this.radioUnit15.Location = new System.Drawing.Point(46, 116);
            this.radioUnit15.Name = "radioUnit15";
            this.radioUnit15.Size = new System.Drawing.Size(37, 17);
            this.radioUnit15.TabIndex = 31;
            this.radioUnit15.TabStop = true;
            this.radioUnit15.Text = "15";
            this.radioUnit15.UseVisualStyleBackColor = true;
            this.radioUnit15.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit14
            // 
            this.radioUnit14.AutoSize = true;
            this.radioUnit14.Location = new System.Drawing.Point(46, 99);
            this.radioUnit14.Name = "radioUnit14";
            this.radioUnit14.Size = new System.Drawing.Size(37, 17);
            this.radioUnit14.TabIndex = 30;
            this.radioUnit14.TabStop = true;
            this.radioUnit14.Text = "14";
            this.radioUnit14.UseVisualStyleBackColor = true;
            this.radioUnit14.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit13
            // 
            this.radioUnit13.AutoSize = true;
            this.radioUnit13.Location = new System.Drawing.Point(46, 82);
            this.radioUnit13.Name = "radioUnit13";
            this.radioUnit13.Size = new System.Drawing.Size(37, 17);
            this.radioUnit13.TabIndex = 29;
            this.radioUnit13.TabStop = true;
            this.radioUnit13.Text = "13";
            this.radioUnit13.UseVisualStyleBackColor = true;
            this.radioUnit13.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit12
            // 
            this.radioUnit12.AutoSize = true;
            this.radioUnit12.Location = new System.Drawing.Point(46, 65);
            this.radioUnit12.Name = "radioUnit12";
            this.radioUnit12.Size = new System.Drawing.Size(37, 17);
            this.radioUnit12.TabIndex = 28;
            this.radioUnit12.TabStop = true;
            this.radioUnit12.Text = "12";
            this.radioUnit12.UseVisualStyleBackColor = true;
            this.radioUnit12.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit11
            // 
            this.radioUnit11.AutoSize = true;
            this.radioUnit11.Location = new System.Drawing.Point(46, 48);
            this.radioUnit11.Name = "radioUnit11";
            this.radioUnit11.Size = new System.Drawing.Size(37, 17);
            this.radioUnit11.TabIndex = 27;
            this.radioUnit11.TabStop = true;
            this.radioUnit11.Text = "11";
            this.radioUnit11.UseVisualStyleBackColor = true;
            this.radioUnit11.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit10
            // 
            this.radioUnit10.AutoSize = true;
            this.radioUnit10.Location = new System.Drawing.Point(46, 31);
            this.radioUnit10.Name = "radioUnit10";
            this.radioUnit10.Size = new System.Drawing.Size(37, 17);
            this.radioUnit10.TabIndex = 26;
            this.radioUnit10.TabStop = true;
            this.radioUnit10.Text = "10";
            this.radioUnit10.UseVisualStyleBackColor = true;
            this.radioUnit10.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit9
            // 
            this.radioUnit9.AutoSize = true;
            this.radioUnit9.Location = new System.Drawing.Point(46, 14);
            this.radioUnit9.Name = "radioUnit9";
            this.radioUnit9.Size = new System.Drawing.Size(31, 17);
            this.radioUnit9.TabIndex = 25;
            this.radioUnit9.TabStop = true;
            this.radioUnit9.Text = "9";
            this.radioUnit9.UseVisualStyleBackColor = true;
            this.radioUnit9.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit8
            // 
            this.radioUnit8.AutoSize = true;
            this.radioUnit8.Location = new System.Drawing.Point(8, 133);
            this.radioUnit8.Name = "radioUnit8";
            this.radioUnit8.Size = new System.Drawing.Size(31, 17);
            this.radioUnit8.TabIndex = 24;
            this.radioUnit8.TabStop = true;
            this.radioUnit8.Text = "8";
            this.radioUnit8.UseVisualStyleBackColor = true;
            this.radioUnit8.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit7
            // 
            this.radioUnit7.AutoSize = true;
            this.radioUnit7.Location = new System.Drawing.Point(8, 116);
            this.radioUnit7.Name = "radioUnit7";
            this.radioUnit7.Size = new System.Drawing.Size(31, 17);
            this.radioUnit7.TabIndex = 23;
            this.radioUnit7.TabStop = true;
            this.radioUnit7.Text = "7";
            this.radioUnit7.UseVisualStyleBackColor = true;
            this.radioUnit7.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit6
            // 
            this.radioUnit6.AutoSize = true;
            this.radioUnit6.Location = new System.Drawing.Point(8, 99);
            this.radioUnit6.Name = "radioUnit6";
            this.radioUnit6.Size = new System.Drawing.Size(31, 17);
            this.radioUnit6.TabIndex = 22;
            this.radioUnit6.TabStop = true;
            this.radioUnit6.Text = "6";
            this.radioUnit6.UseVisualStyleBackColor = true;
            this.radioUnit6.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit5
            // 
            this.radioUnit5.AutoSize = true;
            this.radioUnit5.Location = new System.Drawing.Point(8, 82);
            this.radioUnit5.Name = "radioUnit5";
            this.radioUnit5.Size = new System.Drawing.Size(31, 17);
            this.radioUnit5.TabIndex = 21;
            this.radioUnit5.TabStop = true;
            this.radioUnit5.Text = "5";
            this.radioUnit5.UseVisualStyleBackColor = true;
            this.radioUnit5.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit4
            // 
            this.radioUnit4.AutoSize = true;
            this.radioUnit4.Location = new System.Drawing.Point(8, 65);
            this.radioUnit4.Name = "radioUnit4";
            this.radioUnit4.Size = new System.Drawing.Size(31, 17);
            this.radioUnit4.TabIndex = 20;
            this.radioUnit4.TabStop = true;
            this.radioUnit4.Text = "4";
            this.radioUnit4.UseVisualStyleBackColor = true;
            this.radioUnit4.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit3
            // 
            this.radioUnit3.AutoSize = true;
            this.radioUnit3.Location = new System.Drawing.Point(8, 48);
            this.radioUnit3.Name = "radioUnit3";
            this.radioUnit3.Size = new System.Drawing.Size(31, 17);
            this.radioUnit3.TabIndex = 19;
            this.radioUnit3.TabStop = true;
            this.radioUnit3.Text = "3";
            this.radioUnit3.UseVisualStyleBackColor = true;
            this.radioUnit3.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit2
            // 
            this.radioUnit2.AutoSize = true;
            this.radioUnit2.Location = new System.Drawing.Point(8, 31);
            this.radioUnit2.Name = "radioUnit2";
            this.radioUnit2.Size = new System.Drawing.Size(31, 17);
            this.radioUnit2.TabIndex = 18;
            this.radioUnit2.TabStop = true;
            this.radioUnit2.Text = "2";
            this.radioUnit2.UseVisualStyleBackColor = true;
            this.radioUnit2.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // radioUnit1
            // 
            this.radioUnit1.AutoSize = true;
            this.radioUnit1.Location = new System.Drawing.Point(8, 14);
            this.radioUnit1.Name = "radioUnit1";
            this.radioUnit1.Size = new System.Drawing.Size(31, 17);
            this.radioUnit1.TabIndex = 17;
            this.radioUnit1.TabStop = true;
            this.radioUnit1.Text = "1";
            this.radioUnit1.UseVisualStyleBackColor = true;
            this.radioUnit1.CheckedChanged += new System.EventHandler(this.radioUnit1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioCmd15Query);
            this.groupBox2.Controls.Add(this.radioCmd7AllLOff);
            this.groupBox2.Controls.Add(this.radioCmd6AllLOn);
            this.groupBox2.Controls.Add(this.radioCmd1AllOff);
            this.groupBox2.Controls.Add(this.radioCmd5Dim);
            this.groupBox2.Controls.Add(this.radioCmd4Bright);
            this.groupBox2.Controls.Add(this.radioCmd22OffWOn);
            this.groupBox2.Controls.Add(this.radioCmd21OnWOff);
            this.groupBox2.Controls.Add(this.radioCmd3Off);
            this.groupBox2.Controls.Add(this.radioCmd2On);
            this.groupBox2.Controls.Add(this.radioCmd0None);
            this.groupBox2.Location = new System.Drawing.Point(209, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(119, 212);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Command";
            // 
            // radioCmd15Query
            // 
            this.radioCmd15Query.AutoSize = true;
            this.radioCmd15Query.Location = new System.Drawing.Point(8, 187);
            this.radioCmd15Query.Name = "radioCmd15Query";
            this.radioCmd15Query.Size = new System.Drawing.Size(74, 17);
            this.radioCmd15Query.TabIndex = 35;
            this.radioCmd15Query.TabStop = true;
            this.radioCmd15Query.Text = "Query - 15";
            this.radioCmd15Query.UseVisualStyleBackColor = true;
            this.radioCmd15Query.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd7AllLOff
            // 
            this.radioCmd7AllLOff.AutoSize = true;
            this.radioCmd7AllLOff.Location = new System.Drawing.Point(8, 169);
            this.radioCmd7AllLOff.Name = "radioCmd7AllLOff";
            this.radioCmd7AllLOff.Size = new System.Drawing.Size(99, 17);
            this.radioCmd7AllLOff.TabIndex = 34;
            this.radioCmd7AllLOff.TabStop = true;
            this.radioCmd7AllLOff.Text = "All Lights Off - 7";
            this.radioCmd7AllLOff.UseVisualStyleBackColor = true;
            this.radioCmd7AllLOff.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd6AllLOn
            // 
            this.radioCmd6AllLOn.AutoSize = true;
            this.radioCmd6AllLOn.Location = new System.Drawing.Point(8, 151);
            this.radioCmd6AllLOn.Name = "radioCmd6AllLOn";
            this.radioCmd6AllLOn.Size = new System.Drawing.Size(99, 17);
            this.radioCmd6AllLOn.TabIndex = 33;
            this.radioCmd6AllLOn.TabStop = true;
            this.radioCmd6AllLOn.Text = "All Lights On - 6";
            this.radioCmd6AllLOn.UseVisualStyleBackColor = true;
            this.radioCmd6AllLOn.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd1AllOff
            // 
            this.radioCmd1AllOff.AutoSize = true;
            this.radioCmd1AllOff.Location = new System.Drawing.Point(8, 133);
            this.radioCmd1AllOff.Name = "radioCmd1AllOff";
            this.radioCmd1AllOff.Size = new System.Drawing.Size(95, 17);
            this.radioCmd1AllOff.TabIndex = 24;
            this.radioCmd1AllOff.TabStop = true;
            this.radioCmd1AllOff.Text = "All Units Off - 1";
            this.radioCmd1AllOff.UseVisualStyleBackColor = true;
            this.radioCmd1AllOff.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd5Dim
            // 
            this.radioCmd5Dim.AutoSize = true;
            this.radioCmd5Dim.Location = new System.Drawing.Point(8, 116);
            this.radioCmd5Dim.Name = "radioCmd5Dim";
            this.radioCmd5Dim.Size = new System.Drawing.Size(89, 17);
            this.radioCmd5Dim.TabIndex = 23;
            this.radioCmd5Dim.TabStop = true;
            this.radioCmd5Dim.Text = "Dim Down - 5";
            this.radioCmd5Dim.UseVisualStyleBackColor = true;
            this.radioCmd5Dim.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd4Bright
            // 
            this.radioCmd4Bright.AutoSize = true;
            this.radioCmd4Bright.Location = new System.Drawing.Point(8, 99);
            this.radioCmd4Bright.Name = "radioCmd4Bright";
            this.radioCmd4Bright.Size = new System.Drawing.Size(84, 17);
            this.radioCmd4Bright.TabIndex = 22;
            this.radioCmd4Bright.TabStop = true;
            this.radioCmd4Bright.Text = "Bright Up - 4";
            this.radioCmd4Bright.UseVisualStyleBackColor = true;
            this.radioCmd4Bright.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd22OffWOn
            // 
            this.radioCmd22OffWOn.AutoSize = true;
            this.radioCmd22OffWOn.Location = new System.Drawing.Point(8, 82);
            this.radioCmd22OffWOn.Name = "radioCmd22OffWOn";
            this.radioCmd22OffWOn.Size = new System.Drawing.Size(102, 17);
            this.radioCmd22OffWOn.TabIndex = 21;
            this.radioCmd22OffWOn.TabStop = true;
            this.radioCmd22OffWOn.Text = "Off-Wait-On - 22";
            this.radioCmd22OffWOn.UseVisualStyleBackColor = true;
            this.radioCmd22OffWOn.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd21OnWOff
            // 
            this.radioCmd21OnWOff.AutoSize = true;
            this.radioCmd21OnWOff.Location = new System.Drawing.Point(8, 65);
            this.radioCmd21OnWOff.Name = "radioCmd21OnWOff";
            this.radioCmd21OnWOff.Size = new System.Drawing.Size(102, 17);
            this.radioCmd21OnWOff.TabIndex = 20;
            this.radioCmd21OnWOff.TabStop = true;
            this.radioCmd21OnWOff.Text = "On-Wait-Off - 21";
            this.radioCmd21OnWOff.UseVisualStyleBackColor = true;
            this.radioCmd21OnWOff.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd3Off
            // 
            this.radioCmd3Off.AutoSize = true;
            this.radioCmd3Off.Location = new System.Drawing.Point(8, 48);
            this.radioCmd3Off.Name = "radioCmd3Off";
            this.radioCmd3Off.Size = new System.Drawing.Size(54, 17);
            this.radioCmd3Off.TabIndex = 19;
            this.radioCmd3Off.TabStop = true;
            this.radioCmd3Off.Text = "Off - 3";
            this.radioCmd3Off.UseVisualStyleBackColor = true;
            this.radioCmd3Off.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd2On
            // 
            this.radioCmd2On.AutoSize = true;
            this.radioCmd2On.Location = new System.Drawing.Point(8, 31);
            this.radioCmd2On.Name = "radioCmd2On";
            this.radioCmd2On.Size = new System.Drawing.Size(54, 17);
            this.radioCmd2On.TabIndex = 18;
            this.radioCmd2On.TabStop = true;
            this.radioCmd2On.Text = "On - 2";
            this.radioCmd2On.UseVisualStyleBackColor = true;
            this.radioCmd2On.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // radioCmd0None
            // 
            this.radioCmd0None.AutoSize = true;
            this.radioCmd0None.Location = new System.Drawing.Point(8, 14);
            this.radioCmd0None.Name = "radioCmd0None";
            this.radioCmd0None.Size = new System.Drawing.Size(66, 17);
            this.radioCmd0None.TabIndex = 17;
            this.radioCmd0None.TabStop = true;
            this.radioCmd0None.Text = "None - 0";
            this.radioCmd0None.UseVisualStyleBackColor = true;
            this.radioCmd0None.CheckedChanged += new System.EventHandler(this.radioCmd0None_CheckedChanged);
            // 
            // textBox11
            // 
            this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox11.Location = new System.Drawing.Point(345, 170);
            this.textBox11.Multiline = true;
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(130, 88);
            this.textBox11.TabIndex = 27;
            this.textBox11.Text = "Add list of automation commands for execution when sensor temperature threshold is met";
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox1.Location = new System.Drawing.Point(345, 265);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(130, 34);
            this.textBox1.TabIndex = 28;
            this.textBox1.Text = "Commands will be executed in order of list.";
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox2.Location = new System.Drawing.Point(345, 305);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(130, 34);
            this.textBox2.TabIndex = 29;
            this.textBox2.Text = "Use Memo field for your own notes.";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(366, 144);
            this.listView1.TabIndex = 30;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Order";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "H";
            this.columnHeader2.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "U";
            this.columnHeader3.Width = 30;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Command";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Memo";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Cmd#";
            this.columnHeader6.Width = 40;
            // 
            // cmdAddAuto
            // 
            this.cmdAddAuto.Location = new System.Drawing.Point(394, 67);
            this.cmdAddAuto.Name = "cmdAddAuto";
            this.cmdAddAuto.Size = new System.Drawing.Size(81, 29);
            this.cmdAddAuto.TabIndex = 31;
            this.cmdAddAuto.Text = "Add New";
            this.cmdAddAuto.UseVisualStyleBackColor = true;
            this.cmdAddAuto.Click += new System.EventHandler(this.cmdAddAuto_Click);
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(6, 17);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(174, 20);
            this.txtMemo.TabIndex = 32;
            this.txtMemo.TextChanged += new System.EventHandler(this.txtMemo_TextChanged);
            // 
            // textBox3
            // 
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox3.Location = new System.Drawing.Point(345, 346);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(130, 34);
            this.textBox3.TabIndex = 34;
            this.textBox3.Text = "Select automation record from list to edit.";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtMemo);
            this.groupBox3.Location = new System.Drawing.Point(15, 352);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 45);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Memo";
            // 
            // radioHouseRelay
            // 
            this.radioHouseRelay.AutoSize = true;
            this.radioHouseRelay.Location = new System.Drawing.Point(8, 169);
            this.radioHouseRelay.Name = "radioHouseRelay";
            this.radioHouseRelay.Size = new System.Drawing.Size(69, 17);
            this.radioHouseRelay.TabIndex = 35;
            this.radioHouseRelay.TabStop = true;
            this.radioHouseRelay.Text = "R - Relay";
            this.radioHouseRelay.UseVisualStyleBackColor = true;
            // 
            // frmAutomation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 402);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.cmdAddAuto);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupHouse);
            this.Controls.Add(this.cmdSaveAuto);
            this.Controls.Add(this.cmdDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmAutomation";
            this.Text = "Automation Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAutomation_FormClosed);
            this.groupHouse.ResumeLayout(false);
            this.groupHouse.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdSaveAuto;
        private System.Windows.Forms.GroupBox groupHouse;
        private System.Windows.Forms.RadioButton radioHouseP;
        private System.Windows.Forms.RadioButton radioHouseO;
        private System.Windows.Forms.RadioButton radioHouseN;
        private System.Windows.Forms.RadioButton radioHouseM;
        private System.Windows.Forms.RadioButton radioHouseL;
        private System.Windows.Forms.RadioButton radioHouseK;
        private System.Windows.Forms.RadioButton radioHouseJ;
        private System.Windows.Forms.RadioButton radioHouseI;
        private System.Windows.Forms.RadioButton radioHouseH;
        private System.Windows.Forms.RadioButton radioHouseG;
        private System.Windows.Forms.RadioButton radioHouseF;
        private System.Windows.Forms.RadioButton radioHouseE;
        private System.Windows.Forms.RadioButton radioHouseD;
        private System.Windows.Forms.RadioButton radioHouseC;
        private System.Windows.Forms.RadioButton radioHouseB;
        private System.Windows.Forms.RadioButton radioHouseA;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioUnit16;
        private System.Windows.Forms.RadioButton radioUnit15;
        private System.Windows.Forms.RadioButton radioUnit14;
        private System.Windows.Forms.RadioButton radioUnit13;
        private System.Windows.Forms.RadioButton radioUnit12;
        private System.Windows.Forms.RadioButton radioUnit11;
        private System.Windows.Forms.RadioButton radioUnit10;
        private System.Windows.Forms.RadioButton radioUnit9;
        private System.Windows.Forms.RadioButton radioUnit8;
        private System.Windows.Forms.RadioButton radioUnit7;
        private System.Windows.Forms.RadioButton radioUnit6;
        private System.Windows.Forms.RadioButton radioUnit5;
        private System.Windows.Forms.RadioButton radioUnit4;
        private System.Windows.Forms.RadioButton radioUnit3;
        private System.Windows.Forms.RadioButton radioUnit2;
        private System.Windows.Forms.RadioButton radioUnit1;
        private System.Windows.Forms.RadioButton radioHouseNone;
        private System.Windows.Forms.RadioButton radioUnitNone;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioCmd6AllLOn;
        private System.Windows.Forms.RadioButton radioCmd1AllOff;
        private System.Windows.Forms.RadioButton radioCmd5Dim;
        private System.Windows.Forms.RadioButton radioCmd4Bright;
        private System.Windows.Forms.RadioButton radioCmd22OffWOn;
        private System.Windows.Forms.RadioButton radioCmd21OnWOff;
        private System.Windows.Forms.RadioButton radioCmd3Off;
        private System.Windows.Forms.RadioButton radioCmd2On;
        private System.Windows.Forms.RadioButton radioCmd0None;
        private System.Windows.Forms.RadioButton radioCmd7AllLOff;
        private System.Windows.Forms.RadioButton radioCmd15Query;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button cmdAddAuto;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioHouseRelay;
    }
}
