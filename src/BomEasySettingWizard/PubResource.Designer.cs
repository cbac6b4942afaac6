namespace BomEasySettingWizard {
    /// <summary>
    ///   ホストの共有ソースが使うローカライズされた文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // PubResource.resx から Properties/Resources と同じ形で作成しました。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PubResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PubResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されてキャッシュされている ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BomEasySettingWizard.PubResource", typeof(PubResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   コンピューター名の形式が正しくありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComputerFormatError {
            get {
                return ResourceManager.GetString("ComputerFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} を {1} へコピーします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CopyInfo {
            get {
                return ResourceManager.GetString("CopyInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} へのキャストに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DownCastInterface {
            get {
                return ResourceManager.GetString("DownCastInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Linux コンピューター に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceLinuxComputer {
            get {
                return ResourceManager.GetString("InstanceLinuxComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカルコンピューター に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceLocalComputer {
            get {
                return ResourceManager.GetString("InstanceLocalComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リモートコンピューター に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceRemoteComputer {
            get {
                return ResourceManager.GetString("InstanceRemoteComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不明 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceUnknown {
            get {
                return ResourceManager.GetString("InstanceUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VMware に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceVmwareComputer {
            get {
                return ResourceManager.GetString("InstanceVmwareComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ネットワークコンピューターの選択でエラーが発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NetworkComputerSelectDialogError {
            get {
                return ResourceManager.GetString("NetworkComputerSelectDialogError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが見つかりません。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotFoundExistFile {
            get {
                return ResourceManager.GetString("NotFoundExistFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダーが見つかりません。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotFoundExistFolder {
            get {
                return ResourceManager.GetString("NotFoundExistFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存データ {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルを保存しました。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SaveFileLog {
            get {
                return ResourceManager.GetString("SaveFileLog", resourceCulture);
            }
        }
    }
}
