namespace LibInstanceControl.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されてキャッシュされている ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LibInstanceControl.Properties.Resources", typeof(Resources).Assembly);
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
        ///   アカウントは必ず入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountEmptyError {
            get {
                return ResourceManager.GetString("AccountEmptyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アカウントは管理者あるいは、rootで指定して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountMessageLinux {
            get {
                return ResourceManager.GetString("AccountMessageLinux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アカウントは管理者、Administratorあるいは、適切な権限を持った他のユーザーを指定して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountMessageVMware {
            get {
                return ResourceManager.GetString("AccountMessageVMware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アカウントは管理者あるいは、Administratorで指定して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountMessageWindows {
            get {
                return ResourceManager.GetString("AccountMessageWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するインスタンスの情報を入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountSubTitle {
            get {
                return ResourceManager.GetString("AccountSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するインスタンス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AccountTitle {
            get {
                return ResourceManager.GetString("AccountTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスは{0}個までしか作成できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddInstanceMaxError {
            get {
                return ResourceManager.GetString("AddInstanceMaxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Power Director for Business Operation Monitor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APPNAME {
            get {
                return ResourceManager.GetString("APPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存するインスタンスがありません。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveIniNothing {
            get {
                return ResourceManager.GetString("ArchiveIniNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ２時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal120 {
            get {
                return ResourceManager.GetString("ArchiveInterVal120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   毎日 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal1440 {
            get {
                return ResourceManager.GetString("ArchiveInterVal1440", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ３時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal180 {
            get {
                return ResourceManager.GetString("ArchiveInterVal180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ４時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal240 {
            get {
                return ResourceManager.GetString("ArchiveInterVal240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ３０分ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal30 {
            get {
                return ResourceManager.GetString("ArchiveInterVal30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ６時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal360 {
            get {
                return ResourceManager.GetString("ArchiveInterVal360", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ８時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal480 {
            get {
                return ResourceManager.GetString("ArchiveInterVal480", resourceCulture);
            }
        }
        
        /// <summary>
        ///   １時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal60 {
            get {
                return ResourceManager.GetString("ArchiveInterVal60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   １２時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal720 {
            get {
                return ResourceManager.GetString("ArchiveInterVal720", resourceCulture);
            }
        }
        
        /// <summary>
        ///   １．５時間ごと に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveInterVal90 {
            get {
                return ResourceManager.GetString("ArchiveInterVal90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログ情報収集 {0} {1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArchiveLog {
            get {
                return ResourceManager.GetString("ArchiveLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   完了(&amp;F) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnFinishText {
            get {
                return ResourceManager.GetString("BtnFinishText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次へ(&amp;N) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnNextText {
            get {
                return ResourceManager.GetString("BtnNextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [始めからやり直す]ボタンを押すと保存されていない情報は破棄されます。
        ///閉じてよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CloseMessage {
            get {
                return ResourceManager.GetString("CloseMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   やり直しの確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CloseMessageTitle {
            get {
                return ResourceManager.GetString("CloseMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アカウント に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleAccount {
            get {
                return ResourceManager.GetString("ColumTitleAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンピュータ名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleComputerName {
            get {
                return ResourceManager.GetString("ColumTitleComputerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レジストリのインポートパス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleImportPath {
            get {
                return ResourceManager.GetString("ColumTitleImportPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleInstanceID {
            get {
                return ResourceManager.GetString("ColumTitleInstanceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンスキー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleLicense {
            get {
                return ResourceManager.GetString("ColumTitleLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitleName {
            get {
                return ResourceManager.GetString("ColumTitleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポート番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumTitlePort {
            get {
                return ResourceManager.GetString("ColumTitlePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動オプションと起動オプションパラメータが重複しています。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommandParameterError {
            get {
                return ResourceManager.GetString("CommandParameterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作を実行して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompleteSubTitle {
            get {
                return ResourceManager.GetString("CompleteSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスが作成されました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompleteTitle {
            get {
                return ResourceManager.GetString("CompleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンピュータ名は必ず入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ComputerEmptyError {
            get {
                return ResourceManager.GetString("ComputerEmptyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスの取得設定を入力してください。
        ///入力してあもインスタンスを作成後に変更できます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetailsRequired {
            get {
                return ResourceManager.GetString("DetailsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   監視テンプレート(*.cab)|*.cab に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportDialogFilter {
            get {
                return ResourceManager.GetString("ImportDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportDialogTitle {
            get {
                return ResourceManager.GetString("ImportDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するインスタンスの情報を入力して下さい。インスタンスの作成後に変更できます。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportInstanceInfo {
            get {
                return ResourceManager.GetString("ImportInstanceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用可能なインスタンスはありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportInstanceNothing {
            get {
                return ResourceManager.GetString("ImportInstanceNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   追加できるインスタンス数が２０個を超えました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportMaxError {
            get {
                return ResourceManager.GetString("ImportMaxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  より大きいバージョンのインスタンス設定テンプレート情報ファイル(template.mst)をエクスポートしている為、このインスタンスは、インポートできませんでした。
        ///新しいバージョンのProbeで、テンプレートを作成して下さい。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportMonitorTemplateError {
            get {
                return ResourceManager.GetString("ImportMonitorTemplateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスを選択してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportNotSelectedError {
            get {
                return ResourceManager.GetString("ImportNotSelectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [次へ]ボタンを押すとチェックしたインスタンスがこのパソコンにインポートされます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportSubTitle {
            get {
                return ResourceManager.GetString("ImportSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスのインポート に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ImportTitle {
            get {
                return ResourceManager.GetString("ImportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンス作成がキャンセルされました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceCancel {
            get {
                return ResourceManager.GetString("InstanceCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集を終了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceEditEnd {
            get {
                return ResourceManager.GetString("InstanceEditEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   別アプリケーションの動作を確認する為、インスタンスの管理を終了します。
        ///最初から操作を行うことができます。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceEditStart {
            get {
                return ResourceManager.GetString("InstanceEditStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンス名は必ず入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceEmptyError {
            get {
                return ResourceManager.GetString("InstanceEmptyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスの作成に失敗しました。インスタンスのフォルダーが見付かりませんでした。
        ///パスを確認して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceFolderNotFound {
            get {
                return ResourceManager.GetString("InstanceFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスのパスに禁止文字が使われています。
        /// </summary>
        internal static string InstanceFormatError {
            get {
                return ResourceManager.GetString("InstanceFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンピュータ名のまま。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceIdComputerVariable {
            get {
                return ResourceManager.GetString("InstanceIdComputerVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceIdLocal {
            get {
                return ResourceManager.GetString("InstanceIdLocal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したインスタンスIDは、既に使用されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceIDUsedError {
            get {
                return ResourceManager.GetString("InstanceIDUsedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新しいライセンスキーを入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceLicenseError {
            get {
                return ResourceManager.GetString("InstanceLicenseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サービスは登録されません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceNoRegistration {
            get {
                return ResourceManager.GetString("InstanceNoRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BomProbe_ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceServicePrefix {
            get {
                return ResourceManager.GetString("InstanceServicePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するインスタンスのサービスの設定を入力して下さい。インスタンスの作成後にも変更できます。
        ///サービスの実行アカウントはライセンスによって取得方法が異なります。設定の有無は入力必須です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceServiceSubTitle {
            get {
                return ResourceManager.GetString("InstanceServiceSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作成するインスタンスのサービス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceServiceTitle {
            get {
                return ResourceManager.GetString("InstanceServiceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録できるインスタンスは、一つもありません。 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstancesIniNothing {
            get {
                return ResourceManager.GetString("InstancesIniNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンスの作成後でも編集が可能です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstancesSubTitle {
            get {
                return ResourceManager.GetString("InstancesSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インスタンス設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstancesTitle {
            get {
                return ResourceManager.GetString("InstancesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規インスタンスの作成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstanceWizardTitle {
            get {
                return ResourceManager.GetString("InstanceWizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// 適用外のライセンスキーです に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LicenseDisabledKey {
            get {
                return ResourceManager.GetString("LicenseDisabledKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProductCode:{0}! 
        ///Term:{1}! 
        ///UserNum:{2}! 
        ///AddInfo:{3}! 
        ///KeyDetail:{4} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LicenseInfo {
            get {
                return ResourceManager.GetString("LicenseInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンスキーを入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LicenseSubTitle {
            get {
                return ResourceManager.GetString("LicenseSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンスキー情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LicenseTitle {
            get {
                return ResourceManager.GetString("LicenseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用済のライセンスキーです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LicenseUsedError {
            get {
                return ResourceManager.GetString("LicenseUsedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードは必ず入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PasswordEmptyError {
            get {
                return ResourceManager.GetString("PasswordEmptyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードが間違っています。同じ、パスワードを再入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PasswordValidateError {
            get {
                return ResourceManager.GetString("PasswordValidateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   監視対象コンピュータ名は必ず入力して下さい。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RemoteComputerEmptyError {
            get {
                return ResourceManager.GetString("RemoteComputerEmptyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェックしたインスタンス({0})を削除しますか？
        ///インスタンスのフォルダー以下のログ等はマイドキュメント内のアーカイブフォルダーへ移動してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectInstanceDeleteAreYouSure {
            get {
                return ResourceManager.GetString("SelectInstanceDeleteAreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動開始 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ServiceStartupAutomatic {
            get {
                return ResourceManager.GetString("ServiceStartupAutomatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動（遅延開始） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ServiceStartupAutomaticDelayedStart {
            get {
                return ResourceManager.GetString("ServiceStartupAutomaticDelayedStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   手動 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ServiceStartupManual {
            get {
                return ResourceManager.GetString("ServiceStartupManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerDirectorProbeのインスタンス設定テンプレートの分析でエラーが発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TemplateCheckError {
            get {
                return ResourceManager.GetString("TemplateCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレートを削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TemplateDeleteAsk {
            get {
                return ResourceManager.GetString("TemplateDeleteAsk", resourceCulture);
            }
        }
    }
}
