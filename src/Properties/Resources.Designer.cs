namespace CompleteEraser.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使って自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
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
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CompleteEraser.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての文字列要素に対して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   「何かアプリケーションが実行中のためにディレクトリーとファイルにアクセスできません。
        ///すべてのアプリケーションを閉じて、リトライしてください。
        ///それでもだめで、ユーザーアカウント制御の画面が表示されたら大丈夫です。
        ///これは管理者権限が必要になります。まぁそれでも良いならば再実行します。
        ///失敗した場合はエクスプローラ等のアプリケーションを終了させて、リトライしてください」 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CONFIRMRUNAS {
            get {
                return ResourceManager.GetString("CONFIRMRUNAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「残っているファイルを削除しています {0}」 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_PROCESS {
            get {
                return ResourceManager.GetString("FILE_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「フォルダーを削除しています」 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FINAL_PROCESS {
            get {
                return ResourceManager.GetString("FINAL_PROCESS", resourceCulture);
            }
        }
        
        internal static string IOERROR {
            get {
                return ResourceManager.GetString("IOERROR", resourceCulture);
            }
        }
    }
}
