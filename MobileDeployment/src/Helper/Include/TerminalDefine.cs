/*
 * Defines the settings object graph for a terminal emulator. One TESettingV3 holds common and
 * protection settings plus a list of TESession entries. Each session owns host, SSH, login,
 * screen, color, VT, TN, cursor, keyboard and sound objects. The classes carry data only, with
 * constructors as their sole methods. Constructors create the nested objects they own and set a
 * few defaults, while many strings stay null and numbers stay at zero until a caller sets them.
 */
using MobileDeployment.Helper.Extern;
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Pairs a TEColorType with the string that replaces it; TEColor.Mapping collects these. The
    /// constructor stores both values as given, null included.
    /// </summary>
    public class TECustomColor
    {
        public TEColorType ID { get; set; }
        public string Replace { get; set; }

        public TECustomColor(TEColorType id, string value)
        {
            this.ID = id;
            this.Replace = value;
        }
    }

    public class TESettingV3
    {
        public TECommon Common { get; set; }              //通用设置
        public AccessCtrl Protect { get; set; }           //保护设置
        public List<TESession> Settings { get; set; }     //多Session设置
        public string ScriptName { get; set; }            //脚本名称
        public string Title { get; set; }                 //标题名称
        public int SelectIndex { get; set; }              //默认显示
        public bool UseHWScript { get; set; }             //使用硬脚本

        /// <summary>
        /// Title and ScriptName get non-null values. Settings starts empty while SelectIndex is 0,
        /// so as an index into Settings it is valid only after at least one session is added.
        /// </summary>
        public TESettingV3()
        {
            Common = new TECommon();
            Protect = new AccessCtrl();
            Settings = new List<TESession>();
            Title = "Terminal Emulator";
            SelectIndex = 0;
            ScriptName = string.Empty;
            UseHWScript = false;
        }
    }

    public class TESession : PropertyChangedBase
    {
        public string SessionName { get; set; }
        public TEProtocol Protocol { get; set; }
        public bool SaveLog { get; set; }
        public bool Uppercase { get; set; }
        public TESecureShell SSH { get; set; }
        public TEHost Host { get; set; }
        public TELogin Login { get; set; }
        public TEScreen Screen { get; set; }
        public TEColor Color { get; set; }
        public VTRelation VT { get; set; }
        public TNRelation TN { get; set; }
        public TECursor Cursor { get; set; }
        public KeyboardSetting Keyboard { get; set; }
        public TESound Sound { get; set; }

        /// <summary>
        /// SessionName is not set and stays null, and Protocol starts as VT100. Every sub-settings
        /// object is created here, so code can read VT, TN or Sound on a new session without a null
        /// check.
        /// </summary>
        public TESession()
        {
            this.Protocol = TEProtocol.VT100;
            this.SSH = new TESecureShell();
            Host = new TEHost();
            Login = new TELogin();
            this.Screen = new TEScreen();
            Color = new TEColor();
            VT = new VTRelation();
            TN = new TNRelation();
            Cursor = new TECursor();
            this.Keyboard = new KeyboardSetting();
            Sound = new TESound();
        }
    }

    public class TEHost
    {
        public string Address { get; set; }      //IP信息
        public int Port { get; set; }            //Port信息
        public int ConnectTimeout { get; set; }  //Connect Timeout

        /// <summary>
        /// Defaults give port 23 and a ConnectTimeout of 5000, along with a fixed address.
        /// </summary>
        public TEHost()
        {
            this.Address = "192.168.1.100";
            this.Port = 23;
            this.ConnectTimeout = 5000;
        }
    }

    public class TESecureShell
    {
        //*****************************************
        //General
        //*****************************************        
        public bool Enable { get; set; }        //启用SSH连接
        public string Name { get; set; }        //用户名称
        public string Password { get; set; }    //连接密码
        public string KeyPath { get; set; }     //KeyPath
        public bool Authtype { get; set; }      //方式
        public string ServerTTY { get; set; }         //TermType        
        public string ServerEnv { get; set; }         //ENV
        public string ServerCommand { get; set; }     //Com
        public bool NoHostShell { get; set; }
        public bool NoPseudoTer { get; set; }   //不启用Execute
        public bool ReKey1G { get; set; }
        public bool ReKey60min { get; set; }    //60min
        public bool TcpNoDelay { get; set; }    //Delay
        //*****************************************
        //Proxy
        //*****************************************   
        public string ProxyHost { get; set; }       //IP地址
        public string ProxyPort { get; set; }       //端口
        public string ProxyUser { get; set; }       //用户名
        public string ProxyPassword { get; set; }   //密码
        public string ProxyType { get; set; }        //类型 (0-未启用 1-SOCKS HandShake)    
        public int IdleTimeout { get; set; }        //空闲响应超时时间
        public int ReadTimeout { get; set; }        //单次数据读取超时时间
        public string DNS1 { get; set; }            //SOCKS实现格式的默认DNS
        public string DNS2 { get; set; }
        public bool TLS { get; set; }               //是否启用TLS
        public bool SaveLog { get; set; }           //是否启用日志

        /// <summary>
        /// The constructor sets nothing. Enable and the other flags start false, and IdleTimeout
        /// and ReadTimeout start at 0. Every string starts null, including ProxyPort and ProxyType,
        /// which are stored as text.
        /// </summary>
        public TESecureShell()
        {

        }
    }

    public class TELogin
    {
        public string NamePrompt { get; set; }          //默认的Login提示符
        public string PasswordPrompt { get; set; }      //默认的PassWord提示符
        public string CommandPrompt { get; set; }       //默认的命令提示符
        public string Name { get; set; }                //系统登录的用户名
        public string Password { get; set; }            //系统登录的密码
        public string Command { get; set; }             //系统登录的命令  
        public int TermLogin { get; set; }              //是否启用                                   
        public bool AutoSignOn { get; set; }            //自动登录AS/400
        public bool AutoConnect { get; set; }           //连接后自动运行脚本

        /// <summary>
        /// Only the two prompts get defaults. CommandPrompt, Name, Password and Command stay null,
        /// and TermLogin stays 0.
        /// </summary>
        public TELogin()
        {
            this.NamePrompt = "Login:";
            this.PasswordPrompt = "Password:";
        }
    }

    public class TECursor
    {
        public int Type;
        public bool Tracking;                   //是否跟随Word
        public AutoTrackType TrackingType;    //跟随匹配类型(0-可见字符匹配 1-无符号匹配)
        public int LockCol;                   //锁定列(-1表示自动)
        public int LockRow;                   //锁定行(-1表示自动)

        /// <summary>
        /// These are public fields rather than properties, and Type is left at 0. LockCol and
        /// LockRow start at 0, not the -1 that their field notes give for automatic, so a new
        /// instance does not carry the automatic value.
        /// </summary>
        public TECursor()
        {
            this.Tracking = false;
            this.TrackingType = AutoTrackType.Visible;
            this.LockCol = 0;
            this.LockRow = 0;
        }
    }

    public class TEScreen
    {
        public int Orientation { get; set; }           //屏幕方向(0-Auto 1-Portrait 2-Landscape)
        public bool ShowSessionStatus { get; set; }    //启用会话状态
        public bool Panning { get; set; }              //全屏模式可移动
        public bool AutoFullscreenOnConn { get; set; } //TE连接后自转全屏
        public bool AutoPopSIPOnConn { get; set; }     //TE连接后自动弹出输入法
        public bool ShowStatusBarOnFull { get; set; }  //隐藏状态栏时,启用底部状态栏
        public int LineSpacing { get; set; }           //行间距(1.0,1.1,1.2,1.3,1.4,1.5)
        public float ButtonTranslucent { get; set; }   //透明值(0-10Level)
        public int FontType { get; set; }              //字体格式(0-Small 1-Medium 2-Larger 3-Custom Font)
        public int FontWidth { get; set; }             //字符宽度
        public int FontHeight { get; set; }            //字符高度

        /// <summary>
        /// Empty constructor: Orientation and FontType start at 0, which is the first option in
        /// their notes. Flags start false, and LineSpacing, FontWidth, FontHeight and
        /// ButtonTranslucent all start at 0.
        /// </summary>
        public TEScreen()
        {

        }
    }

    public class TNRelation
    {
        public string AnswerBack { get; set; }          //AnswerBack		
        public string WorkStation { get; set; }         //WorkStation
        public int Charset { get; set; }
        public bool AutoReset { get; set; }             //冲突自动解锁
        public bool OverrideAutoEnter { get; set; }     //FieldExit自动处理
        public bool ClearingScanData { get; set; }      //连接状态清理扫码数据        

        public int CheckFieldLength { get; set; }
        public bool PupUpErrorDialog { get; set; }      //检查到服务器报错弹出警告        
        public int ErrorRowIndex { get; set; }          //以错误行的索引表示
        /// <summary>
        /// ErrorRowIndex defaults to 23 and CheckFieldLength to 1. Strings stay null, Charset stays
        /// 0 and flags stay false.
        /// </summary>
        public TNRelation()
        {
            this.ErrorRowIndex = 23;
            this.CheckFieldLength = 1;
        }
    }

    public class VTRelation
    {
        public int Charset { get; set; }                //字符集
        public int LineBuffer { get; set; }             //Linebuffer
        public bool Echo { get; set; }                  //是否启用
        public bool ReplaceIfUnconverted { get; set; }  //是否用替换字符
        public string ReplaceChar { get; set; }         //替换字符
        public string SendToHost { get; set; }          //ESC序列
        public bool SkipAppMode { get; set; }           //跳过APP模式

        /// <summary>
        /// ReplaceChar defaults to a single space and SendToHost to an empty string rather than
        /// null. SkipAppMode starts true, while Echo and ReplaceIfUnconverted start false.
        /// </summary>
        public VTRelation()
        {
            this.SendToHost = string.Empty;
            this.ReplaceChar = " ";
            this.SkipAppMode = true;
        }
    }

    public class TEColor
    {
        public int Foreground { get; set; }                         //前景    
        public int Background { get; set; }                         //背景 
        public int Cursor { get; set; }                             //光标         
        public int Option { get; set; }                             //选项(0-Dynamic,1-Color Mapping)        
        public List<TECustomColor> Mapping { get; set; }   // 映射列色

        /// <summary>
        /// Colors are packed hex integers. Read as 0xRRGGBB, the defaults are green text (0x00FF00)
        /// on black (0) with a white cursor (0xFFFFFF). Option 0 selects Dynamic, and Mapping
        /// starts as an empty list, not null.
        /// </summary>
        public TEColor()
        {
            this.Foreground = 0x00FF00;
            this.Background = 0x000000;
            this.Cursor = 0xFFFFFF;
            this.Option = 0;
            this.Mapping = new List<TECustomColor>();
        }
    }

    public class TESound
    {
        public bool ScanControl { get; set; }           //扫码控制
        public bool ControlFeedbackByCmd { get; set; }  //收到指令反馈声音
        public bool ScannerEnable { get; set; }         //扫码开启
        public string ScannerEnableESC { get; set; }     //扫码开启    
        public string ScannerDisableESC { get; set; }    //扫码禁止,只外部读取
        public TENotice ScannerNotice { get; set; }     //扫码声音

        public TEFeedBack Good { get; set; }
        public TEFeedBack Error { get; set; }

        /// <summary>
        /// Good, Error and ScannerNotice are created here, so their nested settings can be read at
        /// once. ScannerEnableESC and ScannerDisableESC stay null.
        /// </summary>
        public TESound()
        {
            Good = new TEFeedBack();
            Error = new TEFeedBack();
            ScannerNotice = new TENotice();
        }
    }

    /// <summary>
    /// Notice is created by its initializer, so each TEFeedBack, including the two that TESound
    /// makes, gets a new TENotice of its own. ESC and Text start null.
    /// </summary>
    public class TEFeedBack
    {
        public int Type { get; set; } = 0;  //类型
        public string ESC { get; set; }
        public string Text { get; set; }
        public TENotice Notice { get; set; } = new TENotice();
    }

    /// <summary>
    /// There is no constructor, so Enable is false, SoundPath is null, and SoundIndex and
    /// VibrationTime are 0.
    /// </summary>
    public class TENotice
    {
        public bool Enable { get; set; }        //启用声音
        public string SoundPath { get; set; }   //音频文件
        public int SoundIndex { get; set; }     //索引
        public int VibrationTime { get; set; }  //震动时长
    }
}
