/*
 * The license page; other pages find it by type among the wizard's WizardPages.
 */
namespace LibInstanceControl
{
    /// <summary>
    /// ライセンスのページ：後のページは受け付けたライセンスをここから取得する
    /// </summary>
    public interface ILicense : IEditInstance
    {
        InstancesControl.BomLicense License { get; }
    }
}
