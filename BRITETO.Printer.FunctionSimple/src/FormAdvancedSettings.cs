/*
 * Builds a dialog with up to two buttons: one opens the printer port settings dialog and one opens
 * the Bluetooth function dialog. On Load the button size is set, the captions are applied and both
 * buttons are hidden. Each button's visibility is then decided from comma-delimited model lists in
 * GlobalConst, a live device query or a per-model function table. Each button that is shown takes
 * the next slot in a two-column grid. SetPrinter must run before a click, since both dialogs
 * receive M_Printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using BRITETO.PrinterSetting;

namespace BRITETO.Printer.FunctionSimple
{
    public class FormAdvancedSettings : Form
    {
        private BasePrinter M_Printer = null;   //在SetPrinter中初始化
        private PrinterGDS M_PrinterGDS = null; //在SetPrinter中初始化
        private Command_Key M_PrinterCommandKey = null; //在SetPrinter中初始化

        private System.Windows.Forms.Button btnSetBTFunction;
        private System.Windows.Forms.Button btnBritetoComSet;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaces all three printer fields on each call, with both wrappers built around the same
        /// printer object; Load never reads these fields, only the click handlers do.
        /// </summary>
        public void SetPrinter(BasePrinter tmpfPrint)
        {
            this.M_Printer = tmpfPrint;
            M_PrinterGDS = new PrinterGDS( tmpfPrint );
            this.M_PrinterCommandKey = new Command_Key( tmpfPrint );
        }
        /// <summary>
        /// Must run before InitLanguage, which applies M_BtnW and M_BtnH; both start at 0, so
        /// without this call the buttons would get zero size.
        /// </summary>
        public void Init1()
        {
            M_BtnW = 186;
            M_BtnH = 45;
        }
        public void InitLanguage()
        {
            this.Text = GlobalLangVar.SLang_All_00210172_13;    //高级设置......

            this.btnSetBTFunction.Text = GlobalLangVar.SLang_All_00210091_16; //设置蓝牙功能 & SetBTFunction   

            //打印机参数  

            this.btnBritetoComSet.Text = GlobalLangVar.SLang_All_00210191_11;   //打印机参数

            //
            // Common
            // 
            this.btnSetBTFunction.Width = this.M_BtnW;
            this.btnSetBTFunction.Height = this.M_BtnH;
            // Both buttons start hidden here, and CheckButtonRightsByPrinterType, run after this
            // method in Load, is the only code that shows them again.
            this.btnSetBTFunction.Visible = false;

            this.btnBritetoComSet.Width = this.M_BtnW;
            this.btnBritetoComSet.Height = this.M_BtnH;
            this.btnBritetoComSet.Visible = false;
        }

        private int M_BtnW = 0;
        private int M_BtnH = 0;

        /// <summary>
        /// Nothing in this form resets it, so the grid positions assume Load runs once.
        /// </summary>
        private int intBtnSettingIdx = 0;   //按钮次序，从 0 计算
        private int intBtnHight = 3 + 45 + 9;   //固定，57
        private int intTop = 17;                //固定
        private int intLeft = 18;               //固定
        /// <summary>
        /// 207 is the 186-pixel button width plus a 21-pixel gap between the columns.
        /// </summary>
        private int intTwoLeft = 18 + 207;      //固定

        public FormAdvancedSettings()
        {
            InitializeComponent();
        }

        private void FormAdvancedSettings_Load(object sender, EventArgs e)
        {
            // Order matters: Init1 supplies the sizes InitLanguage applies, InitLanguage hides
            // both buttons, and the rights check then shows the allowed ones.
            this.Init1();

            this.InitLanguage();

            this.CheckButtonRightsByPrinterType();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void SetBtnPosi( Button btnTemp )
        {
            // Two slots per row, even slots on the left and odd ones on the right: slot 0 goes to
            // (18, 17), slot 1 to (225, 17), slot 2 to (18, 74) since 17 + 1 * 57 = 74.
            btnTemp.Top = intTop + ( intBtnSettingIdx / 2 ) * intBtnHight;
            if ( ( intBtnSettingIdx % 2 ) == 0 ) btnTemp.Left = intLeft;
            else btnTemp.Left = intTwoLeft;
            intBtnSettingIdx++;
        }

        /// <summary>
        /// A model on the command-check list is decided only by the device query: true when the
        /// query succeeds and the returned command equals CurrBriteto's on value. The plain list
        /// below is then skipped even when the query failed. Any other model is allowed only if it
        /// is on the plain list.
        /// </summary>
        private bool Act_GetBtnVisible_btnBritetoComSet()
        {
            bool blnFunctionResult = false;

            bool blnFormLoadDone = false;

            string strBritetoPara5_COM_Cmd = "";
            string strBritetoPara5_COM = "";

            if ( blnFormLoadDone == false )
            {
                // Wrapping the name in commas makes it match only a whole comma-bounded entry, so
                // A1 does not match inside ,A10,.
                if ( GlobalConst.FTN_btnBritetoComSet_Visible_CheckFromDevByCmd__01_IsY.Contains( "," + GlobalDevBriteto.ModelName + "," ) )
                {
                    //根据命令获取，如果失败，根据配置值来。
                    blnFormLoadDone = true;
                    if ( GlobalDevBriteto.GetTheBritetoCfgCom( GlobalConstVar.CV_NumKey_Int08, ref strBritetoPara5_COM_Cmd, ref strBritetoPara5_COM ) == true )
                    {
                        if ( strBritetoPara5_COM_Cmd == GlobalCmnDalnerixVar.CurrBriteto.Get_Com_BritetoCfgCom_ValueOn() )
                        {
                            blnFunctionResult = true;
                        }
                    }
                }
            }

            if ( blnFormLoadDone == false )
            {
                if ( GlobalConst.FTN_btnBritetoComSet_Visible__01_IsY.Contains( "," + GlobalDevBriteto.ModelName + "," ) )
                {
                    blnFormLoadDone = true;
                    blnFunctionResult = true;
                }
            }

            return blnFunctionResult;
        }

        private void Act_ChkButtonRightsByPrinterType_btnBritetoComSet()
        {
            if ( Act_GetBtnVisible_btnBritetoComSet() == true )
            {
                btnBritetoComSet.Visible = true;
                SetBtnPosi( btnBritetoComSet );
            }
            else
            {
                btnBritetoComSet.Visible = false;//控制 隐藏 打印机串口设置 按钮
            }
        }

        /// <summary>
        /// Up to three stages decide the Bluetooth button. A later stage runs only while
        /// blnTmpResult is still false, and each path that shows the button sets it true first, so
        /// SetBtnPosi runs at most once here.
        /// </summary>
        private void Act_ChkButtonRightsByPrinterType_btnSetBTFunction()
        {
            bool blnTmpResult = false;
            string strTmpPost = "";

            string strBritetoPara6_Bt_Cmd = "";
            string strBritetoPara6_Bt = "";

            bool blnFormLoadDone = false;

            if ( GlobalConst.IsbtnSetBTFunction.IndexOf( "," + GlobalDevBriteto.ModelName + "," ) >= 0 )
            {
                // A listed model under any other program type is left hidden with blnTmpResult
                // false and falls through to the later stages.
                if ( Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA" )
                {
                    if ( GlobalConst.FTN_IsbtnSetBTFunctionVisible_CheckFromDevByCmd__01_IsY.Contains( "," + GlobalDevBriteto.ModelName + "," ) == true )
                    {
                        if ( blnFormLoadDone == false )
                        {
                            //根据命令获取，如果失败，根据配置值来。
                            blnFormLoadDone = true;
                            blnTmpResult = GlobalDevBriteto.GetTheBritetoCfgBt( ref strBritetoPara6_Bt, ref strBritetoPara6_Bt_Cmd );
                            if ( blnTmpResult == true && strBritetoPara6_Bt == GlobalCmnDalnerixVar.CurrBriteto.Get_Bt_BritetoCfgBt_ValueOn() )
                            {
                                blnTmpResult = true;
                                btnSetBTFunction.Visible = true;
                                SetBtnPosi( btnSetBTFunction );
                            }
                            else
                            {
                                blnTmpResult = false;
                                btnSetBTFunction.Visible = false;//控制 隐藏 设置蓝牙功能 按钮     
                            }
                        }
                    }
                    else
                    {
                        blnTmpResult = true;
                        btnSetBTFunction.Visible = true;
                        SetBtnPosi( btnSetBTFunction );
                    }
                }
            }
            else
            {
                blnTmpResult = false;
                btnSetBTFunction.Visible = false;//控制 隐藏 设置蓝牙功能 按钮
            }

            if ( blnTmpResult == false )
            {
                if ( GlobalConst.FTN_IsbtnSetBTFunctionVisibleWhenNotFactoryStyle__01_IsY.Contains( "," + GlobalDevBriteto.ModelName + "," ) == true )
                {
                    if ( GlobalConst.FTN_IsbtnSetBTFunctionVisible_CheckFromDevByCmd__01_IsY.Contains( "," + GlobalDevBriteto.ModelName + "," ) == true )
                    {
                        blnTmpResult = false;
                        // If stage one already queried the device, its reply in strBritetoPara6_Bt
                        // is compared again instead of querying a second time.
                        if ( blnFormLoadDone == false )
                        {
                            //根据命令获取，如果失败，根据配置值来。   
                            blnFormLoadDone = true;
                            blnTmpResult = GlobalDevBriteto.GetTheBritetoCfgBt( ref strBritetoPara6_Bt, ref strBritetoPara6_Bt_Cmd );
                        }
                        else
                        {
                            blnTmpResult = true;
                        }
                        if ( blnTmpResult == true && strBritetoPara6_Bt == GlobalCmnDalnerixVar.CurrBriteto.Get_Bt_BritetoCfgBt_ValueOn() )
                        {
                            blnTmpResult = true;
                            btnSetBTFunction.Visible = true;
                            SetBtnPosi( btnSetBTFunction );
                        }
                        else
                        {
                            blnTmpResult = false;
                            btnSetBTFunction.Visible = false;//控制 隐藏 设置蓝牙功能 按钮  
                        }
                    }
                    else
                    {
                        blnTmpResult = true;
                        btnSetBTFunction.Visible = true;
                        SetBtnPosi( btnSetBTFunction );
                    }
                }
            }

            if ( blnTmpResult == false )
            {
                // Last stage: the function table is looked up by the name ModelName2ModelName
                // returns; strTmpPost is not read afterwards.
                if ( GlobalDalnerixFuncFTN.GetFTNIsByModelName( GlobalCmnDalnerixVar.ModelName2ModelName( GlobalDevBriteto.ModelName ), GlobalConstVar.CFTNNo_IsbtnDevicePara_NotFactory, ref strTmpPost ) == true )
                {
                    blnTmpResult = true;
                    btnSetBTFunction.Visible = true;
                    SetBtnPosi( btnSetBTFunction );
                }
            }
        }

        private void CheckButtonRightsByPrinterType()
        {
            Act_ChkButtonRightsByPrinterType_btnBritetoComSet();
            Act_ChkButtonRightsByPrinterType_btnSetBTFunction();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private bool Act_Do_Init1( ref string tmpfTip )
        {
            // M_Printer is used without a null check, so SetPrinter must have run; the port is
            // opened only when closed and the result is always true.
            tmpfTip = "";
            if ( this.M_Printer.IsPortOpen == false )
            {
                this.M_Printer.OpenPort();
            }

            return true;
        }

        /// <summary>
        /// 关闭退出
        /// </summary>
        private void Act_Do_UnInit1()
        {
            // Does nothing before SetPrinter or when the port is already closed, so a second call
            // is harmless.
            if ( this.M_Printer != null && this.M_Printer.IsPortOpen == true )
            {
                this.M_Printer.ClosePort();
            }
        }

        private void btnBritetoComSet_Click(object sender, EventArgs e)
        {
            // Disposed right after it closes, since a form shown with ShowDialog is not disposed
            // when closed.
            FormBritetoComSet tmpf = new FormBritetoComSet();
            tmpf.SetPrinter( this.M_Printer );  //M_Printer 已经打开，OK
            tmpf.ShowDialog();
            tmpf.Dispose();
        }

        private void btnSetBTFunction_Click(object sender, EventArgs e)
        {
            PrinterSetting.FormSetBTFunction tmpf = new PrinterSetting.FormSetBTFunction( this.M_Printer );
            tmpf.ShowDialog();
            tmpf.Dispose();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The designer sizes and locations are overwritten at Load: InitLanguage sets 186 x 45 and
        /// SetBtnPosi sets each location.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSetBTFunction = new System.Windows.Forms.Button();
            this.btnBritetoComSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSetBTFunction
            // 
            this.btnSetBTFunction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetBTFunction.Location = new System.Drawing.Point( 12, 34 );
            this.btnSetBTFunction.Name = "btnSetBTFunction";
            this.btnSetBTFunction.Size = new System.Drawing.Size( 186, 23 );
            this.btnSetBTFunction.TabIndex = 125;
            this.btnSetBTFunction.Text = "x蓝牙功能设置Set BT Function";
            this.btnSetBTFunction.UseVisualStyleBackColor = true;
            this.btnSetBTFunction.Click += new System.EventHandler( this.btnSetBTFunction_Click );
            // 
            // btnBritetoComSet
            // 
            this.btnBritetoComSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBritetoComSet.Location = new System.Drawing.Point( 12, 12 );
            this.btnBritetoComSet.Name = "btnBritetoComSet";
            this.btnBritetoComSet.Size = new System.Drawing.Size( 186, 23 );
            this.btnBritetoComSet.TabIndex = 124;
            this.btnBritetoComSet.Text = "x打印机串口设置";
            this.btnBritetoComSet.UseVisualStyleBackColor = true;
            this.btnBritetoComSet.Click += new System.EventHandler( this.btnBritetoComSet_Click );
            // 
            // FormAdvancedSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 601, 294 );
            this.Controls.Add( this.btnSetBTFunction );
            this.Controls.Add( this.btnBritetoComSet );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvancedSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "x 高级设置 ...";
            this.Load += new System.EventHandler( this.FormAdvancedSettings_Load );
            this.ResumeLayout( false );
        }
    }
}
