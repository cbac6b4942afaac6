/*
 * Tests the instances page on its own inside Host. It covers command lines round-tripping through
 * an Instance, the page's opening state and logging, the remote archive controls and folder
 * picker, validation, and importing, exporting, resetting and deleting instances. WriteSettings
 * and Host.WriteInstance lay out source folders on disk, and ImportFile reads them into the list.
 * ExportFile then writes a second folder, whose files are checked and imported back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BomEasySettingWizard;
using BomEasySettingWizard.Common;
using LibInstanceControl;
using Xunit;
using Res = LibInstanceControl.Properties.Resources;

public class InstancesControlTests
{
    /// <summary>
    /// The password holds a space and a double quote, so round trips check that both come back
    /// unchanged.
    /// </summary>
    private static InstancesControl.Instance Linux()
    {
        return new InstancesControl.Instance
        {
            instanceId = "web01",
            instanceType = InstancesControl.INSTANCE_TYPE.LINUX,
            computerName = "web01:2222",
            accountType = InstancesControl.ACCOUNT_SELECT.Account,
            account = "root",
            password = "p w\"d",
        };
    }

    /// <summary>
    /// Folder A: a local instance that keeps the computer, a Linux one with a template and a template
    /// that can't be opened, Instances.ini and ARC.ini.
    /// </summary>
    private static string WriteSettings(string root)
    {
        // The local instance is stored under the resource ID and keeps delayed-auto startup.
        Host.WriteInstance(root, new InstancesControl.Instance { instanceId = Res.InstanceIdLocal }, "delayed-auto", "KEY01");
        // readme.txt sits beside t.cab and is expected to be left out of the export.
        Host.WriteInstance(root, Linux(), "demand", "KEY02", "t.cab", "readme.txt");
        string web01 = InstallerFileSettings.MakeEnvironmentInstanceIDPath(root, "web01");
        // A symbolic link to a missing target gives a template file that shows in the listing but
        // can't be opened.
        System.Diagnostics.Process.Start("ln", "-s /nonexistent/gone.cab " + Path.Combine(web01, "gone.cab")).WaitForExit();
        var instances = new IniFileUtil(InstallerFileSettings.MakeInstanceInstancesConfigPath(root));
        // These two values are expected back as an unchecked monitor check box and a checked
        // service-start check box.
        instances["Instances", "MonitorAutoMake"] = "0";
        instances["Instances", "NoServiceStart"] = "1";
        var arc = new IniFileUtil(InstallerFileSettings.MakeInstanceArchiveConfigPath(root));
        arc["ARC_XML", "ServerName"] = @"SQL01\INST";
        // The interval of 120 is expected back as ArchiveInterval.InterVal120.
        arc["ARC_XML", "Interval"] = "120";
        return root;
    }

    [Fact]
    public void CommandLineCarriesEachTypeAndTheAccountBack()
    {
        foreach (InstancesControl.INSTANCE_TYPE type in new[] { InstancesControl.INSTANCE_TYPE.LOCAL, InstancesControl.INSTANCE_TYPE.REMOTE, InstancesControl.INSTANCE_TYPE.LINUX, InstancesControl.INSTANCE_TYPE.VM })
        {
            var written = Linux();
            written.instanceType = type;
            var param = new Dictionary<string, string>();
            // Each type is written to a command line and parsed back into a fresh Instance.
            Assert.True(BomHelperWrap.CommandLine2Array(written.CommandLine, param, PubConstant.BUFF256, PubConstant.BUFF4KSIZE));
            var read = new InstancesControl.Instance { instanceId = "web01" };
            read.CommandToMember(param);
            Assert.Equal(type, read.instanceType);
            // LOCAL carries no computer name, so it reads back as null.
            Assert.Equal(type == InstancesControl.INSTANCE_TYPE.LOCAL ? null : "web01:2222", read.computerName);
            // The ID choice reads back as Select.
            Assert.Equal(InstancesControl.INSTANCEIDSELECT.Select, read.instanceIdSelect);
            Assert.Equal(InstancesControl.ACCOUNT_SELECT.Account, read.accountType);
            Assert.Equal("root", read.account);
            Assert.Equal("p w\"d", read.password);
        }
    }

    [Fact]
    public void PageOpensWithItsColumnsAndArchiveGroup()
    {
        using (var host = new Host())
        {
            Assert.Equal(5, host.Find<ListView>("listViewInstances").Columns.Count);
            Assert.Equal(Res.ColumTitleInstanceID, host.Find<ListView>("listViewInstances").Columns[0].Text);
            // On open, no remote archive is chosen and the interval shows the 30 entry.
            Assert.True(host.Find<RadioButton>("radioNone").Checked);
            Assert.Equal(Res.ArchiveInterVal30, host.Find<ComboBox>("cmbArchiveInterval").Text);
            Assert.Equal(Res.InstancesTitle, host.Page.Title);
        }
    }

    [Fact]
    public void ClicksAndChoicesAreLogged()
    {
        using (var host = new Host())
        {
            Host.Click(host.Page, "btnDel");
            host.Find<RadioButton>("radioRemote").Checked = true;
            // The attached logging records each click and each radio change with the control's
            // text and name.
            Assert.True(Host.Logged("Button clicked Text:削除(&D), Name:btnDel"));
            Assert.True(Host.Logged("RadioButton Checked Changed Text:リモートコンピューター(&R)："));
        }
    }

    [Fact]
    public void RemoteTogglesTheServerBoxAndReferenceFillsIt()
    {
        using (var host = new Host())
        {
            string server = Path.Combine(host.Temp, "SERVER01");
            Directory.CreateDirectory(server);
            // The server box, its browse button and the interval box follow radioRemote.
            var controls = new Control[] { host.Find<TextBox>("textRemote"), host.Find<Button>("btnReference"), host.Find<ComboBox>("cmbArchiveInterval") };
            Assert.All(controls, c => Assert.False(c.Enabled));
            host.Find<RadioButton>("radioRemote").Checked = true;
            Assert.All(controls, c => Assert.True(c.Enabled));

            // Run<Form> picks the first form that is neither the host's form nor a message box,
            // here the folder dialog.
            host.Run<Form>("btnReference", dialog =>
            {
                var tree = Find<TreeView>(dialog);
                // The computer node is found by its Tag under the first root node.
                TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "MyComputer://");
                // Down the tree to the server folder, one path part at a time.
                for (string path = "/"; ; )
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == path);
                    if (path == server)
                    {
                        break;
                    }
                    // Appends the next path part: for /tmp/abc/SERVER01, path goes from / to /tmp,
                    // then /tmp/abc, then the server folder, where the loop breaks.
                    path = Path.Combine(path, server.Substring(path.Length).TrimStart('/').Split('/')[0]);
                }
                tree.SelectedNode = node;
                Find<Button>(dialog, "OK").PerformClick();
            });
            // Only the folder's last name goes into the server box.
            Assert.Equal("SERVER01", host.Find<TextBox>("textRemote").Text);

            host.Find<RadioButton>("radioNone").Checked = true;
            Assert.All(controls, c => Assert.False(c.Enabled));
        }
    }

    /// <summary>
    /// Searches depth-first: a control is checked before its children, and the first match by type
    /// and optional text wins. Returns null when there is no match, unlike Host.Find, which needs
    /// exactly one match by name.
    /// </summary>
    private static T Find<T>(Control root, string text = null) where T : Control
    {
        foreach (Control control in root.Controls)
        {
            if (control is T && (text == null || control.Text == text))
            {
                return (T)control;
            }
            var found = Find<T>(control, text);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    [Fact]
    public void IsValidRefusesEmptyOrMalformedServerAndNoInstance()
    {
        using (var host = new Host())
        {
            host.Find<RadioButton>("radioRemote").Checked = true;
            // Each IsValid call fails on the next problem in turn: an empty server, a name with a
            // space, then a valid server with no instances in the list.
            Assert.False(host.Page.IsValid);
            Assert.True(Host.Logged(Res.RemoteComputerEmptyError));

            host.Find<TextBox>("textRemote").Text = "SQL 01";
            Assert.False(host.Page.IsValid);
            Assert.True(Host.Logged(PubResource.ComputerFormatError));

            host.Find<TextBox>("textRemote").Text = @"SQL01\INST";
            Assert.False(host.Page.IsValid);
            Assert.True(Host.Logged(Res.InstanceNoRegistration));
        }
    }

    [Fact]
    public void ImportExportAndImportBackKeepTheSettings()
    {
        using (var host = new Host())
        {
            string a = WriteSettings(Path.Combine(host.Temp, "a"));
            string b = Path.Combine(host.Temp, "b");
            Assert.True(host.Page.ImportFile(a));
            string[] rows = host.Rows();
            // The rows are sorted. The Linux row shows host and port in separate columns, and the
            // local row shows the local computer text as both ID and computer.
            Assert.Equal(new[] { "web01|web01|root||2222", PubResource.InstanceLocalComputer + "|" + PubResource.InstanceLocalComputer + "|||" }, rows);
            // Logged for the template that can't be opened.
            Assert.True(Host.Logged(string.Format(Res.ImportMonitorTemplateError, "")));

            // With instances and a well-formed server imported, IsValid passes.
            Assert.True(host.Page.IsValid);
            Assert.True(host.Page.ExportFile(b));
            string web01 = InstallerFileSettings.MakeEnvironmentInstanceIDPath(b, "web01");
            // Only the ini and the template that opens are exported; readme.txt and the broken
            // link are left out.
            Assert.Equal(new[] { "Instance.ini", "t.cab" }, Directory.GetFiles(web01).Select(Path.GetFileName).OrderBy(f => f));
            Assert.True(File.Exists(Path.Combine(InstallerFileSettings.MakeLicensePath(b), Res.InstanceIdLocal)));
            var exported = new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(b, "web01"));
            var original = new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(a, "web01"));
            // The command line is copied unchanged, and each start type is kept.
            Assert.Equal(original["BomCmdInstance", "Parameter"], exported["BomCmdInstance", "Parameter"]);
            Assert.Equal("demand", exported["Service", "startup"]);
            Assert.Equal("delayed-auto", new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(b, Res.InstanceIdLocal))["Service", "startup"]);

            // ARCHIVE.xml holds the archive server, encrypted.
            var config = new ConfigDictionary();
            // The exported archive file is decrypted and its settings are read from the SOAP Body
            // element.
            using (var reader = XmlReader.Create(new StringReader(BomHelperWrap.Decrypt(File.ReadAllText(InstallerFileSettings.MakeEnvironmentArchiveConfigPath(b)), 1 << 16))))
            {
                reader.ReadToFollowing("Body", "http://schemas.xmlsoap.org/soap/envelope/");
                config.ReadXml(reader);
            }
            Assert.Equal(new Dictionary<string, string> { { "ARC_00", @"SQL01\INST" }, { "ARC_COUNT", "10" } }, config.Config);

            // ResetSetting empties the list and returns the archive choice to none.
            host.Page.ResetSetting();
            Assert.Empty(host.Rows());
            Assert.True(host.Find<RadioButton>("radioNone").Checked);

            // Importing the export restores the rows, both check boxes and the archive settings,
            // including the interval from ARC.ini.
            Assert.True(host.Page.ImportFile(b));
            Assert.Equal(rows, host.Rows());
            Assert.False(host.Find<CheckBox>("checkMonAutoMake").Checked);
            Assert.True(host.Find<CheckBox>("checkServiceStart").Checked);
            Assert.True(host.Find<RadioButton>("radioRemote").Checked);
            Assert.Equal(@"SQL01\INST", host.Find<TextBox>("textRemote").Text);
            Assert.Equal(InstancesControl.ArchiveInterval.InterVal120, host.Page.ArchiveIntervalTime);
        }
    }

    [Fact]
    public void ImportSkipsFoldersItCannotReadAndExportLeavesArchiveOutWhenNone()
    {
        using (var host = new Host())
        {
            string root = Path.Combine(host.Temp, "a");
            // One readable instance, one whose parameter has an unclosed quote, and one whose
            // license file is removed.
            Host.WriteInstance(root, Linux(), "auto", "KEY02");
            Host.WriteInstance(root, new InstancesControl.Instance { instanceId = "broken" }, "auto", "KEY03");
            new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(root, "broken"))["BomCmdInstance", "Parameter"] = "/t:\"1";
            Host.WriteInstance(root, new InstancesControl.Instance { instanceId = "nolicense" }, "auto", "KEY04");
            File.Delete(Path.Combine(InstallerFileSettings.MakeLicensePath(root), "nolicense"));

            // Import still succeeds but keeps only the readable instance and logs the parameter
            // error; with no ARC.ini, the remote choice stays off.
            Assert.True(host.Page.ImportFile(root));
            Assert.Equal(new[] { "web01|web01|root||2222" }, host.Rows());
            Assert.True(Host.Logged(string.Format(Res.CommandParameterError, "/t:\"1")));
            Assert.False(host.Find<RadioButton>("radioRemote").Checked);

            string b = Path.Combine(host.Temp, "b");
            // With no archive server, export writes neither the archive ini nor the environment
            // config folder.
            Assert.True(host.Page.ExportFile(b));
            Assert.False(File.Exists(InstallerFileSettings.MakeInstanceArchiveConfigPath(b)));
            Assert.False(Directory.Exists(InstallerFileSettings.MakeEnvironmentConfigPath(b)));
        }
    }

    [Fact]
    public void DeleteRemovesOnlyTheRowsAnsweredYes()
    {
        using (var host = new Host())
        {
            string root = Path.Combine(host.Temp, "a");
            foreach (string id in new[] { "i1", "i2", "i3" })
            {
                Host.WriteInstance(root, new InstancesControl.Instance { instanceId = id, instanceType = InstancesControl.INSTANCE_TYPE.REMOTE, computerName = id }, "auto", id);
            }
            host.Page.ImportFile(root);
            var list = host.Find<ListView>("listViewInstances");
            foreach (ListViewItem item in list.Items)
            {
                // Selects i1 and i2 and leaves i3 unselected.
                item.Selected = (string)item.Tag != "i3";
            }
            string first = (string)list.SelectedItems[0].Tag;
            // There is one confirmation per selected row: the first selected row is answered Yes
            // and the second No.
            host.Answers.Enqueue(DialogResult.Yes);
            host.Answers.Enqueue(DialogResult.No);
            Host.Click(host.Page, "btnDel");
            // Only the first selected row is gone; i3 was never asked about.
            Assert.Equal(new[] { "i1", "i2", "i3" }.Where(id => id != first), list.Items.Cast<ListViewItem>().Select(item => (string)item.Tag).OrderBy(id => id));
        }
    }
}
