/*
 * A ComboBox lists each item by ToString, so it shows text while type carries the value.
 */
namespace BomEasySettingWizard.Common
{
    /// <summary>
    /// コンボボックスの項目：表示文字列と値
    /// </summary>
    public class ComboBoxItem<T>
    {
        public string text;
        public T type;

        public override string ToString()
        {
            return text;
        }
    }
}
