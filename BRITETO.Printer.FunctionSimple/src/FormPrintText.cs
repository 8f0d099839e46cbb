/*
 * Loads a file into a text box, either decoded with the printer's code page or as bytes written as
 * 0xNN. It sends the content to the printer through DirectIO once, or repeatedly on a timer. A
 * file that needs 22 or more reads switches the form into block mode: the box is disabled and the
 * stored blocks in SendString are sent instead of the box text. The caption of btnSending holds
 * the repeat state and reads btnStop while the timer runs. stopRepeat is the one place that sets
 * it back to btnStart. SetPrinter must be called before loading or sending, since encoding and
 * DirectIO both go through printer.
 */
using System;
using System.Collections;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using BRITETO.Printer;
using BRITETO.Printer.malg;

namespace BRITETO.Printer.FunctionSimple
{
    /// <summary>
    /// 打印测试类
    /// </summary>
    public class FormPrintText : Form
    {
        private System.Windows.Forms.CheckBox checkBoxClear;
        private System.Windows.Forms.CheckBox checkBoxRecycle;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labTimeMS;
        private System.Windows.Forms.TextBox txtTimeSet;
        private System.Windows.Forms.Label labSendTime;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.Button btnSending;
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.RadioButton rbtnHex;
        private System.Windows.Forms.RadioButton rbtnText;
        private System.Windows.Forms.OpenFileDialog ofdSelect;
        private System.Windows.Forms.Timer TimControl;
        private System.Windows.Forms.RichTextBox txtBoxTest;
        private System.ComponentModel.IContainer components = null;

        private BasePrinter printer = null;

