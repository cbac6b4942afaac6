/*
 * Builds file and folder paths for the installer layout under a root folder, with each helper
 * composing a shorter one so the tree is defined in one place. For example,
 * MakeInstanceInstanceConfigPath("C:\\root", "abc") gives
 * C:\root\Environment\Instance\abc\Instance.ini, while ARC.ini and Instances.ini sit directly
 * under Environment\Instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BomEasySettingWizard
{
  internal class InstallerFileSettings
  {
    /// <summary>
    /// The names are readonly fields rather than const, but they are never reassigned after type
    /// initialization.
    /// </summary>
    public static readonly String InstallBatFileName = "install.bat";
    public static readonly String BinFolderName = "bin";
    public static readonly String EnvironmentFolderName = "Environment";
    public static readonly String ConfigFolderName = "Config";
    public static readonly String ArchiveConfigFileName = "ARCHIVE.xml";
    public static readonly String SmtpConfigFileName = "SMTP.xml";
    public static readonly String SnmpConfigFileName = "SNMP.xml";
    public static readonly String InstanceFolderName = "Instance";
    public static readonly String InstanceArchiveConfigFileName = "ARC.ini";
    public static readonly String InstancesConfigFileName = "Instances.ini";
    public static readonly String InstanceConfigFileName = "Instance.ini";
    public static readonly String LicenseFolderName = "License";

    public static String MakeBinPath(String rootPath)
    {
      // Path.Combine returns the second part alone when it is rooted, and throws on null
      // arguments.
      return Path.Combine(rootPath, BinFolderName);
    }

    public static String MakeInstallBatPath(String rootPath)
    {
      return Path.Combine(rootPath, InstallBatFileName);
    }

    public static String MakeEnvironmentPath(String rootPath)
    {
      return Path.Combine(rootPath, EnvironmentFolderName);
    }

    public static String MakeEnvironmentConfigPath(String rootPath)
    {
      // Gives rootPath\Environment\Config, the parent of the ARCHIVE, SMTP and SNMP files below.
      return Path.Combine(MakeEnvironmentPath(rootPath), ConfigFolderName);
    }

    public static String MakeBomInstallerFolderPath(String rootPath,String installerFolderName)
    {
      // If installerFolderName is an absolute path, Path.Combine returns it and rootPath is
      // ignored.
      return Path.Combine(rootPath, installerFolderName);
    }

    public static String MakeEnvironmentArchiveConfigPath(String rootPath)
    {
      return Path.Combine(MakeEnvironmentConfigPath(rootPath), ArchiveConfigFileName);
    }

    public static String MakeEnvironmentSMTPConfigPath(String rootPath)
    {
      return Path.Combine(MakeEnvironmentConfigPath(rootPath), SmtpConfigFileName);
    }

    public static String MakeEnvironmentSNMPConfigPath(String rootPath)
    {
      return Path.Combine(MakeEnvironmentConfigPath(rootPath), SnmpConfigFileName);
    }

    public static String MakeEnvironmentInstancePath(String rootPath)
    {
      return Path.Combine(MakeEnvironmentPath(rootPath), InstanceFolderName);
    }

    public static String MakeEnvironmentInstanceIDPath(String rootPath,String instanceId)
    {
      // An absolute instanceId would replace the whole prefix, since Path.Combine keeps only the
      // rooted part.
      return Path.Combine(MakeEnvironmentInstancePath(rootPath), instanceId);
    }

    public static String MakeInstanceInstanceConfigPath(String rootPath, String instanceId)
    {
      return Path.Combine(MakeEnvironmentInstanceIDPath(rootPath,instanceId), InstanceConfigFileName);
    }
    public static String MakeLicensePath(String rootPath)
    {
      // License sits directly under rootPath, not under Environment.
      return Path.Combine(rootPath, LicenseFolderName);
    }

    public static String MakeInstanceArchiveConfigPath(String rootPath)
    {
      // Unlike Instance.ini, ARC.ini lives in the shared Instance folder, not in a per-instance
      // subfolder.
      return Path.Combine(MakeEnvironmentInstancePath(rootPath), InstanceArchiveConfigFileName);
    }

    public static String MakeInstanceInstancesConfigPath(String rootPath)
    {
      return Path.Combine(MakeEnvironmentInstancePath(rootPath), InstancesConfigFileName);
    }

  }
}
