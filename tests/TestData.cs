namespace DataValidator.UI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using TORLATIX.Data;
    using TORLATIX.ValvaRia.DataValidator.UI.Properties;

    /// <summary>
    /// A copy of the shipped data files in a temp folder, with the settings, the log root and the
    /// working folder pointed at it, so that no test touches the shipped files.
    /// </summary>
    public sealed class TestData : IDisposable
    {
        public TestData()
        {
            Folder = Path.Combine(Path.GetTempPath(), "dv-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Mono's file dialog opens in the Desktop folder and warns over itself where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data")))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            Settings.Default.Rules = Path.Combine(Folder, "Rules.xml");
            Settings.Default.DataExchangePath = Folder;
            Settings.Default.DataValidatorConfig = "DataValidator.config";
            V9DataStructure.RootFolder = Folder;
            Directory.SetCurrentDirectory(Folder);
        }

        public string Folder { get; private set; }

        public string Sample
        {
            get { return Path.Combine(Folder, "Sample.xml"); }
        }

        /// <summary>
        /// Closes every window a test left open, then removes the folder.
        /// </summary>
        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Every control below a control, itself included.
        /// </summary>
        public static IEnumerable<Control> All(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }

        /// <summary>
        /// The menu item or button of a form's tool strips with this text, drop-downs included.
        /// </summary>
        public static ToolStripItem Item(Form form, string text)
        {
            Func<ToolStripItem, IEnumerable<ToolStripItem>> items = null;
            items = item => new[] { item }.Concat(item is ToolStripDropDownItem
                ? ((ToolStripDropDownItem)item).DropDownItems.Cast<ToolStripItem>().SelectMany(items)
                : Enumerable.Empty<ToolStripItem>());
            return All(form).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>().SelectMany(items))
                .First(item => item.Text == text || item.ToolTipText == text);
        }

        /// <summary>
        /// Clicks a menu item or button as a user does.
        /// </summary>
        public static void Click(Form form, string text)
        {
            Item(form, text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next file dialog with this path and its Open or Save button, as a user does.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.GetType().FullName.Contains("DialogForm"));
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                All(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                All(dialog).OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Reads a private field of a form.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Calls a private method (an event handler or a job) of a form.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