        //是否内存溢出
        private bool isOutMemory = false;
        /// <summary>
        /// Box text captured at send time for a single send; block mode does not use it.
        /// </summary>
        private String messageInfo = "";	    //发送的消息
        /// <summary>
        /// Ticks since the last reset by Load; each send shows 1 + SendCount.
        /// </summary>
        private int SendCount = 0;			    //发送的次数
        /// <summary>
        /// Printing compares btnSending.Text to btnStart and btnStop exactly, so the designer
        /// caption of btnSending must equal MyResources.btnStart or no send happens.
        /// </summary>
        private string btnStart = "";
        private string btnStop = "";
        private string loadFileError = "";
        private string choiceFile = "";
        private string hexSendSuccess = "";
        private string textSendSuccess = "";
        private string enterNumbers = "";
        private string times = "";
        private string complete = "";
        /// <summary>
        /// Reads of the current file; the 22nd read turns on block mode.
        /// </summary>
        private int intReadFileTimes = 0;
        //文件查询到的字节数组根据其长度 循环发送
        private ArrayList SendString = new ArrayList();

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The 10000 ms TimControl interval is only a default: timeSend replaces it from txtTimeSet
        /// before the timer starts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormPrintText ) );
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.btnSending = new System.Windows.Forms.Button();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.rbtnHex = new System.Windows.Forms.RadioButton();
            this.rbtnText = new System.Windows.Forms.RadioButton();
            this.lblCount = new System.Windows.Forms.Label();
            this.ofdSelect = new System.Windows.Forms.OpenFileDialog();
            this.labSendTime = new System.Windows.Forms.Label();
            this.txtTimeSet = new System.Windows.Forms.TextBox();
            this.labTimeMS = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.TimControl = new System.Windows.Forms.Timer( this.components );
            this.checkBoxRecycle = new System.Windows.Forms.CheckBox();
            this.checkBoxClear = new System.Windows.Forms.CheckBox();
            this.txtBoxTest = new System.Windows.Forms.RichTextBox();
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            resources.ApplyResources( this.txtPath, "txtPath" );
            this.txtPath.Name = "txtPath";
            // 
            // btnSelectPath
            // 
            resources.ApplyResources( this.btnSelectPath, "btnSelectPath" );
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler( this.btnSelectPath_Click );
            // 
            // btnSending
            // 
            resources.ApplyResources( this.btnSending, "btnSending" );
            this.btnSending.Name = "btnSending";
            this.btnSending.UseVisualStyleBackColor = true;
            this.btnSending.Click += new System.EventHandler( this.btnSending_Click );
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add( this.rbtnHex );
            this.grpSelect.Controls.Add( this.rbtnText );
            resources.ApplyResources( this.grpSelect, "grpSelect" );
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.TabStop = false;
            // 
            // rbtnHex
            // 
            resources.ApplyResources( this.rbtnHex, "rbtnHex" );
            this.rbtnHex.Checked = true;
            this.rbtnHex.Name = "rbtnHex";
            this.rbtnHex.TabStop = true;
            this.rbtnHex.UseVisualStyleBackColor = true;
            // 
            // rbtnText
            // 
            resources.ApplyResources( this.rbtnText, "rbtnText" );
            this.rbtnText.Name = "rbtnText";
            this.rbtnText.UseVisualStyleBackColor = true;
            // 
            // lblCount
            // 
            resources.ApplyResources( this.lblCount, "lblCount" );
            this.lblCount.Name = "lblCount";
            // 
            // ofdSelect
            // 
            this.ofdSelect.FileName = "ofdSelect";
            // 
            // labSendTime
            // 
            resources.ApplyResources( this.labSendTime, "labSendTime" );
            this.labSendTime.Name = "labSendTime";
            // 
            // txtTimeSet
            // 
            resources.ApplyResources( this.txtTimeSet, "txtTimeSet" );
            this.txtTimeSet.Name = "txtTimeSet";
            // 
            // labTimeMS
            // 
            resources.ApplyResources( this.labTimeMS, "labTimeMS" );
            this.labTimeMS.Name = "labTimeMS";
            // 
            // btnClose
            // 
            resources.ApplyResources( this.btnClose, "btnClose" );
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // btnClear
            // 
            resources.ApplyResources( this.btnClear, "btnClear" );
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler( this.btnClear_Click );
            // 
            // TimControl
            // 
            this.TimControl.Interval = 10000;
            this.TimControl.Tick += new System.EventHandler( this.timeClick );
            // 
            // checkBoxRecycle
            // 
            resources.ApplyResources( this.checkBoxRecycle, "checkBoxRecycle" );
            this.checkBoxRecycle.Name = "checkBoxRecycle";
            this.checkBoxRecycle.UseVisualStyleBackColor = true;
            this.checkBoxRecycle.CheckedChanged += new System.EventHandler( this.checkBoxRecycle_CheckedChanged );
            // 
            // checkBoxClear
            // 
            resources.ApplyResources( this.checkBoxClear, "checkBoxClear" );
            this.checkBoxClear.Name = "checkBoxClear";
            this.checkBoxClear.UseVisualStyleBackColor = true;
            // 
            // txtBoxTest
            // 
            resources.ApplyResources( this.txtBoxTest, "txtBoxTest" );
            this.txtBoxTest.Name = "txtBoxTest";
            // 
            // FormPrintText
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.txtBoxTest );
            this.Controls.Add( this.checkBoxClear );
            this.Controls.Add( this.checkBoxRecycle );
            this.Controls.Add( this.lblCount );
            this.Controls.Add( this.btnClear );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.labTimeMS );
            this.Controls.Add( this.txtTimeSet );
            this.Controls.Add( this.labSendTime );
            this.Controls.Add( this.txtPath );
            this.Controls.Add( this.btnSelectPath );
            this.Controls.Add( this.btnSending );
            this.Controls.Add( this.grpSelect );
            this.KeyPreview = true;
            this.Name = "FormPrintText";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FormPrintText_FormClosed );
            this.Load += new System.EventHandler( this.FormPrintTextTest_Load );
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.FormPrintTextTest_KeyPress );
            this.grpSelect.ResumeLayout( false );
            this.grpSelect.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        /// <summary>
        /// Must be called before any load or send, because printer supplies both the code page and
        /// DirectIO.
        /// </summary>
        public void SetPrinter( BasePrinter print )
        {
            printer = print;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormPrintText()
        {
            InitializeComponent();
            // Caches the localized strings the handlers compare against and show.
            MainFormUILanguage();
        }

        /// <summary>
        /// 按钮查询文件
        /// </summary>
        private void btnSelectPath_Click( object sender, EventArgs e )
        {
            ofdSelect.Filter = MyResources.allFile + "|*.*";
            ofdSelect.RestoreDirectory = true;
            ofdSelect.CheckPathExists = true;
            ofdSelect.ValidateNames = true;
            ofdSelect.FilterIndex = 1;
            ofdSelect.Multiselect = false;

            string strRead = "";
            if ( ofdSelect.ShowDialog() == DialogResult.OK )
            {
                txtPath.Text = ofdSelect.FileName;
                string filepath = txtPath.Text.Trim();
                // FileShare.ReadWrite lets a file another program still has open for writing be
                // loaded; the using block closes it even when reading fails.
                using ( BinaryReader BinRead = new BinaryReader( System.IO.File.Open( filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) ) )
                {
                    // 21 full blocks are 8,601,600 bytes, so a file of that size or more reaches
                    // the 22nd read and turns on block mode.
                    byte[] bytes = new byte[409600];
                    // One decoder for the whole file, so a character split across two blocks
                    // is decoded whole.
                    Encoding encoding = Encoding.GetEncoding( printer.GetLanguageString() );
                    Decoder decoder = encoding.GetDecoder();
                    char[] chars = new char[encoding.GetMaxCharCount( bytes.Length )];
                    txtBoxTest.Text = "";
                    try
                    {
                        BinRead.BaseStream.Position = 0;
                        // A new file replaces the stored blocks and the read count, but
                        // isOutMemory and the disabled box are reset only by btnClear_Click.
                        SendString = new ArrayList();
                        intReadFileTimes = 0;
                        while ( true )
                        {
                            int ret = BinRead.BaseStream.Read( bytes, 0, bytes.Length );
                            // The flush flag is true only on the final short read, so a character
                            // cut off at a block end is completed from the next block, and
                            // leftover bytes are flushed at the end.
                            strRead = new string( chars, 0, decoder.GetChars( bytes, 0, ret, chars, 0, ret < bytes.Length ) );
                            // Hex mode shows raw bytes, so bytes 1B 40 become "0x1B 0x40 ";
                            // PrintTestInfo later parses this form back into bytes.
                            string curContent = this.rbtnText.Checked ? strRead : ToHexString( bytes, 0, ret );
                            txtBoxTest.AppendText( curContent );
                            ++intReadFileTimes;
                            if ( intReadFileTimes == 22 )
                            { txtBoxTest.Enabled = false; isOutMemory = true; }
                            SendString.Add( curContent );
                            // A read shorter than the buffer is taken as the end of the file, so
                            // an empty file gives one empty block.
                            if ( ret == 0 || ret < bytes.Length )
                                break;
                        }
                        if ( isOutMemory )
                        {
                            MessageBox.Show( MyResources.ReadFileOutMemory + Environment.NewLine + MyResources.ReadFileOutMemory1 );
                        }
                    }
                    catch ( Exception ex )
                    {
                        MessageBox.Show( loadFileError + ex );
                    }
                }

                btnSending.Focus();
            }
        }

        /// <summary>
        /// 打印测试数据
        /// </summary>
        private void btnSending_Click( object sender, EventArgs e )
        {
            // In block mode the text box is not checked. PrintTestInfo sends every stored
            // block, and Printing starts the timer if repeat is on. A failed send ends the
            // repetition and is shown.
            try
            {
                if ( isOutMemory )
                {
                    //打印数据
                    Printing();
                }
                else
                {
                    if ( txtBoxTest.Text.Trim() == "" )
                    {
                        MessageBox.Show( choiceFile );
                        return;
                    }
                    messageInfo = txtBoxTest.Text;
                    //打印数据
                    Printing();
                }
                //判断是否自动清空显示区
                if ( this.checkBoxClear.Checked && !checkBoxRecycle.Checked )
                {
                    // Skipped while repeat is on, because an emptied box would make the next tick
                    // stop the repetition.
                    FormPrintTextTest_Load( sender, e );
                }
            }
            catch ( Exception ex )
            {
                stopRepeat();
                CurrentProvider.ExceptionHandler.ProcessException( this, ex );
            }
        }

        private void Printing()
        {
            // A click while repeating only stops; otherwise the radio buttons tell the two
            // one-shot branches apart, so at most one branch sends.
            if ( btnSending.Text == btnStop )
            {
                stopRepeat();
            }
            else
            {
                if ( btnSending.Text == btnStart && rbtnHex.Checked && !checkBoxRecycle.Checked )
                {
                    PrintTestInfo();
                    MessageBox.Show( hexSendSuccess );
                }
                //以文本方式发送
                if ( btnSending.Text == btnStart && rbtnText.Checked && !checkBoxRecycle.Checked )
                {
                    PrintTestInfo();
                    MessageBox.Show( textSendSuccess );
                }
                if ( btnSending.Text == btnStart && checkBoxRecycle.Checked )
                {
                    // Clear stays locked while repeating; timeSend sends the first copy at once
                    // and the timer sends the rest.
                    TimControl.Enabled = true;
                    btnClear.Enabled = false;
                    //启动定时间隔发送的方法
                    timeSend( true );
                }
            }
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
            TimControl.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// 按回车键发送数据
        /// </summary>
        private void FormPrintTextTest_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Only a line-feed character sends; Enter alone gives a carriage return. KeyPreview
            // lets the form see keys before the focused control.
            if ( e.KeyChar == '\n' )
            {
                this.btnSending_Click( sender, e );
            }
        }

        /// <summary>
        /// 清空发送框
        /// </summary>
        private void btnClear_Click( object sender, EventArgs e )
        {
            // Also leaves block mode; Load then resets the counter, selects hex mode and locks the
            // interval box.
            this.txtBoxTest.Text = "";
            this.txtPath.Text = "";
            this.txtBoxTest.Enabled = true;
            this.isOutMemory = false;
            SendCount = 0;
            this.FormPrintTextTest_Load( sender, e );
        }

        private void FormPrintTextTest_Load( object sender, EventArgs e )
        {
            SendCount = 0;
            messageInfo = "";
            txtBoxTest.Text = "";
            lblCount.Text = "0" + this.times;
            lblCount.Visible = false;
            // Every reset returns to hex mode, whichever mode was chosen before.
            this.rbtnHex.Checked = true;
            this.txtTimeSet.ReadOnly = true;
        }

        /// <summary>
        /// 轮询设置为可输入
        /// </summary>
        private void checkBoxRecycle_CheckedChanged( object sender, EventArgs e )
        {
            // Fires on both checking and unchecking, so the interval box stays editable and the
            // count stays visible once repeat has been toggled.
            this.txtTimeSet.ReadOnly = false;
            this.lblCount.Visible = true;
        }

        /// <summary>
        /// 定时发送数据
        /// </summary>
        public void timeClick( Object sender, EventArgs e )
        {
            // The text boxes stay read-only while the send runs and are unlocked afterwards. The
            // button switches to Stop so the next click ends the repetition; an empty text box
            // or a failed send ends it at once.
            txtIsReadonly();
            // Counted before sending: with SendCount 0 after Load, the click's send shows 1 and
            // the first tick shows 2.
            this.SendCount++;
            this.btnSending.Text = this.btnStop;
            if ( this.txtBoxTest.Text.Trim() == "" )
            {
                txtIsnotReadonly();
                stopRepeat();
                MessageBox.Show( choiceFile );
            }
            else
            {
                // Both clauses need the repeat box; if it is unchecked while running, ticks send
                // nothing but the timer keeps going until Stop.
                if ( ( this.rbtnText.Checked && this.checkBoxRecycle.Checked ) ||
                    ( this.rbtnHex.Checked && this.checkBoxRecycle.Checked ) )
                {
                    try
                    {
                        timeSend( true );
                    }
                    catch ( Exception ex )
                    {
                        stopRepeat();
                        CurrentProvider.ExceptionHandler.ProcessException( this, ex );
                    }
                }
                txtIsnotReadonly();
            }
        }

        //自定义方法
        #region 自定义方法
        ///<summary>
        /// 把字节数组转成字符串数组
        ///</summary>
        ///<param name="source"></param>
        ///<param name="offset"></param>
        ///<param name="length"></param>
        ///<returns></returns>
        public string ToHexString( byte[] source, int offset, int length )
        {
            StringBuilder sb = new StringBuilder();
            for ( int i = offset; i < length; i++ )
            {
                // Each byte becomes 0x, two uppercase hex digits and a space, so 255 gives "0xFF
                // "; with offset 0 the first length bytes are written.
                sb.AppendFormat( "0x{0:X2} ", source[i] );
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将字符串转成十六进制字符串
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public string txtToHexToString( string Message )
        {
            StringBuilder sb = new StringBuilder();
            //利用图片获取的转码方式将字符串转成字节数组，这样支持常规字符串转码方式
            byte[] bytes = Encoding.GetEncoding( printer.GetLanguageString() ).GetBytes( Message );
            for ( int i = 0; i < bytes.Length; i++ )
            {
                sb.AppendFormat( "0x{0:X2} ", bytes[i] );
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将指定字符串转成对应的字符串
        /// </summary>
        /// <param name="txtinfo"></param>
        /// <returns></returns>
        public string hexToTxt( string txtinfo )
        {
            // Reverses txtToHexToString: "0x41 0x42 " gives bytes 65 and 66, decoded with the
            // printer code page. A non-hex token throws FormatException, and a value above 0xFF
            // keeps only its low byte through the cast.
            txtinfo = txtinfo.Replace( "0x", "" );
            string[] ss = txtinfo.Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
            byte[] bytes = new byte[ss.Length];
            int n = 0;
            //分割字符串，得到一个个代表单字符的{0-F}十六进制数
            foreach ( string s2 in ss )
            {
                //将分割得到的字符串转化成10进制整数
                bytes[n++] = ( byte )Convert.ToInt32( s2, 16 );
            }
            //按打印机的编码转回字符串
            return Encoding.GetEncoding( printer.GetLanguageString() ).GetString( bytes );
        }

        /// <summary>
        /// 转为ASCII码
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        public byte[] txtToHex( string Message )
        {
            //利用图片获取的转码方式将字符串转成字节数组，这样支持常规字符串转码方式
            return Encoding.GetEncoding( printer.GetLanguageString() ).GetBytes( Message );
        }

        /// <summary>
        /// Ends repeated sending: stops the timer, and the button reads Start again.
        /// </summary>
        private void stopRepeat()
        {
            TimControl.Enabled = false;
            btnSending.Text = btnStart;
            btnClear.Enabled = true;
        }

        /// <summary>
        /// 设置文本框输入不可编辑
        /// </summary>
        public void txtIsReadonly()
        {
            this.txtPath.ReadOnly = true;
            this.txtBoxTest.ReadOnly = true;
        }

        /// <summary>
        /// 设置文本框输入可编辑
        /// </summary>
        public void txtIsnotReadonly()
        {
            this.txtPath.ReadOnly = false;
            this.txtBoxTest.ReadOnly = false;
        }

        /// <summary>
        /// Text mode turns LF into CR LF and encodes with the printer code page used when loading
        /// files. In block mode every stored block is sent once, in order.
        /// </summary>
        public void PrintTestInfo()
        {
            bool printText = rbtnText.Checked;
            // Block mode sends each stored block with its own DirectIO call; otherwise only the
            // box text captured in messageInfo is sent.
            ArrayList messages = isOutMemory ? SendString : new ArrayList { messageInfo };
            foreach ( string block in messages )
            {
                string message = block;
                if ( printText )
                {
                    byte[] data = Encoding.GetEncoding( printer.GetLanguageString() ).GetBytes( message.Replace( "\n", "\r\n" ) );
                    printer.DirectIO( data, 0, data.Length );
                }
                else
                {
                    int count = 0;
                    message = message.Replace( "0x", "" );
                    // Example: "0x1B 0x40\r\n0x0A" becomes "1B 40\r\n0A" and splits into 1B, 40,
                    // an empty token and 0A, so three bytes are sent. The array is sized to the
                    // token count, and count says how many were filled.
                    string[] values = message.Split( new Char[] { ' ', ',', '\r', '\n' } );
                    byte[] command = new byte[values.Length];
                    foreach ( string value in values )
                    {
                        try
                        {
                            if ( !string.IsNullOrEmpty( value ) )
                            {
                                // A token that is not hex or exceeds FF makes Convert.ToByte
                                // throw, and the catch drops it without a message.
                                command[count++] = Convert.ToByte( value, 16 );
                            }
                        }
                        catch
                        {
                        }
                    }
                    printer.DirectIO( command, 0, count );
                }
            }
        }

        /// <summary>
        /// 定时发送数据
        /// </summary>
        /// <param name="timeIsStart"></param>
        public void timeSend( Boolean timeIsStart )
        {
            //定时发送
            int timeNum = 100;
            try
            {
                // The interval is re-read on every send. Text that is not a number, or a value
                // below 1, which Timer.Interval rejects, shows the message, ends the repetition
                // and nothing is sent.
                timeNum = Convert.ToInt32( txtTimeSet.Text.Trim() );
                this.TimControl.Interval = timeNum;
            }
            catch ( Exception ex )
            {
                stopRepeat();
                MessageBox.Show( enterNumbers + ex );
                return;
            }
            // False stops the timer, but the data below is still sent once.
            if ( timeIsStart )
            {
                //打开定时器
                this.TimControl.Start();
            }
            else
            {
                //关闭定时器
                this.TimControl.Stop();
            }

            //显示轮询次数
            PrintTestInfo();
            // Blocks the UI thread for 300 ms after each send before the count is shown.
            System.Threading.Thread.Sleep( 300 );
            // With SendCount 2 the label reads complete, then 3, then times.
            this.lblCount.Text = ( 1 + SendCount ) + this.times;
            this.lblCount.Text = this.complete + this.lblCount.Text;
        }
        #endregion

        /// <summary>
        /// 设置语言
        /// </summary>
        private void MainFormUILanguage()
        {
            btnStart = MyResources.btnStart;
            btnStop = MyResources.btnStop;
            choiceFile = MyResources.choiceFile;
            complete = MyResources.complete;
            enterNumbers = MyResources.enterNumbers;
            hexSendSuccess = MyResources.hexSendSuccess;
            loadFileError = MyResources.loadFileError;
            textSendSuccess = MyResources.textSendSuccess;
            times = MyResources.times;
        }

        private void FormPrintText_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer so no tick runs against the closed form.
            TimControl.Enabled = false;
        }
    }
}
