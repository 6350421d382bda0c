/*
 * Copies the per-BMS values that UpgradeProtrol keeps in static arrays onto this form's labels and
 * warning list. Each ShowXXX method reads slot BmsId - 1 of its matching array, so BmsId is
 * 1-based, and writes formatted text with units. Show0x400Data and Show0x401Data use the cell
 * count and sensor count from m_s408Data to decide which voltage and temperature labels to fill,
 * so those counts must already hold values before cell or temperature text can appear.
 * Show0x409Data turns 64 error bits into list box entries through InsertAlarm and DeleteAlarm.
 * Every method sets control properties directly, so under WinForms rules it must run on the thread
 * that owns the form.
 */
using System;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmDataMonitor : Form
    {
        /// <summary>
        /// Fills three cell-voltage labels per call, chosen by index 1 to 16, so sixteen calls
        /// cover lbl_Cell01 to lbl_Cell48. Each call also refreshes the four range headers from the
        /// cell count.
        /// </summary>
        public void Show0x400Data(UInt16 index, int BmsId)
        {
            // In COMM_ETH mode nothing is updated until the 408 slot's data_recieve_flag is true;
            // the empty branch leaves every label as it was. In any other communication mode the
            // flag is not checked and the update always runs.
            if (FrmMain.CommStus == (int)FrmMain.COMMSTUS.COMM_ETH && false == UpgradeProtrol.m_s408Data[BmsId - 1].data_recieve_flag)
            {
            }
            else
            {
                // nIndex is the zero-based position of the first of the three cells for this
                // index: index 1 gives 0 (cells 0 to 2), index 5 gives 12 (lbl_Cell13 to
                // lbl_Cell15), and index 16 gives 45 (lbl_Cell46 to lbl_Cell48). The switch has no
                // case for 0 or for values above 16, so such calls change only the header labels.
                UInt16 nIndex = (UInt16)((index - 1) * 3);
                // Range headers follow the cell count. For example, bat_serial_num 25 sets
                // label_Cell05 to "11-20" and label_Cell06 to "21-30", and blanks label_Cell07 and
                // label_Cell08. Headers for cells 1 to 10 are not touched here.
                if (UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num > 10)
                    label_Cell05.Text = "11-20";
                else
                    label_Cell05.Text = "";
                if (UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num > 20)
                    label_Cell06.Text = "21-30";
                else
                    label_Cell06.Text = "";
                if (UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num > 30)
                    label_Cell07.Text = "31-40";
                else
                    label_Cell07.Text = "";
                if (UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num > 40)
                    label_Cell08.Text = "41-48";
                else
                    label_Cell08.Text = "";
                // Each case ties one fixed trio of labels to positions nIndex, nIndex+1 and
                // nIndex+2. Only the label names differ between cases, so adding cells means
                // adding another case with its three labels.
                switch (index)
                {
                    case 1:
                        // A cell is written only if its zero-based position is below
                        // bat_serial_num, which keeps the cell_volt reads within the reported
                        // count. Positions at or past the count keep whatever text they already
                        // had and are not cleared. For example, with 25 cells and index 9, only
                        // position 24 (lbl_Cell25) is written.
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell01.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell02.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell03.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 2:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell04.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell05.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell06.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 3:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell07.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell08.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell09.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 4:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell10.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell11.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell12.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 5:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell13.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell14.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell15.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 6:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell16.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell17.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell18.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 7:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell19.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell20.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell21.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 8:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell22.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell23.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell24.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 9:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell25.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell26.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell27.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 10:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell28.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell29.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell30.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 11:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell31.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell32.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell33.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 12:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell34.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell35.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell36.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 13:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell37.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell38.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell39.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 14:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell40.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell41.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell42.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 15:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell43.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell44.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell45.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                    case 16:
                        if (nIndex < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell46.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex].ToString() + "V";
                        if ((nIndex + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell47.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 1].ToString() + "V";
                        if ((nIndex + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].bat_serial_num)
                            lbl_Cell48.Text = UpgradeProtrol.m_s400Data[BmsId - 1].cell_volt[nIndex + 2].ToString() + "V";
                        break;
                }
            }
        }
        /// <summary>
        /// Fills up to seven temperature labels per index. Index 1 covers sensor positions 0 to 6
        /// (lbl_Temp01 to lbl_Temp07), and index 2 covers positions 7 to 13 (lbl_Temp08 to
        /// lbl_Temp14). Index 3 covers only positions 14 and 15 (lbl_Temp15 and lbl_Temp16). Any
        /// other index changes nothing.
        /// </summary>
        public void Show0x401Data(UInt16 index, int BmsId)
        {
            if (1 == index)
            {
                // Position (index - 1) * 7 + k is shown only if it is below ntc_num; otherwise the
                // label gets Placeholder. Unlike the cell voltages, unused slots are therefore
                // reset on every call. A raw reading of exactly 215 is shown as "--" instead of a
                // number with ℃.
                if ((index - 1) * 7 < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp01.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7].ToString() + "℃";
                else
                    lbl_Temp01.Text = Placeholder;

                if (((index - 1) * 7 + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp02.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1].ToString() + "℃";
                else
                    lbl_Temp02.Text = Placeholder;
                if (((index - 1) * 7 + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp03.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 2] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 2].ToString() + "℃";
                else
                    lbl_Temp03.Text = Placeholder;

                if (((index - 1) * 7 + 3) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp04.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 3] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 3].ToString() + "℃";
                else
                    lbl_Temp04.Text = Placeholder;
                if (((index - 1) * 7 + 4) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp05.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 4] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 4].ToString() + "℃";
                else
                    lbl_Temp05.Text = Placeholder;

                if (((index - 1) * 7 + 5) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp06.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 5] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 5].ToString() + "℃";
                else
                    lbl_Temp06.Text = Placeholder;
                if (((index - 1) * 7 + 6) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp07.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 6] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 6].ToString() + "℃";
                else
                    lbl_Temp07.Text = Placeholder;
            }
            else if (2 == index)
            {
                // Same rule as group 1, with an offset of 7. For example, ntc_num 9 shows
                // positions 7 and 8 on lbl_Temp08 and lbl_Temp09, and sets lbl_Temp10 to
                // lbl_Temp14 to Placeholder.
                if ((index - 1) * 7 < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp08.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7].ToString() + "℃";
                else
                    lbl_Temp08.Text = Placeholder;

                if (((index - 1) * 7 + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp09.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1].ToString() + "℃";
                else
                    lbl_Temp09.Text = Placeholder;
                if (((index - 1) * 7 + 2) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp10.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 2] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 2].ToString() + "℃";
                else
                    lbl_Temp10.Text = Placeholder;

                if (((index - 1) * 7 + 3) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp11.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 3] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 3].ToString() + "℃";
                else
                    lbl_Temp11.Text = Placeholder;
                if (((index - 1) * 7 + 4) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp12.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 4] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 4].ToString() + "℃";
                else
                    lbl_Temp12.Text = Placeholder;

                if (((index - 1) * 7 + 5) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp13.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 5] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 5].ToString() + "℃";
                else
                    lbl_Temp13.Text = Placeholder;
                if (((index - 1) * 7 + 6) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp14.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 6] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 6].ToString() + "℃";
                else
                    lbl_Temp14.Text = Placeholder;
            }
            else if (3 == index)
            {
                // Group 3 checks only positions 14 and 15. A sensor count above 16 has no label to
                // show the extra readings.
                if ((index - 1) * 7 < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp15.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7].ToString() + "℃";
                else
                    lbl_Temp15.Text = Placeholder;

                if (((index - 1) * 7 + 1) < UpgradeProtrol.m_s408Data[BmsId - 1].ntc_num)
                    lbl_Temp16.Text = UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1] == 215 ? "--" : UpgradeProtrol.m_s401Data[BmsId - 1].cell_temp[(index - 1) * 7 + 1].ToString() + "℃";
                else
                    lbl_Temp16.Text = Placeholder;
            }
        }

        /// <summary>
        /// Copies six summary values from the m_s402Data slot, each through Convert.ToString,
        /// adding "V", "A" or "%" where shown; Life gets no unit. BmsId is not range-checked, so 0,
        /// or a value past the array length, throws IndexOutOfRangeException. The same applies to
        /// every per-BMS method here.
        /// </summary>
        public void Show0x402Data(int BmsId)
        {
            lbl_Voltage.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
            lbl_Current.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
            lbl_BackupCur.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_backup_curr) + "A";
            lbl_SOC.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
            lbl_Life.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
            lbl_SOH.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soh) + "%";
        }
        public void Show0x403Data(int BmsId)
        {
            // Power above 1050 is shown in kilowatts by dividing by 1000f: 1500 becomes "1.5KW".
            // Values of 1050 and below stay in watts, so 1050 gives "1050W". Negative values
            // always take the watt branch.
            if (UpgradeProtrol.m_s403Data[BmsId - 1].Power > 1050)
                lbl_Power.Text = Convert.ToString(UpgradeProtrol.m_s403Data[BmsId - 1].Power / 1000f) + "KW";
            else
                lbl_Power.Text = Convert.ToString(UpgradeProtrol.m_s403Data[BmsId - 1].Power) + "W";
        }
        /// <summary>
        /// Shows the highest and lowest cell voltages with their cell numbers. The two extremes are
        /// labelled "V", while the difference is printed unchanged with "mV".
        /// </summary>
        public void Show0x404Data(int BmsId)
        {
            lbl_MaxCellVlg.Text = Convert.ToString(UpgradeProtrol.m_s404Data[BmsId - 1].max_cell_v) + "V";
            lbl_MaxCellNo.Text = Convert.ToString(UpgradeProtrol.m_s404Data[BmsId - 1].max_cell_v_no);
            lbl_MinCellVlg.Text = Convert.ToString(UpgradeProtrol.m_s404Data[BmsId - 1].min_cell_v) + "V";
            lbl_MinCellNo.Text = Convert.ToString(UpgradeProtrol.m_s404Data[BmsId - 1].min_cell_v_no);
            lbl_DifVlg.Text = Convert.ToString(UpgradeProtrol.m_s404Data[BmsId - 1].diff_v) + "mV";
        }
        /// <summary>
        /// Shows the temperature extremes in the same layout as Show0x404Data. The 215 check from
        /// Show0x401Data is not applied here, so every raw value prints as a number with ℃.
        /// </summary>
        public void Show0x405Data(int BmsId)
        {
            lbl_MaxTmp.Text = Convert.ToString(UpgradeProtrol.m_s405Data[BmsId - 1].max_t) + "℃";
            lbl_MaxTmpNo.Text = Convert.ToString(UpgradeProtrol.m_s405Data[BmsId - 1].max_t_no);
            lbl_MinTmp.Text = Convert.ToString(UpgradeProtrol.m_s405Data[BmsId - 1].min_t) + "℃";
            lbl_MinTmpNo.Text = Convert.ToString(UpgradeProtrol.m_s405Data[BmsId - 1].min_t_no);
            lbl_DifTmp.Text = Convert.ToString(UpgradeProtrol.m_s405Data[BmsId - 1].diff_t) + "℃";
        }
        public void Show0x406Data(int BmsId)
        {
            // Each status field is compared only against the listed values. A value with no
            // matching branch leaves the label's text and colour from the previous call. For both
            // the charge and discharge labels, 0 shows red "OFF" and 1 shows green (0, 192, 0)
            // "ON".
            if (0 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
            {
                lbl_CMOSstatus.Text = "OFF";
                lbl_CMOSstatus.ForeColor = System.Drawing.Color.Red;
            }
            else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
            {
                lbl_CMOSstatus.Text = "ON";
                lbl_CMOSstatus.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            }

            if (0 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
            {
                lbl_DMOSstatus.Text = "OFF";
                lbl_DMOSstatus.ForeColor = System.Drawing.Color.Red;
            }
            else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
            {
                lbl_DMOSstatus.Text = "ON";
                lbl_DMOSstatus.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            }

            // The precharge, heat and fan labels use lower-case text and never change colour. The
            // heat field also maps 2 to "err"; any other value again leaves the text unchanged.
            if (0 == UpgradeProtrol.m_s406Data[BmsId - 1].pre_mos_statues)
            {
                lbl_PchMos.Text = "off";
            }
            else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].pre_mos_statues)
            {
                lbl_PchMos.Text = "on";
            }

            if (0 == UpgradeProtrol.m_s406Data[BmsId - 1].heat_mos_statues)
            {
                lbl_HeatStatus.Text = "off";
            }
            else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].heat_mos_statues)
            {
                lbl_HeatStatus.Text = "on";
            }
            else if (2 == UpgradeProtrol.m_s406Data[BmsId - 1].heat_mos_statues)
            {
                lbl_HeatStatus.Text = "err";
            }

            if (0 == UpgradeProtrol.m_s406Data[BmsId - 1].fan_mos_statues)
            {
                lbl_FanStatus.Text = "off";
            }
            else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].fan_mos_statues)
            {
                lbl_FanStatus.Text = "on";
            }
        }
        /// <summary>
        /// Shows two detect flags, then seven output bits and seven input bits. A detect flag shows
        /// "on" only when it equals exactly 1, and any other value shows "off". So, unlike
        /// Show0x406Data, every label here is rewritten on each call.
        /// </summary>
        public void Show0x407Data(int BmsId)
        {
            if (1 == UpgradeProtrol.m_s407Data[BmsId - 1].ChgDetect)
            {
                lbl_ChgEck.Text = "on";
            }
            else
            {
                lbl_ChgEck.Text = "off";
            }

            if (1 == UpgradeProtrol.m_s407Data[BmsId - 1].LoadDetect)
            {
                lbl_DsgEck.Text = "on";
            }
            else
            {
                lbl_DsgEck.Text = "off";
            }

            //digital output
            byte DoStatus = UpgradeProtrol.m_s407Data[BmsId - 1].DoSt;

            // Each test masks one bit and compares the result with that same mask, so the label
            // shows "on" exactly when the bit is set. For example, DoSt 0x05 gives Do1 on, Do2
            // off, Do3 on, and Do4 to Do7 off. Bit 7 (0x80) has no label and is ignored.
            if (1 == (DoStatus & 0x01))
            {
                lbl_Do1.Text = "on";
            }
            else
            {
                lbl_Do1.Text = "off";
            }

            if (2 == (DoStatus & 0x02))
            {
                lbl_Do2.Text = "on";
            }
            else
            {
                lbl_Do2.Text = "off";
            }

            if (4 == (DoStatus & 0x04))
            {
                lbl_Do3.Text = "on";
            }
            else
            {
                lbl_Do3.Text = "off";
            }

            if (8 == (DoStatus & 0x08))
            {
                lbl_Do4.Text = "on";
            }
            else
            {
                lbl_Do4.Text = "off";
            }

            // 0x010 is hexadecimal 16, the value it is compared with, so this tests bit 4 the same
            // way as the other checks.
            if (16 == (DoStatus & 0x010))
            {
                lbl_Do5.Text = "on";
            }
            else
            {
                lbl_Do5.Text = "off";
            }

            if (32 == (DoStatus & 0x20))
            {
                lbl_Do6.Text = "on";
            }
            else
            {
                lbl_Do6.Text = "off";
            }

            if (64 == (DoStatus & 0x40))
            {
                lbl_Do7.Text = "on";
            }
            else
            {
                lbl_Do7.Text = "off";
            }

            //Diginal input
            DoStatus = UpgradeProtrol.m_s407Data[BmsId - 1].DiSt;

            // DoStatus now holds DiSt, the input byte. The same seven masks, bits 0 to 6, drive
            // lbl_Di1 to lbl_Di7; DiSt 0x40 sets only lbl_Di7 to "on".
            if (1 == (DoStatus & 0x01))
            {
                lbl_Di1.Text = "on";
            }
            else
            {
                lbl_Di1.Text = "off";
            }

            if (2 == (DoStatus & 0x02))
            {
                lbl_Di2.Text = "on";
            }
            else
            {
                lbl_Di2.Text = "off";
            }

            if (4 == (DoStatus & 0x04))
            {
                lbl_Di3.Text = "on";
            }
            else
            {
                lbl_Di3.Text = "off";
            }

            if (8 == (DoStatus & 0x08))
            {
                lbl_Di4.Text = "on";
            }
            else
            {
                lbl_Di4.Text = "off";
            }

            if (16 == (DoStatus & 0x010))
            {
                lbl_Di5.Text = "on";
            }
            else
            {
                lbl_Di5.Text = "off";
            }

            if (32 == (DoStatus & 0x20))
            {
                lbl_Di6.Text = "on";
            }
            else
            {
                lbl_Di6.Text = "off";
            }

            if (64 == (DoStatus & 0x40))
            {
                lbl_Di7.Text = "on";
            }
            else
            {
                lbl_Di7.Text = "off";
            }
        }
        public void Show0x408Data(int BmsId)
        {
            // RemainCap is converted to double and formatted with "f2", which gives two decimals
            // in the current culture: 12.5 becomes "12.50Ah". CycleTime is shown as a plain number
            // with no unit.
            lbl_RSCap.Text = Convert.ToDouble(UpgradeProtrol.m_s408Data[BmsId - 1].RemainCap).ToString("f2") + "Ah";
            lbl_Loop.Text = Convert.ToString(UpgradeProtrol.m_s408Data[BmsId - 1].CycleTime);
        }

        /// <summary>
        /// Removes list entries that match the given alarm name. Matching uses object.Equals on
        /// each item, so string items match by value. InsertAlarm never adds a duplicate, so an
        /// entry added through it matches at most once.
        /// </summary>
        protected void DeleteAlarm(string strAlarmShowName)
        {
            for (int j = 0; j < lb_WarnningList.Items.Count; ++j)
            {
                if (lb_WarnningList.Items[j].Equals(strAlarmShowName))
                {
                    lb_WarnningList.Items.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// Scans the list from the start and returns true at the first equal item, or false if none
        /// matches or the list is empty. InsertAlarm calls it for each set error bit, so one
        /// Show0x409Data update may scan the list up to 64 times.
        /// </summary>
        protected bool IsAlarmAlreadyExist(string strAlarmShowName)
        {
            ///被检测的字符串在 lb_WarnningList.Items 中是否存在,如果存在则返回True
            for (int j = 0; j < lb_WarnningList.Items.Count; ++j)
            {
                if (lb_WarnningList.Items[j].Equals(strAlarmShowName))
                {
                    return true;
                }
            }

            return false;
        }

        protected void InsertAlarm(string strAlarmShowName)
        {
            // The method does nothing if the name is already listed or is the empty string. New
            // names are appended at the end, so the list keeps the order in which alarms first
            // appeared.
            if (IsAlarmAlreadyExist(strAlarmShowName))
            {
                return;
            }
            else if (strAlarmShowName != string.Empty)
                lb_WarnningList.Items.Add(strAlarmShowName);
        }
        public void Show0x409Data(int BmsId)
        {
            // Collects the eight error bytes of this BMS slot in order, so ErrCode[i] holds the
            // field ErrCode(i+1). The loop below depends on this order for its alarm names.
            byte[] ErrCode = { UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1, UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2,
                UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3, UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4,
                UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5, UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6,
                UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7, UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8 };
            for (int i = 0; i < ErrCode.Length; i++)
            {
                for (int bit = 0; bit < 8; bit++)
                {
                    // Builds 64 names, from "ErrCode1 bit0" to "ErrCode8 bit7". A set bit inserts
                    // its name and a clear bit removes it, so these entries follow the current
                    // bits. For example, ErrCode3 = 0x05 lists "ErrCode3 bit0" and "ErrCode3 bit2"
                    // and removes the other six ErrCode3 names. List entries with other names are
                    // left alone.
                    string strAlarm = "ErrCode" + (i + 1) + " bit" + bit;
                    if ((ErrCode[i] & (1 << bit)) != 0)
                        InsertAlarm(strAlarm);
                    else
                        DeleteAlarm(strAlarm);
                }
            }
        }
        /// <summary>
        /// 限流状态与限流电流
        /// </summary>
        public void Show0x40DData()
        {
            // Reads the single shared m_s40DData rather than a per-BMS slot, which is why this
            // method takes no BmsId. A limit_state other than 0 or 1 leaves the status text
            // unchanged.
            if (0 == UpgradeProtrol.m_s40DData.limit_state)
                lbl_LmtCurStatus.Text = "off";
            else if (1 == UpgradeProtrol.m_s40DData.limit_state)
                lbl_LmtCurStatus.Text = "on";
            // The limit current is written on every call, whatever limit_state holds.
            lbl_LmtCur.Text = Convert.ToString(UpgradeProtrol.m_s40DData.limit_cur) + "A";
        }
        /// <summary>
        /// 4G模块状态与在线数量
        /// </summary>
        public void Show0x46BData()
        {
            // Reads static UpgradeProtrol fields directly, not a per-BMS slot, and shows each
            // through Convert.ToString with no unit. The online count comes from
            // m_s412Data.OnlineNum.
            lbl_SignalLevel.Text = Convert.ToString(UpgradeProtrol.signal_level);
            lbl_label_NetConnStatus.Text = Convert.ToString(UpgradeProtrol.net_conn_status);
            lbl_LocationStatus.Text = Convert.ToString(UpgradeProtrol.location_status);
            lbl_ServerConnStatus.Text = Convert.ToString(UpgradeProtrol.server_conn_status);
            lbl_OnlineNum.Text = Convert.ToString(UpgradeProtrol.m_s412Data.OnlineNum);
        }

        /// <summary>
        /// Despite its name, this changes the label's text colour (ForeColor), not its background:
        /// true gives blue, and false gives green (0, 192, 0).
        /// </summary>
        protected void SetVoltBkColor(bool val, System.Windows.Forms.Label lbl)
        {
            System.Drawing.Color col1 = System.Drawing.Color.FromArgb(0, 192, 0);
            System.Drawing.Color col2 = System.Drawing.Color.Blue;
            if (val)
            {
                // The colour is assigned only when it differs from the current one, so repeated
                // calls with the same flag do not set the property again.
                if (lbl.ForeColor != col2)
                    lbl.ForeColor = col2;
            }
            else
            {
                if (lbl.ForeColor != col1)
                    lbl.ForeColor = col1;
            }
        }

    }
}
