/*
 * Holds selection options as flags and shows a WinForms FolderBrowserDialog. Callers set flags
 * with SetOptionField, call ShowDialog and, on OK, read DisplayPath. After Cancel, DisplayPath
 * keeps whatever it held before, which is null if nothing was ever chosen.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BomEasySettingWizard.Common
{
    /// <summary>
    /// フォルダー・コンピューターの選択ダイアログ（WinForms の FolderBrowserDialog を使う）
    /// </summary>
    public class FolderBrowser
    {
        /// <summary>
        /// 選択ダイアログのオプション（BIF_ の値）
        /// </summary>
        [Flags]
        public enum OPTIONFIELD : uint
        {
            BIF_RETURNONLYFSDIRS = 0x0001,
            BIF_DONTGOBELOWDOMAIN = 0x0002,
            BIF_NEWDIALOGSTYLE = 0x0040,
            BIF_BROWSEFORCOMPUTER = 0x1000,
        }

        /// <summary>
        /// 開始位置の特殊フォルダー（CSIDL の値）
        /// </summary>
        public enum FolderID
        {
            NetworkNeighborhood = 0x0012,
        }

        /// <summary>
        /// Starts with no flags, so the New Folder button stays hidden until BIF_NEWDIALOGSTYLE is
        /// switched on.
        /// </summary>
        private OPTIONFIELD _options = 0;

        /// <summary>
        /// 開始位置。FolderBrowserDialog にはネットワークのルートがないので、ダイアログは既定の位置から開く
        /// </summary>
        public FolderID StartLocation { get; set; }

        /// <summary>
        /// 選択した項目の名前（パスの最後の部分）
        /// </summary>
        public string DisplayPath { get; private set; }

        public void SetOptionField(OPTIONFIELD field, bool on)
        {
            // Example: with 0x0041 set, turning BIF_NEWDIALOGSTYLE off gives 0x0041 & ~0x0040 =
            // 0x0001; turning on a flag already set leaves the value unchanged.
            _options = on ? (_options | field) : (_options & ~field);
        }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // 新しいスタイルのときだけ「新しいフォルダー」を出す
                dialog.ShowNewFolderButton = (_options & OPTIONFIELD.BIF_NEWDIALOGSTYLE) != 0;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Trimming first matters: "D:\data\" becomes "D:\data" and yields "data",
                    // whereas GetFileName on the untrimmed path would return an empty string.
                    DisplayPath = Path.GetFileName(dialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar));
                }
                return result;
            }
        }
    }
}
