using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BomEasySettingWizard;
using BomEasySettingWizard.Common;
using LibInstanceControl;
using NLog;
using NLog.Config;
using NLog.Targets;

/// <summary>
/// The instances page in a shown form, as the host shows it, with the log in memory. Message boxes
/// that open are answered from Answers (OK when it is empty); modal dialogs are driven by Run.
/// </summary>
internal sealed class Host : IDisposable
{
    private static readonly MemoryTarget Memory = SetUpLog();
    private readonly Form _form = new Form();
    private readonly Timer _answerer = new Timer { Interval = 50 };

    public readonly InstancesControl Page = new InstancesControl();
    public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
    public readonly string Temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public Host()
    {
        Memory.Logs.Clear();
        Directory.CreateDirectory(Temp);
        Page.Dock = DockStyle.Fill;
        _form.Size = new System.Drawing.Size(520, 480);
        _form.Controls.Add(Page);
        _form.Show();
        Page.Load();
        _answerer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
            {
                box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
            }
        };
        _answerer.Start();
    }

    private static MemoryTarget SetUpLog()
    {
        var target = new MemoryTarget { Name = "memory", Layout = "${level}|${message}" };
        var config = new LoggingConfiguration();
        config.AddRuleForAllLevels(target);
        LogManager.Configuration = config;
        return target;
    }

    public static bool Logged(string text)
    {
        return Memory.Logs.Any(line => line.Contains(text));
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    public T Find<T>(string name) where T : Control
    {
        return Find<T>(Page, name);
    }

    public static void Click(Control root, string name)
    {
        Find<Button>(root, name).PerformClick();
    }

    /// <summary>
    /// Rows of the instance list, each as its five column texts, sorted.
    /// </summary>
    public string[] Rows()
    {
        return Find<ListView>("listViewInstances").Items.Cast<ListViewItem>()
            .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)))
            .OrderBy(row => row).ToArray();
    }

    /// <summary>
    /// Clicks the page's button and runs the script in the first other form that opens; a failure in the
    /// script closes that form and is thrown here.
    /// </summary>
    public void Run<T>(string button, Action<T> script) where T : Form
    {
        ExceptionDispatchInfo failure = null;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f != _form && f.GetType().Name != "MessageBoxForm");
            if (form == null)
            {
                return;
            }
            timer.Stop();
            try
            {
                script(form);
            }
            catch (Exception ex)
            {
                failure = ExceptionDispatchInfo.Capture(ex);
                form.DialogResult = DialogResult.Abort;
            }
        };
        timer.Start();
        Click(Page, button);
        timer.Dispose();
        failure?.Throw();
    }

    /// <summary>
    /// Writes an instance folder and its license file as the installer layout holds them.
    /// </summary>
    public static void WriteInstance(string root, InstancesControl.Instance instance, string startup, string licenseKey, params string[] templates)
    {
        string folder = InstallerFileSettings.MakeEnvironmentInstanceIDPath(root, instance.instanceId);
        Directory.CreateDirectory(folder);
        Directory.CreateDirectory(InstallerFileSettings.MakeLicensePath(root));
        var ini = new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(root, instance.instanceId));
        ini["BomCmdInstance", "Parameter"] = instance.CommandLine;
        ini["Service", "startup"] = startup;
        new IniFileUtil(Path.Combine(InstallerFileSettings.MakeLicensePath(root), instance.instanceId))["licence", "key"] = licenseKey;
        foreach (string template in templates)
        {
            File.WriteAllText(Path.Combine(folder, template), "template");
        }
    }

    public void Dispose()
    {
        _answerer.Dispose();
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
        {
            form.Close();
        }
        Directory.Delete(Temp, true);
    }
}
