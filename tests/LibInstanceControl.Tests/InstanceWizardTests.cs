/*
 * Drives the instance wizard through the host page. Each test clicks Add or Edit through Host.Run,
 * whose script works on the modal wizard by setting page properties and clicking its buttons.
 * Afterwards the test checks the list rows, the log and the exported files. The page helpers find
 * pages by type, so they need exactly one page of each type. Each script ends by finishing or
 * cancelling, which closes the wizard and lets the clicked button return.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BomEasySettingWizard;
using BomEasySettingWizard.Common;
using LibInstanceControl;
using Xunit;
using Res = LibInstanceControl.Properties.Resources;

public class InstanceWizardTests
{
    /// <summary>
    /// Twenty-five characters, which the license page splits into five boxes of five.
    /// </summary>
    private const string Key = "AAAAABBBBBCCCCCDDDDDEEEEE";

    private static T Page<T>(InstanceWizard wizard)
    {
        // Single throws when the wizard holds no page of type T, or more than one.
        return wizard.WizardPages.Values.OfType<T>().Single();
    }

    /// <summary>
    /// The stand-in refuses every key, so the later pages are entered behind the license check.
    /// </summary>
    private static void BehindLicense(InstanceWizard wizard, uint productCode)
    {
        Page<LicenseControl>(wizard).License = new InstancesControl.BomLicense(Key, productCode, 0, 1, 0, "detail " + productCode);
        // Goes straight to key 2, the service page, without running the license page's IsValid or
        // Save; the License set above is the one the finished instance carries.
        wizard.NextPageAction(2);
    }

    private static void Next(InstanceWizard wizard)
    {
        // Works like a user click: IsValid, then Save, then the next key, or on the last page a
        // close with OK.
        Host.Click(wizard, "btnNext");
    }

    private static string Title(InstanceWizard wizard)
    {
        return Host.Find<Label>(wizard, "labelTitle").Text;
    }

    [Fact]
    public void AddFillsEveryPageAndGivesTheRowAndInstance()
    {
        using (var host = new Host())
        {
            // Two templates with the same file name in different folders, so the export has to
            // keep both.
            string[] templates = { Path.Combine(host.Temp, "x", "a.cab"), Path.Combine(host.Temp, "y", "a.cab") };
            foreach (string template in templates)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(template));
                File.WriteAllText(template, "template");
            }
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                Assert.Equal(Res.LicenseTitle, Title(wizard));
                BehindLicense(wizard, 25100);
                var service = Page<InstanceServiceControl>(wizard);
                service.InstanceType = InstancesControl.INSTANCE_TYPE.REMOTE;
                service.ComputerName = "db01";
                service.InstanceIDSelect = InstancesControl.INSTANCEIDSELECT.Select;
                service.InstanceID = "sales";
                service.ServiceStartType = InstancesControl.STARTUP_TYPE.MANUAL;
                // The service name follows the instance ID as it is set.
                Assert.Equal(Res.InstanceServicePrefix + "sales", Host.Find<TextBox>(wizard, "textServiceName").Text);
                Next(wizard);
                var account = Page<AccountControl>(wizard);
                account.AccountSelect = InstancesControl.ACCOUNT_SELECT.Account;
                account.AccountName = @"CORP\svc";
                // The password holds a space and a double quote, which checks that it survives the
                // command line written to the ini unchanged.
                account.AccountPassword = "p w\"d";
                Next(wizard);
                Page<ImportControl>(wizard).AddTemplates(templates);
                Next(wizard);
                // The template page is key 4; the page after it is the last one, where Next reads
                // as Finish.
                Assert.Equal(Res.BtnFinishText, Host.Find<Button>(wizard, "btnNext").Text);
                Next(wizard);
            });
            // Columns: instance ID, computer, account without its domain, license detail, and an
            // empty fifth column.
            Assert.Equal(new[] { "sales|db01|svc|detail 25100|" }, host.Rows());

            host.Page.ExportFile(host.Temp);
            string folder = InstallerFileSettings.MakeEnvironmentInstanceIDPath(host.Temp, "sales");
            Assert.True(File.Exists(Path.Combine(folder, "a.cab")));
            // The second a.cab gets a numbered suffix instead of overwriting the first.
            Assert.True(File.Exists(Path.Combine(folder, "a_000.cab")));
            var ini = new IniFileUtil(InstallerFileSettings.MakeInstanceInstanceConfigPath(host.Temp, "sales"));
            var instance = new InstancesControl.Instance { instanceId = "sales" };
            var param = new System.Collections.Generic.Dictionary<string, string>();
            // The stored command line is parsed back into an Instance so that each field can be
            // compared.
            Assert.True(BomHelperWrap.CommandLine2Array(ini["BomCmdInstance", "Parameter"], param));
            instance.CommandToMember(param);
            Assert.Equal(InstancesControl.INSTANCE_TYPE.REMOTE, instance.instanceType);
            Assert.Equal("db01", instance.computerName);
            Assert.Equal(InstancesControl.ACCOUNT_SELECT.Account, instance.accountType);
            Assert.Equal(@"CORP\svc", instance.account);
            Assert.Equal("p w\"d", instance.password);
            // MANUAL is stored as the start value demand.
            Assert.Equal("demand", ini["Service", "startup"]);
            Assert.Equal(Key, new IniFileUtil(Path.Combine(InstallerFileSettings.MakeLicensePath(host.Temp), "sales"))["licence", "key"]);
        }
    }

    [Fact]
    public void LinuxLicenseOffersOnlyLinuxAndNeedsAnAccount()
    {
        using (var host = new Host())
        {
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                BehindLicense(wizard, 26100);
                // With this license, the type list offers only the Linux type.
                Assert.Equal(new[] { InstancesControl.InstanceType2Name(InstancesControl.INSTANCE_TYPE.LINUX) },
                    Host.Find<ComboBox>(wizard, "cmbInstanceType").Items.Cast<object>().Select(item => item.ToString()));
                var service = Page<InstanceServiceControl>(wizard);
                service.ComputerName = "web01:22";
                Next(wizard);
                // For Linux, the local system choice is disabled and an account is required.
                Assert.False(Host.Find<RadioButton>(wizard, "radioLocalSystem").Enabled);
                Assert.Equal(InstancesControl.ACCOUNT_SELECT.Account, Page<AccountControl>(wizard).AccountSelect);
                Assert.Equal(Res.AccountMessageLinux, Host.Find<Label>(wizard, "labelMessage").Text);
                // Cancel closes the wizard without adding a row and logs the cancel message.
                Host.Click(wizard, "btnCancel");
            });
            Assert.Empty(host.Rows());
            Assert.True(Host.Logged(Res.InstanceCancel));
        }
    }

    [Fact]
    public void ServicePageChecks()
    {
        using (var host = new Host())
        {
            // An existing instance named used, imported so that the wizard's ID check finds it.
            Host.WriteInstance(host.Temp, new InstancesControl.Instance { instanceId = "used", instanceType = InstancesControl.INSTANCE_TYPE.REMOTE, computerName = "h" }, "auto", "KEY");
            host.Page.ImportFile(host.Temp);
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                BehindLicense(wizard, 32100);
                var service = Page<InstanceServiceControl>(wizard);
                service.InstanceType = InstancesControl.INSTANCE_TYPE.REMOTE;
                service.InstanceIDSelect = InstancesControl.INSTANCEIDSELECT.Select;
                // Each case fails one check: an empty computer, a blank ID, an ID with a slash,
                // and an ID already in use. Next must log the case's message and stay on the
                // service page.
                foreach (var check in new[]
                {
                    new { Computer = "", Id = "x", Message = Res.ComputerEmptyError },
                    new { Computer = "h", Id = " ", Message = Res.InstanceEmptyError },
                    new { Computer = "h", Id = "a/b", Message = Res.InstanceFormatError },
                    new { Computer = "h", Id = "used", Message = Res.InstanceIDUsedError },
                })
                {
                    service.ComputerName = check.Computer;
                    service.InstanceID = check.Id;
                    Next(wizard);
                    // Logged searches everything logged since the Host was created, so the
                    // messages must differ to tell the cases apart.
                    Assert.True(Host.Logged(check.Message), check.Message);
                    Assert.Equal(Res.InstanceServiceTitle, Title(wizard));
                }
                // With a free ID, the last failing field is fixed and Next reaches the account
                // page.
                service.InstanceID = "free";
                Next(wizard);
                Assert.Equal(Res.AccountTitle, Title(wizard));
                Host.Click(wizard, "btnCancel");
            });
        }
    }

    [Fact]
    public void AccountPageFollowsTheTypeAndChecks()
    {
        using (var host = new Host())
        {
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                BehindLicense(wizard, 32100);
                var service = Page<InstanceServiceControl>(wizard);
                var account = Page<AccountControl>(wizard);
                // With no type set, the account page opens on LocalSystem and shows the Windows
                // message.
                Next(wizard);
                Assert.Equal(InstancesControl.ACCOUNT_SELECT.LocalSystem, account.AccountSelect);
                Assert.Equal(Res.AccountMessageWindows, Host.Find<Label>(wizard, "labelMessage").Text);
                Assert.True(Host.Find<RadioButton>(wizard, "radioLocalSystem").Enabled);
                // Back returns to the service page without saving the account page.
                Host.Click(wizard, "btnBack");

                service.InstanceType = InstancesControl.INSTANCE_TYPE.VM;
                service.ComputerName = "esx01";
                // For VM, the account choice is forced to Account and the VMware message is shown.
                Next(wizard);
                Assert.Equal(InstancesControl.ACCOUNT_SELECT.Account, account.AccountSelect);
                Assert.Equal(Res.AccountMessageVMware, Host.Find<Label>(wizard, "labelMessage").Text);
                // Each Next fails on the next empty or wrong field in turn: the name, the
                // password, then a confirmation that differs.
                Next(wizard);
                Assert.True(Host.Logged(Res.AccountEmptyError));
                account.AccountName = "root";
                Next(wizard);
                Assert.True(Host.Logged(Res.PasswordEmptyError));
                account.AccountPassword = "secret";
                Host.Find<TextBox>(wizard, "textPasswordConfirm").Text = "other";
                Next(wizard);
                Assert.True(Host.Logged(Res.PasswordValidateError));
                // The wizard is still on the account page after all three failures.
                Assert.Equal(Res.AccountTitle, Title(wizard));

                // Back on a Windows type, the choice made there comes back.
                Host.Click(wizard, "btnBack");
                service.InstanceType = InstancesControl.INSTANCE_TYPE.LOCAL;
                Next(wizard);
                Assert.Equal(InstancesControl.ACCOUNT_SELECT.LocalSystem, account.AccountSelect);
                Host.Click(wizard, "btnCancel");
            });
        }
    }

    [Fact]
    public void TemplatePageChecksAddsAndDeletes()
    {
        using (var host = new Host())
        {
            // 21 files, one more than the template list accepts.
            string[] templates = Enumerable.Range(0, 21).Select(i => Path.Combine(host.Temp, "t" + i + ".cab")).ToArray();
            foreach (string template in templates)
            {
                File.WriteAllText(template, "template");
            }
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                BehindLicense(wizard, 25100);
                // Two Nexts pass the service and account pages with their defaults to reach the
                // templates.
                Next(wizard);
                Next(wizard);
                var import = Page<ImportControl>(wizard);
                import.AddTemplates(new[] { Path.Combine(host.Temp, "missing.cab") });
                Assert.True(Host.Logged(Res.TemplateCheckError));
                Assert.Empty(import.ImportFiles);

                import.AddTemplates(templates);
                Assert.True(Host.Logged(Res.ImportMaxError));
                // Only the first 20, in the given order, are kept.
                Assert.Equal(templates.Take(20), import.ImportFiles);

                Host.Click(wizard, "btnDelete");
                Assert.True(Host.Logged(Res.ImportNotSelectedError));
                var list = Host.Find<ListView>(wizard, "listViewTemplates");
                list.Items[0].Selected = true;
                // Host's timer answers the confirmation box with No, so the row stays.
                host.Answers.Enqueue(DialogResult.No);
                Host.Click(wizard, "btnDelete");
                Assert.Equal(20, import.ImportFiles.Length);
                host.Answers.Enqueue(DialogResult.Yes);
                // Answered Yes, the selected first template is removed and the other 19 keep their
                // order.
                Host.Click(wizard, "btnDelete");
                Assert.Equal(templates.Skip(1).Take(19), import.ImportFiles);
                Host.Click(wizard, "btnCancel");
            });
        }
    }

    [Fact]
    public void EditOpensWithTheInstanceValuesAndMovesTheRowToANewId()
    {
        using (var host = new Host())
        {
            var linux = new InstancesControl.Instance
            {
                instanceId = "web01",
                instanceType = InstancesControl.INSTANCE_TYPE.LINUX,
                computerName = "web01:2222",
                accountType = InstancesControl.ACCOUNT_SELECT.Account,
                account = "root",
                password = "pw",
            };
            // Written with demand startup and one template, then imported so Edit has a row to
            // open.
            Host.WriteInstance(host.Temp, linux, "demand", Key, "t.cab");
            host.Page.ImportFile(host.Temp);
            host.Find<ListView>("listViewInstances").Items[0].Selected = true;
            host.Run<InstanceWizard>("btnEdit", wizard =>
            {
                // Edit also starts on the license page, with every page already filled from the
                // instance.
                Assert.Equal(Res.LicenseTitle, Title(wizard));
                var service = Page<InstanceServiceControl>(wizard);
                var account = Page<AccountControl>(wizard);
                Assert.Equal(InstancesControl.INSTANCE_TYPE.LINUX, service.InstanceType);
                Assert.Equal("web01:2222", service.ComputerName);
                Assert.Equal(InstancesControl.INSTANCEIDSELECT.Select, service.InstanceIDSelect);
                Assert.Equal("web01", service.InstanceID);
                // demand reads back as MANUAL.
                Assert.Equal(InstancesControl.STARTUP_TYPE.MANUAL, service.ServiceStartType);
                Assert.Equal(InstancesControl.ACCOUNT_SELECT.Account, account.AccountSelect);
                Assert.Equal("root", account.AccountName);
                Assert.Equal("pw", account.AccountPassword);
                Assert.Equal("t.cab", Path.GetFileName(Page<ImportControl>(wizard).ImportFiles.Single()));

                // Jumps past the license page straight to the service page.
                wizard.NextPageAction(2);
                service.InstanceID = "web02";
                Next(wizard);
                // The confirmation box is filled with the stored password, so the account page
                // passes without retyping it.
                Assert.Equal("pw", Host.Find<TextBox>(wizard, "textPasswordConfirm").Text);
                Next(wizard);
                Next(wizard);
                // The fourth Next is on the last page and finishes.
                Next(wizard);
            });
            // There is still one row, now under web02; the computer column shows the host and the
            // fifth column shows the port 2222 from web01:2222.
            Assert.Equal(new[] { "web02|web01|root||2222" }, host.Rows());
            // The row's Tag carries the new ID.
            Assert.Equal("web02", host.Find<ListView>("listViewInstances").Items[0].Tag);
        }
    }

    [Fact]
    public void The33rdAddIsRefused()
    {
        using (var host = new Host())
        {
            // Writes 32 instances, the limit the refusal message reports.
            for (int i = 0; i < 32; i++)
            {
                Host.WriteInstance(host.Temp, new InstancesControl.Instance { instanceId = "i" + i }, "auto", "KEY" + i);
            }
            host.Page.ImportFile(host.Temp);
            Assert.Equal(32, host.Rows().Length);
            // Clicked directly instead of through Run, since no wizard should open.
            Host.Click(host.Page, "btnAdd");
            // The refusal is logged with the limit 32 formatted into the message.
            Assert.True(Host.Logged(string.Format(Res.AddInstanceMaxError, 32)));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is InstanceWizard);
        }
    }

    [Fact]
    public void LicensePageSplitsChecksAndRefusesTheKey()
    {
        using (var host = new Host())
        {
            host.Run<InstanceWizard>("btnAdd", wizard =>
            {
                Host.Find<TextBox>(wizard, "textLicense1").Text = Key;
                // Typing the whole key into the first box spreads it over all five boxes.
                Assert.Equal(new[] { "AAAAA", "BBBBB", "CCCCC", "DDDDD", "EEEEE" },
                    Enumerable.Range(1, 5).Select(i => Host.Find<TextBox>(wizard, "textLicense" + i).Text));
                Host.Click(wizard, "btnCheck");
                // Check shows the key as disabled in the info box.
                Assert.Equal(Res.LicenseDisabledKey, Host.Find<TextBox>(wizard, "textKeyInfo").Text);
                Next(wizard);
                // Next logs the license error and stays on the license page.
                Assert.True(Host.Logged(Res.InstanceLicenseError));
                Assert.Equal(Res.LicenseTitle, Title(wizard));
                // The key text itself never reaches the log.
                Assert.False(Host.Logged(Key));
                Host.Click(wizard, "btnClear");
                // Clear empties all five boxes.
                Assert.All(Enumerable.Range(1, 5), i => Assert.Equal("", Host.Find<TextBox>(wizard, "textLicense" + i).Text));
                Host.Click(wizard, "btnCancel");
            });
        }
    }
}
