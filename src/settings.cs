/*
 * The settings form copies the live configuration held on mainForm into its controls when it
 * loads, and turns the controls back into new configIni objects when OK is clicked. Each object is
 * saved through mainForm.systemSettingControl, and the matching mainForm field is replaced only if
 * that save returns true. Channels are stored 1-based but shown as 0-based list indices. Serial
 * settings travel as one comma string "baud,parity,databits,stopbits", with the parity written as
 * a single letter. The form never closes itself after saving; only Cancel closes it.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PBTEST
{
    public partial class settings : Form
    {
        public settings()
        {
            // Builds every panel and wires settings_Load and the three button Click handlers, so
            // the controls stay empty until Load runs.
            InitializeComponent();
        }

        private void settings_Load(object sender, EventArgs e)
        {
            // The printer list is filled before init_panel sets the combo's text to the saved
            // name. That combo is editable, so a saved name that is not among the local printers
            // still shows as text.
            initPrinter();
            init_panel();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void init_panel()
        {
            //通道设置
            comboBoxGD1.SelectedIndex = mainForm.chaneldata.Gd1 - 1;
            // Every channel list holds "1" to "8", so stored channel 3 becomes index 2. A stored 0
            // leaves nothing selected, and a stored negative value makes the SelectedIndex setter
            // throw, which stops Load.
            comboBoxGD2.SelectedIndex = mainForm.chaneldata.Gd2 - 1;
            comboBoxLFW.SelectedIndex = mainForm.chaneldata.Leftfrontweight - 1;
            comboBoxRFW.SelectedIndex = mainForm.chaneldata.Rightfrontweight - 1;
            comboBoxLBW.SelectedIndex = mainForm.chaneldata.Leftbackweight - 1;
            comboBoxRBW.SelectedIndex = mainForm.chaneldata.Rightbackweight - 1;
            comboBoxLFB.SelectedIndex = mainForm.chaneldata.Leftfrontbrake - 1;
            comboBoxRFB.SelectedIndex = mainForm.chaneldata.Rightfrontbrake - 1;
            comboBoxLBB.SelectedIndex = mainForm.chaneldata.Leftbackbrake - 1;
            comboBoxRBB.SelectedIndex = mainForm.chaneldata.Rightbackbrake - 1;
            comboBoxLHB.SelectedIndex = mainForm.chaneldata.Lefthandbrake - 1;
            comboBoxRHB.SelectedIndex = mainForm.chaneldata.Righthandbrake - 1;
            //判定值
            textBoxLFWPDZ.Text = mainForm.judgedata.Leftfrontjudgeweight.ToString();
            // The judge weights are shown as plain integers, and buttonOK_Click reads them back
            // with int.Parse.
            textBoxRFWPDZ.Text = mainForm.judgedata.Rightfrontjudgeweight.ToString();
            textBoxLBWPDZ.Text = mainForm.judgedata.Leftbackjudgeweight.ToString();
            textBoxRBWPDZ.Text = mainForm.judgedata.Rightbackjudgeweight.ToString();
            //系统设置
            radioButtonENABLEAUTOZERO.Checked = mainForm.syssettingsdata.IsAutoZero;
            // Only the enable button is driven from IsAutoZero, and buttonOK_Click reads only that
            // button back, so the flag round-trips through it alone.
            checkBoxAUTOSTART.Checked = mainForm.syssettingsdata.IsAutoStartTest;
            checkBoxAUTORECRUIT.Checked = mainForm.syssettingsdata.IsAutoCircleTest;
            checkBoxDISPLAYRESULT.Checked = mainForm.syssettingsdata.IsDisplayResult;
            checkBoxDISPLAYCHART.Checked = mainForm.syssettingsdata.IsDisplayChart;
            checkBoxPRINTREPORT.Checked = mainForm.syssettingsdata.IsPrintReport;
            // BoardLx is used directly as the list index: 0 is the general acquisition card entry
            // and 1 is the flat-plate instrument entry.
            comboBoxBoardLx.SelectedIndex = mainForm.syssettingsdata.BoardLx;
            //打印机设置
            comboBoxPRINTERNAME.Text = mainForm.printerdata.PrinterName;
            //光电开关信号
            radioButtonGDHIGHEFFECTIVE.Checked = mainForm.syssettingsdata.Gdeffectivebit == 1;
            // A Gdeffectivebit of 1 checks the high button and 0 checks the low button. Any other
            // value leaves both unchecked, and saving then writes 0.
            radioButtonGDLOWEFFECTIVE.Checked = mainForm.syssettingsdata.Gdeffectivebit == 0;
            //检测方式
            radioButtonLOCAL.Checked = mainForm.syssettingsdata.Testmethod == mainForm.localMode;
            // Both buttons are matched against mainForm's mode values. Saving writes netMode only
            // when NET is checked, and localMode otherwise.
            radioButtonNET.Checked = mainForm.syssettingsdata.Testmethod == mainForm.netMode;
            //LED串口
            checkBoxLED.Checked = mainForm.ledconfigdata.LED;
            // LEDTYPE is a 0-based index into the two LED model entries.
            comboBoxLEDXH.SelectedIndex = mainForm.ledconfigdata.LEDTYPE;
            comboBoxLEDCOM.Text = mainForm.ledconfigdata.LEDCOM;
            // The fields are split in the order baud, parity, data bits, stop bits. For example
            // "9600,N,8,1" shows 9600, NONE, 8 and 1. The parity letter N maps to NONE, O maps to
            // ODD, and any other letter maps to EVEN. A string with fewer than four fields throws
            // here.
            comboBoxLEDBAUDRATE.Text = mainForm.ledconfigdata.LEDSTRING.Split(',')[0];
            comboBoxLEDDATABITS.Text = mainForm.ledconfigdata.LEDSTRING.Split(',')[2];
            comboBoxLEDCHECKBITS.Text = mainForm.ledconfigdata.LEDSTRING.Split(',')[1] == "N" ? "NONE" : mainForm.ledconfigdata.LEDSTRING.Split(',')[1] == "O" ? "ODD" : "EVEN";
            comboBoxLEDSTOPBITS.Text = mainForm.ledconfigdata.LEDSTRING.Split(',')[3];
            //FPGA
            comboBoxFPGABAUDRATE.Text = mainForm.fpgadata.LEDSTRING.Split(',')[0];
            // Only the baud and parity fields of the FPGA string are shown, because the data and
            // stop bits are fixed when saving.
            comboBoxFPGACHECKRATES.Text = mainForm.fpgadata.LEDSTRING.Split(',')[1] == "N" ? "NONE" : mainForm.fpgadata.LEDSTRING.Split(',')[1] == "O" ? "ODD" : "EVEN";
            comboBoxFPGACOM.Text = mainForm.fpgadata.LEDCOM;
            //MCU
            comboBoxMCUBAUDRATE.Text = mainForm.mcudata.LEDSTRING.Split(',')[0];
            comboBoxMCUCHECKBITS.Text = mainForm.mcudata.LEDSTRING.Split(',')[1] == "N" ? "NONE" : mainForm.mcudata.LEDSTRING.Split(',')[1] == "O" ? "ODD" : "EVEN";
            comboBoxMCUCOM.Text = mainForm.mcudata.LEDCOM;
            //板卡串口
            comboBoxPBBAUDRATE.Text = mainForm.pbdata.LEDSTRING.Split(',')[0];
            // Uses the same parity letter mapping as the LED and FPGA strings.
            comboBoxPBCHECKBIT.Text = mainForm.pbdata.LEDSTRING.Split(',')[1] == "N" ? "NONE" : mainForm.pbdata.LEDSTRING.Split(',')[1] == "O" ? "ODD" : "EVEN";
            comboBoxPBCOM.Text = mainForm.pbdata.LEDCOM;
            //服务器配置
            textBoxServerIP.Text = mainForm.serverdata.SEVERIP;
            // The IP and port are kept as text and are not checked here or when saving.
            textBoxServerPort.Text = mainForm.serverdata.PORT;

        }
        /// <summary>
        /// 初始化打印机
        /// </summary>
        private void initPrinter()
        {
            // The list is filled anew, so a second call does not list the printers twice.
            comboBoxPRINTERNAME.Items.Clear();
            // Holds the names returned by LocalPrinter.GetLocalPrinters, in the order they come
            // back.
            foreach (String fPrinterName in LocalPrinter.GetLocalPrinters())
                comboBoxPRINTERNAME.Items.Add(fPrinterName);
        }

        private void buttonDEFAULT_Click(object sender, EventArgs e)
        {
            // This only lists the local printers again; no setting is reset.
            initPrinter();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every object is created new and filled only from the controls, so a field not set
            // below keeps the constructor's value.
            configIni.CHANELdata chaneldata = new configIni.CHANELdata();
            configIni.systemSettingData syssettingdata = new configIni.systemSettingData();
            configIni.JudgeData judgedata = new configIni.JudgeData();
            configIni.forceXsData forcedata = new configIni.forceXsData();
            configIni.printerConfig printerdata = new configIni.printerConfig();
            configIni.leddata leddata = new configIni.leddata();
            configIni.FPGAdata fpgadata = new configIni.FPGAdata();
            configIni.MCUdata mcudata = new configIni.MCUdata();
            configIni.PBdata pbdata = new configIni.PBdata();
            configIni.ledInf ledInf = new configIni.ledInf();
            configIni.serverData serverdata = new configIni.serverData();
            //通道
            chaneldata.Gd1 = comboBoxGD1.SelectedIndex + 1;
            // This is the inverse of init_panel: index 2 is saved as channel 3, and a list with no
            // selection saves 0.
            chaneldata.Gd2 = comboBoxGD2.SelectedIndex + 1;
            chaneldata.Leftfrontweight = comboBoxLFW.SelectedIndex + 1;
            chaneldata.Rightfrontweight = comboBoxRFW.SelectedIndex + 1;
            chaneldata.Leftbackweight = comboBoxLBW.SelectedIndex + 1;
            chaneldata.Rightbackweight = comboBoxRBW.SelectedIndex + 1;
            chaneldata.Leftfrontbrake = comboBoxLFB.SelectedIndex + 1;
            chaneldata.Rightfrontbrake = comboBoxRFB.SelectedIndex + 1;
            chaneldata.Leftbackbrake = comboBoxLBB.SelectedIndex + 1;
            chaneldata.Rightbackbrake = comboBoxRBB.SelectedIndex + 1;
            chaneldata.Lefthandbrake = comboBoxLHB.SelectedIndex + 1;
            chaneldata.Righthandbrake = comboBoxRHB.SelectedIndex + 1;
            //判定值
            try
            {
                judgedata.Leftfrontjudgeweight = int.Parse(textBoxLFWPDZ.Text);
                judgedata.Rightfrontjudgeweight = int.Parse(textBoxRFWPDZ.Text);
                judgedata.Leftbackjudgeweight = int.Parse(textBoxLBWPDZ.Text);
                judgedata.Rightbackjudgeweight = int.Parse(textBoxRBWPDZ.Text);
            }
            catch (Exception)
            {
                // int.Parse throws on empty text, non-digits or values outside int range.
                // Returning here comes before any save, so nothing is written and the form stays
                // open.
                MessageBox.Show("判定值必须是整数！", "提示");
                return;
            }
            //系统设置
            syssettingdata.IsAutoZero = radioButtonENABLEAUTOZERO.Checked;
            syssettingdata.IsAutoStartTest = checkBoxAUTOSTART.Checked;
            syssettingdata.IsAutoCircleTest = checkBoxAUTORECRUIT.Checked;
            syssettingdata.IsDisplayResult = checkBoxDISPLAYRESULT.Checked;
            syssettingdata.IsDisplayChart = checkBoxDISPLAYCHART.Checked;
            syssettingdata.IsPrintReport = checkBoxPRINTREPORT.Checked;
            // Saves the list index as it stands: 0 for the general card, 1 for the flat-plate
            // instrument.
            syssettingdata.BoardLx = comboBoxBoardLx.SelectedIndex;
            //打印机配置
            printerdata.PrinterName = comboBoxPRINTERNAME.Text;
            //光电开关电平信号
            syssettingdata.Gdeffectivebit = radioButtonGDHIGHEFFECTIVE.Checked ? 1 : 0;
            //检测方式
            syssettingdata.Testmethod = radioButtonNET.Checked ? mainForm.netMode : mainForm.localMode;
            //LED串口
            leddata.LED = checkBoxLED.Checked;
            leddata.LEDCOM = comboBoxLEDCOM.Text;
            leddata.LEDTYPE = comboBoxLEDXH.SelectedIndex;
            // Picking 9600, ODD, 8 and 1 yields "9600,O,8,1", which is the layout init_panel
            // splits apart.
            leddata.LEDSTRING = comboBoxLEDBAUDRATE.Text + "," + (comboBoxLEDCHECKBITS.Text == "NONE" ? "N" : (comboBoxLEDCHECKBITS.Text == "ODD" ? "O" : "E")) + "," + comboBoxLEDDATABITS.Text + "," + comboBoxLEDSTOPBITS.Text;
            //FPGA
            fpgadata.LEDCOM = comboBoxFPGACOM.Text;
            // The FPGA, MCU and plate card strings always end in ",8,1" because they have no data
            // bit or stop bit controls.
            fpgadata.LEDSTRING = comboBoxFPGABAUDRATE.Text + "," + (comboBoxFPGACHECKRATES.Text == "NONE" ? "N" : (comboBoxFPGACHECKRATES.Text == "ODD" ? "O" : "E")) + "," + "8" + "," + "1";
            //MCU
            mcudata.LEDCOM = comboBoxMCUCOM.Text;
            mcudata.LEDSTRING = comboBoxMCUBAUDRATE.Text + "," + (comboBoxMCUCHECKBITS.Text == "NONE" ? "N" : (comboBoxMCUCHECKBITS.Text == "ODD" ? "O" : "E")) + "," + "8" + "," + "1";
            //板卡串口
            pbdata.LEDCOM = comboBoxPBCOM.Text;
            pbdata.LEDSTRING = comboBoxPBBAUDRATE.Text + "," + (comboBoxPBCHECKBIT.Text == "NONE" ? "N" : (comboBoxPBCHECKBIT.Text == "ODD" ? "O" : "E")) + "," + "8" + "," + "1";
            //服务器配置
            serverdata.SEVERIP = textBoxServerIP.Text;
            serverdata.PORT = textBoxServerPort.Text;
            // Becomes false on any failed save. Every later save is still attempted, so one
            // section can be written even when another fails.
            bool bsaveok = true;

            //保存配置文件
            if (!mainForm.systemSettingControl.saveChanelConfigIni(chaneldata))//通道保存
            {
                MessageBox.Show("通道保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                // After a successful save, the live channel map is replaced only when the board
                // type index is 0. With the plate instrument selected, the file changes but
                // mainForm keeps its previous channels.
                if (comboBoxBoardLx.SelectedIndex == 0)
                    mainForm.chaneldata = chaneldata;//全局变量赋值
            }
            if (!mainForm.systemSettingControl.saveJudgeData(judgedata))//判定值保存
            {
                MessageBox.Show("判定值保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                // A failed save leaves the old mainForm object in place, so the live values and
                // the saved file can differ section by section.
                mainForm.judgedata = judgedata;//全局变量赋值
            }
            if (!mainForm.systemSettingControl.saveSysSettingsIni(syssettingdata))//系统设置信息保存
            {
                MessageBox.Show("系统配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.syssettingsdata = syssettingdata;
            }
            if (!mainForm.systemSettingControl.savePrinterInfIni(printerdata))//打印机配置信息保存
            {
                MessageBox.Show("打印机配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.printerdata = printerdata;
            }
            if (!mainForm.systemSettingControl.saveLedConfigData(leddata))//LED串口配置信息保存
            {
                MessageBox.Show("LED配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.ledconfigdata = leddata;
            }
            if (!mainForm.systemSettingControl.saveMcuConfigData(mcudata))
            {
                MessageBox.Show("MCU配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.mcudata = mcudata;
            }

            if (!mainForm.systemSettingControl.saveFpgaConfigData(fpgadata))
            {
                MessageBox.Show("FPGA配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.fpgadata = fpgadata;
            }

            if (!mainForm.systemSettingControl.savePBConfigData(pbdata))
            {
                MessageBox.Show("平板采集卡配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.pbdata = pbdata;
            }
            if (!mainForm.systemSettingControl.saveserverdata(serverdata))
            {
                MessageBox.Show("服务器信息配置信息保存过程中出错！", "提示");
                bsaveok = false;
            }
            else
            {
                mainForm.serverdata = serverdata;
            }
            if (bsaveok)
            {
                // This message appears only when all nine saves returned true. The form stays open
                // either way.
                MessageBox.Show("保存成功！", "提示");
                bsaveok = false;
            }
        }

        private void buttonCANCEL_Click(object sender, EventArgs e)
        {
            // Closes without saving. Edits made in the controls are dropped, and the mainForm
            // fields are not touched.
            this.Close();
        }


    }
}
