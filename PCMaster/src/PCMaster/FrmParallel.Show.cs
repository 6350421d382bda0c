/*
 * Shows the live readings of each board in a parallel battery set on this form's numbered rows of
 * labels. The readings come from two tables of decoded messages held by UpgradeProtrol. One table
 * gives pack voltage, current, state of charge and a Life value. The other gives the charge and
 * discharge MOS switch states. Each method takes a 1-based board id, zeroes that board's slot in
 * the shared static timeout array, and may swap the id for SerialUpgrade.CanParallelBoardID when
 * FrmMain.CommStus is 2. It then fills the row of labels numbered by the resulting id, reading the
 * table at id minus 1.
 */
using System;
using System.Windows.Forms;

namespace PCMaster {
	public partial class FrmParallel : Form
	{
		/// <summary>
		/// Slot n-1 belongs to board n. Both show methods write 0 into a board's slot each time one
		/// of its messages is shown here. Because the array is static, every FrmParallel instance
		/// shares it, and it lives on after any one form closes. Its length is
		/// UpgradeProtrol.BoardMaxNumber, so any id passed to the show methods must be no larger
		/// than that.
		/// </summary>
		public static int[] parallelConnTimeOut = new int[UpgradeProtrol.BoardMaxNumber]; //主板与从板连接通讯超时--必须放到外面 不能放在定时器里面

		/// <summary>
		/// Fills the voltage, current, SOC and Life labels of one board's row and marks that row as
		/// on. Control text is set directly, so, as with any WinForms control, this must run on the
		/// form's UI thread.
		/// </summary>
		public void Show0x402Data(int BmsId) {
			// The counter is reset with the id as passed in, before the remap below. An id of 0, a
			// negative id, or one above BoardMaxNumber throws IndexOutOfRangeException here,
			// before any label changes.
			FrmParallel.parallelConnTimeOut[BmsId-1] = 0;
			// In this mode the data is still read and shown under the remapped id. For example, if
			// the incoming id is 1 and CanParallelBoardID is 3, timeout slot 0 is zeroed, but
			// m_s402Data[2] fills the row 3 labels.
			if(FrmMain.CommStus == 2) {
				BmsId = SerialUpgrade.CanParallelBoardID; //为了USB连接抬头按照从机进行展示
			}

			// There is no default branch. An id outside 1 to 16 after the remap changes no label,
			// even though its timeout slot was already zeroed.
			switch(BmsId)
			{
				// Every case below is the same except for the label suffix. Case n reads
				// m_s402Data[n-1] and writes the labels ending in n, so a change to one field or
				// format must be made in all sixteen cases.
				case 1:
					// This state label is also set by Show0x406Data, so a message of either kind
					// is enough to show the board as on.
					lbl_pState1.Text = MultiLanguage.label_pStateOn;
					// The unit is added after Convert.ToString formats the raw field. No scaling
					// or rounding is done here, so the value appears exactly as it is stored in
					// m_s402Data.
					lbl_Voltage1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					// The SOC field is shown as a percentage with no range check. A stored value
					// above 100 is displayed as it is.
					lbl_SOC1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					// Unlike the other three readings, Life gets no unit suffix.
					lbl_Life1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 2:
					lbl_pState2.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 3:
					lbl_pState3.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 4:
					lbl_pState4.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 5:
					lbl_pState5.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 6:
					lbl_pState6.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 7:
					lbl_pState7.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				// Rows 8 and later follow the same pattern. Only the label suffix and the table
				// index change.
				case 8:
					lbl_pState8.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 9:
					lbl_pState9.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 10:
					lbl_pState10.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 11:
					lbl_pState11.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 12:
					lbl_pState12.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 13:
					lbl_pState13.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 14:
					lbl_pState14.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				case 15:
					lbl_pState15.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
				// Row 16 is the last row this switch handles. A larger id, whether passed in
				// directly or taken from CanParallelBoardID, leaves every label unchanged.
				case 16:
					lbl_pState16.Text = MultiLanguage.label_pStateOn;
					lbl_Voltage16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
					lbl_Current16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
					lbl_SOC16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
					lbl_Life16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
					break;
			}
		}

