using System.Collections.Generic;

namespace ProcessMonitor.Services
{
    public class LanguageManager
    {
        private static LanguageManager _instance;
        /// <summary>
        /// The instance is created on first access and the constructor is private, so every caller
        /// shares the same text tables and the same current language.
        /// </summary>
        public static LanguageManager Instance => _instance ?? (_instance = new LanguageManager());
        
        /// <summary>
        /// Korean is the default. The value must exactly match one of the keys registered in
        /// InitializeLanguages, because dictionary lookups compare strings case-sensitively.
        /// </summary>
        private string _currentLanguage = "ko-KR";
        public string CurrentLanguage 
        { 
            get { return _currentLanguage; } 
            // The setter accepts any string without checking it. It only affects later GetString
            // calls, so text already shown stays until it is fetched again. An unregistered
            // culture name makes every lookup return the raw key.
            set { _currentLanguage = value; }
        }

        // 언어별 텍스트 저장소
        private Dictionary<string, Dictionary<string, string>> _languageTexts;
        
        private LanguageManager()
        {
            InitializeLanguages();
        }
        
        /// <summary>
        /// Each language should hold the same key set. A key missing from one language is not
        /// filled from Korean; it comes back as the key itself.
        /// </summary>
        private void InitializeLanguages()
        {
            _languageTexts = new Dictionary<string, Dictionary<string, string>>();
            
            // 한국어 텍스트 (기본)
            var koreanTexts = new Dictionary<string, string> {
                {"Form1.Text", "NORBEDOR 프로세스 모니터"},
                {"StatusLabel.Text", "모니터링 진행 중..."},
                {"CheckInterval", "체크 간격:"},
                {"NextCheckTime", "다음 체크까지:"},
                {"ProcessesLabel", "모니터링 프로세스 목록 (더블클릭: 수정, 체크박스: 자동 재시작 토글)"},
                {"AddButton", "프로세스 추가"},
                {"EditButton", "설정"},
                {"RemoveButton", "삭제"},
                {"StartButton", "시작"},
                {"StopButton", "중지"},
                {"SettingsButton", "전체 설정"},
                {"ColONName", "프로세스명"},
                {"ColPROCESS", "프로세스"},
                {"ColSTATUS", "상태"},
                {"ColPID", "PID"},
                {"ColCPU", "CPU"},
                {"ColMEMORY", "메모리"},
                {"ColPATH", "경로"},
                {"ToolTipStart", "모든 프로세스 모니터링 시작"},
                {"ToolTipStop", "모든 프로세스 모니터링 중지"},
                {"ToolTipSettings", "전체 설정"},
                {"Config", "설정"},
                {"MoveUp", "위로"},
                {"MoveDown", "아래로"},
                {"FormAdd_Text", "프로세스 추가"},
                {"FormEdit_Text", "프로세스 수정"},
                {"GeneralSettings", "일반 설정"},
                {"ProcessName", "프로세스 이름:"},
                {"ServerName", "서버 이름:"},
                {"ExeOrScript", "실행 파일:"},
                {"WorkingDir", "작업 디렉토리:"},
                {"AutoRestart", "자동 재시작 활성화"},
                {"RunMinimized", "최소화 상태로 실행"},
                {"ReqAdmin", "관리자 권한으로 실행"},
                {"AdminWait", "관리자 권한 실행 대기:"},
                {"Seconds", "초"},
                {"AdminWarning", "주의: 관리자 권한으로 실행할 경우 실제 프로세스를 정확하게 추적하지 못할 수 있습니다. 이 경우 런처 프로세스가 종료되면 실행 중인 프로세스를 찾지 못하는 것으로 표시될 수 있습니다."},
                {"TestRun", "테스트 실행"},
                {"Save", "저장"},
                {"Cancel", "취소"},
                {"Browse", "찾아보기"},
                {"FormSettings_Text", "전체 설정"},
                {"CommonSettings", "공통 설정"},
                {"SaveSettings", "설정 저장"},
                {"ManageStartup", "Windows 시작프로그램 관리"},
                {"ManageStartupWarn", "튜토리얼"},
                {"SaveAndOpenStartup", "저장 및 시작프로그램 열기"},
                {"GroupAutomation", "자동화 스케줄 설정"},
                {"EnableScheduler", "자동 스케줄러 활성화"},
                {"SelectDays", "요일 선택:"},
                {"GroupStart", "시작 스케줄"},
                {"GroupStop", "종료 스케줄"},
                {"CBoxRestartAll", "전체 모니터 중지/시작 예약"},
                {"TooltipTimeFmt", "HH:mm 혹은 HH:mm:ss 입력"},
                {"StartTime", "시작 시간:"},
                {"StopTime", "종료 시간:"},
                {"CboxStart", "정해진 시간에 전체 자동 시작"},
                {"CboxStop", "정해진 시간에 전체 자동 종료"},
                {"CheckRemoteDisconnect", "원격접속끊김 감지"},
                {"CheckResource", "리소스 초과 감지"},
                {"SystemControl", "시스템 제어 (강력 주의)"},
                {"DescLogonSteal", "클라우드 환경 전송 시스템 장애 발생 시 재부팅 하여 정상 재가동"},
                {"CbLogonSteal", "시스템 부팅 시 로그온 계정 없이 런쳐 실행"},
                {"GroupPath", "파일 경로 관리"},
                {"BtnOpenPathList", "파일 경로 저장"},
                {"PathListDesc", "등록한 프로세스 목록의 실제 실행 파일 경로를 텍스트 파일로 저장합니다.\n('파일 경로 저장' 버튼 클릭)"}
            };
            
            // 일본어 텍스트
            var japaneseTexts = new Dictionary<string, string> {
                {"Form1.Text", "TFFプロセスモニター"},
                {"StatusLabel.Text", "監視中..."},
                {"CheckInterval", "チェック間隔:"},
                {"NextCheckTime", "次のチェックまで:"},
                {"ProcessesLabel", "監視対象プロセスリスト（ダブルクリック: 編集、チェックボックス: 自動再起動切替）"},
                {"AddButton", "プロセス追加"},
                {"EditButton", "設定"},
                {"RemoveButton", "削除"},
                {"StartButton", "開始"},
                {"StopButton", "停止"},
                {"SettingsButton", "一括設定"},
                {"ColONName", "プロセス名"},
                {"ColPROCESS", "プロセス"},
                {"ColSTATUS", "状態"},
                {"ColPID", "PID"},
                {"ColCPU", "CPU"},
                {"ColMEMORY", "メモリ"},
                {"ColPATH", "パス"},
                {"ToolTipStart", "すべてのプロセスの監視を開始"},
                {"ToolTipStop", "すべてのプロセスの監視を停止"},
                {"ToolTipSettings", "一括設定"},
                {"Config", "設定"},
                {"MoveUp", "上へ"},
                {"MoveDown", "下へ"},
                {"FormAdd_Text", "プロセス追加"},
                {"FormEdit_Text", "プロセス編集"},
                {"GeneralSettings", "基本設定"},
                {"ProcessName", "プロセス名:"},
                {"ServerName", "サーバー名:"},
                {"ExeOrScript", "実行ファイル:"},
                {"WorkingDir", "作業ディレクトリ:"},
                {"AutoRestart", "自動再起動を有効にする"},
                {"RunMinimized", "最小化して起動"},
                {"ReqAdmin", "管理者権限で実行"},
                {"AdminWait", "管理者権限実行待機:"},
                {"Seconds", "秒"},
                {"AdminWarning", "注意: 管理者権限で実行する場合、実際のプロセスを正確に追跡できない可能性があります。この場合、ランチャープロセスが終了すると実行中のプロセスが見つからないと表示される場合があります。"},
                {"TestRun", "テスト実行"},
                {"Save", "保存"},
                {"Cancel", "キャンセル"},
                {"Browse", "参照"},
                {"FormSettings_Text", "一括設定"},
                {"CommonSettings", "共通設定"},
                {"SaveSettings", "設定保存"},
                {"ManageStartup", "Windows起動項目管理"},
                {"ManageStartupWarn", "チュートリアル"},
                {"SaveAndOpenStartup", "保存して起動項目を開く"},
                {"GroupAutomation", "自動スケジュール設定"},
                {"EnableScheduler", "自動スケジュールを有効にする"},
                {"SelectDays", "曜日選択:"},
                {"GroupStart", "開始スケジュール"},
                {"GroupStop", "終了スケジュール"},
                {"CBoxRestartAll", "すべてのモニターの停止/開始を予約"},
                {"TooltipTimeFmt", "HH:mmまたはHH:mm:ssを入力"},
                {"StartTime", "開始時間:"},
                {"StopTime", "終了時間:"},
                {"CboxStart", "定められた時間にすべて自動開始"},
                {"CboxStop", "定められた時間にすべて自動終了"},
                {"CheckRemoteDisconnect", "リモート接続切断検知"},
                {"CheckResource", "リソース超過検知"},
                {"SystemControl", "システム制御 (強力注意)"},
                {"DescLogonSteal", "クラウド環境転送システム障害発生時に再起動して正常再稼働"},
                {"CbLogonSteal", "システム起動時にログオンアカウントなしでランチャー実行"},
                {"GroupPath", "ファイルパス管理"},
                {"BtnOpenPathList", "ファイルパス保存"},
                {"PathListDesc", "登録したプロセスリストの実際の実行ファイルのパスをテキストファイルで保存します。\n(「ファイルパス保存」ボタンをクリック)"}
            };

            // 중국어 텍스트
            var chineseTexts = new Dictionary<string, string> {
                {"Form1.Text", "TFF进程监视器"},
                {"StatusLabel.Text", "监视中..."},
                {"CheckInterval", "检查间隔:"},
                {"NextCheckTime", "下一次检查剩余:"},
                {"ProcessesLabel", "监视进程列表（双击编辑、复选框: 切换自动重启）"},
                {"AddButton", "添加进程"},
                {"EditButton", "设置"},
                {"RemoveButton", "删除"},
                {"StartButton", "开始"},
                {"StopButton", "停止"},
                {"SettingsButton", "全局设置"},
                {"ColONName", "进程名称"},
                {"ColPROCESS", "进程"},
                {"ColSTATUS", "状态"},
                {"ColPID", "PID"},
                {"ColCPU", "CPU"},
                {"ColMEMORY", "内存"},
                {"ColPATH", "路径"},
                {"ToolTipStart", "开始所有进程监视"},
                {"ToolTipStop", "停止所有进程监视"},
                {"ToolTipSettings", "全局设置"},
                {"Config", "设置"},
                {"MoveUp", "上移"},
                {"MoveDown", "下移"},
                {"FormAdd_Text", "添加进程"},
                {"FormEdit_Text", "编辑进程"},
                {"GeneralSettings", "常规设置"},
                {"ProcessName", "进程名称:"},
                {"ServerName", "服务器名称:"},
                {"ExeOrScript", "执行文件:"},
                {"WorkingDir", "工作目录:"},
                {"AutoRestart", "启用自动重启"},
                {"RunMinimized", "最小化启动"},
                {"ReqAdmin", "以管理员权限运行"},
                {"AdminWait", "管理员权限运行等待:"},
                {"Seconds", "秒"},
                {"AdminWarning", "注意: 以管理员权限运行时，可能无法准确追踪实际进程。在此情况下，如果启动进程结束，可能会显示未找到正在运行的进程。"},
                {"TestRun", "测试运行"},
                {"Save", "保存"},
                {"Cancel", "取消"},
                {"Browse", "浏览"},
                {"FormSettings_Text", "全局设置"},
                {"CommonSettings", "常规设置"},
                {"SaveSettings", "保存设置"},
                {"ManageStartup", "Windows启动管理"},
                {"ManageStartupWarn", "教程"},
                {"SaveAndOpenStartup", "保存并打开启动管理"},
                {"GroupAutomation", "自动化计划"},
                {"EnableScheduler", "启用自动化计划"},
                {"SelectDays", "选择日期:"},
                {"GroupStart", "开始计划"},
                {"GroupStop", "结束计划"},
                {"CBoxRestartAll", "预约停止/开始所有监视"},
                {"TooltipTimeFmt", "输入 HH:mm 或 HH:mm:ss"},
                {"StartTime", "开始时间:"},
                {"StopTime", "结束时间:"},
                {"CboxStart", "在规定时间自动开始所有"},
                {"CboxStop", "在规定时间自动结束所有"},
                {"CheckRemoteDisconnect", "检测远程断开"},
                {"CheckResource", "检测资源超标"},
                {"SystemControl", "系统控制 (极度警示)"},
                {"DescLogonSteal", "云环境转移系统故障时重启以恢复正常"},
                {"CbLogonSteal", "系统启动时无需登录账户直接运行启动器"},
                {"GroupPath", "文件路径管理"},
                {"BtnOpenPathList", "保存文件路径"},
                {"PathListDesc", "将已注册的进程列表的实际执行文件路径保存为文本文件。\n(点击“保存文件路径”按钮)"}
            };

            // Dictionary.Add throws on a duplicate key, so each culture name can be registered
            // only once. These names are the only values CurrentLanguage can usefully take.
            _languageTexts.Add("ko-KR", koreanTexts);
            _languageTexts.Add("ja-JP", japaneseTexts);
            _languageTexts.Add("zh-CN", chineseTexts);
        }
        
        public string GetString(string key)
        {
            // Both the culture and the key must be present. Any miss at either level falls through
            // to the key fallback, so this method never returns null for a non-null key.
            if (_languageTexts.ContainsKey(_currentLanguage) && 
                _languageTexts[_currentLanguage].ContainsKey(key))
            {
                return _languageTexts[_currentLanguage][key];
            }
            
            // The key is shown instead of a Korean fallback, so a missing entry shows up on screen
            // as text like "AdminWait".
            return key; // 키를 못 찾으면 키 자체 반환
        }
        
        /// <summary>
        /// With no extra arguments, the compiler picks the single-argument overload, so this
        /// overload only runs when format arguments are given.
        /// </summary>
        public string GetString(string key, params object[] args)
        {
            // Lookup happens first, so a missing key is used as the format string itself.
            string format = GetString(key);
            try
            {
                // A text containing "{0}" with args { 5 } becomes "5". If there are more
                // placeholders than args, or a brace is unbalanced, string.Format throws, and a
                // null args array throws as well.
                return string.Format(format, args);
            }
            catch
            {
                // Any formatting failure shows the looked-up text unformatted rather than failing
                // the caller.
                return format;
            }
        }
    }
}
