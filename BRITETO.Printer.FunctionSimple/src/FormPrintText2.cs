/*
 * Sends data typed into or loaded into the text box to a printer, and reads bytes back from it. A
 * file picked by the user is shown either as decoded text or as "0x.." hex pairs. PrintTestInfo
 * turns the box content into bytes and writes them through printer.DirectIO, either once per click
 * or repeatedly from TimControl ticks through timeSend. The read paths call ReadDataS and append
 * the bytes as hex to the receive box. The mode is chosen by comparing btnSending's caption with
 * the loaded btnStart/btnStop strings, and SetPrinter must be called before any handler touches
 * the port, because the constructor leaves printer null.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO;
using BRITETO.Printer.malg;

namespace BRITETO.Printer.FunctionSimple
{
    public partial class FormPrintText2 : Form
    {
        #region Translations
        string messageInfo = "";
        /// <summary>
        /// Counts timer ticks; lblCount shows it plus one, and it is reset to 0 by the Load
        /// handler.
        /// </summary>
        int SendCount = 0;

        /// <summary>
        /// Captions and messages filled by MainFormUILanguage; btnStart and btnStop are also
        /// compared with btnSending.Text to tell idle from repeating.
        /// </summary>
        string btnStart = "",
            btnStop = "",
            loadFileError = "",
            choiceFile = "",
            hexSendSuccess = "",
            textSendSuccess = "",
            enterNumbers = "",
            times = "",
            complete = "";

        #endregion

        /// <summary>
        /// True only while the port was opened by SetPrinter itself, so SetPrinter and FormClosing
        /// close only a port this form opened.
        /// </summary>
        private bool _thisOpened = false;

        #region Printer
        /// <summary>
        /// Hands the form a printer: releases the previous printer's port if this form opened it,
        /// then opens the new one's port if it is closed.
        /// </summary>
        public void SetPrinter(BasePrinter print)
        {
            if(printer != null)
            {
                if(_thisOpened)
                {
                    if (printer.IsPortOpen)
                    {
                        printer.ClosePort();
                    }
                    _thisOpened = false;
                }
            }

            // The previous printer is dropped only after its port is handled, since the flag
            // refers to it.
            printer = print;

            if(!printer.IsPortOpen)
            {
                printer.OpenPort();
                _thisOpened = true;
            }
        }

        /// <summary>
        /// Null until SetPrinter runs; every send, read and file-load path dereferences it.
        /// </summary>
        private BasePrinter printer = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The controls must exist before MainFormUILanguage runs, since the captions are later
        /// compared with control text.
        /// </summary>
        public FormPrintText2(bool isus)
        {
            InitializeComponent();
            MainFormUILanguage();
        }
        #endregion

        /// <summary>
        /// Loads the chosen file into the box in 1024-byte blocks, as text decoded with the
        /// printer's encoding or as hex pairs depending on the radio buttons.
        /// </summary>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            this.ofdSelect.Filter = MyResources.allFile + "|*.*";
            this.ofdSelect.RestoreDirectory = true;
            this.ofdSelect.CheckPathExists = true;
            this.ofdSelect.ValidateNames = true;
            this.ofdSelect.FilterIndex = 1;
            this.ofdSelect.Multiselect = false;

            string sRead = "";

            if (this.ofdSelect.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = ofdSelect.FileName;
                string filename = this.txtPath.Text.Trim();
                // FileShare.ReadWrite lets a file that another process holds open for writing
                // still be read.
                using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        byte[] fileContent = new byte[1024];  //声明一个1k的缓冲区
                        // One decoder for the whole file, so a character split across two blocks
                        // is decoded whole.
                        Encoding encoding = System.Text.Encoding.GetEncoding(printer.GetLanguageString());
                        Decoder decoder = encoding.GetDecoder();
                        // Sized for the most characters one full block can decode to, so GetChars
                        // never overflows.
                        char[] chars = new char[encoding.GetMaxCharCount(fileContent.Length)];
                        this.txtBoxTest.Text = "";
                        try
                        {
                            br.BaseStream.Position = 0;
                            while (true)
                            {
                                int iRead = (br.BaseStream.Read(fileContent, 0, fileContent.Length));
                                // The flush argument is true only for a short block, so bytes held
                                // by the decoder are emitted at the end of the file.
                                sRead = new string(chars, 0, decoder.GetChars(fileContent, 0, iRead, chars, 0, iRead < fileContent.Length));//转成string 从字符编码码表找到对应的值进行编码。

                                this.txtBoxTest.Text += rbtnText.Checked ? sRead : ToHexString(fileContent, 0, iRead);
                                // A short read ends the loop: a 2500-byte file reads 1024, 1024,
                                // 452; a 2048-byte file needs a third read that returns 0.
                                if (iRead == 0 || iRead < fileContent.Length) break;
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(loadFileError + err);
                        }
                    }
                }
                this.btnSending.Focus();
            }
        }

        /// <summary>
        /// Sends the box content once, starts repeated sending, or stops it, depending on the
        /// caption and check boxes; a port opened here is closed again in finally.
        /// </summary>
        private void btnSending_Click(object sender, EventArgs e)
        {
            if (this.txtBoxTest.Text.Trim() == "")
            {
                MessageBox.Show(choiceFile);
                return;
            }

            // Records whether this click opened the port, so a port that was already open is left
            // open.
            bool isOperNew = !printer.IsPortOpen;
            try
            {
                if (isOperNew) printer.OpenPort();

                messageInfo = this.txtBoxTest.Text.Trim();
                // While repeating, the caption reads Stop and a click only ends the repetition.
                if (btnSending.Text == btnStop)
                {
                    stopRepeat();
                    return;
                }
                // A single send; the success box is skipped when a read follows, because the read
                // shows its own message.
                if (btnSending.Text == btnStart && rbtnHex.Checked && (checkBoxRecycle.Checked == false))
                {
                    this.PrintTestInfo();
                    if (!chkSendAndReceive.Checked) MessageBox.Show(hexSendSuccess);
                }
                if (btnSending.Text == btnStart && rbtnText.Checked && (checkBoxRecycle.Checked == false))
                {
                    this.PrintTestInfo();
                    if (!chkSendAndReceive.Checked) MessageBox.Show(textSendSuccess);
                }
                // Repeat mode sends once at once through timeSend, and later sends come from
                // TimControl ticks.
                if (btnSending.Text == btnStart && checkBoxRecycle.Checked)
                {
                    TimControl.Enabled = true;
                    this.btnClear.Enabled = false;
                    timeSend(true);
                }

                if (chkSendAndReceive.Checked)
                {
                    #region SendAndReceive
                    int dataLength = 0;
                    int RecevNum = 0;
                    // A non-numeric length throws and ends in the catch below.
                    dataLength = Convert.ToInt32(txtReceiveDataLength.Text);
                    byte[] readData = new byte[dataLength];
                    RecevNum = this.printer.ReadDataS(ref readData, 0, dataLength);
                    if (RecevNum > 0)
                    {
                        StringBuilder received = new StringBuilder();
                        for (int i = 0; i < RecevNum; i++)
                        {
                            // Each byte becomes two lowercase hex digits and a space, so 0x1B,
                            // 0x40 appends "1b 40 ".
                            received.Append(readData[i].ToString("x2") + " ");
                        }
                        this.txtReceiveBuffer.Text += received.ToString();
                    }
                    MessageBox.Show(string.Format(MyResources.SendReceiveMessage, RecevNum));
                    #endregion
                }

                // Resetting through the Load handler also clears SendCount and switches back to
                // hex mode.
                if (this.checkBoxClear.Checked && (checkBoxRecycle.Checked == false))
                {
                    this.FormPrintTextTest_Load(sender, e);
                }
            }
            catch (Exception Msg)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, Msg);
            }
            finally//close port
            {
                if (isOperNew && printer.IsPortOpen) printer.ClosePort();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys first; only a line-feed character sends, not the
        /// carriage return plain Enter gives.
        /// </summary>
        private void FormPrintTextTest_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\n')
            {
                btnSending_Click(sender, e);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            SendCount = 0;
            this.FormPrintTextTest_Load(sender, e);
        }

        /// <summary>
        /// Resets counters, text boxes and mode; also called after a send with checkBoxClear
        /// ticked.
        /// </summary>
        private void FormPrintTextTest_Load(object sender, EventArgs e)
        {
            SendCount = 0;
            messageInfo = "";
            this.txtBoxTest.Text = "";
            this.txtReceiveBuffer.Text = "";
            this.lblCount.Text = "0" + times;
            this.lblCount.Visible = false;
            this.rbtnHex.Checked = true;
            this.txtTimeSet.ReadOnly = true;
        }

        /// <summary>
        /// Repeat mode and send-and-receive exclude each other: ticking repeat unticks and disables
        /// send-and-receive.
        /// </summary>
        private void checkBoxRecycle_CheckedChanged(object sender, EventArgs e)
        {
            chkSendAndReceive.Checked = false;
            chkSendAndReceive.Enabled = !checkBoxRecycle.Checked;
            refreshControls();
        }

        private void chkSendAndReceive_CheckedChanged(object sender, EventArgs e)
        {
            refreshControls();
        }

        /// <summary>
        /// Syncs read-only and visibility states with the two check boxes; setting Checked raises
        /// the other CheckedChanged only when the value changes, so re-entry stops after one round.
        /// </summary>
        private void refreshControls()
        {
            if (chkSendAndReceive.Checked)
            {
                this.txtReceiveDataLength.ReadOnly = false;
                this.checkBoxRecycle.Checked = false;
                this.checkBoxRecycle.Enabled = false;
            }
            if (!chkSendAndReceive.Checked)
            {
                this.txtReceiveDataLength.ReadOnly = true;
                this.checkBoxRecycle.Enabled = true;
            }

            if (checkBoxRecycle.Checked)
            {
                this.chkSendAndReceive.Checked = false;
                this.txtTimeSet.ReadOnly = false;
                lblCount.Visible = true;
            }
            if (!checkBoxRecycle.Checked)
            {
                txtTimeSet.ReadOnly = true;
                lblCount.Visible = false;
            }
        }

        /// <summary>
        /// Timer tick: locks the path and box during the send, counts the tick and shows the Stop
        /// caption.
        /// </summary>
        public void timeClick(object sender, EventArgs e)
        {
            txtIsReadonly();
            SendCount++;
            this.btnSending.Text = btnStop;
            // An empty text box ends the repetition and unlocks the fields.
            if (this.txtBoxTest.Text.Trim() == "")
            {
                stopRepeat();
                txtIsnotReadonly();
                MessageBox.Show(choiceFile);
                return;
            }
            // With one radio button always checked, this reduces to repeat mode being on.
            if ((rbtnText.Checked && checkBoxRecycle.Checked) || (rbtnHex.Checked && checkBoxRecycle.Checked))
            {
                // A failed send ends the repetition and is shown.
                try
                {
                    timeSend(true);
                }
                catch (Exception ex)
                {
                    stopRepeat();
                    CurrentProvider.ExceptionHandler.ProcessException(this, ex);
                }
            }

            // Unlocks the fields after every tick, whether or not the send succeeded.
            txtIsnotReadonly();
        }

        #region Helpers
        /// <summary>
        /// Loops from offset up to length, so length acts as an end index; with offset 0 they
        /// match. Bytes 1B 40 give "0x1B 0x40 ".
        /// </summary>
        public string ToHexString(byte[] source, int offset, int length)
        {
            StringBuilder buffer = new StringBuilder();
            for (int i = offset; i < length; i++)
            {
                buffer.AppendFormat("0x{0:X2} ", source[i]);
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Encodes with the printer's encoding, then formats each byte; with an encoding where 'A'
        /// is 0x41, "AB" gives "0x41 0x42 ".
        /// </summary>
        public string txtToHexToString(string Message)
        {
            StringBuilder buffer = new StringBuilder();
            byte[] ibytes = System.Text.Encoding.GetEncoding(printer.GetLanguageString()).GetBytes(Message);
            for (int i = 0; i < ibytes.Length; i++)
            {
                buffer.AppendFormat("0x{0:X2} ", ibytes[i]);
            }
            return buffer.ToString();
        }

        public string hexToTxt(string txtinfo)
        {
            // Every space-separated token is a byte in hex; empty tokens are skipped. The bytes are
            // decoded with the printer's encoding.
            string[] tokens = txtinfo.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[tokens.Length];
            int n = 0;
            foreach (string txt in tokens)
            {
                // A non-hex token throws; a value above 0xFF keeps only its low byte in an
                // unchecked context, so "1FF" becomes 0xFF.
                bytes[n++] = (byte)Convert.ToInt32(txt, 16);
            }
            return System.Text.Encoding.GetEncoding(printer.GetLanguageString()).GetString(bytes);
        }

        /// <summary>
        /// Raw bytes of the message in the printer's encoding.
        /// </summary>
        public byte[] txtToHex(string Message)
        {
            return System.Text.Encoding.GetEncoding(printer.GetLanguageString()).GetBytes(Message);
        }
        #endregion

        /// <summary>
        /// Ends repeated sending: stops the timer, and the button reads Start again.
        /// </summary>
        private void stopRepeat()
        {
            TimControl.Enabled = false;
            btnSending.Text = btnStart;
            this.btnClear.Enabled = true;
        }

        public void txtIsReadonly()
        {
            this.txtPath.ReadOnly = true;
            this.txtBoxTest.ReadOnly = true;
        }
        public void txtIsnotReadonly()
        {
            this.txtPath.ReadOnly = false;
            this.txtBoxTest.ReadOnly = false;
        }

        /// <summary>
        /// Turns the box content into bytes and writes them to the printer: text mode encodes it
        /// whole, hex mode parses byte tokens.
        /// </summary>
        public void PrintTestInfo()
        {
            string info = this.txtBoxTest.Text;
            bool isText = this.rbtnText.Checked;
            if (isText)
            {
                byte[] bs = System.Text.Encoding.GetEncoding(printer.GetLanguageString()).GetBytes(info);
                printer.DirectIO(bs, 0, bs.Length);
            }
            else
            {
                int len = 0;
                // Hex mode strips "0x" and splits on spaces, commas and line breaks; "0x1B
                // 0x40\r\n0x0A" yields tokens 1B, 40, empty, 0A and sends 3 bytes.
                info = info.Replace("0x", "");
                string[] values = info.Split(new char[] { ' ', ',', '\r', '\n' });
                // Sized by token count; empty tokens and tokens that fail to parse are skipped,
                // and only the first len bytes are sent.
                byte[] command = new byte[values.Length];
                foreach (string value in values)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            command[len++] = Convert.ToByte(value, 16);
                        }
                    }
                    catch { }
                }
                printer.DirectIO(command, 0, len);
            }
        }
        /// <summary>
        /// Reads the interval in milliseconds from txtTimeSet, starts or stops the timer, sends
        /// once and updates the counter label.
        /// </summary>
        public void timeSend(bool timeIsStart)
        {
            int settime = 100;
            try
            {
                // A value that is not a number, or one below 1 (which Timer.Interval rejects),
                // goes to the catch. The timer is stopped and nothing is sent.
                settime = Convert.ToInt32(this.txtTimeSet.Text.Trim());
                TimControl.Interval = settime;
            }
            catch (Exception a)
            {
                stopRepeat();
                MessageBox.Show(enterNumbers + a);
                return;
            }
            // The timer starts before the send, so a send that throws still leaves it running
            // unless the caller stops it.
            if (timeIsStart) TimControl.Start(); else TimControl.Stop();

            this.PrintTestInfo();
            // Blocks the UI thread for 300 ms after every send.
            Thread.Sleep(300);
            // Before the first tick SendCount is 0, so the label shows 1; after the first tick it
            // shows 2.
            this.lblCount.Text = (1 + SendCount) + times;
            this.lblCount.Text = complete + this.lblCount.Text;

        }

        /// <summary>
        /// The wired Clear handler: empties the box, the receive area and the path but keeps
        /// SendCount and the mode.
        /// </summary>
        private void btnClear_Click_1(object sender, EventArgs e)
        {
            this.txtBoxTest.Text = "";
            this.txtReceiveBuffer.Text = "";

            this.txtPath.Text = "";
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the localized strings into the fields that captions are compared against.
        /// </summary>
        private void MainFormUILanguage()
        {
            this.btnStart = MyResources.btnStart;
            this.btnStop = MyResources.btnStop;
            this.choiceFile = MyResources.choiceFile;
            this.complete = MyResources.complete;
            this.enterNumbers = MyResources.enterNumbers;
            this.hexSendSuccess = MyResources.hexSendSuccess;
            this.loadFileError = MyResources.loadFileError;
            this.textSendSuccess = MyResources.textSendSuccess;
            this.times = MyResources.times;
        }

        /// <summary>
        /// Reads up to the requested number of bytes without sending, appends them as lowercase hex
        /// and shows the count; a port opened here is closed again afterwards.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            bool isOperNew = !printer.IsPortOpen;
            try
            {
                if (isOperNew) printer.OpenPort();

                #region UsbPortReadData
                int dataLength = 0;
                int RecevNum = 0;
                dataLength = Convert.ToInt32(txtReceiveDataLength.Text);
                byte[] readData = new byte[dataLength];
                RecevNum = this.printer.ReadDataS(ref readData, 0, dataLength);
                if (RecevNum > 0)
                {
                    StringBuilder received = new StringBuilder();
                    for (int i = 0; i < RecevNum; i++)
                    {
                        received.Append(readData[i].ToString("x2") + " ");
                    }
                    this.txtReceiveBuffer.Text += received.ToString();
                }
                MessageBox.Show(string.Format(MyResources.ReceiveMessage, RecevNum));
                #endregion
            }
            catch (Exception Msg)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, Msg);
            }
            finally//close port
            {
                if (isOperNew && printer.IsPortOpen) printer.ClosePort();
            }
        }

        /// <summary>
        /// Closes the port on exit only if SetPrinter opened it; ports opened by a click are
        /// already closed by that click.
        /// </summary>
        private void FormPrintText2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(_thisOpened && printer != null && printer.IsPortOpen)
            {
                printer.ClosePort();
                _thisOpened = false;
            }
        }

        /// <summary>
        /// Context-menu copy and paste act on the main text box only.
        /// </summary>
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            this.txtBoxTest.Copy();
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            this.txtBoxTest.Paste();
        }
    }
}