		/// <summary>
		/// Updates one board's charge and discharge MOS labels from m_s406Data and marks that row
		/// as on. It uses the same id handling as Show0x402Data.
		/// </summary>
		public void Show0x406Data(int BmsId) {
			// As in Show0x402Data, the timeout slot is chosen by the incoming id. The id must be
			// between 1 and BoardMaxNumber, or this line throws before any label changes.
			FrmParallel.parallelConnTimeOut[BmsId-1] = 0;
			// After this swap, both the m_s406Data index and the row of labels follow
			// CanParallelBoardID, not the id that was passed in.
			if(FrmMain.CommStus == 2) {
				BmsId = SerialUpgrade.CanParallelBoardID; //为了USB连接抬头按照从机进行展示
			}

			// Ids outside 1 to 16 match no case and leave the form as it was.
			switch(BmsId)
			{
				// Each case applies the same two-label mapping to m_s406Data[n-1] and writes the
				// labels ending in n. A change to the mapping must be repeated in all sixteen
				// cases.
				case 1:
					lbl_pState1.Text = MultiLanguage.label_pStateOn;
					// Only 0 and 1 are mapped, to "OFF" and "ON". Any other value falls through
					// both branches and leaves the label showing whatever it showed before, which
					// may be text from an earlier message.
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus1.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus1.Text = "ON";
					}
					// The discharge switch is checked on its own, after the charge switch. For
					// example, a charge value of 1 with a discharge value of 0 shows "ON" and
					// "OFF".
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus1.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus1.Text = "ON";
					}
					break;
				// Rows 2 and later repeat the row 1 logic. Only the label suffix and the
				// m_s406Data index differ.
				case 2:
					lbl_pState2.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus2.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus2.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus2.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus2.Text = "ON";
					}
					break;
				case 3:
					lbl_pState3.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus3.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus3.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus3.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus3.Text = "ON";
					}
					break;
				case 4:
					lbl_pState4.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus4.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus4.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus4.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus4.Text = "ON";
					}
					break;
				case 5:
					lbl_pState5.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus5.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus5.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus5.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus5.Text = "ON";
					}
					break;
				case 6:
					lbl_pState6.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus6.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus6.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus6.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus6.Text = "ON";
					}
					break;
				case 7:
					lbl_pState7.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus7.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus7.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus7.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus7.Text = "ON";
					}
					break;
				// Row 8 follows the same pattern: the state label, then the charge and discharge
				// labels from m_s406Data[7].
				case 8:
					lbl_pState8.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus8.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus8.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus8.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus8.Text = "ON";
					}
					break;
				case 9:
					lbl_pState9.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus9.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus9.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus9.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus9.Text = "ON";
					}
					break;
				case 10:
					lbl_pState10.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus10.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus10.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus10.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus10.Text = "ON";
					}
					break;
				case 11:
					lbl_pState11.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus11.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus11.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus11.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus11.Text = "ON";
					}
					break;
				case 12:
					lbl_pState12.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus12.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus12.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus12.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus12.Text = "ON";
					}
					break;
				case 13:
					lbl_pState13.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus13.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus13.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus13.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus13.Text = "ON";
					}
					break;
				case 14:
					lbl_pState14.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus14.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus14.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus14.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus14.Text = "ON";
					}
					break;
				case 15:
					lbl_pState15.Text = MultiLanguage.label_pStateOn;
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus15.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus15.Text = "ON";
					}
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus15.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus15.Text = "ON";
					}
					break;
				// This is the last row handled. The remapped id must be 16 or less for any label
				// here to change.
				case 16:
					lbl_pState16.Text = MultiLanguage.label_pStateOn;
					// The "OFF"/"ON" text is a fixed literal and does not come from MultiLanguage,
					// unlike the state label above it.
					if(UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 0) {
						lbl_CMOSstatus16.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues) {
						lbl_CMOSstatus16.Text = "ON";
					}
					// As with the charge label, a discharge value other than 0 or 1 leaves
					// lbl_DMOSstatus16 unchanged.
					if(UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 0) {
						lbl_DMOSstatus16.Text = "OFF";
					}
					else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues) {
						lbl_DMOSstatus16.Text = "ON";
					}
					break;
			}
		}


	}
}
