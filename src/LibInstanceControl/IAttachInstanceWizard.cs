/*
 * Pages keep the wizard passed here so they can read other pages later.
 */
namespace LibInstanceControl
{
    /// <summary>
    /// ウィザードのページに、そのページを表示するウィザードを渡す
    /// </summary>
    public interface IAttachInstanceWizard
    {
        void AttachInstanceWizard(InstanceWizard iw);
    }
}
