/*
 * Builds the main window, a maximized form whose whole client area is one embedded Chromium
 * browser. At construction it reads settings from app.config and gathers machine identifiers. It
 * turns them into a query string and sets the browser's start URL from the configured base URL
 * plus that query. Whenever the page title changes, it re-sends the form icon to the browser's
 * native window and copies the title across.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EAS.ChromiumBrowser;
using EAS.Common;
using EAS.Uitility;

namespace EAS.App
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            //窗口最大化
            this.WindowState = FormWindowState.Maximized;

            //图标
            this.Icon = Resource.favicon;

            //标题
            myBrowser.TitleChanged += OnTitleChanged;

            // Runs after InitializeComponent because it writes to myBrowser, which is null until
            // then.
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            MachineInfo info = MachineHelper.MachineInfo;

            try
            {
                // The path is resolved against the process's current directory, not the
                // executable's folder.
                string path = System.IO.Directory.GetCurrentDirectory() + @"\app.config";
                AppSetting appSetting = new AppSetting(path);

                // The query begins with "?" and values are not URL-escaped, so the configured Url
                // is expected to carry no query of its own.
                string query = string.Empty;

                //计算机信息
                query += string.Format("?MacAddress={0}", info.MacAddress);

                query += string.Format("&DiskCode={0}", info.DiskCode);

                query += string.Format("&CpuId={0}", info.CpuId);

                query += string.Format("&RouteMacAddress={0}", info.RouteMacAddress);

                //标记
                string flag = Uitl.MD5(Uitl.MD5(info.MacAddress + info.DiskCode)).ToUpper();
                // The flag is MD5 applied twice to MAC address plus disk code, then uppercased, so
                // it changes if either value changes.
                query += string.Format("&Flag={0}", flag);

                //设置客户编号
                query += string.Format("&CustomerNumber={0}", appSetting.CustomerNumber);

                //加载URL
                myBrowser.StartUrl = appSetting.Url + query;

                //标题
                this.Text = appSetting.AppName;
            }
            catch (FileLoadException)
            {
                // If loading fails, StartUrl and the title stay unset, but the form still opens.
                MessageBox.Show(this, "文件缺失，请联系软件供应商！", "培训汇", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "培训汇", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 标题改变
        /// </summary>
        protected internal void OnTitleChanged(object sender, TitleChangedEventArgs e)
        {
            const uint WM_SETICON = 0x0080;

            // The handle is fetched on every title change, so the icon is re-sent each time.
            var handle = myBrowser.Browser.GetHost().GetWindowHandle();
            var iconHandle = Resource.favicon.Handle;

            Dorrotec.WinApi.SendMessage(handle, WM_SETICON, 0, (uint)(int)iconHandle); // default or smallest icon
            Dorrotec.WinApi.SendMessage(handle, WM_SETICON, 1, (uint)(int)iconHandle); // "large" icon

            myBrowser.Title = e.Title;
        }
    }
}
