/*
 * Runs content collection on a repeating timer inside the web application, logging each pass to
 * ServiceWorkLog.txt under the application base directory. Each pass trims the log if it is too
 * large, then hands every project row from HelpSql to StartGet together with the HttpContext
 * captured at construction. StartTime must be set before the timer is built, because the interval
 * is parsed from it. Start and Stop toggle both the timer and Runing, and OnTimer reads that flag
 * after each pass to decide whether to re-arm.
 */
using System;
using System.Data;
using System.IO;
using System.Timers;
using System.Web;
using System.Web.UI;
namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// 内容采集服务类
    /// </summary>
    public class ContentRubberService:Page
    {
        //定时器对象
        private System.Timers.Timer tService;
        //采集服务是否正在运行
        public bool Runing;

        public string StartTime;
        public HttpContext _contex;

        /// <summary>
        /// 定时器时间到，执行时间处理事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer first stops the next Elapsed event from overlapping a pass that
            // runs longer than the interval. The finally re-arms even if Run throws, but only
            // while Runing is still true, so a Stop called during a pass keeps the timer off.
            tService.Enabled = false;
            try
            {
                Run();
            }
            finally
            {
                tService.Enabled = Runing;
            }
        }
        /// <summary>
        /// 运行内容采集服务
        /// </summary>
        private void Run()
        {
            WriteLog("-------------------开始于" + DateTime.Now + "-------------------------\n");
            //检查日志文件大小
            DealWithLogFileSize();
            //开始采集文件
            RubberAllFile();
            WriteLog("-------------------结束于" + DateTime.Now + "-------------------------\n\n\n\n");
        }

        /// <summary>
        /// 创建定时器
        /// </summary>
        private void CreateTimer()
        {
            tService = new System.Timers.Timer();
            tService.AutoReset = true;//true表示每隔一段时间执行一次，否则就执行一次
            tService.Enabled = false;
            // Together with OnTimer's disable and re-enable, AutoReset gives one pass per
            // interval, and the first pass comes one interval after Start.
            tService.Interval = GetTimmerInterval();
            //注册定时器事件
            tService.Elapsed+=new System.Timers.ElapsedEventHandler(OnTimer);//定时器对象的Elapsed属性用于指定定时器启动时所调用的方法。
        }
        /// <summary>
        /// 构造函数，初始化
        /// </summary>
        /// <param name="time"></param>
        /// <param name="context"></param>
        public ContentRubberService(string time, HttpContext context)
        {
            StartTime = time;
            _contex = context;
            this.Runing = false;
            this.CreateTimer();
        }
        /// <summary>
        /// 启用定时器
        /// </summary>
        public void Start()
        {
            tService.Enabled = true;
            this.Runing = true;
        }

        /// <summary>
        /// 停止定时器
        /// </summary>
        public void Stop()
        {
            tService.Stop();
            tService.Enabled = false;
            this.Runing = false;
        }

        /// <summary>
        /// 检查并处理日志文件大小
        /// </summary>
        private void DealWithLogFileSize()
        {
            string strLogPath = AppDomain.CurrentDomain.BaseDirectory + "ServiceWorkLog.txt";
            FileInfo fo = new FileInfo(strLogPath);
            // The limit is 1024 * 1024 * 50 = 52,428,800 bytes. Past it, the log is overwritten
            // with nothing (append false), and the truncation notice becomes its first new entry.
            if (fo != null && fo.Length > 1024 * 1024 * 50)
            {
                StreamWriter sw = new StreamWriter(strLogPath, false);
                sw.Write("");
                sw.Close();
                WriteLog("文件大小超过有效值，清空日志文件!\n");
            }
            fo = null;
        }
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="msg"></param>
        private void WriteLog(string msg)
        {
            string strLogPath = AppDomain.CurrentDomain.BaseDirectory + "ServiceWorkLog.txt";
            // OpenOrCreate does not truncate, and the seek to End makes each message append after
            // the existing text. The file is opened and closed again for every message.
            FileStream fs = new FileStream(strLogPath, FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            m_streamWriter.BaseStream.Seek(0, SeekOrigin.End);
            m_streamWriter.WriteLine(msg);
            m_streamWriter.Flush();
            fs.Close();
        }

        /// <summary>
        /// 采集所有采集项目
        /// </summary>
        private void RubberAllFile()
        {
            WriteLog("开始循环采集所有采集项目\n");
            HelpSql help = new HelpSql();

            // Every row needs Name and id columns. The id goes through its string form, so "12"
            // becomes 12.
            foreach (DataRow dr in help.BindGetFile(0, false, 0, 0, "").Tables[0].Rows)
            {
                // The per-row catch logs the message and moves on, so one failing project does not
                // stop the rest of the pass.
                try
                {
                    //输出当前采集项目消息
                    WriteLog("首先采集项目：" + dr["Name"]);
                    StartGet sg=new StartGet();
                    sg.StartGetFile(Convert.ToInt32(dr["id"].ToString()),_contex);
                }
                catch (Exception e) 
                {
                    //有异常发生提示并继续采集下一个
                    WriteLog("采集项目\"" + dr["Name"] + "\"过程中出现异常:"+e.Message+"\n");
                }
            }
        }

        private int GetTimmerInterval()
        {
            if (!string.IsNullOrEmpty(StartTime))
            {
                try
                {
                    DateTime tt = Convert.ToDateTime(StartTime);
                    // Only the time of day counts: "00:30:00" gives 30*60*1000 = 1,800,000 ms. A
                    // bare date or midnight gives 0 and falls back to 600,000 ms (10 minutes), and
                    // text that fails to parse falls back to the same value.
                    int interval = tt.Hour * 60 * 60 * 1000 + tt.Minute * 60 * 1000 + tt.Second * 1000 + tt.Millisecond;
                    return interval > 0 ? interval : 10 * 60 * 1000;
                }
                catch
                {
                    return 10 * 60 * 1000;
                }
            }
            else {
                return 10 * 60 * 1000;
            }
            
        }
    }
}
