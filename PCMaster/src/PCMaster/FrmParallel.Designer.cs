using System;

namespace PCMaster
{
    public partial class FrmParallel
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_PackAddress = new System.Windows.Forms.Label();
            this.label_pState = new System.Windows.Forms.Label();
            this.label_Life2 = new System.Windows.Forms.Label();
            this.label_Voltage2 = new System.Windows.Forms.Label();
            this.label_Current2 = new System.Windows.Forms.Label();
            this.label_SOC2 = new System.Windows.Forms.Label();
            this.label_CMosState2 = new System.Windows.Forms.Label();
            this.label_DMosState2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ErrorCode = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Bms01 = new System.Windows.Forms.Label();
            this.label_Bms02 = new System.Windows.Forms.Label();
            this.label_Bms03 = new System.Windows.Forms.Label();
            this.label_Bms04 = new System.Windows.Forms.Label();
            this.label_Bms05 = new System.Windows.Forms.Label();
            this.label_Bms06 = new System.Windows.Forms.Label();
            this.label_Bms07 = new System.Windows.Forms.Label();
            this.label_Bms08 = new System.Windows.Forms.Label();
            this.label_Bms09 = new System.Windows.Forms.Label();
            this.label_Bms10 = new System.Windows.Forms.Label();
            this.label_Bms11 = new System.Windows.Forms.Label();
            this.label_Bms12 = new System.Windows.Forms.Label();
            this.label_Bms13 = new System.Windows.Forms.Label();
            this.label_Bms14 = new System.Windows.Forms.Label();
            this.label_Bms15 = new System.Windows.Forms.Label();
            this.label_Bms16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_pState1 = new System.Windows.Forms.Label();
            this.lbl_pState2 = new System.Windows.Forms.Label();
            this.lbl_pState3 = new System.Windows.Forms.Label();
            this.lbl_pState4 = new System.Windows.Forms.Label();
            this.lbl_pState5 = new System.Windows.Forms.Label();
            this.lbl_pState6 = new System.Windows.Forms.Label();
            this.lbl_pState7 = new System.Windows.Forms.Label();
            this.lbl_pState8 = new System.Windows.Forms.Label();
            this.lbl_pState9 = new System.Windows.Forms.Label();
            this.lbl_pState10 = new System.Windows.Forms.Label();
            this.lbl_pState11 = new System.Windows.Forms.Label();
            this.lbl_pState12 = new System.Windows.Forms.Label();
            this.lbl_pState13 = new System.Windows.Forms.Label();
            this.lbl_pState14 = new System.Windows.Forms.Label();
            this.lbl_pState15 = new System.Windows.Forms.Label();
            this.lbl_pState16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Life1 = new System.Windows.Forms.Label();
            this.lbl_Life2 = new System.Windows.Forms.Label();
            this.lbl_Life3 = new System.Windows.Forms.Label();
            this.lbl_Life4 = new System.Windows.Forms.Label();
            this.lbl_Life5 = new System.Windows.Forms.Label();
            this.lbl_Life6 = new System.Windows.Forms.Label();
            this.lbl_Life7 = new System.Windows.Forms.Label();
            this.lbl_Life8 = new System.Windows.Forms.Label();
            this.lbl_Life9 = new System.Windows.Forms.Label();
            this.lbl_Life10 = new System.Windows.Forms.Label();
            this.lbl_Life11 = new System.Windows.Forms.Label();
            this.lbl_Life12 = new System.Windows.Forms.Label();
            this.lbl_Life13 = new System.Windows.Forms.Label();
            this.lbl_Life14 = new System.Windows.Forms.Label();
            this.lbl_Life15 = new System.Windows.Forms.Label();
            this.lbl_Life16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Voltage1 = new System.Windows.Forms.Label();
            this.lbl_Voltage2 = new System.Windows.Forms.Label();
            this.lbl_Voltage3 = new System.Windows.Forms.Label();
            this.lbl_Voltage4 = new System.Windows.Forms.Label();
            this.lbl_Voltage5 = new System.Windows.Forms.Label();
            this.lbl_Voltage6 = new System.Windows.Forms.Label();
            this.lbl_Voltage7 = new System.Windows.Forms.Label();
            this.lbl_Voltage8 = new System.Windows.Forms.Label();
            this.lbl_Voltage9 = new System.Windows.Forms.Label();
            this.lbl_Voltage10 = new System.Windows.Forms.Label();
            this.lbl_Voltage11 = new System.Windows.Forms.Label();
            this.lbl_Voltage12 = new System.Windows.Forms.Label();
            this.lbl_Voltage13 = new System.Windows.Forms.Label();
            this.lbl_Voltage14 = new System.Windows.Forms.Label();
            this.lbl_Voltage15 = new System.Windows.Forms.Label();
            this.lbl_Voltage16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Current1 = new System.Windows.Forms.Label();
            this.lbl_Current2 = new System.Windows.Forms.Label();
            this.lbl_Current3 = new System.Windows.Forms.Label();
            this.lbl_Current4 = new System.Windows.Forms.Label();
            this.lbl_Current5 = new System.Windows.Forms.Label();
            this.lbl_Current6 = new System.Windows.Forms.Label();
            this.lbl_Current7 = new System.Windows.Forms.Label();
            this.lbl_Current8 = new System.Windows.Forms.Label();
            this.lbl_Current9 = new System.Windows.Forms.Label();
            this.lbl_Current10 = new System.Windows.Forms.Label();
            this.lbl_Current11 = new System.Windows.Forms.Label();
            this.lbl_Current12 = new System.Windows.Forms.Label();
            this.lbl_Current13 = new System.Windows.Forms.Label();
            this.lbl_Current14 = new System.Windows.Forms.Label();
            this.lbl_Current15 = new System.Windows.Forms.Label();
            this.lbl_Current16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_SOC1 = new System.Windows.Forms.Label();
            this.lbl_SOC2 = new System.Windows.Forms.Label();
            this.lbl_SOC3 = new System.Windows.Forms.Label();
            this.lbl_SOC4 = new System.Windows.Forms.Label();
            this.lbl_SOC5 = new System.Windows.Forms.Label();
            this.lbl_SOC6 = new System.Windows.Forms.Label();
            this.lbl_SOC7 = new System.Windows.Forms.Label();
            this.lbl_SOC8 = new System.Windows.Forms.Label();
            this.lbl_SOC9 = new System.Windows.Forms.Label();
            this.lbl_SOC10 = new System.Windows.Forms.Label();
            this.lbl_SOC11 = new System.Windows.Forms.Label();
            this.lbl_SOC12 = new System.Windows.Forms.Label();
            this.lbl_SOC13 = new System.Windows.Forms.Label();
            this.lbl_SOC14 = new System.Windows.Forms.Label();
            this.lbl_SOC15 = new System.Windows.Forms.Label();
            this.lbl_SOC16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_CMOSstatus1 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus2 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus3 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus4 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus5 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus6 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus7 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus8 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus9 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus10 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus11 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus12 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus13 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus14 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus15 = new System.Windows.Forms.Label();
            this.lbl_CMOSstatus16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_DMOSstatus1 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus2 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus3 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus4 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus5 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus6 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus7 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus8 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus9 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus10 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus11 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus12 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus13 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus14 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus15 = new System.Windows.Forms.Label();
            this.lbl_DMOSstatus16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_ErrorCodeByte1 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte2 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte3 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte4 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte5 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte6 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte7 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte8 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte9 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte10 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte11 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte12 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte13 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte14 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte15 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeByte16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_ErrorCodeBit1 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit2 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit3 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit4 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit5 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit6 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit7 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit8 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit9 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit10 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit11 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit12 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit13 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit14 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit15 = new System.Windows.Forms.Label();
            this.lbl_ErrorCodeBit16 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1179, 798);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.label_PackAddress, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_pState, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_Life2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_Voltage2, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_Current2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_SOC2, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_CMosState2, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_DMosState2, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 8, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1179, 95);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label_PackAddress
            // 
            this.label_PackAddress.BackColor = System.Drawing.Color.Gainsboro;
            this.label_PackAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PackAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PackAddress.Location = new System.Drawing.Point(1, 0);
            this.label_PackAddress.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_PackAddress.Name = "label_PackAddress";
            this.label_PackAddress.Size = new System.Drawing.Size(115, 92);
            this.label_PackAddress.TabIndex = 0;
            this.label_PackAddress.Text = "Pack地址";
            this.label_PackAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_pState
            // 
            this.label_pState.BackColor = System.Drawing.Color.Gainsboro;
            this.label_pState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_pState.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_pState.Location = new System.Drawing.Point(118, 0);
            this.label_pState.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_pState.Name = "label_pState";
            this.label_pState.Size = new System.Drawing.Size(115, 92);
            this.label_pState.TabIndex = 0;
            this.label_pState.Text = "并机状态";
            this.label_pState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Life2
            // 
            this.label_Life2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Life2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Life2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Life2.Location = new System.Drawing.Point(235, 0);
            this.label_Life2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_Life2.Name = "label_Life2";
            this.label_Life2.Size = new System.Drawing.Size(115, 92);
            this.label_Life2.TabIndex = 0;
            this.label_Life2.Text = "Life";
            this.label_Life2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Voltage2
            // 
            this.label_Voltage2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Voltage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Voltage2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Voltage2.Location = new System.Drawing.Point(352, 0);
            this.label_Voltage2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_Voltage2.Name = "label_Voltage2";
            this.label_Voltage2.Size = new System.Drawing.Size(115, 92);
            this.label_Voltage2.TabIndex = 0;
            this.label_Voltage2.Text = "电压(V)";
            this.label_Voltage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Current2
            // 
            this.label_Current2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Current2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Current2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Current2.Location = new System.Drawing.Point(469, 0);
            this.label_Current2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_Current2.Name = "label_Current2";
            this.label_Current2.Size = new System.Drawing.Size(115, 92);
            this.label_Current2.TabIndex = 0;
            this.label_Current2.Text = "电流(A)";
            this.label_Current2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SOC2
            // 
            this.label_SOC2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_SOC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SOC2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SOC2.Location = new System.Drawing.Point(586, 0);
            this.label_SOC2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_SOC2.Name = "label_SOC2";
            this.label_SOC2.Size = new System.Drawing.Size(115, 92);
            this.label_SOC2.TabIndex = 0;
            this.label_SOC2.Text = "SOC(%)";
            this.label_SOC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CMosState2
            // 
            this.label_CMosState2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_CMosState2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CMosState2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CMosState2.Location = new System.Drawing.Point(703, 0);
            this.label_CMosState2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_CMosState2.Name = "label_CMosState2";
            this.label_CMosState2.Size = new System.Drawing.Size(115, 92);
            this.label_CMosState2.TabIndex = 0;
            this.label_CMosState2.Text = "充电MOS状态";
            this.label_CMosState2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DMosState2
            // 
            this.label_DMosState2.BackColor = System.Drawing.Color.Gainsboro;
            this.label_DMosState2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DMosState2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DMosState2.Location = new System.Drawing.Point(820, 0);
            this.label_DMosState2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label_DMosState2.Name = "label_DMosState2";
            this.label_DMosState2.Size = new System.Drawing.Size(115, 92);
            this.label_DMosState2.TabIndex = 0;
            this.label_DMosState2.Text = "放电MOS状态";
            this.label_DMosState2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label_ErrorCode, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(936, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(243, 95);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // label_ErrorCode
            // 
            this.label_ErrorCode.BackColor = System.Drawing.Color.Gainsboro;
            this.label_ErrorCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ErrorCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ErrorCode.Location = new System.Drawing.Point(1, 0);
            this.label_ErrorCode.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.label_ErrorCode.Name = "label_ErrorCode";
            this.label_ErrorCode.Size = new System.Drawing.Size(241, 46);
            this.label_ErrorCode.TabIndex = 0;
            this.label_ErrorCode.Text = "故障代码";
            this.label_ErrorCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.94521F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.05479F));
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label11, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 47);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(243, 48);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gainsboro;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(1, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 45);
            this.label10.TabIndex = 0;
            this.label10.Text = "BYTE";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gainsboro;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(117, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 45);
            this.label11.TabIndex = 0;
            this.label11.Text = "BIT";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel5.ColumnCount = 10;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel10, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel11, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel12, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel13, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel14, 8, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel15, 9, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 95);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1179, 703);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label_Bms01, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms02, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms03, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms04, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms05, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms06, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms07, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms08, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms09, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms10, 0, 9);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms11, 0, 10);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms12, 0, 11);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms13, 0, 12);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms14, 0, 13);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms15, 0, 14);
            this.tableLayoutPanel6.Controls.Add(this.label_Bms16, 0, 15);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 16;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // label_Bms01
            // 
            this.label_Bms01.BackColor = System.Drawing.Color.White;
            this.label_Bms01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms01.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms01.Location = new System.Drawing.Point(1, 1);
            this.label_Bms01.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms01.Name = "label_Bms01";
            this.label_Bms01.Size = new System.Drawing.Size(115, 41);
            this.label_Bms01.TabIndex = 0;
            this.label_Bms01.Text = "板01";
            this.label_Bms01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms02
            // 
            this.label_Bms02.BackColor = System.Drawing.Color.White;
            this.label_Bms02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms02.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms02.Location = new System.Drawing.Point(1, 44);
            this.label_Bms02.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms02.Name = "label_Bms02";
            this.label_Bms02.Size = new System.Drawing.Size(115, 41);
            this.label_Bms02.TabIndex = 1;
            this.label_Bms02.Text = "板02";
            this.label_Bms02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms03
            // 
            this.label_Bms03.BackColor = System.Drawing.Color.White;
            this.label_Bms03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms03.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms03.Location = new System.Drawing.Point(1, 87);
            this.label_Bms03.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms03.Name = "label_Bms03";
            this.label_Bms03.Size = new System.Drawing.Size(115, 41);
            this.label_Bms03.TabIndex = 1;
            this.label_Bms03.Text = "板03";
            this.label_Bms03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms04
            // 
            this.label_Bms04.BackColor = System.Drawing.Color.White;
            this.label_Bms04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms04.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms04.Location = new System.Drawing.Point(1, 130);
            this.label_Bms04.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms04.Name = "label_Bms04";
            this.label_Bms04.Size = new System.Drawing.Size(115, 41);
            this.label_Bms04.TabIndex = 1;
            this.label_Bms04.Text = "板04";
            this.label_Bms04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms05
            // 
            this.label_Bms05.BackColor = System.Drawing.Color.White;
            this.label_Bms05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms05.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms05.Location = new System.Drawing.Point(1, 173);
            this.label_Bms05.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms05.Name = "label_Bms05";
            this.label_Bms05.Size = new System.Drawing.Size(115, 41);
            this.label_Bms05.TabIndex = 1;
            this.label_Bms05.Text = "板05";
            this.label_Bms05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms06
            // 
            this.label_Bms06.BackColor = System.Drawing.Color.White;
            this.label_Bms06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms06.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms06.Location = new System.Drawing.Point(1, 216);
            this.label_Bms06.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms06.Name = "label_Bms06";
            this.label_Bms06.Size = new System.Drawing.Size(115, 41);
            this.label_Bms06.TabIndex = 1;
            this.label_Bms06.Text = "板06";
            this.label_Bms06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms07
            // 
            this.label_Bms07.BackColor = System.Drawing.Color.White;
            this.label_Bms07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms07.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms07.Location = new System.Drawing.Point(1, 259);
            this.label_Bms07.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms07.Name = "label_Bms07";
            this.label_Bms07.Size = new System.Drawing.Size(115, 41);
            this.label_Bms07.TabIndex = 1;
            this.label_Bms07.Text = "板07";
            this.label_Bms07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms08
            // 
            this.label_Bms08.BackColor = System.Drawing.Color.White;
            this.label_Bms08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms08.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms08.Location = new System.Drawing.Point(1, 302);
            this.label_Bms08.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms08.Name = "label_Bms08";
            this.label_Bms08.Size = new System.Drawing.Size(115, 41);
            this.label_Bms08.TabIndex = 1;
            this.label_Bms08.Text = "板08";
            this.label_Bms08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms09
            // 
            this.label_Bms09.BackColor = System.Drawing.Color.White;
            this.label_Bms09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms09.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms09.Location = new System.Drawing.Point(1, 345);
            this.label_Bms09.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms09.Name = "label_Bms09";
            this.label_Bms09.Size = new System.Drawing.Size(115, 41);
            this.label_Bms09.TabIndex = 1;
            this.label_Bms09.Text = "板09";
            this.label_Bms09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms10
            // 
            this.label_Bms10.BackColor = System.Drawing.Color.White;
            this.label_Bms10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms10.Location = new System.Drawing.Point(1, 388);
            this.label_Bms10.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms10.Name = "label_Bms10";
            this.label_Bms10.Size = new System.Drawing.Size(115, 41);
            this.label_Bms10.TabIndex = 1;
            this.label_Bms10.Text = "板10";
            this.label_Bms10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms11
            // 
            this.label_Bms11.BackColor = System.Drawing.Color.White;
            this.label_Bms11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms11.Location = new System.Drawing.Point(1, 431);
            this.label_Bms11.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms11.Name = "label_Bms11";
            this.label_Bms11.Size = new System.Drawing.Size(115, 41);
            this.label_Bms11.TabIndex = 1;
            this.label_Bms11.Text = "板11";
            this.label_Bms11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms12
            // 
            this.label_Bms12.BackColor = System.Drawing.Color.White;
            this.label_Bms12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms12.Location = new System.Drawing.Point(1, 474);
            this.label_Bms12.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms12.Name = "label_Bms12";
            this.label_Bms12.Size = new System.Drawing.Size(115, 41);
            this.label_Bms12.TabIndex = 1;
            this.label_Bms12.Text = "板12";
            this.label_Bms12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms13
            // 
            this.label_Bms13.BackColor = System.Drawing.Color.White;
            this.label_Bms13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms13.Location = new System.Drawing.Point(1, 517);
            this.label_Bms13.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms13.Name = "label_Bms13";
            this.label_Bms13.Size = new System.Drawing.Size(115, 41);
            this.label_Bms13.TabIndex = 1;
            this.label_Bms13.Text = "板13";
            this.label_Bms13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms14
            // 
            this.label_Bms14.BackColor = System.Drawing.Color.White;
            this.label_Bms14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms14.Location = new System.Drawing.Point(1, 560);
            this.label_Bms14.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms14.Name = "label_Bms14";
            this.label_Bms14.Size = new System.Drawing.Size(115, 41);
            this.label_Bms14.TabIndex = 1;
            this.label_Bms14.Text = "板14";
            this.label_Bms14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms15
            // 
            this.label_Bms15.BackColor = System.Drawing.Color.White;
            this.label_Bms15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms15.Location = new System.Drawing.Point(1, 603);
            this.label_Bms15.Margin = new System.Windows.Forms.Padding(1);
            this.label_Bms15.Name = "label_Bms15";
            this.label_Bms15.Size = new System.Drawing.Size(115, 41);
            this.label_Bms15.TabIndex = 1;
            this.label_Bms15.Text = "板15";
            this.label_Bms15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bms16
            // 
            this.label_Bms16.BackColor = System.Drawing.Color.White;
            this.label_Bms16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Bms16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Bms16.Location = new System.Drawing.Point(1, 646);
            this.label_Bms16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.label_Bms16.Name = "label_Bms16";
            this.label_Bms16.Size = new System.Drawing.Size(115, 57);
            this.label_Bms16.TabIndex = 1;
            this.label_Bms16.Text = "板16";
            this.label_Bms16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState2, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState3, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState4, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState5, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState6, 0, 5);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState7, 0, 6);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState8, 0, 7);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState9, 0, 8);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState10, 0, 9);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState11, 0, 10);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState12, 0, 11);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState13, 0, 12);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState14, 0, 13);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState15, 0, 14);
            this.tableLayoutPanel7.Controls.Add(this.lbl_pState16, 0, 15);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(117, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 16;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // lbl_pState1
            // 
            this.lbl_pState1.BackColor = System.Drawing.Color.White;
            this.lbl_pState1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState1.Location = new System.Drawing.Point(1, 1);
            this.lbl_pState1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState1.Name = "lbl_pState1";
            this.lbl_pState1.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState1.TabIndex = 0;
            this.lbl_pState1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState2
            // 
            this.lbl_pState2.BackColor = System.Drawing.Color.White;
            this.lbl_pState2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState2.Location = new System.Drawing.Point(1, 44);
            this.lbl_pState2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState2.Name = "lbl_pState2";
            this.lbl_pState2.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState2.TabIndex = 1;
            this.lbl_pState2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState3
            // 
            this.lbl_pState3.BackColor = System.Drawing.Color.White;
            this.lbl_pState3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState3.Location = new System.Drawing.Point(1, 87);
            this.lbl_pState3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState3.Name = "lbl_pState3";
            this.lbl_pState3.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState3.TabIndex = 1;
            this.lbl_pState3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState4
            // 
            this.lbl_pState4.BackColor = System.Drawing.Color.White;
            this.lbl_pState4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState4.Location = new System.Drawing.Point(1, 130);
            this.lbl_pState4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState4.Name = "lbl_pState4";
            this.lbl_pState4.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState4.TabIndex = 1;
            this.lbl_pState4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState5
            // 
            this.lbl_pState5.BackColor = System.Drawing.Color.White;
            this.lbl_pState5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState5.Location = new System.Drawing.Point(1, 173);
            this.lbl_pState5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState5.Name = "lbl_pState5";
            this.lbl_pState5.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState5.TabIndex = 1;
            this.lbl_pState5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState6
            // 
            this.lbl_pState6.BackColor = System.Drawing.Color.White;
            this.lbl_pState6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState6.Location = new System.Drawing.Point(1, 216);
            this.lbl_pState6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState6.Name = "lbl_pState6";
            this.lbl_pState6.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState6.TabIndex = 1;
            this.lbl_pState6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState7
            // 
            this.lbl_pState7.BackColor = System.Drawing.Color.White;
            this.lbl_pState7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState7.Location = new System.Drawing.Point(1, 259);
            this.lbl_pState7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState7.Name = "lbl_pState7";
            this.lbl_pState7.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState7.TabIndex = 1;
            this.lbl_pState7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState8
            // 
            this.lbl_pState8.BackColor = System.Drawing.Color.White;
            this.lbl_pState8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState8.Location = new System.Drawing.Point(1, 302);
            this.lbl_pState8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState8.Name = "lbl_pState8";
            this.lbl_pState8.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState8.TabIndex = 1;
            this.lbl_pState8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState9
            // 
            this.lbl_pState9.BackColor = System.Drawing.Color.White;
            this.lbl_pState9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState9.Location = new System.Drawing.Point(1, 345);
            this.lbl_pState9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState9.Name = "lbl_pState9";
            this.lbl_pState9.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState9.TabIndex = 1;
            this.lbl_pState9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState10
            // 
            this.lbl_pState10.BackColor = System.Drawing.Color.White;
            this.lbl_pState10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState10.Location = new System.Drawing.Point(1, 388);
            this.lbl_pState10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState10.Name = "lbl_pState10";
            this.lbl_pState10.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState10.TabIndex = 1;
            this.lbl_pState10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState11
            // 
            this.lbl_pState11.BackColor = System.Drawing.Color.White;
            this.lbl_pState11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState11.Location = new System.Drawing.Point(1, 431);
            this.lbl_pState11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState11.Name = "lbl_pState11";
            this.lbl_pState11.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState11.TabIndex = 1;
            this.lbl_pState11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState12
            // 
            this.lbl_pState12.BackColor = System.Drawing.Color.White;
            this.lbl_pState12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState12.Location = new System.Drawing.Point(1, 474);
            this.lbl_pState12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState12.Name = "lbl_pState12";
            this.lbl_pState12.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState12.TabIndex = 1;
            this.lbl_pState12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState13
            // 
            this.lbl_pState13.BackColor = System.Drawing.Color.White;
            this.lbl_pState13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState13.Location = new System.Drawing.Point(1, 517);
            this.lbl_pState13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState13.Name = "lbl_pState13";
            this.lbl_pState13.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState13.TabIndex = 1;
            this.lbl_pState13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState14
            // 
            this.lbl_pState14.BackColor = System.Drawing.Color.White;
            this.lbl_pState14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState14.Location = new System.Drawing.Point(1, 560);
            this.lbl_pState14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState14.Name = "lbl_pState14";
            this.lbl_pState14.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState14.TabIndex = 1;
            this.lbl_pState14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState15
            // 
            this.lbl_pState15.BackColor = System.Drawing.Color.White;
            this.lbl_pState15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_pState15.Location = new System.Drawing.Point(1, 603);
            this.lbl_pState15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_pState15.Name = "lbl_pState15";
            this.lbl_pState15.Size = new System.Drawing.Size(115, 41);
            this.lbl_pState15.TabIndex = 1;
            this.lbl_pState15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_pState16
            // 
            this.lbl_pState16.BackColor = System.Drawing.Color.White;
            this.lbl_pState16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pState16.Location = new System.Drawing.Point(1, 646);
            this.lbl_pState16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_pState16.Name = "lbl_pState16";
            this.lbl_pState16.Size = new System.Drawing.Size(115, 57);
            this.lbl_pState16.TabIndex = 1;
            this.lbl_pState16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life2, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life3, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life4, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life5, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life6, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life7, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life8, 0, 7);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life9, 0, 8);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life10, 0, 9);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life11, 0, 10);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life12, 0, 11);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life13, 0, 12);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life14, 0, 13);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life15, 0, 14);
            this.tableLayoutPanel8.Controls.Add(this.lbl_Life16, 0, 15);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(234, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 16;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // lbl_Life1
            // 
            this.lbl_Life1.BackColor = System.Drawing.Color.White;
            this.lbl_Life1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Life1.Location = new System.Drawing.Point(1, 1);
            this.lbl_Life1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life1.Name = "lbl_Life1";
            this.lbl_Life1.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life1.TabIndex = 0;
            this.lbl_Life1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life2
            // 
            this.lbl_Life2.BackColor = System.Drawing.Color.White;
            this.lbl_Life2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Life2.Location = new System.Drawing.Point(1, 44);
            this.lbl_Life2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life2.Name = "lbl_Life2";
            this.lbl_Life2.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life2.TabIndex = 1;
            this.lbl_Life2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life3
            // 
            this.lbl_Life3.BackColor = System.Drawing.Color.White;
            this.lbl_Life3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Life3.Location = new System.Drawing.Point(1, 87);
            this.lbl_Life3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life3.Name = "lbl_Life3";
            this.lbl_Life3.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life3.TabIndex = 1;
            this.lbl_Life3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life4
            // 
            this.lbl_Life4.BackColor = System.Drawing.Color.White;
            this.lbl_Life4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Life4.Location = new System.Drawing.Point(1, 130);
            this.lbl_Life4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life4.Name = "lbl_Life4";
            this.lbl_Life4.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life4.TabIndex = 1;
            this.lbl_Life4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life5
            // 
            this.lbl_Life5.BackColor = System.Drawing.Color.White;
            this.lbl_Life5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life5.Location = new System.Drawing.Point(1, 173);
            this.lbl_Life5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life5.Name = "lbl_Life5";
            this.lbl_Life5.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life5.TabIndex = 1;
            this.lbl_Life5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life6
            // 
            this.lbl_Life6.BackColor = System.Drawing.Color.White;
            this.lbl_Life6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life6.Location = new System.Drawing.Point(1, 216);
            this.lbl_Life6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life6.Name = "lbl_Life6";
            this.lbl_Life6.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life6.TabIndex = 1;
            this.lbl_Life6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life7
            // 
            this.lbl_Life7.BackColor = System.Drawing.Color.White;
            this.lbl_Life7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life7.Location = new System.Drawing.Point(1, 259);
            this.lbl_Life7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life7.Name = "lbl_Life7";
            this.lbl_Life7.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life7.TabIndex = 1;
            this.lbl_Life7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life8
            // 
            this.lbl_Life8.BackColor = System.Drawing.Color.White;
            this.lbl_Life8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life8.Location = new System.Drawing.Point(1, 302);
            this.lbl_Life8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life8.Name = "lbl_Life8";
            this.lbl_Life8.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life8.TabIndex = 1;
            this.lbl_Life8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life9
            // 
            this.lbl_Life9.BackColor = System.Drawing.Color.White;
            this.lbl_Life9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life9.Location = new System.Drawing.Point(1, 345);
            this.lbl_Life9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life9.Name = "lbl_Life9";
            this.lbl_Life9.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life9.TabIndex = 1;
            this.lbl_Life9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life10
            // 
            this.lbl_Life10.BackColor = System.Drawing.Color.White;
            this.lbl_Life10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life10.Location = new System.Drawing.Point(1, 388);
            this.lbl_Life10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life10.Name = "lbl_Life10";
            this.lbl_Life10.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life10.TabIndex = 1;
            this.lbl_Life10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life11
            // 
            this.lbl_Life11.BackColor = System.Drawing.Color.White;
            this.lbl_Life11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life11.Location = new System.Drawing.Point(1, 431);
            this.lbl_Life11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life11.Name = "lbl_Life11";
            this.lbl_Life11.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life11.TabIndex = 1;
            this.lbl_Life11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life12
            // 
            this.lbl_Life12.BackColor = System.Drawing.Color.White;
            this.lbl_Life12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life12.Location = new System.Drawing.Point(1, 474);
            this.lbl_Life12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life12.Name = "lbl_Life12";
            this.lbl_Life12.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life12.TabIndex = 1;
            this.lbl_Life12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life13
            // 
            this.lbl_Life13.BackColor = System.Drawing.Color.White;
            this.lbl_Life13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life13.Location = new System.Drawing.Point(1, 517);
            this.lbl_Life13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life13.Name = "lbl_Life13";
            this.lbl_Life13.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life13.TabIndex = 1;
            this.lbl_Life13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life14
            // 
            this.lbl_Life14.BackColor = System.Drawing.Color.White;
            this.lbl_Life14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life14.Location = new System.Drawing.Point(1, 560);
            this.lbl_Life14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life14.Name = "lbl_Life14";
            this.lbl_Life14.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life14.TabIndex = 1;
            this.lbl_Life14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life15
            // 
            this.lbl_Life15.BackColor = System.Drawing.Color.White;
            this.lbl_Life15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life15.Location = new System.Drawing.Point(1, 603);
            this.lbl_Life15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Life15.Name = "lbl_Life15";
            this.lbl_Life15.Size = new System.Drawing.Size(115, 41);
            this.lbl_Life15.TabIndex = 1;
            this.lbl_Life15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Life16
            // 
            this.lbl_Life16.BackColor = System.Drawing.Color.White;
            this.lbl_Life16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Life16.Location = new System.Drawing.Point(1, 646);
            this.lbl_Life16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_Life16.Name = "lbl_Life16";
            this.lbl_Life16.Size = new System.Drawing.Size(115, 57);
            this.lbl_Life16.TabIndex = 1;
            this.lbl_Life16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage1, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage2, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage3, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage4, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage5, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage6, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage7, 0, 6);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage8, 0, 7);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage9, 0, 8);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage10, 0, 9);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage11, 0, 10);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage12, 0, 11);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage13, 0, 12);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage14, 0, 13);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage15, 0, 14);
            this.tableLayoutPanel9.Controls.Add(this.lbl_Voltage16, 0, 15);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(351, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 16;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // lbl_Voltage1
            // 
            this.lbl_Voltage1.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage1.Location = new System.Drawing.Point(1, 1);
            this.lbl_Voltage1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage1.Name = "lbl_Voltage1";
            this.lbl_Voltage1.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage1.TabIndex = 0;
            this.lbl_Voltage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage2
            // 
            this.lbl_Voltage2.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage2.Location = new System.Drawing.Point(1, 44);
            this.lbl_Voltage2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage2.Name = "lbl_Voltage2";
            this.lbl_Voltage2.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage2.TabIndex = 1;
            this.lbl_Voltage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage3
            // 
            this.lbl_Voltage3.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage3.Location = new System.Drawing.Point(1, 87);
            this.lbl_Voltage3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage3.Name = "lbl_Voltage3";
            this.lbl_Voltage3.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage3.TabIndex = 1;
            this.lbl_Voltage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage4
            // 
            this.lbl_Voltage4.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage4.Location = new System.Drawing.Point(1, 130);
            this.lbl_Voltage4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage4.Name = "lbl_Voltage4";
            this.lbl_Voltage4.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage4.TabIndex = 1;
            this.lbl_Voltage4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage5
            // 
            this.lbl_Voltage5.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage5.Location = new System.Drawing.Point(1, 173);
            this.lbl_Voltage5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage5.Name = "lbl_Voltage5";
            this.lbl_Voltage5.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage5.TabIndex = 1;
            this.lbl_Voltage5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage6
            // 
            this.lbl_Voltage6.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage6.Location = new System.Drawing.Point(1, 216);
            this.lbl_Voltage6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage6.Name = "lbl_Voltage6";
            this.lbl_Voltage6.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage6.TabIndex = 1;
            this.lbl_Voltage6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage7
            // 
            this.lbl_Voltage7.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage7.Location = new System.Drawing.Point(1, 259);
            this.lbl_Voltage7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage7.Name = "lbl_Voltage7";
            this.lbl_Voltage7.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage7.TabIndex = 1;
            this.lbl_Voltage7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage8
            // 
            this.lbl_Voltage8.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage8.Location = new System.Drawing.Point(1, 302);
            this.lbl_Voltage8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage8.Name = "lbl_Voltage8";
            this.lbl_Voltage8.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage8.TabIndex = 1;
            this.lbl_Voltage8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage9
            // 
            this.lbl_Voltage9.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage9.Location = new System.Drawing.Point(1, 345);
            this.lbl_Voltage9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage9.Name = "lbl_Voltage9";
            this.lbl_Voltage9.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage9.TabIndex = 1;
            this.lbl_Voltage9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage10
            // 
            this.lbl_Voltage10.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage10.Location = new System.Drawing.Point(1, 388);
            this.lbl_Voltage10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage10.Name = "lbl_Voltage10";
            this.lbl_Voltage10.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage10.TabIndex = 1;
            this.lbl_Voltage10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage11
            // 
            this.lbl_Voltage11.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage11.Location = new System.Drawing.Point(1, 431);
            this.lbl_Voltage11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage11.Name = "lbl_Voltage11";
            this.lbl_Voltage11.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage11.TabIndex = 1;
            this.lbl_Voltage11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage12
            // 
            this.lbl_Voltage12.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage12.Location = new System.Drawing.Point(1, 474);
            this.lbl_Voltage12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage12.Name = "lbl_Voltage12";
            this.lbl_Voltage12.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage12.TabIndex = 1;
            this.lbl_Voltage12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage13
            // 
            this.lbl_Voltage13.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage13.Location = new System.Drawing.Point(1, 517);
            this.lbl_Voltage13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage13.Name = "lbl_Voltage13";
            this.lbl_Voltage13.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage13.TabIndex = 1;
            this.lbl_Voltage13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage14
            // 
            this.lbl_Voltage14.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage14.Location = new System.Drawing.Point(1, 560);
            this.lbl_Voltage14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage14.Name = "lbl_Voltage14";
            this.lbl_Voltage14.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage14.TabIndex = 1;
            this.lbl_Voltage14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage15
            // 
            this.lbl_Voltage15.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage15.Location = new System.Drawing.Point(1, 603);
            this.lbl_Voltage15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Voltage15.Name = "lbl_Voltage15";
            this.lbl_Voltage15.Size = new System.Drawing.Size(115, 41);
            this.lbl_Voltage15.TabIndex = 1;
            this.lbl_Voltage15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Voltage16
            // 
            this.lbl_Voltage16.BackColor = System.Drawing.Color.White;
            this.lbl_Voltage16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Voltage16.Location = new System.Drawing.Point(1, 646);
            this.lbl_Voltage16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_Voltage16.Name = "lbl_Voltage16";
            this.lbl_Voltage16.Size = new System.Drawing.Size(115, 57);
            this.lbl_Voltage16.TabIndex = 1;
            this.lbl_Voltage16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current2, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current3, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current4, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current5, 0, 4);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current6, 0, 5);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current7, 0, 6);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current8, 0, 7);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current9, 0, 8);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current10, 0, 9);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current11, 0, 10);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current12, 0, 11);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current13, 0, 12);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current14, 0, 13);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current15, 0, 14);
            this.tableLayoutPanel10.Controls.Add(this.lbl_Current16, 0, 15);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(468, 0);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 16;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // lbl_Current1
            // 
            this.lbl_Current1.BackColor = System.Drawing.Color.White;
            this.lbl_Current1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current1.Location = new System.Drawing.Point(1, 1);
            this.lbl_Current1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current1.Name = "lbl_Current1";
            this.lbl_Current1.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current1.TabIndex = 0;
            this.lbl_Current1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current2
            // 
            this.lbl_Current2.BackColor = System.Drawing.Color.White;
            this.lbl_Current2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current2.Location = new System.Drawing.Point(1, 44);
            this.lbl_Current2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current2.Name = "lbl_Current2";
            this.lbl_Current2.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current2.TabIndex = 1;
            this.lbl_Current2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current3
            // 
            this.lbl_Current3.BackColor = System.Drawing.Color.White;
            this.lbl_Current3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current3.Location = new System.Drawing.Point(1, 87);
            this.lbl_Current3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current3.Name = "lbl_Current3";
            this.lbl_Current3.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current3.TabIndex = 1;
            this.lbl_Current3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current4
            // 
            this.lbl_Current4.BackColor = System.Drawing.Color.White;
            this.lbl_Current4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current4.Location = new System.Drawing.Point(1, 130);
            this.lbl_Current4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current4.Name = "lbl_Current4";
            this.lbl_Current4.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current4.TabIndex = 1;
            this.lbl_Current4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current5
            // 
            this.lbl_Current5.BackColor = System.Drawing.Color.White;
            this.lbl_Current5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current5.Location = new System.Drawing.Point(1, 173);
            this.lbl_Current5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current5.Name = "lbl_Current5";
            this.lbl_Current5.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current5.TabIndex = 1;
            this.lbl_Current5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current6
            // 
            this.lbl_Current6.BackColor = System.Drawing.Color.White;
            this.lbl_Current6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current6.Location = new System.Drawing.Point(1, 216);
            this.lbl_Current6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current6.Name = "lbl_Current6";
            this.lbl_Current6.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current6.TabIndex = 1;
            this.lbl_Current6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current7
            // 
            this.lbl_Current7.BackColor = System.Drawing.Color.White;
            this.lbl_Current7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current7.Location = new System.Drawing.Point(1, 259);
            this.lbl_Current7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current7.Name = "lbl_Current7";
            this.lbl_Current7.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current7.TabIndex = 1;
            this.lbl_Current7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current8
            // 
            this.lbl_Current8.BackColor = System.Drawing.Color.White;
            this.lbl_Current8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current8.Location = new System.Drawing.Point(1, 302);
            this.lbl_Current8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current8.Name = "lbl_Current8";
            this.lbl_Current8.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current8.TabIndex = 1;
            this.lbl_Current8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current9
            // 
            this.lbl_Current9.BackColor = System.Drawing.Color.White;
            this.lbl_Current9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current9.Location = new System.Drawing.Point(1, 345);
            this.lbl_Current9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current9.Name = "lbl_Current9";
            this.lbl_Current9.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current9.TabIndex = 1;
            this.lbl_Current9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current10
            // 
            this.lbl_Current10.BackColor = System.Drawing.Color.White;
            this.lbl_Current10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current10.Location = new System.Drawing.Point(1, 388);
            this.lbl_Current10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current10.Name = "lbl_Current10";
            this.lbl_Current10.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current10.TabIndex = 1;
            this.lbl_Current10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current11
            // 
            this.lbl_Current11.BackColor = System.Drawing.Color.White;
            this.lbl_Current11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current11.Location = new System.Drawing.Point(1, 431);
            this.lbl_Current11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current11.Name = "lbl_Current11";
            this.lbl_Current11.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current11.TabIndex = 1;
            this.lbl_Current11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current12
            // 
            this.lbl_Current12.BackColor = System.Drawing.Color.White;
            this.lbl_Current12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current12.Location = new System.Drawing.Point(1, 474);
            this.lbl_Current12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current12.Name = "lbl_Current12";
            this.lbl_Current12.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current12.TabIndex = 1;
            this.lbl_Current12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current13
            // 
            this.lbl_Current13.BackColor = System.Drawing.Color.White;
            this.lbl_Current13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current13.Location = new System.Drawing.Point(1, 517);
            this.lbl_Current13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current13.Name = "lbl_Current13";
            this.lbl_Current13.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current13.TabIndex = 1;
            this.lbl_Current13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current14
            // 
            this.lbl_Current14.BackColor = System.Drawing.Color.White;
            this.lbl_Current14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current14.Location = new System.Drawing.Point(1, 560);
            this.lbl_Current14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current14.Name = "lbl_Current14";
            this.lbl_Current14.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current14.TabIndex = 1;
            this.lbl_Current14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current15
            // 
            this.lbl_Current15.BackColor = System.Drawing.Color.White;
            this.lbl_Current15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current15.Location = new System.Drawing.Point(1, 603);
            this.lbl_Current15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Current15.Name = "lbl_Current15";
            this.lbl_Current15.Size = new System.Drawing.Size(115, 41);
            this.lbl_Current15.TabIndex = 1;
            this.lbl_Current15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Current16
            // 
            this.lbl_Current16.BackColor = System.Drawing.Color.White;
            this.lbl_Current16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Current16.Location = new System.Drawing.Point(1, 646);
            this.lbl_Current16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_Current16.Name = "lbl_Current16";
            this.lbl_Current16.Size = new System.Drawing.Size(115, 57);
            this.lbl_Current16.TabIndex = 1;
            this.lbl_Current16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC2, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC3, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC4, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC5, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC6, 0, 5);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC7, 0, 6);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC8, 0, 7);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC9, 0, 8);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC10, 0, 9);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC11, 0, 10);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC12, 0, 11);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC13, 0, 12);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC14, 0, 13);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC15, 0, 14);
            this.tableLayoutPanel11.Controls.Add(this.lbl_SOC16, 0, 15);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(585, 0);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 16;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // lbl_SOC1
            // 
            this.lbl_SOC1.BackColor = System.Drawing.Color.White;
            this.lbl_SOC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC1.Location = new System.Drawing.Point(1, 1);
            this.lbl_SOC1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC1.Name = "lbl_SOC1";
            this.lbl_SOC1.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC1.TabIndex = 0;
            this.lbl_SOC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC2
            // 
            this.lbl_SOC2.BackColor = System.Drawing.Color.White;
            this.lbl_SOC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC2.Location = new System.Drawing.Point(1, 44);
            this.lbl_SOC2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC2.Name = "lbl_SOC2";
            this.lbl_SOC2.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC2.TabIndex = 1;
            this.lbl_SOC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC3
            // 
            this.lbl_SOC3.BackColor = System.Drawing.Color.White;
            this.lbl_SOC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC3.Location = new System.Drawing.Point(1, 87);
            this.lbl_SOC3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC3.Name = "lbl_SOC3";
            this.lbl_SOC3.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC3.TabIndex = 1;
            this.lbl_SOC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC4
            // 
            this.lbl_SOC4.BackColor = System.Drawing.Color.White;
            this.lbl_SOC4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC4.Location = new System.Drawing.Point(1, 130);
            this.lbl_SOC4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC4.Name = "lbl_SOC4";
            this.lbl_SOC4.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC4.TabIndex = 1;
            this.lbl_SOC4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC5
            // 
            this.lbl_SOC5.BackColor = System.Drawing.Color.White;
            this.lbl_SOC5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC5.Location = new System.Drawing.Point(1, 173);
            this.lbl_SOC5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC5.Name = "lbl_SOC5";
            this.lbl_SOC5.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC5.TabIndex = 1;
            this.lbl_SOC5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC6
            // 
            this.lbl_SOC6.BackColor = System.Drawing.Color.White;
            this.lbl_SOC6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC6.Location = new System.Drawing.Point(1, 216);
            this.lbl_SOC6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC6.Name = "lbl_SOC6";
            this.lbl_SOC6.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC6.TabIndex = 1;
            this.lbl_SOC6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC7
            // 
            this.lbl_SOC7.BackColor = System.Drawing.Color.White;
            this.lbl_SOC7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC7.Location = new System.Drawing.Point(1, 259);
            this.lbl_SOC7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC7.Name = "lbl_SOC7";
            this.lbl_SOC7.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC7.TabIndex = 1;
            this.lbl_SOC7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC8
            // 
            this.lbl_SOC8.BackColor = System.Drawing.Color.White;
            this.lbl_SOC8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC8.Location = new System.Drawing.Point(1, 302);
            this.lbl_SOC8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC8.Name = "lbl_SOC8";
            this.lbl_SOC8.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC8.TabIndex = 1;
            this.lbl_SOC8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC9
            // 
            this.lbl_SOC9.BackColor = System.Drawing.Color.White;
            this.lbl_SOC9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC9.Location = new System.Drawing.Point(1, 345);
            this.lbl_SOC9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC9.Name = "lbl_SOC9";
            this.lbl_SOC9.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC9.TabIndex = 1;
            this.lbl_SOC9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC10
            // 
            this.lbl_SOC10.BackColor = System.Drawing.Color.White;
            this.lbl_SOC10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC10.Location = new System.Drawing.Point(1, 388);
            this.lbl_SOC10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC10.Name = "lbl_SOC10";
            this.lbl_SOC10.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC10.TabIndex = 1;
            this.lbl_SOC10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC11
            // 
            this.lbl_SOC11.BackColor = System.Drawing.Color.White;
            this.lbl_SOC11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC11.Location = new System.Drawing.Point(1, 431);
            this.lbl_SOC11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC11.Name = "lbl_SOC11";
            this.lbl_SOC11.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC11.TabIndex = 1;
            this.lbl_SOC11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC12
            // 
            this.lbl_SOC12.BackColor = System.Drawing.Color.White;
            this.lbl_SOC12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC12.Location = new System.Drawing.Point(1, 474);
            this.lbl_SOC12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC12.Name = "lbl_SOC12";
            this.lbl_SOC12.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC12.TabIndex = 1;
            this.lbl_SOC12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC13
            // 
            this.lbl_SOC13.BackColor = System.Drawing.Color.White;
            this.lbl_SOC13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC13.Location = new System.Drawing.Point(1, 517);
            this.lbl_SOC13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC13.Name = "lbl_SOC13";
            this.lbl_SOC13.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC13.TabIndex = 1;
            this.lbl_SOC13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC14
            // 
            this.lbl_SOC14.BackColor = System.Drawing.Color.White;
            this.lbl_SOC14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC14.Location = new System.Drawing.Point(1, 560);
            this.lbl_SOC14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC14.Name = "lbl_SOC14";
            this.lbl_SOC14.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC14.TabIndex = 1;
            this.lbl_SOC14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC15
            // 
            this.lbl_SOC15.BackColor = System.Drawing.Color.White;
            this.lbl_SOC15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC15.Location = new System.Drawing.Point(1, 603);
            this.lbl_SOC15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SOC15.Name = "lbl_SOC15";
            this.lbl_SOC15.Size = new System.Drawing.Size(115, 41);
            this.lbl_SOC15.TabIndex = 1;
            this.lbl_SOC15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SOC16
            // 
            this.lbl_SOC16.BackColor = System.Drawing.Color.White;
            this.lbl_SOC16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC16.Location = new System.Drawing.Point(1, 646);
            this.lbl_SOC16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_SOC16.Name = "lbl_SOC16";
            this.lbl_SOC16.Size = new System.Drawing.Size(115, 57);
            this.lbl_SOC16.TabIndex = 1;
            this.lbl_SOC16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus1, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus2, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus3, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus4, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus5, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus6, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus7, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus8, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus9, 0, 8);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus10, 0, 9);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus11, 0, 10);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus12, 0, 11);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus13, 0, 12);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus14, 0, 13);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus15, 0, 14);
            this.tableLayoutPanel12.Controls.Add(this.lbl_CMOSstatus16, 0, 15);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(702, 0);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 16;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // lbl_CMOSstatus1
            // 
            this.lbl_CMOSstatus1.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus1.Location = new System.Drawing.Point(1, 1);
            this.lbl_CMOSstatus1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus1.Name = "lbl_CMOSstatus1";
            this.lbl_CMOSstatus1.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus1.TabIndex = 0;
            this.lbl_CMOSstatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus2
            // 
            this.lbl_CMOSstatus2.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus2.Location = new System.Drawing.Point(1, 44);
            this.lbl_CMOSstatus2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus2.Name = "lbl_CMOSstatus2";
            this.lbl_CMOSstatus2.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus2.TabIndex = 1;
            this.lbl_CMOSstatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus3
            // 
            this.lbl_CMOSstatus3.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus3.Location = new System.Drawing.Point(1, 87);
            this.lbl_CMOSstatus3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus3.Name = "lbl_CMOSstatus3";
            this.lbl_CMOSstatus3.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus3.TabIndex = 1;
            this.lbl_CMOSstatus3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus4
            // 
            this.lbl_CMOSstatus4.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus4.Location = new System.Drawing.Point(1, 130);
            this.lbl_CMOSstatus4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus4.Name = "lbl_CMOSstatus4";
            this.lbl_CMOSstatus4.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus4.TabIndex = 1;
            this.lbl_CMOSstatus4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus5
            // 
            this.lbl_CMOSstatus5.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus5.Location = new System.Drawing.Point(1, 173);
            this.lbl_CMOSstatus5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus5.Name = "lbl_CMOSstatus5";
            this.lbl_CMOSstatus5.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus5.TabIndex = 1;
            this.lbl_CMOSstatus5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus6
            // 
            this.lbl_CMOSstatus6.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus6.Location = new System.Drawing.Point(1, 216);
            this.lbl_CMOSstatus6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus6.Name = "lbl_CMOSstatus6";
            this.lbl_CMOSstatus6.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus6.TabIndex = 1;
            this.lbl_CMOSstatus6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus7
            // 
            this.lbl_CMOSstatus7.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus7.Location = new System.Drawing.Point(1, 259);
            this.lbl_CMOSstatus7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus7.Name = "lbl_CMOSstatus7";
            this.lbl_CMOSstatus7.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus7.TabIndex = 1;
            this.lbl_CMOSstatus7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus8
            // 
            this.lbl_CMOSstatus8.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus8.Location = new System.Drawing.Point(1, 302);
            this.lbl_CMOSstatus8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus8.Name = "lbl_CMOSstatus8";
            this.lbl_CMOSstatus8.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus8.TabIndex = 1;
            this.lbl_CMOSstatus8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus9
            // 
            this.lbl_CMOSstatus9.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus9.Location = new System.Drawing.Point(1, 345);
            this.lbl_CMOSstatus9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus9.Name = "lbl_CMOSstatus9";
            this.lbl_CMOSstatus9.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus9.TabIndex = 1;
            this.lbl_CMOSstatus9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus10
            // 
            this.lbl_CMOSstatus10.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus10.Location = new System.Drawing.Point(1, 388);
            this.lbl_CMOSstatus10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus10.Name = "lbl_CMOSstatus10";
            this.lbl_CMOSstatus10.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus10.TabIndex = 1;
            this.lbl_CMOSstatus10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus11
            // 
            this.lbl_CMOSstatus11.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus11.Location = new System.Drawing.Point(1, 431);
            this.lbl_CMOSstatus11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus11.Name = "lbl_CMOSstatus11";
            this.lbl_CMOSstatus11.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus11.TabIndex = 1;
            this.lbl_CMOSstatus11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus12
            // 
            this.lbl_CMOSstatus12.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus12.Location = new System.Drawing.Point(1, 474);
            this.lbl_CMOSstatus12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus12.Name = "lbl_CMOSstatus12";
            this.lbl_CMOSstatus12.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus12.TabIndex = 1;
            this.lbl_CMOSstatus12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus13
            // 
            this.lbl_CMOSstatus13.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus13.Location = new System.Drawing.Point(1, 517);
            this.lbl_CMOSstatus13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus13.Name = "lbl_CMOSstatus13";
            this.lbl_CMOSstatus13.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus13.TabIndex = 1;
            this.lbl_CMOSstatus13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus14
            // 
            this.lbl_CMOSstatus14.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus14.Location = new System.Drawing.Point(1, 560);
            this.lbl_CMOSstatus14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus14.Name = "lbl_CMOSstatus14";
            this.lbl_CMOSstatus14.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus14.TabIndex = 1;
            this.lbl_CMOSstatus14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus15
            // 
            this.lbl_CMOSstatus15.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus15.Location = new System.Drawing.Point(1, 603);
            this.lbl_CMOSstatus15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CMOSstatus15.Name = "lbl_CMOSstatus15";
            this.lbl_CMOSstatus15.Size = new System.Drawing.Size(115, 41);
            this.lbl_CMOSstatus15.TabIndex = 1;
            this.lbl_CMOSstatus15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CMOSstatus16
            // 
            this.lbl_CMOSstatus16.BackColor = System.Drawing.Color.White;
            this.lbl_CMOSstatus16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CMOSstatus16.Location = new System.Drawing.Point(1, 646);
            this.lbl_CMOSstatus16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_CMOSstatus16.Name = "lbl_CMOSstatus16";
            this.lbl_CMOSstatus16.Size = new System.Drawing.Size(115, 57);
            this.lbl_CMOSstatus16.TabIndex = 1;
            this.lbl_CMOSstatus16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus1, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus2, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus3, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus4, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus5, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus6, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus7, 0, 6);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus8, 0, 7);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus9, 0, 8);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus10, 0, 9);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus11, 0, 10);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus12, 0, 11);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus13, 0, 12);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus14, 0, 13);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus15, 0, 14);
            this.tableLayoutPanel13.Controls.Add(this.lbl_DMOSstatus16, 0, 15);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(819, 0);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 16;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // lbl_DMOSstatus1
            // 
            this.lbl_DMOSstatus1.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus1.Location = new System.Drawing.Point(1, 1);
            this.lbl_DMOSstatus1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus1.Name = "lbl_DMOSstatus1";
            this.lbl_DMOSstatus1.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus1.TabIndex = 0;
            this.lbl_DMOSstatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus2
            // 
            this.lbl_DMOSstatus2.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus2.Location = new System.Drawing.Point(1, 44);
            this.lbl_DMOSstatus2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus2.Name = "lbl_DMOSstatus2";
            this.lbl_DMOSstatus2.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus2.TabIndex = 1;
            this.lbl_DMOSstatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus3
            // 
            this.lbl_DMOSstatus3.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus3.Location = new System.Drawing.Point(1, 87);
            this.lbl_DMOSstatus3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus3.Name = "lbl_DMOSstatus3";
            this.lbl_DMOSstatus3.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus3.TabIndex = 1;
            this.lbl_DMOSstatus3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus4
            // 
            this.lbl_DMOSstatus4.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus4.Location = new System.Drawing.Point(1, 130);
            this.lbl_DMOSstatus4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus4.Name = "lbl_DMOSstatus4";
            this.lbl_DMOSstatus4.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus4.TabIndex = 1;
            this.lbl_DMOSstatus4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus5
            // 
            this.lbl_DMOSstatus5.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus5.Location = new System.Drawing.Point(1, 173);
            this.lbl_DMOSstatus5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus5.Name = "lbl_DMOSstatus5";
            this.lbl_DMOSstatus5.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus5.TabIndex = 1;
            this.lbl_DMOSstatus5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus6
            // 
            this.lbl_DMOSstatus6.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus6.Location = new System.Drawing.Point(1, 216);
            this.lbl_DMOSstatus6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus6.Name = "lbl_DMOSstatus6";
            this.lbl_DMOSstatus6.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus6.TabIndex = 1;
            this.lbl_DMOSstatus6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus7
            // 
            this.lbl_DMOSstatus7.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus7.Location = new System.Drawing.Point(1, 259);
            this.lbl_DMOSstatus7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus7.Name = "lbl_DMOSstatus7";
            this.lbl_DMOSstatus7.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus7.TabIndex = 1;
            this.lbl_DMOSstatus7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus8
            // 
            this.lbl_DMOSstatus8.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus8.Location = new System.Drawing.Point(1, 302);
            this.lbl_DMOSstatus8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus8.Name = "lbl_DMOSstatus8";
            this.lbl_DMOSstatus8.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus8.TabIndex = 1;
            this.lbl_DMOSstatus8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus9
            // 
            this.lbl_DMOSstatus9.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus9.Location = new System.Drawing.Point(1, 345);
            this.lbl_DMOSstatus9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus9.Name = "lbl_DMOSstatus9";
            this.lbl_DMOSstatus9.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus9.TabIndex = 1;
            this.lbl_DMOSstatus9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus10
            // 
            this.lbl_DMOSstatus10.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus10.Location = new System.Drawing.Point(1, 388);
            this.lbl_DMOSstatus10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus10.Name = "lbl_DMOSstatus10";
            this.lbl_DMOSstatus10.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus10.TabIndex = 1;
            this.lbl_DMOSstatus10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus11
            // 
            this.lbl_DMOSstatus11.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus11.Location = new System.Drawing.Point(1, 431);
            this.lbl_DMOSstatus11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus11.Name = "lbl_DMOSstatus11";
            this.lbl_DMOSstatus11.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus11.TabIndex = 1;
            this.lbl_DMOSstatus11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus12
            // 
            this.lbl_DMOSstatus12.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus12.Location = new System.Drawing.Point(1, 474);
            this.lbl_DMOSstatus12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus12.Name = "lbl_DMOSstatus12";
            this.lbl_DMOSstatus12.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus12.TabIndex = 1;
            this.lbl_DMOSstatus12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus13
            // 
            this.lbl_DMOSstatus13.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus13.Location = new System.Drawing.Point(1, 517);
            this.lbl_DMOSstatus13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus13.Name = "lbl_DMOSstatus13";
            this.lbl_DMOSstatus13.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus13.TabIndex = 1;
            this.lbl_DMOSstatus13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus14
            // 
            this.lbl_DMOSstatus14.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus14.Location = new System.Drawing.Point(1, 560);
            this.lbl_DMOSstatus14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus14.Name = "lbl_DMOSstatus14";
            this.lbl_DMOSstatus14.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus14.TabIndex = 1;
            this.lbl_DMOSstatus14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus15
            // 
            this.lbl_DMOSstatus15.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus15.Location = new System.Drawing.Point(1, 603);
            this.lbl_DMOSstatus15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DMOSstatus15.Name = "lbl_DMOSstatus15";
            this.lbl_DMOSstatus15.Size = new System.Drawing.Size(115, 41);
            this.lbl_DMOSstatus15.TabIndex = 1;
            this.lbl_DMOSstatus15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DMOSstatus16
            // 
            this.lbl_DMOSstatus16.BackColor = System.Drawing.Color.White;
            this.lbl_DMOSstatus16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DMOSstatus16.Location = new System.Drawing.Point(1, 646);
            this.lbl_DMOSstatus16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_DMOSstatus16.Name = "lbl_DMOSstatus16";
            this.lbl_DMOSstatus16.Size = new System.Drawing.Size(115, 57);
            this.lbl_DMOSstatus16.TabIndex = 1;
            this.lbl_DMOSstatus16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte1, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte2, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte3, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte4, 0, 3);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte5, 0, 4);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte6, 0, 5);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte7, 0, 6);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte8, 0, 7);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte9, 0, 8);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte10, 0, 9);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte11, 0, 10);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte12, 0, 11);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte13, 0, 12);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte14, 0, 13);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte15, 0, 14);
            this.tableLayoutPanel14.Controls.Add(this.lbl_ErrorCodeByte16, 0, 15);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(936, 0);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 16;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(117, 703);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // lbl_ErrorCodeByte1
            // 
            this.lbl_ErrorCodeByte1.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte1.Location = new System.Drawing.Point(1, 1);
            this.lbl_ErrorCodeByte1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte1.Name = "lbl_ErrorCodeByte1";
            this.lbl_ErrorCodeByte1.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte1.TabIndex = 0;
            this.lbl_ErrorCodeByte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte2
            // 
            this.lbl_ErrorCodeByte2.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte2.Location = new System.Drawing.Point(1, 44);
            this.lbl_ErrorCodeByte2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte2.Name = "lbl_ErrorCodeByte2";
            this.lbl_ErrorCodeByte2.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte2.TabIndex = 1;
            this.lbl_ErrorCodeByte2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte3
            // 
            this.lbl_ErrorCodeByte3.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte3.Location = new System.Drawing.Point(1, 87);
            this.lbl_ErrorCodeByte3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte3.Name = "lbl_ErrorCodeByte3";
            this.lbl_ErrorCodeByte3.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte3.TabIndex = 1;
            this.lbl_ErrorCodeByte3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte4
            // 
            this.lbl_ErrorCodeByte4.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte4.Location = new System.Drawing.Point(1, 130);
            this.lbl_ErrorCodeByte4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte4.Name = "lbl_ErrorCodeByte4";
            this.lbl_ErrorCodeByte4.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte4.TabIndex = 1;
            this.lbl_ErrorCodeByte4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte5
            // 
            this.lbl_ErrorCodeByte5.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte5.Location = new System.Drawing.Point(1, 173);
            this.lbl_ErrorCodeByte5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte5.Name = "lbl_ErrorCodeByte5";
            this.lbl_ErrorCodeByte5.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte5.TabIndex = 1;
            this.lbl_ErrorCodeByte5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte6
            // 
            this.lbl_ErrorCodeByte6.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte6.Location = new System.Drawing.Point(1, 216);
            this.lbl_ErrorCodeByte6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte6.Name = "lbl_ErrorCodeByte6";
            this.lbl_ErrorCodeByte6.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte6.TabIndex = 1;
            this.lbl_ErrorCodeByte6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte7
            // 
            this.lbl_ErrorCodeByte7.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte7.Location = new System.Drawing.Point(1, 259);
            this.lbl_ErrorCodeByte7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte7.Name = "lbl_ErrorCodeByte7";
            this.lbl_ErrorCodeByte7.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte7.TabIndex = 1;
            this.lbl_ErrorCodeByte7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte8
            // 
            this.lbl_ErrorCodeByte8.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte8.Location = new System.Drawing.Point(1, 302);
            this.lbl_ErrorCodeByte8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte8.Name = "lbl_ErrorCodeByte8";
            this.lbl_ErrorCodeByte8.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte8.TabIndex = 1;
            this.lbl_ErrorCodeByte8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte9
            // 
            this.lbl_ErrorCodeByte9.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte9.Location = new System.Drawing.Point(1, 345);
            this.lbl_ErrorCodeByte9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte9.Name = "lbl_ErrorCodeByte9";
            this.lbl_ErrorCodeByte9.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte9.TabIndex = 1;
            this.lbl_ErrorCodeByte9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte10
            // 
            this.lbl_ErrorCodeByte10.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte10.Location = new System.Drawing.Point(1, 388);
            this.lbl_ErrorCodeByte10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte10.Name = "lbl_ErrorCodeByte10";
            this.lbl_ErrorCodeByte10.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte10.TabIndex = 1;
            this.lbl_ErrorCodeByte10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte11
            // 
            this.lbl_ErrorCodeByte11.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte11.Location = new System.Drawing.Point(1, 431);
            this.lbl_ErrorCodeByte11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte11.Name = "lbl_ErrorCodeByte11";
            this.lbl_ErrorCodeByte11.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte11.TabIndex = 1;
            this.lbl_ErrorCodeByte11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte12
            // 
            this.lbl_ErrorCodeByte12.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte12.Location = new System.Drawing.Point(1, 474);
            this.lbl_ErrorCodeByte12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte12.Name = "lbl_ErrorCodeByte12";
            this.lbl_ErrorCodeByte12.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte12.TabIndex = 1;
            this.lbl_ErrorCodeByte12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte13
            // 
            this.lbl_ErrorCodeByte13.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte13.Location = new System.Drawing.Point(1, 517);
            this.lbl_ErrorCodeByte13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte13.Name = "lbl_ErrorCodeByte13";
            this.lbl_ErrorCodeByte13.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte13.TabIndex = 1;
            this.lbl_ErrorCodeByte13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte14
            // 
            this.lbl_ErrorCodeByte14.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte14.Location = new System.Drawing.Point(1, 560);
            this.lbl_ErrorCodeByte14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte14.Name = "lbl_ErrorCodeByte14";
            this.lbl_ErrorCodeByte14.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte14.TabIndex = 1;
            this.lbl_ErrorCodeByte14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte15
            // 
            this.lbl_ErrorCodeByte15.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte15.Location = new System.Drawing.Point(1, 603);
            this.lbl_ErrorCodeByte15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeByte15.Name = "lbl_ErrorCodeByte15";
            this.lbl_ErrorCodeByte15.Size = new System.Drawing.Size(115, 41);
            this.lbl_ErrorCodeByte15.TabIndex = 1;
            this.lbl_ErrorCodeByte15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeByte16
            // 
            this.lbl_ErrorCodeByte16.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeByte16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeByte16.Location = new System.Drawing.Point(1, 646);
            this.lbl_ErrorCodeByte16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_ErrorCodeByte16.Name = "lbl_ErrorCodeByte16";
            this.lbl_ErrorCodeByte16.Size = new System.Drawing.Size(115, 57);
            this.lbl_ErrorCodeByte16.TabIndex = 1;
            this.lbl_ErrorCodeByte16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit2, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit3, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit4, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit5, 0, 4);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit6, 0, 5);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit7, 0, 6);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit8, 0, 7);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit9, 0, 8);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit10, 0, 9);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit11, 0, 10);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit12, 0, 11);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit13, 0, 12);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit14, 0, 13);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit15, 0, 14);
            this.tableLayoutPanel15.Controls.Add(this.lbl_ErrorCodeBit16, 0, 15);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(1053, 0);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 16;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(126, 703);
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // lbl_ErrorCodeBit1
            // 
            this.lbl_ErrorCodeBit1.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit1.Location = new System.Drawing.Point(1, 1);
            this.lbl_ErrorCodeBit1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit1.Name = "lbl_ErrorCodeBit1";
            this.lbl_ErrorCodeBit1.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit1.TabIndex = 0;
            this.lbl_ErrorCodeBit1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit2
            // 
            this.lbl_ErrorCodeBit2.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit2.Location = new System.Drawing.Point(1, 44);
            this.lbl_ErrorCodeBit2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit2.Name = "lbl_ErrorCodeBit2";
            this.lbl_ErrorCodeBit2.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit2.TabIndex = 1;
            this.lbl_ErrorCodeBit2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit3
            // 
            this.lbl_ErrorCodeBit3.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit3.Location = new System.Drawing.Point(1, 87);
            this.lbl_ErrorCodeBit3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit3.Name = "lbl_ErrorCodeBit3";
            this.lbl_ErrorCodeBit3.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit3.TabIndex = 1;
            this.lbl_ErrorCodeBit3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit4
            // 
            this.lbl_ErrorCodeBit4.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit4.Location = new System.Drawing.Point(1, 130);
            this.lbl_ErrorCodeBit4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit4.Name = "lbl_ErrorCodeBit4";
            this.lbl_ErrorCodeBit4.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit4.TabIndex = 1;
            this.lbl_ErrorCodeBit4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit5
            // 
            this.lbl_ErrorCodeBit5.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit5.Location = new System.Drawing.Point(1, 173);
            this.lbl_ErrorCodeBit5.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit5.Name = "lbl_ErrorCodeBit5";
            this.lbl_ErrorCodeBit5.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit5.TabIndex = 1;
            this.lbl_ErrorCodeBit5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit6
            // 
            this.lbl_ErrorCodeBit6.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit6.Location = new System.Drawing.Point(1, 216);
            this.lbl_ErrorCodeBit6.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit6.Name = "lbl_ErrorCodeBit6";
            this.lbl_ErrorCodeBit6.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit6.TabIndex = 1;
            this.lbl_ErrorCodeBit6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit7
            // 
            this.lbl_ErrorCodeBit7.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit7.Location = new System.Drawing.Point(1, 259);
            this.lbl_ErrorCodeBit7.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit7.Name = "lbl_ErrorCodeBit7";
            this.lbl_ErrorCodeBit7.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit7.TabIndex = 1;
            this.lbl_ErrorCodeBit7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit8
            // 
            this.lbl_ErrorCodeBit8.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit8.Location = new System.Drawing.Point(1, 302);
            this.lbl_ErrorCodeBit8.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit8.Name = "lbl_ErrorCodeBit8";
            this.lbl_ErrorCodeBit8.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit8.TabIndex = 1;
            this.lbl_ErrorCodeBit8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit9
            // 
            this.lbl_ErrorCodeBit9.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit9.Location = new System.Drawing.Point(1, 345);
            this.lbl_ErrorCodeBit9.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit9.Name = "lbl_ErrorCodeBit9";
            this.lbl_ErrorCodeBit9.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit9.TabIndex = 1;
            this.lbl_ErrorCodeBit9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit10
            // 
            this.lbl_ErrorCodeBit10.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit10.Location = new System.Drawing.Point(1, 388);
            this.lbl_ErrorCodeBit10.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit10.Name = "lbl_ErrorCodeBit10";
            this.lbl_ErrorCodeBit10.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit10.TabIndex = 1;
            this.lbl_ErrorCodeBit10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit11
            // 
            this.lbl_ErrorCodeBit11.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit11.Location = new System.Drawing.Point(1, 431);
            this.lbl_ErrorCodeBit11.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit11.Name = "lbl_ErrorCodeBit11";
            this.lbl_ErrorCodeBit11.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit11.TabIndex = 1;
            this.lbl_ErrorCodeBit11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit12
            // 
            this.lbl_ErrorCodeBit12.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit12.Location = new System.Drawing.Point(1, 474);
            this.lbl_ErrorCodeBit12.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit12.Name = "lbl_ErrorCodeBit12";
            this.lbl_ErrorCodeBit12.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit12.TabIndex = 1;
            this.lbl_ErrorCodeBit12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit13
            // 
            this.lbl_ErrorCodeBit13.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit13.Location = new System.Drawing.Point(1, 517);
            this.lbl_ErrorCodeBit13.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit13.Name = "lbl_ErrorCodeBit13";
            this.lbl_ErrorCodeBit13.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit13.TabIndex = 1;
            this.lbl_ErrorCodeBit13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit14
            // 
            this.lbl_ErrorCodeBit14.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit14.Location = new System.Drawing.Point(1, 560);
            this.lbl_ErrorCodeBit14.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit14.Name = "lbl_ErrorCodeBit14";
            this.lbl_ErrorCodeBit14.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit14.TabIndex = 1;
            this.lbl_ErrorCodeBit14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit15
            // 
            this.lbl_ErrorCodeBit15.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit15.Location = new System.Drawing.Point(1, 603);
            this.lbl_ErrorCodeBit15.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorCodeBit15.Name = "lbl_ErrorCodeBit15";
            this.lbl_ErrorCodeBit15.Size = new System.Drawing.Size(124, 41);
            this.lbl_ErrorCodeBit15.TabIndex = 1;
            this.lbl_ErrorCodeBit15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ErrorCodeBit16
            // 
            this.lbl_ErrorCodeBit16.BackColor = System.Drawing.Color.White;
            this.lbl_ErrorCodeBit16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ErrorCodeBit16.Location = new System.Drawing.Point(1, 646);
            this.lbl_ErrorCodeBit16.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lbl_ErrorCodeBit16.Name = "lbl_ErrorCodeBit16";
            this.lbl_ErrorCodeBit16.Size = new System.Drawing.Size(124, 57);
            this.lbl_ErrorCodeBit16.TabIndex = 1;
            this.lbl_ErrorCodeBit16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmParallel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1179, 798);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParallel";
            this.Text = "FrmParallel";
            this.Resize += new System.EventHandler(this.FrmParallel_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
