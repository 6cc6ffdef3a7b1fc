/*
 * Tests that MainForm takes its title and browser address from app.config in the current
 * directory, and that the address carries the machine identity and a hash flag. They also check
 * that a page title reaches the browser and that a missing config file and MD5 behave as expected.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EAS.ChromiumBrowser;
using EAS.Common;
using EAS.Uitility;
using Xunit;

namespace EAS.App.Tests
{
    public class MainFormTests
    {
        private static MainForm Open(string url)
        {
            // A fresh directory per call keeps each test's app.config apart; the current directory
            // is changed so the form finds that file.
            string dir = Directory.CreateDirectory(Path.GetTempFileName() + ".d").FullName;
            File.WriteAllText(dir + "/app.config", "<configuration><appSettings><add key='AppName' value='Demo'/><add key='Url' value='" + url + "'/><add key='CustomerNumber' value='7'/></appSettings></configuration>");
            Directory.SetCurrentDirectory(dir);
            return new MainForm();
        }

        [Fact]
        public void StartUrlCarriesMachineIdentity()
        {
            var form = Open("http://localhost/");
            MachineInfo info = MachineHelper.MachineInfo;
            // Two 12-digit upper-case MACs joined, so this fails when either card or gateway MAC
            // is empty.
            Assert.Matches("^[0-9A-F]{24}$", info.MacAddress + info.RouteMacAddress);
            Assert.NotEmpty(info.CpuId);
            // Flag is MD5 applied twice to MacAddress plus DiskCode, then upper-cased.
            string flag = Uitl.MD5(Uitl.MD5(info.MacAddress + info.DiskCode)).ToUpper();
            Assert.Equal("Demo", form.Text);
            Assert.Equal($"http://localhost/?MacAddress={info.MacAddress}&DiskCode={info.DiskCode}&CpuId={info.CpuId}&RouteMacAddress={info.RouteMacAddress}&Flag={flag}&CustomerNumber=7", ((CefWebBrowser)form.Controls[0]).StartUrl);
        }

        [Fact]
        public void PageTitleReachesBrowser()
        {
            string page = Path.GetTempFileName();
            File.WriteAllText(page, "<title>Hello</title>");
            var form = Open(new Uri(page).AbsoluteUri);
            var browser = (CefWebBrowser)form.Controls[0];
            form.Show();
            // Pumping messages lets the awaited download continue on this thread and raise
            // TitleChanged; the loop stops once Title is set or after about five seconds.
            for (int i = 0; i < 500 && browser.Title == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal("Hello", browser.Title);
        }

        [Fact]
        public void MissingConfigAndHashRule()
        {
            // A relative name that does not exist reaches the File.Exists check.
            Assert.Throws<FileLoadException>(() => new AppSetting("none.config"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Uitl.MD5("abc"));
        }
    }
}
