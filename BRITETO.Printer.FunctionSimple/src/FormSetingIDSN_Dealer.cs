/*
 * A form that reads and writes two device strings, a printer name and factory info, on the printer
 * passed to SetPrinter. SetPrinter must run before Read or Write, because DoAction uses the stored
 * printer and isTSC chooses between TSPL and ESC commands. Read and Write share one click handler.
 * Write is validated first by CheckValue and checkOne. The checkboxes decide which of the two
 * fields each action touches. The constructor loads localized message fragments that validation
 * uses, and IsDealer shows or hides the Write button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BRITETO.Printer.malg;


namespace BRITETO.Printer.FunctionSimple
{
    public class FormSetingIDSN_Dealer : System.Windows.Forms.Form
    {
        System.Windows.Forms.Label labPrintName;
        private System.Windows.Forms.CheckBox checkPrinterName;
        private System.Windows.Forms.TextBox txtPrinterName;
        System.Windows.Forms.Label labFactoryInfo;
        private System.Windows.Forms.CheckBox checkFactoryInfo;
        private System.Windows.Forms.TextBox txtFactoryInfo;
        private System.Windows.Forms.GroupBox groupDeviceInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        /// <summary>
        /// Filled by readResources from the constructor. noEmpty and tooLong are appended to the
        /// format strings in checkOne.
        /// </summary>
        string factoryInfo = "";
        string noEmpty = "";
        string tooLong = "";
        private bool isFactory;
        private bool isDealer;
        private System.ComponentModel.IContainer components = null;
        private String PrinterName = "";
        private string BTMACAddress = "MPTEII,SMP-M250,SM-L200,";
        /// <summary>
        /// True when the printer's protocol equals TSPL_Protocol. It selects the TSPL command set
        /// in DoAction and the ESC set otherwise.
        /// </summary>
        private bool isTSC;
        private string SaveFilePath = "";
        private BasePrinter printer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetingIDSN_Dealer));
            this.labPrintName = new System.Windows.Forms.Label();
            this.checkPrinterName = new System.Windows.Forms.CheckBox();
            this.txtPrinterName = new System.Windows.Forms.TextBox();
            this.labFactoryInfo = new System.Windows.Forms.Label();
            this.checkFactoryInfo = new System.Windows.Forms.CheckBox();
            this.txtFactoryInfo = new System.Windows.Forms.TextBox();
            this.groupDeviceInfo = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.groupDeviceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPrintName
            // 
            resources.ApplyResources(this.labPrintName, "labPrintName");
            this.labPrintName.Name = "labPrintName";
            // 
            // checkPrinterName
            // 
            resources.ApplyResources(this.checkPrinterName, "checkPrinterName");
            this.checkPrinterName.Checked = true;
            this.checkPrinterName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPrinterName.Name = "checkPrinterName";
            this.checkPrinterName.UseVisualStyleBackColor = true;
            // 
            // txtPrinterName
            // 
            resources.ApplyResources(this.txtPrinterName, "txtPrinterName");
            this.txtPrinterName.Name = "txtPrinterName";
            // 
            // labFactoryInfo
            // 
            resources.ApplyResources(this.labFactoryInfo, "labFactoryInfo");
            this.labFactoryInfo.Name = "labFactoryInfo";
            // 
            // checkFactoryInfo
            // 
            resources.ApplyResources(this.checkFactoryInfo, "checkFactoryInfo");
            this.checkFactoryInfo.Checked = true;
            this.checkFactoryInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFactoryInfo.Name = "checkFactoryInfo";
            this.checkFactoryInfo.UseVisualStyleBackColor = true;
            // 
            // txtFactoryInfo
            // 
            resources.ApplyResources(this.txtFactoryInfo, "txtFactoryInfo");
            this.txtFactoryInfo.Name = "txtFactoryInfo";
            // 
            // groupDeviceInfo
            // 
            resources.ApplyResources(this.groupDeviceInfo, "groupDeviceInfo");
            this.groupDeviceInfo.Controls.Add(this.txtFactoryInfo);
            this.groupDeviceInfo.Controls.Add(this.checkFactoryInfo);
            this.groupDeviceInfo.Controls.Add(this.labFactoryInfo);
            this.groupDeviceInfo.Controls.Add(this.txtPrinterName);
            this.groupDeviceInfo.Controls.Add(this.checkPrinterName);
            this.groupDeviceInfo.Controls.Add(this.labPrintName);
            this.groupDeviceInfo.Name = "groupDeviceInfo";
            this.groupDeviceInfo.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnDo);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnReadWrite_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnReadWrite_Click);
            // 
            // FormSetingIDSN_Dealer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupDeviceInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetingIDSN_Dealer";
            this.ShowIcon = false;
            this.groupDeviceInfo.ResumeLayout(false);
            this.groupDeviceInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        public FormSetingIDSN_Dealer()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the message fragments are set before any button
            // can trigger validation.
            readResources();
        }

        /// <summary>
        /// 设置打印机
        /// Set up printer
        /// </summary>
        /// <param name="prn"></param>
        public void SetPrinter(BasePrinter prn)
        {
            printer = prn;
            // prn must be non-null, since its members are read here.
            PrinterName = printer.ModelName;
            isTSC = printer.IsESCProtocol() == printer.TSPL_Protocol;
        }

        /// <summary>
        /// 当前经销商还是工厂
        /// dealer or Factory
        /// </summary>
        public bool IsDealer
        {
            get { return isDealer; }
            // Also toggles btnWrite, so a non-dealer sees only Read and Close.
            set { isDealer = value; btnWrite.Visible = value; }
        }

        /// <summary>
        ///  Close Form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose(); this.Close();
        }

        /// <summary>
        /// 检测数据
        /// </summary>
        private bool CheckValue()
        {
            // Printer name must be non-empty when checked, and factory info may be empty. Both are
            // capped at 32 characters after trimming, so a 33-character name is rejected.
            if (!this.checkOne(checkPrinterName, txtPrinterName, "printerName", true, 32)) return false;
            if (!this.checkOne(this.checkFactoryInfo, txtFactoryInfo, "factoryInfo", false, 32)) return false;
            return true;
        }

        private bool checkOne(CheckBox chk, TextBox txt, string function, bool checkNull, int maxLength)
        {
            string msg1 = "{0}" + noEmpty;
            // {0} receives the field label and {1} the limit, e.g. "printerName" and 32.
            string msg2 = "{0}" + tooLong + "{1}！";
            // An unchecked field is skipped entirely, so it always passes.
            if (chk.Checked)
            {
                if (checkNull)
                {
                    if (string.IsNullOrEmpty(txt.Text.Trim()))
                    {
                        MessageBox.Show(string.Format(msg1, function));
                        txt.Focus();
                        return false;
                    }
                }
                // A maxLength of zero or less turns the length check off.
                if (maxLength > 0)
                {
                    if (txt.Text.Trim().Length > maxLength)
                    {
                        MessageBox.Show(string.Format(msg2, function, maxLength));
                        txt.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        private void btnReadWrite_Click(object sender, EventArgs e)
        {
            // Read has no validation step; only Write calls CheckValue before acting.
            if (sender == this.btnRead)
            {
                this.DoAction(Action.Read);
            }
            if (sender == this.btnWrite)
            {
                if (!this.CheckValue()) return;
                this.DoAction(Action.Write);
            }
        }

      

        public enum Action
        {
            Read,
            Write,
            Print
        }

        /// <summary>
        /// Every branch returns an empty string. Results reach the user through the text boxes or
        /// message boxes instead.
        /// </summary>
        public string DoAction(Action action)
        {
            switch (action)
            {
                case Action.Read://读 
                    // Each checked field gets its own query. An unchecked field keeps its current
                    // text. Exceptions on this path are not caught here.
                    if (checkPrinterName.Checked) txtPrinterName.Text = printer.GetPrinterAnyInfo(isTSC ? Command.TSPL_READ_PRINTERNAME : Command.ESC_READ_PRINTERNAME);
                    if (checkFactoryInfo.Checked) txtFactoryInfo.Text = printer.GetPrinterAnyInfo(isTSC ? Command.TSPL_READ_FACTORYNAME : Command.ESC_READ_FACTORYNAME);
                    return "";
                case Action.Write://写
                    try
                    {
                        if (isTSC)
                        {
                            // Trimmed text is written. The TSPL call takes an extra argument, 14,
                            // that the ESC call does not.
                            if (checkPrinterName.Checked) printer.SetDeviceAnyInfoTSPL(txtPrinterName.Text.Trim(), Command.TSPL_WRITE_PRINTNAME, 14);
                            if (checkFactoryInfo.Checked) printer.SetDeviceAnyInfoTSPL(txtFactoryInfo.Text.Trim(), Command.TSPL_WRITE_FATORY, 14);
                        }
                        else
                        {
                            if (checkPrinterName.Checked) printer.SetDeviceAnyInfo(txtPrinterName.Text.Trim(), Command.ESC_WRITE_PRINTNAME);
                            if (checkFactoryInfo.Checked) printer.SetDeviceAnyInfo(txtFactoryInfo.Text.Trim(), Command.ESC_WRITE_FATORY);
                        }
                        // Shown only after all checked writes return without throwing. An
                        // exception skips it and is shown instead.
                        MessageBox.Show("Command is Send.");
                    }
                    catch (Exception ex)
                    {
                        // Write failures go to the shared exception handler instead of propagating
                        // to the click handler.
                        CurrentProvider.ExceptionHandler.ProcessException(this, ex);
                    }
                    return "";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Wired to btnClose in InitializeComponent and closes the form.
        /// </summary>
        private void btnDo(object sender, EventArgs e)
        {
            if (sender == btnClose)
            {
                this.Close();
            }
        }

        /// <summary>
        /// checkBox是否选择
        /// checkBox select
        /// </summary>
        public void checkIsBoxChecked(bool check)
        {
            // Sets both checkboxes at once, which controls which fields the next Read or Write
            // touches.
            checkPrinterName.Checked = check;
            checkFactoryInfo.Checked = check;
        }

        /// <summary>
        /// 清空文本框的值
        /// </summary>
        public void clearTextBox()
        {
            // Clears both boxes without touching the checkboxes or the printer.
            txtFactoryInfo.Text = "";
            txtPrinterName.Text = "";
        }

        /// <summary>
        /// 读取资源文件
        /// Loading multi-language resource
        /// </summary>
        public void readResources()
        {
            factoryInfo = BRITETO.Printer.malg.MyResources.factoryInfo;
            noEmpty = BRITETO.Printer.malg.MyResources.noEmpty;
            tooLong = BRITETO.Printer.malg.MyResources.tooLong;
        }

        /// <summary>
        /// 只能输入数字和大写字母
        /// Only can input MAC
        /// </summary>
        private void CheckMAC(object sender, KeyPressEventArgs e)
        {
            // Allows keys '0' to 'F' and backspace (8). The second test then blocks the characters
            // between '9' and 'A'. For example, '5' passes, ';' is blocked by the second test, and
            // 'a' is blocked by the first. Backspace passes both tests because 8 is below '9'.
            if ((e.KeyChar < '0' || e.KeyChar > 'F') && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            else if (e.KeyChar < 'A' && e.KeyChar > '9')
            {
                e.Handled = true;
            }
        }

    }
}
