/*
 * Imports, exports and resets settings; folder import and export report success.
 */
namespace LibPluginInterface
{
    /// <summary>
    /// 設定フォルダーのインポート・エクスポート
    /// </summary>
    public interface IFileImportExport
    {
        bool ImportFile(string importRootPath);

        bool ExportFile(string exportRootPath);

        void ResetSetting();
    }
}
