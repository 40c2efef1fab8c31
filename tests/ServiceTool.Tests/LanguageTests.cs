using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SolbeRex.Tests
{
    public class LanguageTests
    {
        static object Call(MainForm form, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        [Fact]
        public void SwitchingLanguageReappliesResourcesAndFormatsNumbersInThatCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    Application.DoEvents();
                    form.Text = "";
                    Call(form, "switch_language", "fi-FI");
                    Assert.Equal("Service Tool", form.Text);

                    // the battery voltage box's tooltip shows its min/max in the chosen culture
                    var box = TestUtil.Field<TextBoxSignalReceiver>(form, "textBox_batVoltage");
                    box.Text = "13.5 V";
                    Call(form, "textBox_batVoltage_MouseHover", box, EventArgs.Empty);
                    Assert.Contains("min: 13,5 (", form.TheToolTip.GetToolTip(box));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void SwitchingLanguageLoadsResourcesInThatLanguage()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Call((MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm)), "switch_language", "de-DE");
                // resource managers look their texts up by the UI culture
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        class EnglishOnlyResources : ResourceManager
        {
            public override string GetString(string name, CultureInfo culture)
            {
                return culture.TwoLetterISOLanguageName == "en" ? "Address" : null;
            }
        }

        [Fact]
        public void TextMissingInTheLanguageFallsBackOnEnglishEachTime()
        {
            MyResMan.SetResMan(new EnglishOnlyResources());
            MyResMan.SwitchLanguage("de-DE");
            // an item of the ignore list, so no error dialog comes up
            Assert.Equal("Address", MyResMan.getStr("BaseAddress.Text"));
            Assert.Equal("Address", MyResMan.getStr("BaseAddress.Text"));
        }

        [Fact]
        public void AboutShowsNameAndVersionOfTheRunningProgram()
        {
            // the program runs as the entry assembly of its own domain; once its window is idle, About's text is read
            var domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(ReadAboutWhenIdle);
                domain.ExecuteAssembly(typeof(MainForm).Assembly.Location);
                Assert.Equal("ServiceTool (C#) Rel. " + typeof(MainForm).Assembly.GetName().Version, domain.GetData("about"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void ReadAboutWhenIdle()
        {
            EventHandler read = null;
            read = (s, e) =>
            {
                Application.Idle -= read;
                var form = (MainForm)Application.OpenForms[0];
                AppDomain.CurrentDomain.SetData("about", Call(form, "getVersionInfo"));
                form.Close();
            };
            Application.Idle += read;
        }
    }
}
